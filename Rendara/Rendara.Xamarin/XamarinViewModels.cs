using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Rendara.StandardEntitiesBase;
using Rendara.XamarinDialogServiceBase;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinViewModelsBase;
using Xamarin.Forms;

namespace Rendara.XamarinViewModels
{
    /// <summary>
    /// Base of the app's view models: change notices, the dialog and navigation services, the
    /// values the navigation hands over (Parameter, Mensaje) and the busy state the page shows.
    /// The commands are made, by CreateCommands, when the view model is built.
    /// </summary>
    public abstract class ViewModelBase : IViewModelBase, INotifyPropertyChanged
    {
        protected IDialogService _dialogService;
        protected INavigationService _navigationService;

        private int _ocupado;
        private string _mensajeOcupado;

        protected ViewModelBase()
        {
            _dialogService = Locator.Instance.Resolve<IDialogService>();
            _navigationService = Locator.Instance.Resolve<INavigationService>();
            CreateCommands();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The second value the page was opened with.</summary>
        public object Parameter { get; set; }

        /// <summary>The message name the page answers on, when its opener gave one.</summary>
        public string Mensaje { get; set; }

        /// <summary>
        /// True while some work runs. InitOcupado and FinishOcupado may nest: the page stays busy
        /// until the outermost work ends; setting false ends them all.
        /// </summary>
        public bool IsOcupado
        {
            get => _ocupado > 0;
            set
            {
                _ocupado = value ? Math.Max(_ocupado, 1) : 0;
                OnPropertyChanged(nameof(IsOcupado));
                OnPropertyChanged(nameof(Busy));
            }
        }

        public bool Busy => IsOcupado;

        public string MensajeOcupado
        {
            get => _mensajeOcupado;
            set
            {
                _mensajeOcupado = value;
                OnPropertyChanged();
            }
        }

        protected virtual void CreateCommands()
        {
        }

        /// <summary>Runs when the page has been opened, with the navigation's parameter.</summary>
        public virtual Task InitAsync(object navigationData)
        {
            return Task.CompletedTask;
        }

        public virtual void OnAppearing()
        {
        }

        public virtual void OnDisappearing()
        {
        }

        public virtual Task<bool> ConfirmBackNavigation()
        {
            return Task.FromResult(true);
        }

        protected void InitOcupado(string mensaje = null)
        {
            MensajeOcupado = mensaje ?? XamarinDialogService.ConfigValues.LoadingDefaultMessage;
            _ocupado++;
            OnPropertyChanged(nameof(IsOcupado));
            OnPropertyChanged(nameof(Busy));
        }

        protected void FinishOcupado()
        {
            if (_ocupado > 0)
            {
                _ocupado--;
            }
            OnPropertyChanged(nameof(IsOcupado));
            OnPropertyChanged(nameof(Busy));
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// A list of T records whose page opens each one in the VM page. The search (SearchCommand)
    /// loads the list again and keeps what SearchItems picks for SearchText; an empty text shows
    /// all. Picking a record (SelectedItem) opens it; the list loads again when that page sends
    /// its save message.
    /// </summary>
    public abstract class ViewModelLightList<T, VM> : ViewModelBase where T : class
    {
        private ObservableCollection<T> _items = new ObservableCollection<T>();
        private T _selectedItem;
        private string _searchText;

        public ObservableCollection<T> Items
        {
            get => _items;
            set
            {
                _items = value;
                OnPropertyChanged();
            }
        }

        public T SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                OnPropertyChanged();
                if (value != null)
                {
                    ItemDetailExecute(value);
                }
            }
        }

        public string SearchText
        {
            get => _searchText;
            set
            {
                var anterior = _searchText;
                _searchText = value;
                OnPropertyChanged();
                // The search bar's clear button sends no search: an emptied text shows all again.
                if (string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(anterior))
                {
                    SearchCommand?.Execute(null);
                }
            }
        }

        public ICommand SearchCommand { get; set; }

        /// <summary>The text shown while the list loads.</summary>
        protected virtual string CargandoMessage => null;

        protected override void CreateCommands()
        {
            base.CreateCommands();
            SearchCommand = new Command(async () => await BuscarAsync());
        }

        public override async Task InitAsync(object navigationData)
        {
            await base.InitAsync(navigationData);
            await BuscarAsync();
        }

        /// <summary>Fills Items.</summary>
        protected abstract Task LoadItems();

        /// <summary>The records of the list that match SearchText.</summary>
        protected virtual List<T> SearchItems(List<T> itemsToSearch)
        {
            return itemsToSearch;
        }

        protected virtual async void ItemDetailExecute(T item)
        {
            var mensaje = CrearMensaje();
            CapturarMensaje(mensaje);
            await _navigationService.NavigateToAsync<VM>(item, null, mensaje);
            SelectedItem = null;
        }

        /// <summary>A new message name, for one page to answer on.</summary>
        protected string CrearMensaje()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>Loads the list again when a page sends its save message under mensaje.</summary>
        protected void CapturarMensaje(string mensaje)
        {
            MessagingCenter.Unsubscribe<IViewModelBase, IEntidadDominioBaseConId>(this, mensaje);
            MessagingCenter.Subscribe<IViewModelBase, IEntidadDominioBaseConId>(this, mensaje, async (emisor, item) =>
            {
                MessagingCenter.Unsubscribe<IViewModelBase, IEntidadDominioBaseConId>(this, mensaje);
                await BuscarAsync();
            });
        }

        private async Task BuscarAsync()
        {
            try
            {
                InitOcupado(CargandoMessage);
                await LoadItems();
                if (!string.IsNullOrWhiteSpace(SearchText) && Items != null)
                {
                    Items = new ObservableCollection<T>(SearchItems(Items.ToList()));
                }
            }
            catch (Exception ex)
            {
                XamarinLogBase.GlobalValues.LOG?.WriteLogErr(GetType().ToString(), nameof(LoadItems), ex);
            }
            finally
            {
                FinishOcupado();
            }
        }
    }
}

namespace Rendara.XamarinViewModelsExtendido
{
    using Rendara.XamarinSqliteBase;
    using Rendara.XamarinViewModels;

