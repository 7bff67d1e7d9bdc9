/*
 * Edits a supplier and saves it first to the remote web service, then to the local SQLite
 * database. The save command checks the entity and its required fields. SaveProveedor then maps
 * the entity to a remote model, sends it, maps the reply back, stores it locally, notifies
 * listeners and navigates back.
 */
using Almacen.Adapter;
using Almacen.Models;
using Almacen.Resources;
using Almacen.Services;
using System;
using System.Windows.Input;
using System.Threading.Tasks;
using Almacen.Services.Dialogos;
using Xamarin.Forms;
using Plugin.Multilingual;
using Almacen.ViewModels.Base;
using Rendara.XamarinAdapter;

namespace Almacen.ViewModels.Proveedor
{
    public class ProveedorViewModel : ViewModelWebServiceBase<Models.Proveedor>
    {
        protected override string NombreDialogoPermisos => String.Empty;
        protected override int? IdGrupoPermisoNubbix => GlobalValues.IdGrupoPermisos;

        public ICommand SaveProveedorCommand { get; set; }

        public ProveedorViewModel()
        {

        }

        protected override void CreateCommands()
        {
            base.CreateCommands();

            SaveProveedorCommand = new Command(SaveProveedorExecute);
        }

        /// <summary>
        /// Shows the busy indicator around validation and saving. A null entity gets an error, and
        /// a failed validation returns after showing its own message.
        /// </summary>
        private async void SaveProveedorExecute(object obj)
        {
            try
            {
                InitOcupado(AppResource.Cargando);

                if (Entity != null)
                {
                    if (ValidateEntity())
                    {
                        await SaveProveedor();
                    }
                }
                else
                {
                    _dialogService.ShowError(AppResource.ReviseInfoProveedor);
                }
            }
            finally
            {
                FinishOcupado();
            }
        }

        private async Task SaveProveedor()
        {
            try
            {
                InitOcupado(AppResource.Cargando);

                var adaptador = new AdapterGenericoV3<Models.Proveedor>();
                var proveedorNubbix = new Models.Proveedor();

                // Codigo is kept aside and written back after the service reply is mapped into
                // Entity, so the local code is the one stored, whatever the reply holds.
                var codigo = Entity.Codigo;

                await adaptador.FillEntidadToNubbix(Entity, proveedorNubbix);

                proveedorNubbix = await WebService.SaveProveedor(proveedorNubbix);

                // A null reply means the remote save failed. Nothing is written locally and the
                // page stays open.
                if (proveedorNubbix == null)
                {
                    _dialogService.ShowError(AppResource.ErrorSaveProveedor);
                    return;
                }

                await adaptador.FillEntidadToBBDD(proveedorNubbix, Entity);

                Entity.Codigo = codigo;

                await SqliteService.SaveItemAsync(Entity);
                await _dialogService.ShowAlertAsync(AppResource.SaveOK, AppResource.Aviso, AppResource.OkLabel);
                // SendSaveMessage runs only after the local save and the confirmation alert.
                SendSaveMessage(Mensaje);
                await _navigationService.NavigateBackAsync();
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, and the user sees no error dialog for them.
                GlobalValues.LOG.WriteLogErr(typeof(ProveedorViewModel).ToString(), "SaveProveedor", ex);
            }
            finally { FinishOcupado(); }
        }

        /// <summary>
        /// Checks Nombre, NombreFiscal and Nif in that order and stops at the first empty one,
        /// showing only that field's error.
        /// </summary>
        private bool ValidateEntity()
        {
            if (string.IsNullOrEmpty(Entity.Nombre))
            {
                _dialogService.ShowError(AppResource.ErrorNombreProveedor);
                return false;
            }

            if (string.IsNullOrEmpty(Entity.NombreFiscal))
            {
                _dialogService.ShowError(AppResource.ErrorNombreFiscal);
                return false;
            }

            if (string.IsNullOrEmpty(Entity.Nif))
            {
                _dialogService.ShowError(AppResource.ErrorNifProveedor);
                return false;
            }

            return true;
        }
    }
}
