using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Almacen.Models;
using Proveedor = Almacen.Models.Proveedor;
using Almacen.ViewModels.Albaranes.Popup;
using Almacen.ViewModels.Buscadores;
using Almacen.ViewModels.Documentos.NotaCompra;
using Almacen.ViewModels.Documentos.Pedido;
using Almacen.ViewModels.Proveedor;
using AlmacenServidor;
using Microsoft.WindowsAzure.Storage;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinViewModelsBase;
using Rendara.XamarinViewModelsExtendido;
using SQLite;
using Xamarin.Forms;
using Xunit;

namespace Almacen.Mobile.Tests
{
    /// <summary>
    /// Purchase delivery notes and purchase orders as the running app makes them against the
    /// replacement server (set-up as in InventarioTests).
    /// </summary>
    public class ComprasTests : AppContraServidor
    {
        public ComprasTests() : base(DATOS) { }

        /// <summary>The camera: each photo a small PNG written where the device would keep it.</summary>
        private class Camara : IMedia
        {
            public static readonly byte[] PNG = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
            private readonly string _carpeta;

            public Camara(string carpeta) { _carpeta = carpeta; }
            public Task<bool> Initialize() => Task.FromResult(true);
            public bool IsCameraAvailable => true;
            public bool IsTakePhotoSupported => true;
            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
            {
                var ruta = Path.Combine(_carpeta, options.Name + ".png");
                File.WriteAllBytes(ruta, PNG);
                return Task.FromResult(new MediaFile(ruta, () => new MemoryStream(PNG)));
            }
        }

        /// <summary>Supplier 9's pending order on the server: 2 sacks of Harina (conversion 5, 25 kg) at 20, 12 Leche at 0.80.</summary>
        private const string PEDIDO = @"{ ""Id"": 0, ""NumeroDocumento"": ""PC1"", ""Fecha"": ""2026-01-10T10:00:00"", ""IdCuenta"": 9, ""IdCompraSerie"": 7, ""IdPersona"": 11,
            ""IdEstadoPedidoCompra"": 1, ""ImpuestosIncluidos"": false, ""Notas"": ""urgente"", ""PedidosCompraDetalle"": [
            { ""Id"": 1, ""IdProductoServicio"": 31, ""DetalleLinea"": ""Harina"", ""Unidades"": 2, ""UnidadesEntregadas"": 0, ""PrecioUnidad"": 20, ""IdTipoImpuesto"": 2,
              ""IdAlmacen"": 3, ""IdUnidadMedida"": 22, ""IdUnidadMedidaConversion"": 5, ""FactorConversion"": 25 },
            { ""Id"": 2, ""IdProductoServicio"": 32, ""DetalleLinea"": ""Leche"", ""Unidades"": 12, ""UnidadesEntregadas"": 0, ""PrecioUnidad"": 0.8, ""IdTipoImpuesto"": 2,
              ""IdAlmacen"": 3, ""IdUnidadMedida"": 21 } ] }";

        /// <summary>Logged in with a default document state (and, when asked, notes made on orders), the notes list open.</summary>
        private async Task<NotaCompraListaViewModel> AbrirNotas(bool sobrePedido)
        {
            await EntrarEnLinea();
            await new SQLiteAsyncConnection(_ruta).ExecuteAsync("update OpcionesUsuario set IdEstadoDocumento = (select Id from EstadoDocumento where IdNubbix = 1), IdSerie = (select Id from Serie where IdNubbix = 7), CrearAlbaranSobrePedido = ?", sobrePedido);
            await Navegacion.NavigateToAsync<NotaCompraListaViewModel>();
            await Esperar(() => PaginaActual().BindingContext is NotaCompraListaViewModel l && !l.Busy);
            return (NotaCompraListaViewModel)PaginaActual().BindingContext;
        }