    /// <summary>
    /// A list of the T records of the local database (with their relations when
    /// LoadItemsWithChildren), whose page opens each one in the VM page; AddItemCommand opens that
    /// page for a new record.
    /// </summary>
    public abstract class ViewModelLightListSqlite<T, VM> : ViewModelLightList<T, VM> where T : class, new()
    {
        protected ViewModelLightListSqlite()
        {
            SqliteService = Locator.Instance.Resolve<ISqliteService>();
        }

        protected ISqliteService SqliteService { get; }

        public ICommand AddItemCommand { get; set; }

        /// <summary>The dialog the list's permissions are read for.</summary>
        protected virtual string NombreDialogoPermisos => string.Empty;

        /// <summary>The user's permission group.</summary>
        protected virtual int? IdGrupoPermisoNubbix => null;

        protected virtual bool LoadItemsWithChildren => false;

        protected override void CreateCommands()
        {
            base.CreateCommands();
            AddItemCommand = new Command(AddItem);
        }

        protected override async Task LoadItems()
        {
            var items = LoadItemsWithChildren ? await SqliteService.GetItemsWithChildrenAsync<T>() : await SqliteService.GetItemsAsync<T>();
            Items = new ObservableCollection<T>(items);
        }

        protected virtual void AddItem(object obj)
        {
            AddLineaExecute();
        }

        /// <summary>Opens the VM page for a new record.</summary>
        protected async void AddLineaExecute()
        {
            var mensaje = CrearMensaje();
            CapturarMensaje(mensaje);
            await _navigationService.NavigateToAsync<VM>(null, null, mensaje);
        }
    }

    /// <summary>
    /// A finder of T records, opened by a control with the message name (Mensaje) to answer on:
    /// picking a record (ItemSeleccionado) sends it under that name and goes back. TextoBuscado
    /// with SearchItem filters the list; AddLinea opens the VM page to make a new record, which is
    /// picked when that page sends it back.
    /// </summary>
    public class BuscadorBaseViewModel<T, VM> : ViewModelBase where T : class, new()
    {
        private ObservableCollection<T> _itemsFiltrados = new ObservableCollection<T>();
        private T _itemSeleccionado;
        private string _textoBuscado;
        private bool _recargarAlVolver;

