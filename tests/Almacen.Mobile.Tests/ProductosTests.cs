using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Almacen.ViewModels.Buscadores;
using Almacen.ViewModels.Inventario;
using Almacen.ViewModels.Producto;
using Almacen.ViewModels.Stock;
using Almacen.Views.Buscadores;
using AlmacenServidor;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinViewModelsBase;
using Rg.Plugins.Popup.Services;
using SQLite;
using Xamarin.Forms;
using Xunit;

namespace Almacen.Mobile.Tests
{
    /// <summary>
    /// Stock, unknown barcodes, products, variants and barcodes as the running app does them
    /// against the replacement server (set-up as in InventarioTests).
    /// </summary>
    public class ProductosTests : AppContraServidor
    {
        public ProductosTests() : base(DATOS) { }

        /// <summary>The product's page opened from the Productos menu.</summary>
        private static async Task<ProductoViewModel> AbrirProducto(string nombre)
        {
            await Navegacion.NavigateToAsync<BuscadorProductosViewModel>();
            var buscador = await Pagina<BuscadorProductosViewModel>(b => b.Items.Any());
            buscador.SelectedItem = buscador.Items.Single(a => a.Nombre == nombre);
            return await Pagina<ProductoViewModel>(p => p.Entity?.Nombre == nombre);
        }


        /// <summary>The popup asking what to do with an unknown code, answered with the button of that text.</summary>
        private static async Task Elegir(string boton)
        {
            await Esperar(() => PopupNavigation.Instance.PopupStack.LastOrDefault() is ModalEscanerView);
            var modal = PopupNavigation.Instance.PopupStack.Last();
            Elementos(modal).OfType<Button>().Single(b => b.Text == Texto(boton)).SendClicked();
            await Esperar(() => !PopupNavigation.Instance.PopupStack.Any());
        }

        /// <summary>
        /// A product's stock in two warehouses as the server has it, opened from the product's
        /// page; a variant's stock is read from the server into the local rows, which a second
        /// look updates in place.
        /// </summary>
        [Fact]
        public async Task StockDeUnProductoYDeUnaVarianteEnDosAlmacenes()
        {
            await ArrancarServidor();
            _datos.Guardar("AlmacenProducto", new JsonObject { ["Id"] = 0, ["IdAlmacen"] = 4, ["IdProducto"] = 31, ["Stock"] = 5 });
            _datos.Guardar("ProductoServicio2N", new JsonObject { ["Id"] = 61, ["IdProductoServicio"] = 31, ["Codigo1_2N"] = "LOTE1" });
            _datos.Guardar("AlmacenProductoServicio2N", new JsonObject { ["Id"] = 0, ["IdAlmacen"] = 3, ["IdProductoServicio2N"] = 61, ["Stock"] = 4 });
            var stock2N = _datos.Guardar("AlmacenProductoServicio2N", new JsonObject { ["Id"] = 0, ["IdAlmacen"] = 4, ["IdProductoServicio2N"] = 61, ["Stock"] = 2 });
            var login = await IniciarApp();
            Entrar(login, "clave9");
            await Esperar(EnElMenu);

            var producto = await AbrirProducto("Harina");
            producto.StockProductoCommand.Execute(null);
            var stock = await Pagina<StockProductoViewModel>(s => s.ListaProductoAlmacenStock?.Count > 0);
            Assert.Equal("Mostrador:5,Nave:12", string.Join(",", stock.ListaProductoAlmacenStock.Select(s => $"{s.NombreAlmacen}:{s.Stock:0}").OrderBy(x => x)));

            var idVariante = Consulta<int>("select Id from ProductoServicio2N where IdNubbix = 61");
            foreach (var esperado in new[] { "Mostrador:2,Nave:4", "Mostrador:7,Nave:4" })
            {
                await Navegacion.NavigateToItemAsync<StockProducto2NViewModel>(idVariante);
                var variante = await Pagina<StockProducto2NViewModel>(s => s.ListaProducto2NAlmacenStock?.Count > 0);
                Assert.Equal(esperado, string.Join(",", variante.ListaProducto2NAlmacenStock.Select(s => $"{s.NombreAlmacen}:{s.Stock:0}").OrderBy(x => x)));
                stock2N["Stock"] = 7;
            }
            Assert.Equal(2, Consulta<int>("select count(*) from AlmacenProductoServicio2N"));
        }

