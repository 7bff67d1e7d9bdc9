using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Rendara.XamarinSqliteBase;
using SQLite;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Almacen.Mobile.Tests
{
    /// <summary>
    /// What the libraries ask of the device, for the tests: the platform stand-in of ControlsTests,
    /// the system resources an Application reads, and the database file SqliteService opens.
    /// </summary>
    public static class PlataformaPrueba
    {
        private class RecursosSistema : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        public class ClienteSqlite : ISqliteClientService
        {
            public static string Ruta;

            public SQLiteAsyncConnection GetConnection() => new SQLiteAsyncConnection(Ruta, true);

            public string GetPath() => Ruta;
        }

        static PlataformaPrueba()
        {
            Device.PlatformServices = DispatchProxy.Create<IPlatformServices, ControlsTests.PlataformaSinPantalla>();
            DependencyService.Register<ISystemResourcesProvider, RecursosSistema>();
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
