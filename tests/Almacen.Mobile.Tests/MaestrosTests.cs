using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Almacen.Models;
using Almacen.ViewModels.Albaranes;
using Almacen.ViewModels.Albaranes.Popup;
using Almacen.ViewModels.Buscadores;
using Almacen.ViewModels.Proveedor;
using Almacen.Views.Documentos.Control;
using AlmacenServidor;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinViewModels;
using Rendara.XamarinViewModelsBase;
using SQLite;
using Xunit;

namespace Almacen.Mobile.Tests
{
    /// <summary>
    /// The small master-data jobs of the running app against the replacement server: a new supplier, the pickers
    /// that hand a choice back to the control that opened them, the local log and the older delivery-note screens.
    /// </summary>
    public class MaestrosTests : AppContraServidor
    {
        public MaestrosTests() : base(DATOS) { }

        /// <summary>The picker page of that view model once it has listed its rows.</summary>
        private static async Task<B> Buscador<B>() where B : ViewModelBase
        {
            return await Pagina<B>(b => ((System.Collections.ICollection)typeof(B).GetProperty("ItemsFiltrados").GetValue(b)).Count > 0);
        }

        /// <summary>A new delivery note of the older screens, opened from their list's "+".</summary>
        private async Task<AlbaranDetalleViewModel> AlbaranNuevo()
        {
            await Navegacion.NavigateToAsync<ListaAlbaranesViewModel>();
            (await Pagina<ListaAlbaranesViewModel>()).AddLinea.Execute(null);
            return await Pagina<AlbaranDetalleViewModel>(d => d.Almacenes?.Count == 2);
        }

        /// <summary>
        /// A supplier made from the supplier picker's "new" is refused without its NIF; with it, it reaches the
        /// server, is kept locally with the server's id, and comes back through the picker to the note that opened it.
        /// </summary>
        [Fact]
        public async Task ProveedorNuevo_LlegaAlServidorYVuelveALaNota()
        {
            await EntrarEnLinea();
            var albaran = await AlbaranNuevo();
            albaran.SearchProveedor.Execute(null);
            var buscador = await Buscador<BuscadorProveedorViewModel>();
            Assert.Equal(2, buscador.ItemsFiltrados.Count);

            buscador.NuevoProveedor.Execute(null);
            await Esperar(() => PaginaActual().BindingContext is ProveedorViewModel p && p.Entity != null);
            var proveedor = (ProveedorViewModel)PaginaActual().BindingContext;
            proveedor.Entity.Codigo = "4000";
            proveedor.Entity.Nombre = "Aceites Este";
            proveedor.Entity.NombreFiscal = "Aceites Este SL";
            proveedor.SaveProveedorCommand.Execute(null);
            await Esperar(() => !proveedor.Busy);
            Assert.Contains(Texto("ErrorNifProveedor"), _usuario.Textos);
            Assert.Equal(2, _datos.Tabla("Proveedor").Count());

            proveedor.Entity.Nif = "B3";
            proveedor.SaveProveedorCommand.Execute(null);

            await Esperar(() => albaran.ProveedorSelected?.Nif == "B3");
            await Esperar(() => PaginaActual().BindingContext == albaran);
            var enServidor = _datos.Tabla("Proveedor").Single(p => Datos.Str(p, "Nif") == "B3");
            Assert.Equal("Aceites Este SL", Datos.Str(enServidor, "NombreFiscal"));
            Assert.Equal(Datos.Int(enServidor, "Id"), Consulta<int>("select IdNubbix from Proveedor where Nif = 'B3'"));
            Assert.Equal(albaran.ProveedorSelected.Id, albaran.Entity.IdProveedor);
        }