        /// <summary>
        /// A note made on supplier 9's pending order: the order picked on the order page gives the
        /// note its two lines (the sacks in kg), the sacks' line opened and 1 sack of the 2 typed,
        /// freight is spread over them as CalculoValoracionAlbaran does, the photo is taken; the note
        /// is stored, then uploaded: the photo to the storage account and the note, with its lines
        /// and the photo's path, to the server, which adds the kg to the stock and keeps the order
        /// pending for the sack not delivered; the note is gone from the device.
        /// </summary>
        [Fact]
        public async Task NotaSobrePedido_ValoradaConPorteYFoto_SeSube()
        {
            var lista = await AbrirNotas(true);
            var idPedido = Datos.Int(_datos.Guardar("PedidoCompra", (JsonObject)JsonNode.Parse(PEDIDO)), "Id");

            lista.AddItemCommand.Execute(null);
            await Esperar(() => PaginaActual().BindingContext is PedidoViewModel);
            var pedido = (PedidoViewModel)PaginaActual().BindingContext;
            pedido.SearchProveedor.Execute(null);
            await Esperar(() => PaginaActual().BindingContext is BuscadorProveedorViewModel b && b.ItemsFiltrados.Count == 2);
            var buscador = (BuscadorProveedorViewModel)PaginaActual().BindingContext;
            // The supplier as the finder sends it back (the finder itself is not under test here).
            MessagingCenter.Send<BuscadorBaseViewModel<Proveedor, ProveedorViewModel>, Proveedor>(buscador, buscador.Mensaje, buscador.ItemsFiltrados.Single(p => p.IdNubbix == 9));
            await Navegacion.NavigateBackAsync();
            await Esperar(() => pedido.ListaPedidoCompraFromNubbix?.Count == 1 && !pedido.Busy);
            pedido.AceptCommand.Execute(null);
            var nota = await Pagina<NotaCompraViewModel>(n => n.DocumentosDetalle?.Count == 2);

            Assert.Equal("PC1", nota.Entity.NumeroPedido);
            Assert.Equal(new[] { "Harina:50", "Leche:12" }, nota.DocumentosDetalle.Cast<CompraDetalle>().Select(l => $"{l.Detalle}:{l.Unidades:0.##}"));

            var sinCamara = CrossMedia.Current;
            CrossMedia.Current = new Camara(_carpeta);
            try
            {
                nota.TakeImageCommand.Execute(null);
                await Esperar(() => nota.ImgFlag && !nota.Busy);
            }
            finally
            {
                CrossMedia.Current = sinCamara;
            }
            nota.NumeroDocumento = "A1";
            nota.AlmacenSelected = nota.Almacenes.Single(a => a.IdNubbix == 3);
            nota.ValoradoFlag = true;
            Tocar(nota.DocumentosDetalle[0]);
            var linea = await Pagina<NotaCompraDetalleViewModel>(l => l.Unidades == 2);
            Escribir("IntroduceUnidades", "1");
            linea.SaveCommand.Execute(null);
            await Esperar(() => PaginaActual().BindingContext == nota && nota.DocumentosDetalle[0].Unidades == 25);
            nota.Entity.TotalGastosPorte = 10;
            nota.SaveCommand.Execute(null);
            await Esperar(() => PaginaActual().BindingContext is NotaCompraListaViewModel && lista.Items.Count == 1 && !lista.Busy);

            // Freight 10 with 10 % tax spread by gross (1 sack at 20 and 9.60): 6.14 and 2.95 net.
            var lineas = Consulta<string>("select group_concat(GastosPorte || '/' || Bruto || '/' || Impuestos || '/' || Importe, ' ') from (select * from CompraDetalle order by Id)");
            Assert.Equal("6.14/26.14/2.61/28.75 2.95/12.55/1.26/13.81", lineas);
            Assert.Equal(42.56m, Consulta<decimal>("select TotalImporte from CompraMaestro"));

            var azurite = await ArrancarAzurite();
            try
            {
                await lista.UploadNotasCompra.ExecuteAsync();

                Assert.Contains(Texto("HanSubidoTodosLosAlbaranesERR"), _usuario.Textos);
                Assert.Equal(0, Consulta<int>("select count(*) from CompraMaestro"));
                var compra = Assert.Single(_datos.Tabla("CompraMaestro"));
                var imagen = $"AppNubbixStock/{GlobalValues.NUMERODISPOSITIVOFRONTAL}/A1.png";
                Assert.Equal((9, idPedido, 3, 42.56m, imagen), (Datos.Int(compra, "IdProveedor"), Datos.Int(compra, "IdPedidoCompra"), Datos.Int(compra, "IdAlmacen"), Datos.Dec(compra, "TotalImporte"), Datos.Str(compra, "Imagen")));
                Assert.Equal(new[] { "31:25:28.75", "32:12:13.81" }, Datos.Arr(compra, "ComprasDetalle").Select(l => $"{Datos.Int(l.AsObject(), "IdProductoServicio")}:{Datos.Dec(l.AsObject(), "Unidades"):0.##}:{Datos.Dec(l.AsObject(), "Importe"):0.##}"));
                var blob = CloudStorageAccount.Parse(Rendara.Utils.AzureStorage.AzureStorage.Cuentas[Rendara.Utils.AzureStorage.AzureStorage.StorageAccount.ImagenesPRD])
                    .CreateCloudBlobClient().GetContainerReference("tienda").GetBlockBlobReference(imagen);
                var contenido = new MemoryStream();
                await blob.DownloadToStreamAsync(contenido);
                Assert.Equal(Camara.PNG, contenido.ToArray());
                // The kg received in stock; the order's lines delivered (in kg for the sacks), still pending for the other sack.
                Assert.Equal(new[] { 37m, 42m }, _datos.Tabla("AlmacenProducto").Select(o => Datos.Dec(o, "Stock")));
                Assert.Equal(new[] { 25m, 12m }, Datos.Arr(_datos.Buscar("PedidoCompra", idPedido), "PedidosCompraDetalle").Select(l => Datos.Dec(l.AsObject(), "UnidadesEntregadas")));
                Assert.Equal("PC1", Assert.Single(await Locator.Instance.Resolve<Almacen.Services.WebService.IWebService>().GetPedidoCompra(9, string.Empty)).Numero);
            }
            finally
            {
                PararAzurite(azurite);
            }
        }

