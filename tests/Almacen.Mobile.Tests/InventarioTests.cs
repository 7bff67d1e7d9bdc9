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
using Almacen.ViewModels.Buscadores;
using Almacen.ViewModels.Inventario;
using Almacen.ViewModels.Login;
using Almacen.ViewModels.Producto;
using Almacen.ViewModels.Main;
using Almacen.Views.Buscadores;
using Almacen.Views.Login;
using AlmacenServidor;
using Android.App;
using Android.Media;
using Microsoft.AspNetCore.Builder;
using Rendara.XamarinNavigationServiceBase;
using Rg.Plugins.Popup.Services;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinViewModelsBase;
using SQLite;
using Xamarin.Forms;
using Xunit;
using ZXing.Net.Mobile.Forms;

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

        /// <summary>Logged in (as an administrator or not) with the hardware reader on, the inventory page open on the Nave warehouse.</summary>
        private async Task<InventarioViewModel> EntrarEnElInventario(bool administrador = true)
        {
            await ArrancarServidor();
            _datos.Tabla("Usuarios")[0]["EsAdministrador"] = administrador;
            Entrar(await IniciarApp(), "clave9");
            await Esperar(EnElMenu);
            return await AbrirInventario();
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
            var inventario = await EntrarEnElInventario();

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
            await Navegacion.NavigateToAsync<ProductosNoInventarioViewModel>();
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
            var inventario = await EntrarEnElInventario();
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

        /// <summary>
        /// A code typed without its check digit counts on its article once the digit is appended;
        /// a code unknown here and on the server sounds the error and counts nothing: an
        /// administrator is offered the new-code popup, anyone else is told only an administrator may add it.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task CodigoSinDigitoDeControl_Y_CodigoDesconocido(bool administrador)
        {
            var inventario = await EntrarEnElInventario(administrador);
            await Leer(inventario, "840000000003");
            await Esperar(() => Consulta<int>("select count(*) from InventarioSesionDetalle") == 1);
            Assert.Equal(Consulta<int>("select Id from Articulo where IdNubbix = 31"), Consulta<int>("select IdProductoServicio from InventarioSesionDetalle"));
            var sonados = MediaPlayer.Reproducidos.Count;

            await Leer(inventario, "8400000000099");

            await Esperar(() => MediaPlayer.Reproducidos.Count > sonados);
            if (administrador)
            {
                var popup = Assert.IsType<ModalEscanerView>(PopupNavigation.Instance.PopupStack.LastOrDefault());
                await PopupNavigation.Instance.RemovePageAsync(popup);
            }
            else
            {
                Assert.Contains(Texto("ErrorAdministradorCodigoBarras"), _usuario.Textos);
            }
            Assert.Equal(1m, Consulta<decimal>("select sum(Cantidad) from InventarioSesionDetalle"));
        }

        /// <summary>
        /// Lines by hand: "+" opens the camera reader, the code it reads opens a new line's page,
        /// saved it is in the session and in the list; tapped, its quantity is changed, then removed;
        /// an unknown code read by the camera sounds the error.
        /// </summary>
        [Fact]
        public async Task LineasAMano_AnadirEditarYBorrar()
        {
            var inventario = await EntrarEnElInventario();
            inventario.AddLinea.Execute(null);
            await Esperar(() => PaginaActual().BindingContext is LectorCodigoBarrasViewModel);
            PaginaActual().FindByName<ZXingScannerView>("lectorCodigoBarras").RaiseScanResult(new ZXing.Result("8400000000032", null, null, ZXing.BarcodeFormat.EAN_13));
            var linea = await Pagina<InventarioItemViewModel>(l => l.ProductoServicio?.Nombre == "Leche");
            linea.Cantidad = "5";
            linea.Salvar.Execute(null);
            await Esperar(() => PaginaActual().BindingContext == inventario && inventario.Entity.InventariosSesionDetalle.SingleOrDefault()?.Cantidad == 5);

            Tocar(inventario.Entity.InventariosSesionDetalle[0]);
            linea = await Pagina<InventarioItemViewModel>(l => l.Cantidad == "5");
            linea.Cantidad = "7";
            linea.Salvar.Execute(null);
            await Esperar(() => PaginaActual().BindingContext == inventario && inventario.Entity.InventariosSesionDetalle.SingleOrDefault()?.Cantidad == 7);
            Assert.Equal(7m, Consulta<decimal>("select Cantidad from InventarioSesionDetalle"));

            Tocar(inventario.Entity.InventariosSesionDetalle[0]);
            (await Pagina<InventarioItemViewModel>(l => l.Cantidad == "7")).Eliminar.Execute(null);
            await Esperar(() => PaginaActual().BindingContext == inventario && inventario.Entity.InventariosSesionDetalle.Count == 0);
            Assert.Equal(0, Consulta<int>("select count(*) from InventarioSesionDetalle"));

            // A code the camera reads that is known nowhere sounds the error and opens no line.
            var sonados = MediaPlayer.Reproducidos.Count;
            inventario.AddLinea.Execute(null);
            await Esperar(() => PaginaActual().BindingContext is LectorCodigoBarrasViewModel);
            PaginaActual().FindByName<ZXingScannerView>("lectorCodigoBarras").RaiseScanResult(new ZXing.Result("8400000000099", null, null, ZXing.BarcodeFormat.EAN_13));
            await Esperar(() => MediaPlayer.Reproducidos.Count > sonados);
            Assert.IsNotType<InventarioItemViewModel>(PaginaActual().BindingContext);
        }

        /// <summary>
        /// The not-counted list of a warehouse brought into a session: only the rows given a
        /// quantity are kept, stored as unsent lines of a session made on the server, and the
        /// inventory's upload sends them with the server's article ids.
        /// </summary>
        [Fact]
        public async Task ProductosSinInventariar_SeCuentanYSeSuben()
        {
            await EntrarEnLinea();
            await Navegacion.NavigateToAsync<ProductosNoInventarioViewModel>();
            var noInventario = await Pagina<ProductosNoInventarioViewModel>(p => p.AlmacenesList?.Count == 2);
            noInventario.AlmacenSelected = noInventario.AlmacenesList.Single(a => a.IdNubbix == 3);
            noInventario.Buscar.Execute(null);
            await Esperar(() => PaginaActual().BindingContext is ListaProductosSinInventariarViewModel l && l.InventarioSesionDetallesListNull.Count == 2);
            var lista = (ListaProductosSinInventariarViewModel)PaginaActual().BindingContext;

            lista.InventarioSesionDetallesListNull.Single(l => l.NombreProducto == "Leche").Cantidad = 4;
            lista.Salvar.Execute(null);
            var inventario = await Pagina<InventarioViewModel>(i => i.Entity?.InventariosSesionDetalle?.Count == 1);
            Assert.Equal(Consulta<int>("select Id from Articulo where IdNubbix = 32"), Consulta<int>("select IdProductoServicio from InventarioSesionDetalle where coalesce(IdNubbix, 0) = 0"));
            var sesion = Assert.Single(_datos.Tabla("InventarioSesion"));
            Assert.Equal((3, 11, 0), (Datos.Int(sesion, "IdAlmacen"), Datos.Int(sesion, "IdPersona"), Datos.Arr(sesion, "InventariosSesionDetalle").Count));

            await inventario.UploadSesion.ExecuteAsync();
            var linea = Assert.Single(Datos.Arr(Assert.Single(_datos.Tabla("InventarioSesion")), "InventariosSesionDetalle")).AsObject();
            Assert.Equal((32, 4m), (Datos.Int(linea, "IdProductoServicio"), Datos.Dec(linea, "Cantidad")));
        }
    }
}
