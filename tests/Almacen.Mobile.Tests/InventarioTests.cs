using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Almacen.Droid;
using Almacen.Models;
using Almacen.ViewModels.Inventario;
using Almacen.ViewModels.Login;
using Almacen.ViewModels.Producto;
using Almacen.ViewModels.Main;
using Almacen.Views.Login;
using AlmacenServidor;
using Android.App;
using Microsoft.AspNetCore.Builder;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinViewModelsBase;
using SQLite;
using Xamarin.Forms;
using Xunit;

namespace Almacen.Mobile.Tests
{
    /// <summary>
    /// Inventory counting as the running app does it (set-up as in SesionTests): the app started
    /// through MainActivity, logged in and synchronised against the replacement server, then the
    /// inventory page driven through its view model.
    /// </summary>
    public class InventarioTests : AppContraServidor
    {
        public InventarioTests() : base(DATOS) { }

        /// <summary>Logged in with the hardware reader on, the inventory page open on the Nave warehouse.</summary>
        private async Task<InventarioViewModel> AbrirInventario()
        {
            await EntrarEnLinea();
            await new SQLiteAsyncConnection(_ruta).ExecuteAsync("update OpcionesUsuario set UsarLector = 1");
            await Locator.Instance.Resolve<INavigationService>().NavigateToAsync<InventarioViewModel>();
            await Esperar(() => PaginaActual().BindingContext is InventarioViewModel i && i.UsarLector);
            var inventario = (InventarioViewModel)PaginaActual().BindingContext;
            inventario.Entity.IdAlmacen = Consulta<int>("select Id from Almacen where IdNubbix = 3");
            return inventario;
        }

        /// <summary>A code read by the hardware scanner (its entry's Completed).</summary>
        private static async Task Leer(InventarioViewModel inventario, string codigo)
        {
            inventario.CodigoBarras = codigo;
            inventario.CompletadaLecturaCodigoBarras.Execute(null);
            await Esperar(() => !inventario.Busy);
        }

        /// <summary>
        /// A warehouse's session counted by the hardware scanner: the same code twice gives one
        /// line of 2 in one local session row, a pack code counts its pack size; the partial
        /// upload leaves the lines on the server; the close is held back while another session of
        /// the inventory is open and, with none, closes it and sets the warehouse's stock to the counts.
        /// </summary>
        [Fact]
        public async Task ContarSubirYCerrar()
        {
            var inventario = await AbrirInventario();

            foreach (var codigo in new[] { "8400000000031", "8400000000031", "8400000000064" })
            {
                await Leer(inventario, codigo);
            }
            await Esperar(() => Consulta<decimal>("select coalesce(sum(Cantidad),0) from InventarioSesionDetalle") == 8);
            Assert.Equal(1, Consulta<int>("select count(*) from InventarioSesion"));
            Assert.Equal(2, Consulta<int>("select count(*) from InventarioSesionDetalle"));

            await inventario.UploadSesion.ExecuteAsync();
            var sesion = Assert.Single(_datos.Tabla("InventarioSesion"));
            var lineas = Datos.Arr(sesion, "InventariosSesionDetalle").Select(l => $"{Datos.Int(l.AsObject(), "IdProductoServicio")}:{(int)Datos.Dec(l.AsObject(), "Cantidad")}").OrderBy(x => x);
            Assert.Equal("31:2,32:6", string.Join(",", lineas));

            // Another device's session still open in the same inventory: the app asks, and a
            // "no" leaves the inventory open.
            var otra = new JsonObject { ["Id"] = 0, ["IdAlmacen"] = 3, ["IdInventario"] = Datos.Int(sesion, "IdInventario"), ["FechaFin"] = null, ["InventariosSesionDetalle"] = new JsonArray() };
            var idOtra = Datos.Int(_datos.Guardar("InventarioSesion", otra), "Id");
            _usuario.Respuesta = false;
            await inventario.CloseInventario.ExecuteAsync();
            Assert.Contains(Texto("SesionesAbiertasMessage"), _usuario.Textos);
            Assert.Null(Datos.Prop(_datos.Buscar("InventarioSesion", Datos.Int(sesion, "Id")), "FechaFin"));

            _datos.Borrar("InventarioSesion", idOtra);
            _usuario.Respuesta = true;
            await inventario.CloseInventario.ExecuteAsync();
            Assert.NotNull(Datos.Prop(Assert.Single(_datos.Tabla("InventarioSesion")), "FechaFin"));
            Assert.Equal(new[] { 2m, 6m }, _datos.Tabla("AlmacenProducto").Select(f => Datos.Dec(f, "Stock")).OrderBy(x => x));
        }

