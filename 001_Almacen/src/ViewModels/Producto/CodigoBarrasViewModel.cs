/*
 * Backs a page where one barcode is entered for an article and handed back to the caller.
 * LoadEntity takes the article from a CustomParam, PostLoadEntity links the entity to it, and
 * ProcessData loads the user options that decide whether the scanner is offered. A typed code gets
 * its check digit appended through CodigoBarrasConDigitoControl. A code from the scanner page
 * arrives through MessagingCenter and is stored exactly as read. Saving publishes the entity on
 * CODIGO_BARRAS_ADDED and navigates back, without writing to any database here.
 */
using Almacen.Helpers;
using Almacen.Models;
using Almacen.Resources;
using Almacen.ViewModels.Buscadores;
using Rendara.XamarinNavigationServiceBase;
using System;
using Almacen.ViewModels.Base;
using System.Windows.Input;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Almacen.ViewModels.Producto
{
    public class CodigoBarrasViewModel : ViewModelWebServiceBase<Models.CodigoBarras>
    {
        CustomParam _inputParam;
        Models.Articulo _articulo;
        bool _resultSaveCodigoBarras;
        Models.OpcionesUsuario _opcionesUsuario;
        string _auxCodigoBarras = string.Empty;
        string _codigoBarras;

        protected override string NombreDialogoPermisos => String.Empty;
        protected override int? IdGrupoPermisoNubbix => GlobalValues.IdGrupoPermisos;

        public CustomParam InputParam
        {
            get => _inputParam;
            set
            {
                _inputParam = value;
                OnPropertyChanged("InputParam");
            }
        }

        public Almacen.Models.Articulo Articulo
        {
            get => _articulo;
            set
            {
                _articulo = value;
                OnPropertyChanged("Articulo");
            }
        }

        private Almacen.Models.OpcionesUsuario OpcionesUsuario
        {
            get => _opcionesUsuario;
            set
            {
                _opcionesUsuario = value;
                OnPropertyChanged("OpcionesUsuario");
            }
        }

        public string CodigoBarrasEntity
        {
            get { return Entity?.Codigo; }
        }


        /// <summary>
        /// Assigning a new value runs CompleteCodigoBarras, which appends a check digit and writes
        /// the backing field directly so this setter does not run again. Typing "12345" stores
        /// "123457" both here and in Entity.Codigo.
        /// </summary>
        public string CodigoBarras
        {
            get
            {
                return _codigoBarras;
            }
            set
            {
                if (_codigoBarras != value)
                {
                    _codigoBarras = value;
                    CompleteCodigoBarras();
                    OnPropertyChanged("CodigoBarras");
                }
            }
        }

        /// <summary>
        /// False until the user options have been loaded.
        /// </summary>
        public bool UsarLector => _opcionesUsuario?.UsarLector ?? false;

        public ICommand ReadCodigoBarras { get; set; }
        public ICommand SaveCodigoBarrasCommand { get; set; }
        public ICommand Completed { get; private set; }

        public CodigoBarrasViewModel()
        {
        }

        /// <summary>
        /// Expects a CustomParam whose Params is the Articulo. Any other parameter leaves Articulo
        /// null, and PostLoadEntity dereferences it.
        /// </summary>
        public override async Task LoadEntity(object parameter)
        {
            InputParam = parameter as CustomParam;
            Articulo = InputParam.Params as Almacen.Models.Articulo;

            await SetDefaultValues();
        }

        /// <summary>
        /// Links the barcode to the article from LoadEntity and refreshes both bound code
        /// properties.
        /// </summary>
        public override Task PostLoadEntity()
        {
            Entity.IdArticulo = Articulo.Id;

            OnPropertyChanged("CodigoBarrasEntity");
            OnPropertyChanged("CodigoBarras");

            return base.PostLoadEntity();
        }

        protected override void CreateCommands()
        {
            base.CreateCommands();

            ReadCodigoBarras = new Command(ReadCodigoBarrasExecute);
            SaveCodigoBarrasCommand = new Command(SaveCodigoBarrasExecute);
        }

        public async override Task ProcessData()
        {
            await base.ProcessData();
            await LoadOpcionesUsuarioAsync();
        }

        /// <summary>
        /// Nothing is stored here. The entity itself goes to whoever subscribed to
        /// CODIGO_BARRAS_ADDED, and only when its code is non-empty.
        /// </summary>
        private async void SaveCodigoBarrasExecute(object obj)
        {
            if (!string.IsNullOrEmpty(Entity.Codigo))
            {
                MessagingCenter.Send<CodigoBarrasViewModel, CodigoBarras>(this, MessageNames.CODIGO_BARRAS_ADDED, Entity);
                await _navigationService.NavigateBackAsync();
            }
            else
            {
                _dialogService.ShowError(AppResource.ErrorCodigoBarrasVacio);
            }
        }

        private async void ReadCodigoBarrasExecute(object obj)
        {
            try
            {
                InitOcupado(AppResource.Cargando);

                CustomParam parametros = new CustomParam { ParamName = "CODIGO_BARRAS", Params = MessageNames.READ_CODIGO_BARRAS };

                // Unsubscribing first keeps repeated taps from registering CodigoBarrasLeido more
                // than once, so one scan produces one update.
                MessagingCenter.Unsubscribe<LectorCodigoBarrasViewModel, string>(this, MessageNames.READ_CODIGO_BARRAS);
                MessagingCenter.Subscribe<LectorCodigoBarrasViewModel, string>(this, MessageNames.READ_CODIGO_BARRAS, CodigoBarrasLeido);

                // The reader view model receives, as its parameter, the message name it should
                // send the scanned code under.
                await _navigationService.NavigateToAsync<LectorCodigoBarrasViewModel>(parametros);
            }
            catch (Exception ex)
            {
                _dialogService.ShowError(AppResource.ErrorGuardarProducto);
                GlobalValues.LOG.WriteLogErr(typeof(CodigoBarrasViewModel).ToString(), "ReadCodigoBarrasExecute", ex);
            }
            finally
            {
                FinishOcupado();
            }
        }

        /// <summary>
        /// Called only from the CodigoBarras setter, so each distinct value assigned gains one
        /// digit. A null value comes back null from the calculator.
        /// </summary>
        private void CompleteCodigoBarras()
        {
            CodigoBarrasConDigitoControl adaptador = new CodigoBarrasConDigitoControl();

            var CodigoBarrasCompleto = adaptador.CalcularDigitoControl(_codigoBarras);

            Entity.Codigo = CodigoBarrasCompleto;
            _codigoBarras = CodigoBarrasCompleto;

            OnPropertyChanged("CodigoBarrasEntity");
            OnPropertyChanged("CodigoBarras");
        }

        /// <summary>
        /// Stores the scanned text unchanged, with no check digit. It writes the backing field so
        /// the setter's completion step is skipped.
        /// </summary>
        private void CodigoBarrasLeido(LectorCodigoBarrasViewModel arg1, string arg2)
        {
            Entity.Codigo = arg2;
            _codigoBarras = arg2;

            OnPropertyChanged("CodigoBarrasEntity");
            OnPropertyChanged("CodigoBarras");
        }

        /// <summary>
        /// A null result leaves the options untouched. An empty table yields a default
        /// OpcionesUsuario; otherwise the first row is used. UsarLector is raised separately
        /// because it is computed from these options.
        /// </summary>
        private async Task LoadOpcionesUsuarioAsync()
        {
            var opcionesUsuario = await SqliteService.GetItemsAsync<Models.OpcionesUsuario>();

            if (opcionesUsuario != null)
            {
                //No existen registros
                OpcionesUsuario = opcionesUsuario.Count == 0 ? new Models.OpcionesUsuario() : opcionesUsuario[0];
                OnPropertyChanged("UsarLector");
            }
        }

    }

}