        /// <summary>
        /// A note whose prices include taxes, on a line in sacks (50 kg, 2 sacks at 22 with 10 %):
        /// the tax is worked out on the 2 sacks, as the gross is, and freight is spread once, then taken off;
        /// a line with no tax type is valued without tax.
        /// </summary>
        [Fact]
        public async Task Valoracion_ImpuestosIncluidos_SobreLaCantidadConvertida()
        {
            await EntrarEnLinea();
            var bd = Locator.Instance.Resolve<Rendara.XamarinSqliteBase.ISqliteService>();
            var linea = new CompraDetalle { Unidades = 50, FactorConversion = 25, PrecioUnidad = 22, IdTipoImpuesto = Consulta<int>("select Id from TipoImpuesto where IdNubbix = 2") };

            await new Almacen.Helpers.CalculoValoracionAlbaran(bd).ValorarLineaCompraDetalle(new CompraMaestro { ImpuestosIncluidos = true }, linea);

            Assert.Equal((40m, 4m, 44m), (linea.BaseImponible, linea.Impuestos, linea.Importe));

            // Freight 11 with its tax: the line takes its share without tax (10) once, and the total grows by the 11.
            var nota = new CompraMaestro { ImpuestosIncluidos = true, TotalGastosPorte = 11, TotalBruto = 40, ComprasDetalle = new System.Collections.ObjectModel.ObservableCollection<CompraDetalle> { linea } };
            await new Almacen.Helpers.CalculoValoracionAlbaran(bd).ValorarLineasConGastosPorte(nota);
            Assert.Equal((10m, 55m), (linea.GastosPorte, nota.TotalImporte));

            // Freight taken off the note again leaves none on the line or in its tax.
            nota.TotalGastosPorte = 0;
            await new Almacen.Helpers.CalculoValoracionAlbaran(bd).ValorarLineasConGastosPorte(nota);
            Assert.Equal((0m, 4m, 44m), (linea.GastosPorte, linea.Impuestos, nota.TotalImporte));

            // A line whose tax type is not on the device is valued without tax, freight and discount included.
            var sinTipo = new CompraDetalle { Unidades = 2, PrecioUnidad = 20, DescuentoUnidad = 1, IdTipoImpuesto = 999 };
            var otra = new CompraMaestro { ImpuestosIncluidos = true, TotalGastosPorte = 10, TotalBruto = 40, ComprasDetalle = new System.Collections.ObjectModel.ObservableCollection<CompraDetalle> { sinTipo } };
            await new Almacen.Helpers.CalculoValoracionAlbaran(bd).ValorarLineasConGastosPorte(otra);
            Assert.Equal((10m, 48m, 48m), (sinTipo.GastosPorte, sinTipo.Importe, otra.TotalImporte));
        }

