using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Almacen.Services.WebService;
using Rendara.StandardEntitiesBase;
using Rendara.UtilsBase;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinSqliteBase.Model;
using Rendara.XamarinViewModels;
using Rendara.XamarinViewModelsBase;
using Xamarin.Forms;

namespace Almacen.ViewModels.Base
{
    /// <summary>
    /// Base of the pages that show one record (Entity), kept in the local database and sent to
    /// the server by the subclasses through WebService.
    /// Opening the page runs ProcessData, then the record comes from the navigation's parameter
    /// (LoadEntity: the record itself, or its key, read from the database) or, with none, a new one
    /// (SetDefaultValues), then PostLoadEntity.
    /// SaveCommand runs PreSaveEntity, SaveValidation and SaveEntity; when they succeed the record
    /// is sent to the opener under Mensaje (SendSaveMessage) and the page goes back.
    /// RemoveCommand runs RemoveValidation and RemoveEntity, then sends null under Mensaje and goes
    /// back.
    /// </summary>
    public abstract class ViewModelWebServiceBase<T> : ViewModelBase, IDisposable where T : SqliteBaseItem, new()
    {
        private T _entity;

        protected ViewModelWebServiceBase()
        {
            SqliteService = Locator.Instance.Resolve<ISqliteService>();
            WebService = Locator.Instance.Resolve<IWebService>();
            UtilsService = Locator.Instance.Resolve<IUtilsService>();
        }

        public T Entity
        {
            get => _entity;
            set
            {
                _entity = value;
                OnPropertyChanged();
            }
        }

        public ICommand SaveCommand { get; set; }

        public ICommand RemoveCommand { get; set; }

        /// <summary>True once the page has let its record go (saved and left, or removed).</summary>
        public bool Disposed { get; private set; }

        protected ISqliteService SqliteService { get; }

        protected IWebService WebService { get; }

        protected IUtilsService UtilsService { get; }

        /// <summary>The dialog the page's permissions are given for.</summary>
        protected virtual string NombreDialogoPermisos => string.Empty;

        /// <summary>The user's permission group; the older name, IdGrupoPermisoQuatera, gives it unless overridden.</summary>
        protected virtual int? IdGrupoPermisoNubbix => IdGrupoPermisoQuatera;

        protected virtual int? IdGrupoPermisoQuatera => null;

        /// <summary>
        /// True when the user may save the record. The device keeps no permissions per dialog
        /// (the server checks what it is sent), so saving is allowed.
        /// </summary>
        protected bool PermisoGuardar => true;

        protected override void CreateCommands()
        {
            base.CreateCommands();
            SaveCommand = new Command(async () => await SaveExecute());
            RemoveCommand = new Command(async () => await RemoveExecute());
        }

        public override async Task InitAsync(object navigationData)
        {
            try
            {
                InitOcupado();
                await base.InitAsync(navigationData);
                await ProcessData();
                if (navigationData == null)
                {
                    await SetDefaultValues();
                }
                else
                {
                    await LoadEntity(navigationData);
                }
                await PostLoadEntity();
            }
            catch (Exception ex)
            {
                GlobalValues.LOG?.WriteLogErr(GetType().ToString(), nameof(InitAsync), ex);
            }
            finally
            {
                FinishOcupado();
            }
        }

        /// <summary>What the page needs before its record: lists to choose from, the options.</summary>
        public virtual Task ProcessData()
        {
            return Task.CompletedTask;
        }

        /// <summary>A new record.</summary>
        public virtual Task SetDefaultValues()
        {
            Entity = new T();
            return Task.CompletedTask;
        }

        /// <summary>
        /// The record the page was opened with: the record itself as it is given, the one stored
        /// under a key, or else a new one.
        /// </summary>
        public virtual Task LoadEntity(object parameter)
        {
            if (parameter is T entidad)
            {
                Entity = entidad;
                return Task.CompletedTask;
            }
            if (parameter is int id)
            {
                return LoadEntity(id);
            }
            return SetDefaultValues();
        }

        /// <summary>The record stored under the key, with its related records.</summary>
        public virtual async Task LoadEntity(int id)
        {
            Entity = await SqliteService.GetItemWithChildrenAsync<T>(id);
        }

        /// <summary>What the page shows of the record once it is loaded.</summary>
        public virtual Task PostLoadEntity()
        {
            return Task.CompletedTask;
        }

        /// <summary>Copies what the page edits into the record, before it is validated.</summary>
        protected virtual Task PreSaveEntity()
        {
            return Task.CompletedTask;
        }

        /// <summary>False, after telling the user why, when the record may not be saved.</summary>
        protected virtual Task<bool> SaveValidation()
        {
            return Task.FromResult(true);
        }

        /// <summary>Stores the record with its related records; false when it could not.</summary>
        protected virtual async Task<bool> SaveEntity()
        {
            await SqliteService.SaveItemWithChildrenAsync(Entity);
            return true;
        }

        /// <summary>Sends the saved record to the page that opened this one, when it gave a message.</summary>
        protected virtual void SendSaveMessage(string mensaje)
        {
            if (!string.IsNullOrEmpty(mensaje))
            {
                MessagingCenter.Send<IViewModelBase, IEntidadDominioBaseConId>(this, mensaje, Entity);
            }
        }

        /// <summary>False when the record may not be removed (or the user does not confirm).</summary>
        protected virtual Task<bool> RemoveValidation()
        {
            return Task.FromResult(true);
        }

        /// <summary>Deletes the stored record; a new one has nothing stored.</summary>
        protected virtual async Task<bool> RemoveEntity()
        {
            if (Entity.Id != 0)
            {
                await SqliteService.DeleteItemAsync<T>(Entity.Id);
            }
            return true;
        }

        public virtual void Dispose()
        {
            Disposed = true;
        }

        private async Task SaveExecute()
        {
            try
            {
                InitOcupado();
                if (!PermisoGuardar)
                {
                    return;
                }
                await PreSaveEntity();
                if (!await SaveValidation() || !await SaveEntity())
                {
                    return;
                }
                SendSaveMessage(Mensaje);
                Dispose();
                await _navigationService.NavigateBackAsync();
            }
            catch (Exception ex)
            {
                GlobalValues.LOG?.WriteLogErr(GetType().ToString(), nameof(SaveEntity), ex);
            }
            finally
            {
                FinishOcupado();
            }
        }

        private async Task RemoveExecute()
        {
            try
            {
                InitOcupado();
                if (!await RemoveValidation() || !await RemoveEntity())
                {
                    return;
                }
                if (!string.IsNullOrEmpty(Mensaje))
                {
                    MessagingCenter.Send<IViewModelBase, IEntidadDominioBaseConId>(this, Mensaje, null);
                }
                Dispose();
                await _navigationService.NavigateBackAsync();
            }
            catch (Exception ex)
            {
                GlobalValues.LOG?.WriteLogErr(GetType().ToString(), nameof(RemoveEntity), ex);
            }
            finally
            {
                FinishOcupado();
            }
        }
    }
}
