using System;
using System.IO;
using System.Threading.Tasks;
using Rendara.XamarinSqliteBase;
using SQLite;
using Xamarin.Forms;

namespace Almacen.Mobile.Tests
{
    /// <summary>
    /// What the libraries ask of the device, for the tests: the Android stand-in's platform (the
    /// system resources an Application reads among it), and the database file SqliteService opens.
    /// </summary>
    public static class PlataformaPrueba
    {
        public class ClienteSqlite : ISqliteClientService
        {
            public static string Ruta;

            public SQLiteAsyncConnection GetConnection() => new SQLiteAsyncConnection(Ruta, true);

            public string GetPath() => Ruta;
        }

        static PlataformaPrueba()
        {
            // The Android stand-in's headless platform and system resources.
            Forms.Init(Android.App.Application.Context, null);
            DependencyService.Register<ISqliteClientService, ClienteSqlite>();
        }

        /// <summary>A new Application, the one the navigation shows its pages in.</summary>
        public static Application NuevaAplicacion() => new Application();

        /// <summary>
        /// A new database file with the tables of the given models, for SqliteService; Borrar
        /// removes it.
        /// </summary>
        public static async Task NuevaBaseDatos(params Type[] tablas)
        {
            ClienteSqlite.Ruta = Path.Combine(Path.GetTempPath(), $"m13_{Guid.NewGuid():N}.db");
            var conexion = new SQLiteAsyncConnection(ClienteSqlite.Ruta, true);
            await conexion.CreateTablesAsync(CreateFlags.None, tablas);
        }

        public static void Borrar()
        {
            SQLiteAsyncConnection.ResetPool();
            File.Delete(ClienteSqlite.Ruta);
        }
    }
}