        /// <summary>
        /// Each small picker lists its local rows (the conversions only those from the field's unit) and hands the
        /// chosen row back to the field that opened it.
        /// </summary>
        [Fact]
        public async Task Buscadores_ListanYDevuelvenLaEleccionAlCampo()
        {
            await ArrancarServidor();
            _datos.Guardar("UnidadMedidaConversion", new JsonObject { ["Id"] = 0, ["Nombre"] = "Caja", ["IdUnidadMedidaOrigen"] = 21, ["IdUnidadMedidaDestino"] = 22, ["Factor"] = 12 });
            Entrar(await IniciarApp(), "clave9");
            await Esperar(EnElMenu);

            var serie = new ControlCompraSerie();
            serie.SearchItem(null, EventArgs.Empty);
            var series = await Buscador<BuscadorCompraSerieViewModel>();
            Assert.Equal(new[] { "Compras", "Devoluciones" }, series.ItemsFiltrados.Select(s => s.Nombre).OrderBy(n => n));
            series.ItemSeleccionado = series.ItemsFiltrados.Single(s => s.Nombre == "Devoluciones");
            await Esperar(() => serie.CompraSerie?.IdNubbix == 8 && EnElMenu());

            var unidad = new ControlUnidadMedida();
            unidad.SearchItem(null, EventArgs.Empty);
            var unidades = await Buscador<BuscadorUnidadMedidaViewModel>();
            Assert.Equal(new[] { "Kilo", "Unidad" }, unidades.ItemsFiltrados.Select(u => u.Nombre).OrderBy(n => n));
            unidades.ItemSeleccionado = unidades.ItemsFiltrados.Single(u => u.Nombre == "Kilo");
            await Esperar(() => unidad.UnidadMedida?.IdNubbix == 22 && EnElMenu());

            var conversion = new ControlUnidadMedidaConversion { IdUnidadMedida = unidad.UnidadMedida.Id };
            conversion.SearchItem(null, EventArgs.Empty);
            var conversiones = await Buscador<BuscadorUnidadMedidaConversionViewModel>();
            var saco = Assert.Single(conversiones.ItemsFiltrados);
            Assert.Equal("Unidad", saco.UnidadMedidaDestino?.Nombre);
            conversiones.ItemSeleccionado = saco;
            await Esperar(() => conversion.UnidadMedidaConversion?.Factor == 25 && EnElMenu());

            var impuesto = new ControlTipoImpuesto();
            impuesto.SearchItem(null, EventArgs.Empty);
            var impuestos = await Buscador<BuscadorTipoImpuestoViewModel>();
            Assert.Equal(new[] { 10m, 21m }, impuestos.ItemsFiltrados.Select(t => t.PorcentajeImpuesto).OrderBy(p => p));
            impuestos.ItemSeleccionado = impuestos.ItemsFiltrados.Single(t => t.Nombre == "Reducido");
            await Esperar(() => impuesto.TipoImpuesto?.PorcentajeImpuesto == 10 && EnElMenu());
        }

        /// <summary>
        /// The local log: an error of the app (a refused login) writes an entry; at the next start the entries
        /// older than 30 days are removed and a recent one stays.
        /// </summary>
        [Fact]
        public async Task Log_GuardaLosErroresYSeLimpiaAlArrancar()
        {
            await ArrancarServidor();
            var login = await IniciarApp();
            var conexion = new SQLiteAsyncConnection(_ruta);
            await conexion.InsertAsync(new Log { Date = DateTime.Now.AddDays(-40), Level = "ERROR", Tag = "antigua", Message = "m" });
            await conexion.InsertAsync(new Log { Date = DateTime.Now.AddDays(-2), Level = "ERROR", Tag = "reciente", Message = "m" });

            Entrar(login, "mala");
            await Esperar(() => Consulta<int>("select count(*) from Log where Level = 'ERROR' and Tag like '%ValidateCredenciales%'") > 0);

            await IniciarApp();
            await Esperar(() => Consulta<int>("select count(*) from Log where Tag = 'antigua'") == 0);
            Assert.Equal(1, Consulta<int>("select count(*) from Log where Tag = 'reciente'"));
        }

        /// <summary>
        /// The older delivery-note screens open from navigation: a new note from the list's "+", a line form from a
        /// scanned code (read without its check digit, which the screen adds), and the order popup when notes are
        /// made from orders; none of them logs an error of its own.
        /// </summary>
        [Fact]
        public async Task AlbaranesAntiguos_SeAbrenSinErrores()
        {
            await EntrarEnLinea();
            var conexion = new SQLiteAsyncConnection(_ruta);
            await conexion.ExecuteAsync("update OpcionesUsuario set UsarLector = 1, CrearAlbaranSobrePedido = 0");
            var albaran = await AlbaranNuevo();

            albaran.AlmacenSelected = albaran.Almacenes.Single(a => a.IdNubbix == 3);
            albaran.CodigoBarras = "840000000003";
            albaran.CompletadaLecturaCodigoBarras.Execute(null);
            await Esperar(() => PaginaActual().BindingContext is AlbaranProductoFormViewModel f && f.Entity?.ProductoServicio?.Nombre == "Harina" && !f.Busy);

            await conexion.ExecuteAsync("update OpcionesUsuario set CrearAlbaranSobrePedido = 1");
            await Navegacion.NavigateToAsync<ListaAlbaranesViewModel>();
            await Esperar(() => PaginaActual().BindingContext is ListaAlbaranesViewModel l && !l.Busy);
            ((ListaAlbaranesViewModel)PaginaActual().BindingContext).AddLinea.Execute(null);
            await Esperar(() => PaginaActual().BindingContext is PedidoViewModel);

            Assert.Equal(0, Consulta<int>("select count(*) from Log where Level = 'ERROR' and Tag like 'Almacen.ViewModels.Albaranes.%'"));
        }
    }
}
