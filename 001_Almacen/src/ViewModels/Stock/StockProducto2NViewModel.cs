/*
 * Shows per-warehouse stock for one 2N product entity loaded by the base class. LoadEntity first
 * pulls that entity's warehouse stock rows from the web service into the local SQLite store when a
 * connection exists. It then reads the stored rows back and turns each one into a display item
 * carrying the product name, the 2N code and the warehouse description. PostLoadEntity runs after
 * loading and builds the header title from the product found during LoadEntity.
 */
using System.Threading.Tasks;
using Almacen.Models;
using Almacen.Resources;
using Almacen.Services.WebService;
using Almacen.ViewModels.Base;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinSqliteBase.Model;
using Rendara.XamarinViewModels;
using System.Collections.ObjectModel;
using System.Linq;
using System;
using Rendara.XamarinPermissionServiceBase;

namespace Almacen.ViewModels.Stock
{
    public class StockProducto2NViewModel : ViewModelWebServiceBase<ProductoServicio2N>
    {
        private string _tituloCaberaStockProducto;
        private ObservableCollection<AlmacenProducto2NExtension> _listaProducto2NAlmacenStock;
        private Articulo _productoServicio;
        /// <summary>
        /// Permission dialog name and group id read by the base class for its permission handling.
        /// </summary>
        protected override string NombreDialogoPermisos { get { return NombreDialogoPermiso.DlgProducto; } }
        protected override int? IdGrupoPermisoNubbix { get => GlobalValues.IdGrupoPermisos; }

        public string TituloCaberaStockProducto
        {
            get { return _tituloCaberaStockProducto; }
            set { _tituloCaberaStockProducto = value; OnPropertyChanged(); }
        }

        public ObservableCollection<AlmacenProducto2NExtension> ListaProducto2NAlmacenStock
        {
            get { return _listaProducto2NAlmacenStock; }
            set { _listaProducto2NAlmacenStock = value; OnPropertyChanged(); }
        }

        public Articulo ProductoServicio
        {
            get { return _productoServicio; }
            set { _productoServicio = value; OnPropertyChanged(); }
        }

        public async override Task LoadEntity(int id)
        {
            try
            {
                // The base load must run first because every later step reads Entity.
                await base.LoadEntity(id);

                // The download logs its own errors and never throws here, so the locally stored
                // rows are still shown when the service is unreachable or fails.
                await DescargarStockProducto2NDesdeNubbix();

                var listaProductoAlmacen2NBBDD = await SqliteService.GetItemsAsync<AlmacenProductoServicio2N>(w => w.IdProductoServicio2N == Entity.Id);
                var productoLocal = await SqliteService.GetItemsAsync<Articulo>(w => w.Id == Entity.IdProductoServicio);
                // ProductoServicio stays null when no local Articulo matches
                // Entity.IdProductoServicio. Later code falls back to an empty name in that case.
                ProductoServicio = productoLocal != null ? productoLocal.FirstOrDefault() : null;
                // A fresh empty collection is assigned even when no rows exist, so the view gets
                // an empty list instead of null.
                ListaProducto2NAlmacenStock = new ObservableCollection<AlmacenProducto2NExtension>();

                if (listaProductoAlmacen2NBBDD != null && listaProductoAlmacen2NBBDD.Any())
                    foreach (var item in listaProductoAlmacen2NBBDD)
                    {
                        AlmacenProducto2NExtension dto = new AlmacenProducto2NExtension()
                        {
                            Id = item.Id, IdProductoServicio2N = item.IdProductoServicio2N, IdAlmacen = item.IdAlmacen,
                            PMP = item.PMP, Stock = item.Stock, StockMaximo = item.StockMaximo, StockMinimo = item.StockMinimo,
                            UPC = item.UPC
                        };

                        dto.NombreProducto2N = Entity.Codigo1_2N;
                        dto.NombreProducto = ProductoServicio?.Nombre ?? string.Empty;

                        // Queries the warehouse once per row. A missing warehouse leaves
                        // NombreAlmacen empty rather than failing the load.
                        var almacenLocal = await SqliteService.GetItemsAsync<Models.Almacen>(w => w.Id == item.IdAlmacen);
                        dto.NombreAlmacen = almacenLocal?.FirstOrDefault()?.Descripcion ?? string.Empty;

                        ListaProducto2NAlmacenStock.Add(dto);
                    }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(StockProductoViewModel).ToString(), "LoadEntity", ex);

                // On any failure the view model is reset through SetDefaultValues after logging.
                await SetDefaultValues();
            }
        }

        private async Task DescargarStockProducto2NDesdeNubbix()
        {
            try
            {
                if (await WebService.ComprobarConexion())
                {
                    // A null IdNubbix is sent as 0.
                    var listaProductoAlmacen2NNubbix = await WebService.GetAlmacenesProductos2N(Entity.IdNubbix ?? 0);

                    if (listaProductoAlmacen2NNubbix != null)
                    {
                        foreach (var item in listaProductoAlmacen2NNubbix)
                        {
                            AlmacenProductoServicio2N almacenProducto2NLocal = new AlmacenProductoServicio2N();
                            await new Adapter.AdapterAlmacenProductoServicio2N().FillEntidadToBBDD(item, almacenProducto2NLocal);

                            // The lookup needs both keys. A row whose warehouse or 2N id is 0
                            // after the adapter fills it skips the lookup and keeps whatever Id
                            // the adapter set.
                            if (almacenProducto2NLocal.IdAlmacen != 0 && almacenProducto2NLocal.IdProductoServicio2N != 0)
                            {
                                var productoBBDD = await SqliteService.GetItemsAsync<AlmacenProductoServicio2N>(w => w.IdProductoServicio2N == almacenProducto2NLocal.IdProductoServicio2N
                                                                                                            && w.IdAlmacen == almacenProducto2NLocal.IdAlmacen);

                                // Takes the Id of the first local row with the same 2N id and
                                // warehouse pair, or 0 when none exists. This ties the downloaded
                                // data to that stored row's key.
                                almacenProducto2NLocal.Id = productoBBDD?.FirstOrDefault()?.Id ?? 0;
                            }

                            await SqliteService.SaveItemAsync(almacenProducto2NLocal);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(StockProductoViewModel).ToString(), "DescargarStockProducto2NDesdeNubbix", ex);
            }
        }

        public async override Task PostLoadEntity()
        {
            await base.PostLoadEntity();

            // If no product was found, the name part is blank, giving the resource text, a blank,
            // then " - " and the 2N code.
            TituloCaberaStockProducto = $"{AppResource.MensajeStockProducto} {ProductoServicio?.Nombre} - {Entity.Codigo1_2N}";
        }

        public override void Dispose()
        {
            base.Dispose();
            // Fields are cleared directly, bypassing the setters, so no property-change
            // notification is raised during disposal.
            _listaProducto2NAlmacenStock = null;
            _productoServicio = null;

        }
    }
}
