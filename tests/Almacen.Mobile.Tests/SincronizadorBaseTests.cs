using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Rendara.Sincronizador;
using Rendara.XamarinLogBase;
using Rendara.XamarinServiciosWebBase;
using Rendara.XamarinServiciosWebExtensionBase;
using Rendara.XamarinSqlite;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinSqliteBase.Model;
using Rendara.XamarinViewModelsBase;
using Xunit;

namespace Almacen.Mobile.Tests
{
    public class SincronizadorBaseTests : IDisposable
    {
        public class AlmacenRespuesta : SqliteBaseItem
        {
            public string Nombre { get; set; }
        }

        public class AlmacenLocal : BaseItemNubbix
        {
            public string Nombre { get; set; }
        }

        private class Sincronizador : SincronizadorBase<AlmacenRespuesta, AlmacenLocal>
        {
            /// <summary>
            /// Servidor ignores the uri, so this path only matters against a real server.
            /// </summary>
            protected override string GetItemsGetterUri() => "api/v3/almacenes";
        }

        /// <summary>The server: answers the list it holds as JSON, or fails when it holds none.</summary>
        public class Servidor : IBaseWebService
        {
            public string Json;

            /// <summary>
            /// A null Json makes the fetch throw, which stands for a lost connection. An empty list
            /// would be "[]" instead.
            /// </summary>
            public Task<object> GetAllEntities(string uri, TypeService tipoServicio, bool conToken)
                => Json == null ? throw new InvalidOperationException("sin conexión") : Task.FromResult<object>(JArray.Parse(Json));

            public Task<bool> ComprobarConexion() => Task.FromResult(Json != null);
            public Task<object> PostAllEntities(string uri, TypeService tipoServicio, bool conToken) => throw new NotSupportedException();
            public Task<T> PostItemObjectAsync<T>(object item, TypeService tipoServicio, string uri, bool conToken) => throw new NotSupportedException();
            public Task<bool> EnvioEmail(string uri, string token, JObject datos) => throw new NotSupportedException();
        }

        public class Log : Rendara.XamarinLog.LogManager
        {
            public readonly List<string> Errores = new List<string>();
            public override void WriteLog(DateTime fecha, string level, string tag, string message)
            {
                // Only ERROR entries are kept, so the failure test can count exactly one.
                if (level == nameof(LevelLog.ERROR)) Errores.Add(tag);
            }
        }

        private readonly SqliteService _bd;
        private readonly Servidor _servidor;
        private readonly Log _log;

        /// <summary>The local database: a file of its own, with the one table.</summary>
        public SincronizadorBaseTests()
        {
            // Each test gets a fresh database file holding the AlmacenLocal table. Rows from one
            // test never reach another.
            PlataformaPrueba.NuevaBaseDatos(typeof(AlmacenLocal)).Wait();
            // Singletons, so the instances cast below are the same ones Locator hands out for the
            // rest of the test.
            Locator.Instance.RegisterSingleton<ISqliteService, SqliteService>();
            Locator.Instance.RegisterSingleton<IBaseWebService, Servidor>();
            Locator.Instance.RegisterSingleton<ILogManager, Log>();
            _bd = (SqliteService)Locator.Instance.Resolve<ISqliteService>();
            _servidor = (Servidor)Locator.Instance.Resolve<IBaseWebService>();
            _log = (Log)Locator.Instance.Resolve<ILogManager>();
        }

        public void Dispose() => PlataformaPrueba.Borrar();

        private Task Anadir(int? idNubbix, string nombre) => _bd.SaveItemAsync(new AlmacenLocal { IdNubbix = idNubbix, Nombre = nombre });

        private async Task<List<AlmacenLocal>> Filas() => (await _bd.GetItemsAsync<AlmacenLocal>()).OrderBy(f => f.Id).ToList();

        [Fact]
        public async Task SincronizaItemsAsync_AnadeCambiaYBorraSegunElServidor()
        {
            await Anadir(1, "Central");     // local Id 1, still on the server with a new name
            await Anadir(2, "Cerrado");     // local Id 2, gone from the server
            await Anadir(null, "Borrador"); // local Id 3, never sent: not the server's to delete
            // Newtonsoft accepts single quotes. The server's Id is matched against the local
            // IdNubbix.
            _servidor.Json = "[{ 'Id': 1, 'Nombre': 'Central Norte' }, { 'Id': 7, 'Nombre': 'Puerto' }]";

            Assert.True(await new Sincronizador().SincronizaItemsAsync());

            var filas = (await Filas()).Select(f => (f.Id, f.IdNubbix, f.Nombre));
            // Row 1 is updated in place, row 2 is deleted, and row 3 has no IdNubbix so it stays.
            // Server Id 7 is inserted as local Id 4, after the highest Id still present.
            Assert.Equal(new (int, int?, string)[] { (1, 1, "Central Norte"), (3, null, "Borrador"), (4, 7, "Puerto") }, filas);
        }

        [Fact]
        public async Task SincronizaItemsAsync_CargaInicialCreaTodo_YUnFalloNoTocaNada()
        {
            _servidor.Json = "[{ 'Id': 5, 'Nombre': 'Uno' }, { 'Id': 6, 'Nombre': 'Dos' }]";
            Assert.True(await new Sincronizador().SincronizaItemsAsync(cargaInicial: true));
            Assert.Equal(new int?[] { 5, 6 }, (await Filas()).Select(f => f.IdNubbix));

            // From here the fetch throws. The sync must return false and keep the two rows from
            // the initial load.
            _servidor.Json = null;
            Assert.False(await new Sincronizador().SincronizaItemsAsync());
            Assert.Equal(new[] { "Uno", "Dos" }, (await Filas()).Select(f => f.Nombre));
            // Exactly one error is logged for the failed sync, not one per row.
            Assert.Single(_log.Errores);
        }
    }
}