        public BuscadorBaseViewModel()
        {
            SqliteService = Locator.Instance.Resolve<ISqliteService>();
        }

        protected ISqliteService SqliteService { get; }

        /// <summary>Every record the finder offers.</summary>
        protected List<T> Items { get; set; } = new List<T>();

        public string TextoBuscado
        {
            get => _textoBuscado;
            set
            {
                var anterior = _textoBuscado;
                _textoBuscado = value;
                // The search bar's clear button sends no search: an emptied text shows all again.
                if (string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(anterior))
                {
                    SearchItem?.Execute(null);
                }
            }
        }

        public ObservableCollection<T> ItemsFiltrados
        {
            get => _itemsFiltrados;
            set
            {
                _itemsFiltrados = value;
                OnPropertyChanged();
            }
        }

        public T ItemSeleccionado
        {
            get => _itemSeleccionado;
            set
            {
                // The list's two-way binding sets the record it was just given back here: picked once.
                if (value != null && Equals(value, _itemSeleccionado))
                {
                    return;
                }
                _itemSeleccionado = value;
                OnPropertyChanged();
                if (value != null)
                {
                    SeleccionarItem(value);
                }
            }
        }

        public ICommand SearchItem { get; set; }

        public ICommand AddLinea { get; set; }

        protected override void CreateCommands()
        {
            base.CreateCommands();
            SearchItem = new Command(() => ItemsFiltrados = new ObservableCollection<T>(Filtrar(Items, TextoBuscado)));
            AddLinea = new Command(AddLineaExecute);
        }

        public override async Task InitAsync(object navigationData)
        {
            await base.InitAsync(navigationData);
            await CargarItemsAsync();
        }

        public override async void OnAppearing()
        {
            base.OnAppearing();
            if (_recargarAlVolver)
            {
                _recargarAlVolver = false;
                await CargarItemsAsync();
            }
        }

        /// <summary>The records to offer: all those of the local table.</summary>
        protected virtual Task<List<T>> GetItems()
        {
            return SqliteService.GetItemsAsync<T>();
        }

        /// <summary>The records with some text field that holds texto, in any case.</summary>
        protected virtual IEnumerable<T> Filtrar(IEnumerable<T> items, string texto)
        {
            if (string.IsNullOrWhiteSpace(texto))
            {
                return items;
            }
            var campos = typeof(T).GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanRead && p.GetIndexParameters().Length == 0).ToList();
            return items.Where(i => campos.Any(c => ((string)c.GetValue(i))?.IndexOf(texto.Trim(), StringComparison.OrdinalIgnoreCase) >= 0));
        }

        /// <summary>
        /// Goes back, then sends the record to the control that opened the finder (whose answer may
        /// open a page of its own).
        /// </summary>
        protected virtual async void SeleccionarItem(T item)
        {
            await _navigationService.NavigateBackAsync();
            if (Mensaje != null)
            {
                MessagingCenter.Send<BuscadorBaseViewModel<T, VM>, T>(this, Mensaje, item);
            }
        }

        protected virtual async void AddLineaExecute()
        {
            var mensaje = Guid.NewGuid().ToString();
            _recargarAlVolver = true;
            MessagingCenter.Unsubscribe<IViewModelBase, IEntidadDominioBaseConId>(this, mensaje);
            MessagingCenter.Subscribe<IViewModelBase, IEntidadDominioBaseConId>(this, mensaje, async (emisor, nuevo) =>
            {
                MessagingCenter.Unsubscribe<IViewModelBase, IEntidadDominioBaseConId>(this, mensaje);
                await CargarItemsAsync();
                if (nuevo is T item)
                {
                    ItemSeleccionado = item;
                }
            });
            await _navigationService.NavigateToAsync<VM>(null, null, mensaje);
        }

        protected async Task CargarItemsAsync()
        {
            try
            {
                InitOcupado();
                Items = await GetItems() ?? new List<T>();
                ItemsFiltrados = new ObservableCollection<T>(Filtrar(Items, TextoBuscado));
            }
            catch (Exception ex)
            {
                XamarinLogBase.GlobalValues.LOG?.WriteLogErr(GetType().ToString(), nameof(CargarItemsAsync), ex);
            }
            finally
            {
                FinishOcupado();
            }
        }
    }
}