        /// <summary>
        /// An unknown code scanned by an administrator: "new product" opens the product's page with
        /// the code (its check digit added), the save puts the product with the code on the
        /// server and the count goes on with it; the next scan finds it with no question.
        /// </summary>
        [Fact]
        public async Task CodigoDesconocido_ElAdministradorDaDeAltaElProducto()
        {
            await EntrarEnLinea();
            var inventario = await AbrirInventario();

            await Leer(inventario, "123456789012");
            await Elegir("NewProduct");
            var producto = await Pagina<ProductoViewModel>();
            Assert.Equal(new[] { "1234567890128" }, producto.CodigosBarrasList.Select(c => c.Codigo));
            producto.Entity.Nombre = "Sal";
            producto.Entity.Codigo = "S1";
            producto.GrupoSelected = producto.GruposList.Single();
            producto.TipoImpuestoSelected = producto.TipoImpuestoList.Single(t => t.IdNubbix == 1);
            producto.SaveProductoCommand.Execute(null);
            await Pagina<InventarioViewModel>();

            var sal = _datos.Tabla("Articulo").Single(a => Datos.Str(a, "Codigo") == "S1");
            Assert.Equal(1, Datos.Int(sal, "IdTipoImpuesto"));
            Assert.Equal("1234567890128", Datos.Str(_datos.Tabla("CodigoBarras").Single(c => Datos.Int(c, "IdProductoServicio") == Datos.Int(sal, "Id")), "Codigo"));
            await Esperar(() => Consulta<int>("select count(*) from InventarioSesionDetalle") == 1);

            await Leer(inventario, "1234567890128");
            await Esperar(() => Consulta<decimal>("select sum(Cantidad) from InventarioSesionDetalle") == 2);
            Assert.Empty(PopupNavigation.Instance.PopupStack);
        }

        /// <summary>
        /// Unknown codes an administrator gives to a product picked in the finder: added as a
        /// barcode of that product, or as the barcode of a new variant of it; both reach the
        /// server and the count goes on with the product.
        /// </summary>
        [Fact]
        public async Task CodigoDesconocido_SeAnadeAUnProductoOAUnaVarianteNueva()
        {
            await EntrarEnLinea();
            var inventario = await AbrirInventario();

            await Leer(inventario, "123456789012");
            await Elegir("AddBarCode");
            var buscador = await Pagina<BuscadorArticulosViewModel>(b => b.ItemsFiltrados.Any());
            buscador.ItemSeleccionado = buscador.ItemsFiltrados.Single(a => a.Nombre == "Leche");
            await Esperar(() => _datos.Tabla("CodigoBarras").Any(c => Datos.Str(c, "Codigo") == "1234567890128"));
            Assert.Equal(32, Datos.Int(_datos.Tabla("CodigoBarras").Single(c => Datos.Str(c, "Codigo") == "1234567890128"), "IdProductoServicio"));
            await Esperar(() => Consulta<int>("select count(*) from InventarioSesionDetalle") == 1);

            await Leer(inventario, "400000000001");
            await Elegir("Anadir2NAProductoExistente");
            buscador = await Pagina<BuscadorArticulosViewModel>(b => b.ItemsFiltrados.Any());
            buscador.ItemSeleccionado = buscador.ItemsFiltrados.Single(a => a.Nombre == "Harina");
            var variante = await Pagina<Producto2NViewModel>();
            variante.Entity.Codigo1_2N = "LOTE9";
            await variante.SaveAsync.ExecuteAsync();
            await Pagina<InventarioViewModel>();
            var lote = _datos.Tabla("ProductoServicio2N").Single();
            Assert.Equal("31:LOTE9:4000000000013", $"{Datos.Int(lote, "IdProductoServicio")}:{Datos.Str(lote, "Codigo1_2N")}:{Datos.Str(lote, "CodigoBarras")}");
            await Esperar(() => Consulta<int>("select count(*) from InventarioSesionDetalle") == 2);
        }

        /// <summary>An unknown code scanned by a user who is not an administrator: refused with the app's message, nothing asked.</summary>
        [Fact]
        public async Task CodigoDesconocido_SinSerAdministrador_SeRechaza()
        {
            await ArrancarServidor();
            _datos.Tabla("Usuarios").Add(new JsonObject { ["Suscripcion"] = "TIENDA", ["Usuario"] = "eva", ["Password"] = "clave5", ["EsAdministrador"] = false, ["Grupo"] = 5, ["PersonaAsociada"] = 12 });
            var login = await IniciarApp();
            login.Credenciales.Suscripcion = "TIENDA";
            login.Credenciales.Usuario = "eva";
            login.Credenciales.Password = "clave5";
            login.Entrar.Execute(null);
            await Esperar(EnElMenu);
            var inventario = await AbrirInventario();

            await Leer(inventario, "123456789012");

            Assert.Contains(Texto("ErrorAdministradorCodigoBarras"), _usuario.Textos);
            Assert.Empty(PopupNavigation.Instance.PopupStack);
            Assert.Equal(2, _datos.Tabla("Articulo").Count);
        }