        /// <summary>
        /// A blank note is refused with the app's message while it has no supplier, then while it
        /// has no lines; nothing is stored and the page stays open.
        /// </summary>
        [Fact]
        public async Task NotaSinProveedorOSinLineas_SeRechaza()
        {
            var lista = await AbrirNotas(false);
            lista.AddItemCommand.Execute(null);
            var nota = await Pagina<NotaCompraViewModel>(n => n.Entity != null && n.Almacenes != null);
            nota.NumeroDocumento = "A2";
            nota.AlmacenSelected = nota.Almacenes.Single(a => a.IdNubbix == 3);

            nota.SaveCommand.Execute(null);
            await Esperar(() => !nota.Busy);
            nota.Cuenta = (await Locator.Instance.Resolve<Rendara.XamarinSqliteBase.ISqliteService>().GetItemsAsync<Proveedor>(p => p.IdNubbix == 9)).Single();
            nota.SaveCommand.Execute(null);
            await Esperar(() => !nota.Busy);

            Assert.Equal(new[] { Texto("DocumentoBaseErrorProveedor"), Texto("DocumentoBaseErrorDetalles") }, _usuario.Textos);
            Assert.Equal(0, Consulta<int>("select count(*) from CompraMaestro"));
            Assert.Same(nota, PaginaActual().BindingContext);
        }

        /// <summary>
        /// A purchase order of two scanned lines, its supplier picked in the header's finder and each
        /// line's warehouse and units picked and typed on its page, made and stored on the device,
        /// uploaded: the server keeps it and lists it as pending for its supplier; it is gone from the device;
        /// the back button leaves the orders' list.
        /// </summary>
        [Fact]
        public async Task PedidoDeDosLineas_SeSubeYQuedaPendiente()
        {
            await ArrancarServidor();
            // A barcode of Leche whose check digit the app works out from the 12 digits read.
            _datos.Guardar("CodigoBarras", new JsonObject { ["Id"] = 0, ["IdProductoServicio"] = 32, ["Codigo"] = "8400000000048", ["UnidadesEmbalaje"] = 1 });
            Entrar(await IniciarApp(), "clave9");
            await Esperar(EnElMenu);
            await new SQLiteAsyncConnection(_ruta).ExecuteAsync("update OpcionesUsuario set IdEstadoDocumento = (select Id from EstadoDocumento where IdNubbix = 1), IdSerie = (select Id from Serie where IdNubbix = 7)");
            await Navegacion.NavigateToAsync<PedidoCompraListaViewModel>();
            var lista = await Pagina<PedidoCompraListaViewModel>();
            lista.AddItemCommand.Execute(null);
            var pedido = await Pagina<PedidoCompraViewModel>(p => p.Entity != null);
            pedido.NumeroDocumento = "P7";
            // The supplier picked in the header's finder.
            Elementos(PaginaActual()).OfType<Almacen.Views.Documentos.Control.ControlCuenta>().Single().SearchItem(null, null);
            Tocar((await Pagina<BuscadorProveedorViewModel>(b => b.ItemsFiltrados.Count == 2)).ItemsFiltrados.Single(p => p.IdNubbix == 9));
            await Esperar(() => pedido.Cuenta?.IdNubbix == 9);

            foreach (var (codigo, unidades) in new[] { ("840000000003", "4"), ("840000000004", "6") })
            {
                await pedido.CompletedLecturaAction(codigo);
                var linea = await Pagina<PedidoCompraDetalleViewModel>(d => d.Producto != null);
                // The warehouse picked and the units typed on the line's page.
                Elementos(PaginaActual()).OfType<Picker>().Single().SelectedItem = linea.Almacenes.Single(a => a.IdNubbix == 3);
                Escribir("IntroduceUnidades", unidades);
                linea.SaveCommand.Execute(null);
                await Esperar(() => PaginaActual().BindingContext == pedido);
            }
            pedido.SaveCommand.Execute(null);
            await Esperar(() => PaginaActual().BindingContext == lista && lista.Items.Count == 1 && !lista.Busy);

            await lista.UploadPedidos.ExecuteAsync();

            Assert.Contains(Texto("HanSubidoTodosLosPedidosCompra"), _usuario.Textos);
            Assert.Equal(0, Consulta<int>("select count(*) from PedidoCompra"));
            var pendientes = await Locator.Instance.Resolve<Almacen.Services.WebService.IWebService>().GetPedidoCompra(9, string.Empty);
            var pendiente = Assert.Single(pendientes);
            Assert.Equal("P7", pendiente.Numero);
            Assert.Equal(new[] { "31:4:3", "32:6:3" }, pendiente.Detalles.Select(l => $"{l.IdProducto}:{l.Unidades:0.##}:{l.IdAlmacen}"));
            // The back button leaves the list for the menu.
            _actividad.OnBackPressed();
            await Esperar(EnElMenu);
        }
    }
}
