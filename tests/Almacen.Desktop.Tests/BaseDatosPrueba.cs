using System;
using System.IO;
using System.Reflection;
using MySqlConnector;
using Xunit;

// BaseDatosPrueba points the program's one connection (config.json conexionServidor) at its own
// database, so test classes that use it must not run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Almacen.Desktop.Tests
{
    /// <summary>
    /// A fresh database on this machine's MariaDB (made by setup.sh) loaded from the shipped almacen.sql and,
    /// when asked, brought to the last version by the program's own migrator; the program's connection points
    /// at it until it is disposed, and then it is dropped.
    /// </summary>
    public sealed class BaseDatosPrueba : IDisposable
    {
        public const string Servidor = "Server=127.0.0.1;Port=3306;User=almacen;Password=almacen;AllowUserVariables=true";
        public readonly string Nombre = "prueba_" + Guid.NewGuid().ToString("N").Substring(0, 12);
        public string Conexion => Servidor + ";Database=" + Nombre;

        public BaseDatosPrueba(bool migrar = true)
        {
            Ejecutar(Servidor, "CREATE DATABASE " + Nombre);
            Ejecutar(Conexion, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "almacen.sql")));
            ConexionDB.agregarConexion(Conexion);
            if (migrar)
            {
                using (var inicio = new InicioSecc())
                {
                    typeof(InicioSecc).GetMethod("VerificarBaseDatosNueva", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(inicio, null);
                }
            }
        }

        public static void Ejecutar(string conexion, string sql)
        {
            using (var con = new MySqlConnection(conexion))
            {
                con.Open();
                new MySqlCommand(sql, con).ExecuteNonQuery();
            }
        }

        public object Valor(string sql)
        {
            using (var con = new MySqlConnection(Conexion))
            {
                con.Open();
                return new MySqlCommand(sql, con).ExecuteScalar();
            }
        }

        public void Dispose()
        {
            MySqlConnection.ClearAllPools();
            Ejecutar(Servidor, "DROP DATABASE IF EXISTS " + Nombre);
        }
    }
}
