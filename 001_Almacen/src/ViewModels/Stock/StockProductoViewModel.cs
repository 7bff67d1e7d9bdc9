/*
 * Loads an article through the base view model, fetches its stock in each warehouse from the web
 * service, and builds display rows for the view. Each row gets the article's description, or its
 * name when the description is empty. It also gets the name of the warehouse, found in the local
 * SQLite store by matching IdQuatera. PostLoadEntity then sets the header title from a resource
 * message and the article name, so it relies on Entity already being set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Almacen.Models;
using Almacen.Models.Lista;
using Almacen.Resources;
using Almacen.Services;

namespace Almacen.ViewModels.Stock
{
    public class StockProductoViewModel : Base.ViewModelWebServiceBase<Articulo>
    {
        private string _tituloCaberaStockProducto;
        private List<ProductoAlmacenStockEntity> _listaProductoAlmacenStock;

        protected override string NombreDialogoPermisos => string.Empty;

        protected override int? IdGrupoPermisoQuatera => GlobalValues.IdGrupoPermisos;

        public string TituloCaberaStockProducto
        {
            get => _tituloCaberaStockProducto;
            set
            {
                _tituloCaberaStockProducto = value;
                OnPropertyChanged(nameof(TituloCaberaStockProducto));
            }
        }

        public List<ProductoAlmacenStockEntity> ListaProductoAlmacenStock
        {
            get => _listaProductoAlmacenStock;
            set
            {
                _listaProductoAlmacenStock = value;
                OnPropertyChanged(nameof(ListaProductoAlmacenStock));
            }
        }

        public override async Task LoadEntity(int id)
        {
            try
            {
                await base.LoadEntity(id);

                // A missing IdQuatera is sent as 0 rather than skipping the call.
                var almacenesProductos =
                    await WebService.GetAlmacenesProductos(Entity.IdQuatera ?? default(int));

                // A null stock value becomes 0. A null web-service result leaves this list null
                // rather than empty.
                var listaProductoAlmacenStockTemp = almacenesProductos?.Select(x =>
                    new ProductoAlmacenStockEntity
                    {
                        IdProductoServicio = x.IdProducto,
                        IdAlmacen = x.IdAlmacen,
                        Stock = x.Stock ?? default(decimal),
                    }).ToList();

                // A null list and an empty list both publish a new empty list, so the binding gets
                // an empty list rather than null on this path.
                if (!(listaProductoAlmacenStockTemp?.Any() ?? false))
                {
                    ListaProductoAlmacenStock = new List<ProductoAlmacenStockEntity>();
                }
                else
                {
                    foreach (var item in listaProductoAlmacenStockTemp)
                    {
                        item.NombreProducto = string.IsNullOrEmpty(Entity.Descripcion) ? Entity.Nombre : Entity.Descripcion;

                        // One SQLite query runs per row, each awaited in turn. A warehouse that is
                        // missing from the local store gives an empty name, not an error.
                        item.NombreAlmacen =
                            (await SqliteService.GetItemsAsync<Almacen.Models.Almacen>(w =>
                                    w.IdQuatera == item.IdAlmacen))?
                                .FirstOrDefault()?.Descripcion ?? string.Empty;
                    }

                    ListaProductoAlmacenStock = listaProductoAlmacenStockTemp;
                }
            }
            catch (Exception e)
            {
                GlobalValues.LOG.WriteLogErr(nameof(StockProductoViewModel), nameof(LoadEntity), e);
                // A failure in the base load, the web call or the warehouse lookups is logged, and
                // the view falls back to default values.
                await SetDefaultValues();
            }

            // This is raised after both success and failure, so listeners are told the load
            // finished either way.
            OnPropertyChanged(nameof(LoadEntity));
        }

        public override async Task PostLoadEntity()
        {
            await base.PostLoadEntity();

            // The title uses Entity.Nombre even when the rows show Descripcion.
            TituloCaberaStockProducto = $"{AppResource.MensajeStockProducto} {Entity.Nombre}";
        }
    }
}