        /// <summary>
        /// A variant added on the product's page: a code the server already has is refused with
        /// the app's message; a new one goes back to the product, whose save puts it on the server.
        /// </summary>
        [Fact]
        public async Task VarianteNueva_ConCodigoExistenteSeRechaza()
        {
            await ArrancarServidor();
            _datos.Guardar("ProductoServicio2N", new JsonObject { ["Id"] = 61, ["IdProductoServicio"] = 31, ["Codigo1_2N"] = "LOTE1" });
            var login = await IniciarApp();
            Entrar(login, "clave9");
            await Esperar(EnElMenu);
            var idLote1 = Consulta<int>("select Id from ProductoServicio2N where IdNubbix = 61");
            var producto = await AbrirProducto("Harina");
            producto.Entity.Concepto1_2N = "Lote";

            await producto.AddProducto2NCommand.ExecuteAsync();
            var variante = await Pagina<Producto2NViewModel>();
            variante.Entity.Codigo1_2N = "LOTE1";
            await variante.SaveAsync.ExecuteAsync();
            Assert.Contains(Texto("ExisteCodigoProducto2N"), _usuario.Textos);
            Assert.Same(variante, PaginaActual().BindingContext);

            variante.Entity.Codigo1_2N = "LOTE2";
            await variante.SaveAsync.ExecuteAsync();
            await Pagina<ProductoViewModel>(p => p.Productos2N.Count == 2);
            producto.SaveProductoCommand.Execute(null);
            await Esperar(() => _datos.Tabla("ProductoServicio2N").Any(v => Datos.Str(v, "Codigo1_2N") == "LOTE2"));
            Assert.Equal(31, Datos.Int(_datos.Tabla("ProductoServicio2N").Single(v => Datos.Str(v, "Codigo1_2N") == "LOTE2"), "IdProductoServicio"));
            Assert.Equal(2, Consulta<int>("select count(*) from Articulo"));
            Assert.Equal("LOTE1:61,LOTE2:62", Consulta<string>("select group_concat(Codigo1_2N || ':' || IdNubbix) from (select * from ProductoServicio2N where IdProductoServicio = (select Id from Articulo where Codigo = 'H1') order by Id)"));
            Assert.Equal(idLote1, Consulta<int>("select Id from ProductoServicio2N where IdNubbix = 61"));
        }

        /// <summary>
        /// A barcode typed on the barcode page (its check digit added) goes back to the product's
        /// page; the product's save puts it on the server beside the product's other codes.
        /// </summary>
        [Fact]
        public async Task CodigoDeBarrasAnadidoAUnProducto_LlegaAlServidor()
        {
            await EntrarEnLinea();
            var producto = await AbrirProducto("Leche");
            Assert.Equal(2, producto.CodigosBarrasList.Count);

            producto.AddItemCommand.Execute(null);
            var barras = await Pagina<CodigoBarrasViewModel>();
            barras.CodigoBarras = "840000000010";
            barras.SaveCodigoBarrasCommand.Execute(null);
            await Pagina<ProductoViewModel>(p => p.CodigosBarrasList.Count == 3);
            producto.SaveProductoCommand.Execute(null);
            await Esperar(() => _datos.Tabla("CodigoBarras").Count == 4);

            var leche = _datos.Tabla("CodigoBarras").Where(c => Datos.Int(c, "IdProductoServicio") == 32).ToDictionary(c => Datos.Str(c, "Codigo"), c => Datos.Int(c, "UnidadesEmbalaje"));
            Assert.Equal(6, leche["8400000000064"]);
            Assert.Contains("8400000000109", leche.Keys);
            await Esperar(() => Consulta<int>("select count(*) from CodigoBarras where Codigo = '8400000000109'") == 1);
            Assert.Equal(1, Consulta<int>("select count(*) from Articulo where Codigo = 'L1'"));
            Assert.Equal("1:41,2:42,3:43,4:44", Consulta<string>("select group_concat(Id || ':' || IdNubbix) from (select * from CodigoBarras order by Id)"));
        }
    }
}