        /// <summary>
        /// Products not counted since a date in a warehouse: with Harina counted after the date and
        /// Leche before it (and in another warehouse after it), the list holds Leche only; the
        /// warehouse goes to the server by its server id.
        /// </summary>
        [Fact]
        public async Task ProductosSinInventariarDesdeUnaFecha()
        {
            await ArrancarServidor();
            _datos.Guardar("InventarioSesion", (JsonObject)JsonNode.Parse(@"{ ""Id"": 0, ""IdAlmacen"": 3, ""IdInventario"": 1, ""FechaFin"": ""2026-02-01T00:00:00"", ""InventariosSesionDetalle"": [
                { ""Id"": 1, ""IdProductoServicio"": 31, ""Cantidad"": 4, ""Fecha"": ""2026-01-10T10:00:00"" },
                { ""Id"": 2, ""IdProductoServicio"": 32, ""Cantidad"": 5, ""Fecha"": ""2025-06-10T10:00:00"" } ] }"));
            _datos.Guardar("InventarioSesion", (JsonObject)JsonNode.Parse(@"{ ""Id"": 0, ""IdAlmacen"": 4, ""IdInventario"": 2, ""FechaFin"": ""2026-02-01T00:00:00"", ""InventariosSesionDetalle"": [
                { ""Id"": 3, ""IdProductoServicio"": 32, ""Cantidad"": 1, ""Fecha"": ""2026-01-10T10:00:00"" } ] }"));
            var login = await IniciarApp();
            Entrar(login, "clave9");
            await Esperar(EnElMenu);
            await Locator.Instance.Resolve<INavigationService>().NavigateToAsync<ProductosNoInventarioViewModel>();
            await Esperar(() => PaginaActual().BindingContext is ProductosNoInventarioViewModel p && p.AlmacenesList?.Count == 2);
            var noInventario = (ProductosNoInventarioViewModel)PaginaActual().BindingContext;

            noInventario.AlmacenSelected = noInventario.AlmacenesList.Single(a => a.IdNubbix == 3);
            noInventario.FechaSelected = new DateTime(2026, 1, 1);
            noInventario.Buscar.Execute(null);
            await Esperar(() => PaginaActual().BindingContext is ListaProductosSinInventariarViewModel);

            Assert.Equal(new[] { "Leche" }, noInventario.ProductosList.Select(a => a.Nombre));
        }

        /// <summary>More than 200 unsent lines: the next scan is refused with the app's message and counts nothing.</summary>
        [Fact]
        public async Task MasDe200LineasSinSubir_BloqueanLaLectura()
        {
            var inventario = await AbrirInventario();
            await Leer(inventario, "8400000000031");
            await Esperar(() => Consulta<int>("select count(*) from InventarioSesionDetalle") == 1);
            var conexion = new SQLiteAsyncConnection(_ruta);
            var idSesion = Consulta<int>("select Id from InventarioSesion");
            for (var i = 0; i < 200; i++)
            {
                await conexion.InsertAsync(new InventarioSesionDetalle { IdInventarioSesion = idSesion, IdProductoServicio = 1, Cantidad = 1, Fecha = DateTime.Now });
            }

            await Leer(inventario, "8400000000032");

            Assert.Contains(Texto("ErrorLimiteLecturas"), _usuario.Textos);
            Assert.Equal(201, Consulta<int>("select count(*) from InventarioSesionDetalle"));
        }
    }
}
