using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rendara.Sincronizador;
using Rendara.XamarinLogBase;
using Rendara.XamarinServiciosWebBase;
using Rendara.XamarinServiciosWebExtensionBase;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinSqliteBase.Model;
using Rendara.XamarinViewModelsBase;
using Xunit;

namespace Almacen.Mobile.Tests
{
    public class SincronizadorBaseTests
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
            protected override string GetItemsGetterUri() => "api/v3/almacenes";
        }

        /// <summary>The local database in memory: it hands out and keeps copies, as a database does.</summary>
        public class BaseDatosEnMemoria : ISqliteService
        {
            public readonly List<AlmacenLocal> Filas = new List<AlmacenLocal>();
            private int _ultimoId;

            private static T Copia<T>(T item) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(item));

            public Task<List<T>> GetItemsAsync<T>(Expression<Func<T, bool>> predicado) where T : new()
                => Task.FromResult(Filas.OfType<T>().Where(predicado.Compile()).Select(Copia).ToList());

            public Task<List<T>> GetItemsWithChildrenAsync<T>(Expression<Func<T, bool>> predicado, bool recursive = false) where T : new()
                => GetItemsAsync(predicado);

            public Task SaveItemsAsync<T>(IEnumerable<T> items)
            {
                foreach (var item in items.Cast<AlmacenLocal>())
                {
                    if (item.Id == 0) item.Id = ++_ultimoId;
                    Filas.RemoveAll(f => f.Id == item.Id);
                    Filas.Add(Copia(item));
                }
                return Task.CompletedTask;
            }

            public Task SaveItemsWithChildrenAsync<T>(IEnumerable<T> items, bool recursive = false) => SaveItemsAsync(items);

            public Task SaveItemWithChildrenAsync<T>(T item, bool recursive = false) => SaveItemsAsync(new[] { item });

            public Task DeleteItemsAsync<T>(IEnumerable<T> items)
            {
                var ids = items.Cast<AlmacenLocal>().Select(i => i.Id).ToList();
                Filas.RemoveAll(f => ids.Contains(f.Id));
                return Task.CompletedTask;
            }

            public void Anadir(int? idNubbix, string nombre) => SaveItemsAsync(new[] { new AlmacenLocal { IdNubbix = idNubbix, Nombre = nombre } });
        }

        /// <summary>The server: answers the list it holds as JSON, or fails when it holds none.</summary>
        public class Servidor : IBaseWebService
        {
            public string Json;

            public Task<object> GetAllEntities(string uri, TypeService tipoServicio, bool conToken)
                => Json == null ? throw new InvalidOperationException("sin conexión") : Task.FromResult<object>(JArray.Parse(Json));

            public Task<object> PostAllEntities(string uri, TypeService tipoServicio, bool conToken) => throw new NotSupportedException();
            public Task<T> PostItemObjectAsync<T>(object item, TypeService tipoServicio, string uri, bool conToken) => throw new NotSupportedException();
            public Task<bool> EnvioEmail(string uri, string token, JObject datos) => throw new NotSupportedException();
        }

        public class Log : ILogManager
        {
            public readonly List<string> Errores = new List<string>();
            public void WriteLog(LevelLog nivel, string clase, string metodo, string mensaje) { }
            public void WriteLogErr(string clase, string metodo, Exception ex) => Errores.Add(metodo);
        }

        private readonly BaseDatosEnMemoria _bd;
        private readonly Servidor _servidor;
        private readonly Log _log;

        public SincronizadorBaseTests()
        {
            Locator.Instance.RegisterSingleton<ISqliteService, BaseDatosEnMemoria>();
            Locator.Instance.RegisterSingleton<IBaseWebService, Servidor>();
            Locator.Instance.RegisterSingleton<ILogManager, Log>();
            _bd = (BaseDatosEnMemoria)Locator.Instance.Resolve<ISqliteService>();
            _servidor = (Servidor)Locator.Instance.Resolve<IBaseWebService>();
            _log = (Log)Locator.Instance.Resolve<ILogManager>();
        }

        [Fact]
        public async Task SincronizaItemsAsync_AnadeCambiaYBorraSegunElServidor()
        {
            _bd.Anadir(1, "Central");     // local Id 1, still on the server with a new name
            _bd.Anadir(2, "Cerrado");     // local Id 2, gone from the server
            _bd.Anadir(null, "Borrador"); // local Id 3, never sent: not the server's to delete
            _servidor.Json = "[{ 'Id': 1, 'Nombre': 'Central Norte' }, { 'Id': 7, 'Nombre': 'Puerto' }]";

            Assert.True(await new Sincronizador().SincronizaItemsAsync());

            var filas = _bd.Filas.OrderBy(f => f.Id).Select(f => (f.Id, f.IdNubbix, f.Nombre));
            Assert.Equal(new (int, int?, string)[] { (1, 1, "Central Norte"), (3, null, "Borrador"), (4, 7, "Puerto") }, filas);
        }

        [Fact]
        public async Task SincronizaItemsAsync_CargaInicialCreaTodo_YUnFalloNoTocaNada()
        {
            _servidor.Json = "[{ 'Id': 5, 'Nombre': 'Uno' }, { 'Id': 6, 'Nombre': 'Dos' }]";
            Assert.True(await new Sincronizador().SincronizaItemsAsync(cargaInicial: true));
            Assert.Equal(new int?[] { 5, 6 }, _bd.Filas.Select(f => f.IdNubbix));

            _servidor.Json = null;
            Assert.False(await new Sincronizador().SincronizaItemsAsync());
            Assert.Equal(new[] { "Uno", "Dos" }, _bd.Filas.Select(f => f.Nombre));
            Assert.Single(_log.Errores);
        }
    }
}
