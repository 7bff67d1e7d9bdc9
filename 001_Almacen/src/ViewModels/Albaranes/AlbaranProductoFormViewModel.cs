/*
 * Edits one line of a purchase delivery note (CompraDetalle) within its parent CompraMaestro,
 * which arrives as the navigation Parameter. ProcessData loads the tax types from SQLite.
 * PostLoadEntity then selects the line's tax type, reads the parent's Valorado flag, queries the
 * web service for the product's stock in the line's warehouse and decides whether the stock
 * toolbar is shown. Saving and deleting both change SQLite, revalue the parent with
 * CalculoValoracionAlbaran, save the parent, broadcast COMPRA_DETALLE_SAVED with it and navigate
 * back.
 */
using Almacen.Helpers;
using Almacen.Models;
using Almacen.Resources;
using Almacen.ViewModels.Base;
using Almacen.ViewModels.Stock;
using Rendara.XamarinViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Almacen.ViewModels.Albaranes
{
    public class AlbaranProductoFormViewModel : ViewModelWebServiceBase<CompraDetalle>
    {
        /// <summary>
        /// Set in PostLoadEntity: true only when the user options allow stock queries and the web
        /// service connection check succeeds.
        /// </summary>
        private bool _visibleToolbarStock;
        public bool VisibleToolbarStock { get { return _visibleToolbarStock; } set { _visibleToolbarStock = value;OnPropertyChanged("VisibleToolbarStock"); } }

        protected override string NombreDialogoPermisos => string.Empty;
        protected override int? IdGrupoPermisoNubbix => GlobalValues.IdGrupoPermisos;
        ObservableCollection<TipoImpuesto> _tipoImpuestos;
        public ObservableCollection<TipoImpuesto> TipoImpuestos { get { return _tipoImpuestos; } set { _tipoImpuestos = value; OnPropertyChanged("TipoImpuestos"); } }
        TipoImpuesto _tipoImpuestoSelected;
        public TipoImpuesto TipoImpuestoSelected { get { return _tipoImpuestoSelected; } set { _tipoImpuestoSelected = value; OnPropertyChanged("TipoImpuestoSelected"); } }
        bool _valorado;
        public bool Valorado { get { return _valorado; } set { _valorado = value; OnPropertyChanged("Valorado"); } }
        CompraMaestro _compraMaestroEntity;
        public CompraMaestro CompraMaestroEntity { get { return _compraMaestroEntity; } set { _compraMaestroEntity = value; OnPropertyChanged("CompraMaestroEntity"); } }


        /// <summary>
        /// Has no backing field and reads through to Entity. It yields 0 while Entity is null, and
        /// the setter does nothing then. The int cast drops any fractional part of the stored
        /// units.
        /// </summary>
        public int Unidades
        {
            get => (int)(Entity?.Unidades ?? 0);
            set
            {
                if (Entity != null)
                {
                    Entity.Unidades = value;
                    OnPropertyChanged("Unidades");
                }
            }
        }

        private decimal _stockProductoAlmacen;
        public decimal StockProductoAlmacen { get { return _stockProductoAlmacen; } set { _stockProductoAlmacen = value; OnPropertyChanged("StockProductoAlmacen"); } }

        #region Commands
        public ICommand Guardar { get; set; }
        public ICommand Eliminar { get; set; }
        public ICommand StockProductoCommand { get; set; }
        #endregion

        protected override void CreateCommands()
        {
            base.CreateCommands();
            Guardar = new Command(GuardarDetalleExecute);
            Eliminar = new Command(EliminarExecute);
            StockProductoCommand = new Command(StockProductoCommandExecute);
        }

        private async void StockProductoCommandExecute(object obj)
        {
            // Opens the stock screen for this line's product, passing the local product id.
            await _navigationService.NavigateToItemAsync<StockProductoViewModel>(Entity.IdProductoServicio);
        }

        public override async Task ProcessData()
        {
            await base.ProcessData();
            await LoadImpuestosAsync();
        }

        public override async Task PostLoadEntity()
        {
            await base.PostLoadEntity();
            // TipoImpuestos may still be null here, in which case no tax type is selected and
            // saving will fail validation.
            TipoImpuestoSelected = TipoImpuestos?.FirstOrDefault(w => w.Id == Entity.IdTipoImpuesto);
            CompraMaestroEntity = Parameter as CompraMaestro;
            Valorado = CompraMaestroEntity?.Valorado ?? false;
            // The result is 0 when stock can't be obtained, so 0 here does not prove that the
            // warehouse is empty.
            decimal stock = await ConsultarStockNubbix(Entity.IdProductoServicio, Entity.IdAlmacen);
            StockProductoAlmacen = stock;
            // Unidades is computed from Entity, so it is raised explicitly to refresh bindings
            // once the entity is loaded.
            OnPropertyChanged("Unidades");
            try
            {
                // Only the first stored OpcionesUsuario row is consulted. The connection check is
                // made only when ConsultarStock is true, and any exception hides the toolbar.
                VisibleToolbarStock = (await SqliteService.GetItemsAsync<OpcionesUsuario>())?.FirstOrDefault()?.ConsultarStock == true ? await WebService.ComprobarConexion() : false;
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AlbaranProductoFormViewModel).ToString(), "PostLoadEntity", ex);
                VisibleToolbarStock = false;
            }
        }

        /// <summary>
        /// Maps the local product and warehouse ids to their IdNubbix values before calling the web
        /// service. A missing record or a zero id on either side skips the call and returns 0, as
        /// does any exception. The stock is rounded to whole units with Math.Round's default
        /// midpoint rule, so 12.5 becomes 12 and 13.5 becomes 14.
        /// </summary>
        private async Task<decimal> ConsultarStockNubbix(int idProducto, int idAlmacen)
        {
            decimal stock = default;
            try
            {
                int? idProductoNubbix = (await SqliteService.GetItemWithChildrenAsync<Articulo>(idProducto))?.IdNubbix;
                int? idAlmacenNubbix = (await SqliteService.GetItemWithChildrenAsync<Models.Almacen>(idAlmacen))?.IdNubbix;
                if (idProductoNubbix.GetValueOrDefault() != 0 && idAlmacenNubbix.GetValueOrDefault() != 0)
                {
                    stock = Math.Round(await WebService.GetStockProductoAlmacen(idProductoNubbix.Value, idAlmacenNubbix.Value), 0);
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AlbaranProductoFormViewModel).ToString(), "ConsultarStockNubbix", ex);
            }
            return stock;
        }

        /// <summary>
        /// PreGuardarEntidad runs before validation so that the tax id and valuation are already on
        /// Entity. The line is saved before the parent is revalued, so the revaluation runs after
        /// the new or changed line is stored. FinishOcupado in finally clears the busy state on
        /// validation failure and on exceptions.
        /// </summary>
        public async void GuardarDetalleExecute()
        {
            try
            {
                InitOcupado(AppResource.Guardando);
                await PreGuardarEntidad();
                if (ValidacionesAlbaranDetalle())
                {
                    // A new line has no parent id yet, so it takes the parent's id and warehouse.
                    // Existing lines keep their stored warehouse.
                    if (Entity.IdCompraMaestro == 0)
                    {
                        Entity.IdCompraMaestro = CompraMaestroEntity.Id;
                        Entity.IdAlmacen = CompraMaestroEntity.IdAlmacen;
                    }
                    await SqliteService.SaveItemAsync(Entity);
                    CompraMaestroEntity = await new CalculoValoracionAlbaran(SqliteService).ValorarLineaCompraMaestro(CompraMaestroEntity, true);
                    await SqliteService.SaveItemAsync(CompraMaestroEntity);
                    MessagingCenter.Send(this, MessageNames.COMPRA_DETALLE_SAVED, CompraMaestroEntity);
                    await _navigationService.NavigateBackAsync();
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AlbaranProductoFormViewModel).ToString(), "GuardarDetalleExecute", ex);
            }
            finally
            {
                FinishOcupado();
            }
        }

        private async Task PreGuardarEntidad()
        {
            try
            {
                // If no tax type is selected, this throws and is only logged. Validation then
                // reports the missing tax type.
                Entity.IdTipoImpuesto = TipoImpuestoSelected.Id;
                // Valuation replaces Entity with the result of the calculation, but only for
                // valued notes.
                if (Valorado == true)
                    Entity = await new CalculoValoracionAlbaran(SqliteService).ValorarLineaCompraDetalle(CompraMaestroEntity, Entity);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AlbaranProductoFormViewModel).ToString(), "PreGuardarEntidad", ex);
            }
        }

        /// <summary>
        /// Checks run in order, and only the first failure is shown before returning false. A
        /// missing tax type gets a different message depending on whether the note is valued.
        /// </summary>
        private bool ValidacionesAlbaranDetalle()
        {
            bool res = false;
            if (Entity.Unidades == 0)
            {
                _dialogService.ShowError(AppResource.ErrorAlbaranDetalleUnidades);
                return res;
            }
            else if (Entity.IdProductoServicio == 0)
            {
                _dialogService.ShowError(AppResource.ErrorAlbaranDetalleProducto);
                return res;
            }
            else if (TipoImpuestoSelected == null)
            {
                if (Valorado)
                {
                    _dialogService.ShowError(AppResource.ErrorAlbaranDetalleTipoImpuesto);
                    return res;
                }
                else
                {
                    _dialogService.ShowError(AppResource.ErrorAlbaranDetalleArticuloTipoImpuesto);
                    return res;
                }
            }
            res = true;
            return res;
        }

        /// <summary>
        /// Asks for confirmation before showing the busy indicator. After deleting the line, the
        /// parent is revalued, saved and broadcast the same way as on save.
        /// </summary>
        public async void EliminarExecute()
        {
            bool confirmacion = await _dialogService.ConfirmationAction(AppResource.EliminarAlbaranWarn, AppResource.EliminarAlbaran);
            if (confirmacion)
            {
                try
                {
                    InitOcupado(AppResource.Eliminando);
                    await SqliteService.DeleteItemAsync<CompraDetalle>(Entity.Id);
                    CompraMaestroEntity = await new CalculoValoracionAlbaran(SqliteService).ValorarLineaCompraMaestro(CompraMaestroEntity, true);
                    await SqliteService.SaveItemAsync(CompraMaestroEntity);
                    MessagingCenter.Send(this, MessageNames.COMPRA_DETALLE_SAVED, CompraMaestroEntity);
                    await _navigationService.NavigateBackAsync();
                }
                catch (Exception ex)
                {
                    // The logged method name here is the save method's name, not this one.
                    GlobalValues.LOG.WriteLogErr(typeof(AlbaranProductoFormViewModel).ToString(), "GuardarDetalleExecute", ex);
                }
                finally
                {
                    FinishOcupado();
                }
            }
        }

        /// <summary>
        /// Replaces the whole collection. On failure the previous value stays, which is null on
        /// first load.
        /// </summary>
        private async Task LoadImpuestosAsync()
        {
            try
            {
                var impuestos = await SqliteService.GetItemsAsync<TipoImpuesto>();
                TipoImpuestos = new ObservableCollection<TipoImpuesto>(impuestos);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(AlbaranProductoFormViewModel).ToString(), "LoadImpuestosAsync", ex);
            }
        }

    }
}
