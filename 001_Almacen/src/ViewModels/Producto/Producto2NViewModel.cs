/*
 * Drives a form for a ProductoServicio2NExtension entity: it loads the entity, shows the date and
 * second-concept fields only when they have text, and takes a barcode that is typed or scanned and
 * then completed with a check digit. Saving runs in this order: PreSaveEntity, then
 * SaveValidation, then SaveEntity, then SendSaveMessage, then navigating back; any step that fails
 * stops the chain. Two bool flags in the navigation Parameter, a List<CustomParam>, decide whether
 * SaveEntity posts to the web service and stores locally, and whether the saved entity travels
 * with the message. A scan comes back through a MessagingCenter subscription set up just before
 * opening the reader page.
 */
using Almacen.Adapter;
using Almacen.Helpers;
using Almacen.Models;
using Almacen.Resources;
using Almacen.ViewModels.Buscadores;
using Rendara.StandardEntitiesBase.WebService;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinViewModels;
using Rendara.XamarinViewModelsBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace Almacen.ViewModels.Producto
{
    public class Producto2NViewModel : Almacen.ViewModels.Base.ViewModelWebServiceBase<Almacen.Models.ProductoServicio2NExtension>
    {
        private bool _usarLector;
        /// <summary>
        /// Mirrors Entity.CodigoBarras once completed; CodigoBarrasLeido, CompleteCodigoBarras and
        /// PostLoadEntity write the field directly so the property setter does not run the
        /// completion again.
        /// </summary>
        private string _codigoBarras;

        protected override string NombreDialogoPermisos => string.Empty;

        protected override int? IdGrupoPermisoNubbix => GlobalValues.IdGrupoPermisos;

        /// <summary>
        /// Null and empty ConceptoFecha both give false; change notification for this and
        /// VisibilityConcepto2 is raised only from PostLoadEntity.
        /// </summary>
        public bool VisibilityFecha => Entity?.ConceptoFecha != null ? !string.IsNullOrEmpty(Entity?.ConceptoFecha) : false;

        public bool VisibilityConcepto2 => Entity?.Concepto2 != null ? !string.IsNullOrEmpty(Entity?.Concepto2) : false;

        public bool UsarLector
        {
            get => _usarLector;
            set
            {
                // Raises the change even when the value is unchanged, since there is no equality
                // check here.
                _usarLector = value;
                OnPropertyChanged(nameof(UsarLector));
            }
        }

        public string CodigoBarras
        {
            get => _codigoBarras;
            set
            {
                // The field is set before CompleteCodigoBarras because that method reads
                // _codigoBarras, then overwrites it and Entity.CodigoBarras with the result that
                // carries the check digit. The code shown, given back by the reader's entry, is
                // not completed again.
                if (_codigoBarras == value) return;
                _codigoBarras = value;
                CompleteCodigoBarras();
                OnPropertyChanged(nameof(CodigoBarras));
            }
        }

        public IAsyncCommand ReadCodigoBarras { get; set; }

        public IAsyncCommand SaveAsync { get; set; }

        protected override void CreateCommands()
        {
            base.CreateCommands();
            ReadCodigoBarras = new AsyncCommand(ReadCodigoBarrasExecute);
            SaveAsync = new AsyncCommand(SaveAsyncExecute);
        }

        private async Task SaveAsyncExecute()
        {
            try
            {
                // Returning early inside try still runs finally, so the busy state is cleared on
                // every path; when PermisoGuardar is false nothing happens and no alert is shown.
                InitOcupado();
                if (PermisoGuardar)
                {
                    await PreSaveEntity();

                    if (!await SaveValidation())
                    {
                        return;
                    }

                    if (!await SaveEntity())
                    {
                        return;
                    }

                    // The pattern fails on a null Mensaje, so no message is sent and the page only
                    // navigates back.
                    if (Mensaje is string mensaje)
                    {
                        SendSaveMessage(mensaje);
                    }

                    await _navigationService.NavigateBackAsync();
                }
            }
            catch (Exception exception)
            {
                // Exceptions are only logged, so the page stays open with no alert.
                GlobalValues.LOG.WriteLogErr(typeof(Producto2NViewModel).ToString(), "Save", exception);
            }
            finally
            {
                FinishOcupado();
            }
        }

        /// <summary>
        /// Yields false when Parameter is not a List&lt;CustomParam&gt;, when the name is missing,
        /// or when Params is not a boxed bool; for example, a string "true" gives false.
        /// </summary>
        private bool GetSaveEntityNubbix()
        {
            var parametros = Parameter as List<CustomParam>;
            var valorParametro = parametros?.FirstOrDefault(o => o.ParamName == "SAVE_PRODUCTO_2N_NUBBIX")?.Params;
            if (valorParametro is bool parametro)
            {
                return parametro;
            }
            return false;
        }

        private bool GetSendEntitySaved()
        {
            var parametros = Parameter as List<CustomParam>;
            var valorParametro = parametros?.FirstOrDefault(o => o.ParamName == "SEND_SAVED_PRODUCTO_2N")?.Params;
            if (valorParametro is bool parametro)
            {
                return parametro;
            }
            return false;
        }

        protected override async Task<bool> SaveEntity()
        {
            // With the flag false this returns true without saving anything, and SaveAsyncExecute
            // still sends the message and navigates back.
            return !GetSaveEntityNubbix() || await SaveEntityNubbix();
        }

        protected override async Task<bool> SaveValidation()
        {
            if (string.IsNullOrEmpty(Entity.Codigo1_2N))
            {
                await _dialogService.ShowAlertAsync(AppResource.DebeIndicarConcepto2N, AppResource.Error, AppResource.Aceptar);
                return false;
            }
            // Sends a one-element list with the code; a true reply means the code is already taken
            // and blocks the save.
            if (await WebService.ExisteCodigoProducto2N(new List<string>() { Entity.Codigo1_2N }))
            {
                await _dialogService.ShowAlertAsync(AppResource.ExisteCodigoProducto2N, AppResource.Error, AppResource.Aceptar);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Maps Entity into a new ProductoServicio2N, posts it, then maps the reply into a second
        /// object for SQLite; the local row is written only when the reply has Id &gt; 0. A null
        /// reply or an Id of 0 or less shows an alert, while an exception is only logged; both
        /// return false.
        /// </summary>
        private async Task<bool> SaveEntityNubbix()
        {
            try
            {
                var adapter = new AdapterProductoServicio2N();
                var entityToNubbix = new ProductoServicio2N();
                await adapter.FillEntidadToNubbix(Entity, entityToNubbix);

                var respuesta = await WebService.SaveProducto2N(entityToNubbix);

                if (respuesta != null && respuesta.Id > 0)
                {
                    var entityToBBDD = new ProductoServicio2N();
                    await adapter.FillEntidadToBBDD(respuesta, entityToBBDD);
                    // A row count of 0 from SaveItemAsync counts as a failed save even though the
                    // remote save succeeded.
                    return await SqliteService.SaveItemAsync(entityToBBDD) != 0;
                }

                await _dialogService.ShowAlertAsync(AppResource.ErrorGuardarProducto, AppResource.Error, AppResource.Aceptar);
                return false;
            }
            catch (Exception exception)
            {
                GlobalValues.LOG.WriteLogErr(typeof(Producto2NViewModel).ToString(), nameof(SaveEntityNubbix), exception);
                return false;
            }
        }

        protected override void SendSaveMessage(string mensaje)
        {
            // The same message name goes out either way; receivers get Entity only when
            // SEND_SAVED_PRODUCTO_2N is true, otherwise a null payload.
            if (GetSendEntitySaved())
                MessagingCenter.Send<IViewModelBase, Rendara.StandardEntitiesBase.IEntidadDominioBaseConId>(this, mensaje, Entity);
            else
                MessagingCenter.Send<IViewModelBase, Rendara.StandardEntitiesBase.IEntidadDominioBaseConId>(this, mensaje, null);
        }

        private async Task ReadCodigoBarrasExecute()
        {
            try
            {
                InitOcupado(AppResource.Cargando);
                var parameter = new CustomParam
                {
                    ParamName = "CODIGO_BARRAS",
                    Params = MessageNames.READ_CODIGO_BARRAS,
                };
                // Unsubscribing first keeps a single subscription when the command runs again, so
                // each scan reaches CodigoBarrasLeido once.
                MessagingCenter.Unsubscribe<LectorCodigoBarrasViewModel, string>(this, MessageNames.READ_CODIGO_BARRAS);
                MessagingCenter.Subscribe<LectorCodigoBarrasViewModel, string>(this, MessageNames.READ_CODIGO_BARRAS, CodigoBarrasLeido);
                await _navigationService.NavigateToAsync<LectorCodigoBarrasViewModel>(parameter);
            }
            catch (Exception exception)
            {
                _dialogService.ShowError(AppResource.ErrorGuardarProducto);
                GlobalValues.LOG.WriteLogErr(typeof(Producto2NViewModel).ToString(), nameof(ReadCodigoBarrasExecute), exception);
            }
            finally
            {
                // The busy state ends once navigation to the reader completes, not when the scan
                // comes back.
                FinishOcupado();
            }
        }

        private void CodigoBarrasLeido(LectorCodigoBarrasViewModel arg1, string arg2)
        {
            // The setter is bypassed, so its equality check does not apply and every scan is
            // completed and notified by CompleteCodigoBarras.
            _codigoBarras = arg2;
            CompleteCodigoBarras();
        }

        private void CompleteCodigoBarras()
        {
            var codigoBarrasConDigitoControl = new CodigoBarrasConDigitoControl();
            // The completed value replaces both the field and Entity.CodigoBarras; the
            // notification sends it back to the bound entry, and the setter then finds the value
            // equal and stops.
            var newCodigoBarrasConDigitoControl = codigoBarrasConDigitoControl.CalcularDigitoControl(_codigoBarras);

            Entity.CodigoBarras = newCodigoBarrasConDigitoControl;
            _codigoBarras = newCodigoBarrasConDigitoControl;
            OnPropertyChanged(nameof(CodigoBarras));
        }

        public override async Task PostLoadEntity()
        {
            await base.PostLoadEntity();

            if (!string.IsNullOrEmpty(Entity.ConceptoFecha))
            {
                // Overwrites any loaded Fecha2N with the current time whenever ConceptoFecha has
                // text.
                Entity.Fecha2N = DateTime.Now;
            }

            if (!string.IsNullOrEmpty(Entity.CodigoBarras))
            {
                // A stored barcode is shown as loaded, without being completed again.
                _codigoBarras = Entity.CodigoBarras;
                OnPropertyChanged(nameof(CodigoBarras));
            }

            OnPropertyChanged(nameof(VisibilityConcepto2));
            OnPropertyChanged(nameof(VisibilityFecha));
        }


        public override async Task ProcessData()
        {
            await base.ProcessData();

            var aux = await SqliteService.GetItemsAsync<OpcionesUsuario>();
            // Only the first OpcionesUsuario row counts; a null result or an empty table leaves
            // the reader off.
            var opciones = aux?.FirstOrDefault();

            UsarLector = opciones?.UsarLector ?? false;
        }

        private bool Validaciones()
        {
            if (string.IsNullOrEmpty(Entity.Codigo1_2N))
            {
                _dialogService.ShowError(AppResource.ErrorCodigoProducto2N);
                return false;
            }
            return true;
        }
    }
}
