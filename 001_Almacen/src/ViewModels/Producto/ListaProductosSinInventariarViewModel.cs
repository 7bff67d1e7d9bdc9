/*
 * Lets the user enter counts for the products of an inventory session and passes the counted ones
 * on to the inventory screen. LoadEntity copies the session's details into one list and mirrors
 * them into a second list whose Cantidad starts as null, so a row left blank can be told apart
 * from a zero count. The Salvar command keeps only rows given a quantity, stamps them with the
 * session id and the current time, and puts them back on Entity. It then fills session and user
 * fields and navigates to InventarioViewModel with Entity.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Almacen.Models;
using Almacen.Resources;
using Rendara.XamarinSqliteBase.Service;
using Xamarin.Forms;
using Almacen.ViewModels.Base;
using Almacen.ViewModels.Inventario;
using Newtonsoft.Json;
using MoreLinq;

namespace Almacen.ViewModels.Producto
{
    public class ListaProductosSinInventariarViewModel : ViewModelWebServiceBase<InventarioSesion>
    {
        /// <summary>
        /// Details as loaded; after saving, only those that were given a quantity, which are what
        /// end up on Entity.
        /// </summary>
        private ObservableCollection<InventarioSesionDetalle> _inventarioSesionDetalleList;
        /// <summary>
        /// Copy of the details used for entry; Cantidad is nullable here, so rows left blank are
        /// dropped on save.
        /// </summary>
        private ObservableCollection<InventarioSesionDetalleCantidadNull> _inventarioSesionDetalleListNull;

        #region propiedades heredadas
        protected override string NombreDialogoPermisos
        {
            get { return string.Empty; }
        }

        protected override int? IdGrupoPermisoNubbix
        {
            get { return GlobalValues.IdGrupoPermisos; }
        }
        #endregion

        public ObservableCollection<InventarioSesionDetalle> InventarioSesionDetallesList
        {
            get { return _inventarioSesionDetalleList; }
            set 
            { 
                _inventarioSesionDetalleList = value;
                OnPropertyChanged(nameof(InventarioSesionDetallesList));
            }
        }

        public ObservableCollection<InventarioSesionDetalleCantidadNull> InventarioSesionDetallesListNull
        {
            get { return _inventarioSesionDetalleListNull; }
            set 
            { 
                _inventarioSesionDetalleListNull = value;
                OnPropertyChanged(nameof(InventarioSesionDetallesListNull));
            }
        }

        public ICommand Salvar { get; set; }

        public ListaProductosSinInventariarViewModel()
        {
            InventarioSesionDetallesList = new ObservableCollection<InventarioSesionDetalle>();
            InventarioSesionDetallesListNull = new ObservableCollection<InventarioSesionDetalleCantidadNull>();
        }

        /// <summary>
        /// Expects parameter to be an InventarioSesion; any other value leaves Entity null and the
        /// next line then throws.
        /// </summary>
        public override async Task LoadEntity(object parameter)
        {
            await SetDefaultValues();
            Entity = parameter as InventarioSesion;

            InventarioSesionDetallesList = new ObservableCollection<InventarioSesionDetalle>(Entity.InventariosSesionDetalle);

            FillDetallesToNullDetalles();
        }

        protected override void CreateCommands()
        {
            base.CreateCommands();

            Salvar = new Command(InsertToProvisionalInventarioDetalleList);
        }

        /// <summary>
        /// Rebuilds the entry list with one row per detail, copying every field except Cantidad,
        /// which starts null. With no details, nothing is cleared or added.
        /// </summary>
        private void FillDetallesToNullDetalles()
        {
            if(InventarioSesionDetallesList == null || InventarioSesionDetallesList.Count == 0)
                return;

            InventarioSesionDetallesListNull.Clear();

            InventarioSesionDetallesList.ForEach(c => InventarioSesionDetallesListNull.Add(new InventarioSesionDetalleCantidadNull
            {
                Cantidad = null,
                Conflicto = c.Conflicto,
                CosteManual = c.CosteManual,
                Fecha = c.Fecha,
                Id = c.Id,
                IdInventarioSesion = c.IdInventarioSesion,
                IdProductoServicio = c.IdProductoServicio,
                IdNubbix = c.IdNubbix,
                NombreProducto= c.NombreProducto,
                Notas= c.Notas,
                Peso= c.Peso,
                TipoCoste = c.TipoCoste,
                TipoInventario = c.TipoInventario
            }));
        }

        /// <summary>
        /// Clears the details and adds back only rows whose Cantidad is set. For example, three
        /// rows with counts 5, blank and 0 give two details, with 5 and 0. If the entry list is
        /// empty, the details are left as they were.
        /// </summary>
        private void FillNullDetallesToDetalles()
        {
            if(InventarioSesionDetallesListNull == null || InventarioSesionDetallesListNull.Count == 0)
                return;
            InventarioSesionDetallesList.Clear();
            InventarioSesionDetallesListNull.ForEach(c => {
                if(c.Cantidad != null) 
                {
                    InventarioSesionDetallesList.Add(new InventarioSesionDetalle
                    {
                        Cantidad = (decimal)c.Cantidad,
                        Conflicto = c.Conflicto,
                        CosteManual = c.CosteManual,
                        Fecha = c.Fecha,
                        Id = c.Id,
                        IdInventarioSesion = c.IdInventarioSesion,
                        IdProductoServicio = c.IdProductoServicio,
                        IdNubbix = c.IdNubbix,
                        NombreProducto= c.NombreProducto,
                        Notas= c.Notas,
                        Peso= c.Peso,
                        TipoCoste = c.TipoCoste,
                        TipoInventario = c.TipoInventario
                    });
                }
            });
        }

        /// <summary>
        /// Being async void, it cannot be awaited by the command; errors from any step are caught
        /// here, logged and shown as a dialog.
        /// </summary>
        public async void InsertToProvisionalInventarioDetalleList()
        {
            try
            {
                if(!SaveProductosRecuento())
                    return;

                await GetInventarioSesion();

                // Runs even if GetInventarioSesion failed, because that method logs and swallows
                // its own errors.
                await _navigationService.NavigateToAsync<InventarioViewModel>(Entity, null, null, true, false);
                await SetDefaultValues();
            }
            catch(Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(ProductosNoInventarioViewModel).ToString(), "InsertToProvisionalInventarioDetalleList", ex);
                _dialogService.ShowError(AppResource.ErrorGuardarProductosNoInventario);
            }
        }

        /// <summary>
        /// Returns true only when at least one row has a quantity; those rows replace
        /// Entity.InventariosSesionDetalle. Returns false after showing an error when no row was
        /// counted or when anything throws.
        /// </summary>
        private bool SaveProductosRecuento()
        {
            try
            {
                FillNullDetallesToDetalles();

                if(InventarioSesionDetallesList.Count() > 0)
                {
                    InventarioSesionDetallesList.ForEach(d => 
                    {
                        d.IdInventarioSesion = Entity.Id;
                        d.Fecha = DateTime.Now;
                    });

                    Entity.InventariosSesionDetalle = InventarioSesionDetallesList.ToList();
                    return true;
                }
                else
                {
                    _dialogService.ShowError(AppResource.ErrorInventarioNoHayProductosConCantidad);
                    return false;
                }
            }
            catch(Exception ex)
            {
                _dialogService.ShowError(AppResource.ErrorInventarioProductosNoInventario);
                GlobalValues.LOG.WriteLogErr(typeof(ProductosNoInventarioViewModel).ToString(), "SaveProductosRecuento", ex);
                return false;
            }
        }

        private async Task GetInventarioSesion()
        {
            try
            {                    
                // Loads all stored sessions with their children; the one with the highest Id is
                // taken as the latest.
                var _inventarios = await SqliteService.GetItemsWithChildrenAsync<InventarioSesion>(null, false);

                if(_inventarios != null && _inventarios.Count() > 0)
                {
                    var inventario = _inventarios.OrderByDescending(w => w.Id).FirstOrDefault();

                    // Only when that session has a warehouse are its id, warehouse and start date
                    // copied to Entity and the details re-pointed to its id; otherwise Entity
                    // keeps its own id.
                    if(inventario.IdAlmacen > 0)
                    {
                        Entity.IdAlmacen = inventario.IdAlmacen;
                        Entity.FechaInicio = inventario.FechaInicio;
                        Entity.Id = inventario.Id;
                        Entity.InventariosSesionDetalle?.ForEach(d => d.IdInventarioSesion = inventario.Id);
                    }
                }
                
                // Set whether or not a stored session was found; FechaInicio is overwritten with
                // the current time, replacing any date copied above.
                Entity.IdPersona = GlobalValues.Tokenusuario.Erp.PersonaAsociada;
                Entity.Notas = string.Empty;
                Entity.IdSegmento = GlobalValues.NUMERODISPOSITIVOFRONTAL;
                Entity.FechaInicio = DateTime.Now;
            }
            catch(Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(typeof(ProductosNoInventarioViewModel).ToString(), "GetInventarioSesion", ex);
            }
        }
    }
}
