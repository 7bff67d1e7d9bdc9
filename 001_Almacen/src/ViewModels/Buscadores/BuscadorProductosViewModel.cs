using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Almacen.Models;
using Almacen.ViewModels.Producto;
using Rendara.XamarinViewModelsExtendido;

namespace Almacen.ViewModels.Buscadores
{
    /// <summary>
    /// The products page of the menu: the local products, searched by code or name; picking one
    /// opens its page, and the add button (hidden while the hardware reader is in use) opens the
    /// page of a new one. The list is read again when that page sends its save message.
    /// </summary>
    public class BuscadorProductosViewModel : ViewModelLightListSqlite<Articulo, ProductoViewModel>
    {
        private bool _usarLector;

        public BuscadorProductosViewModel()
        {
            PropertyChanged += (emisor, e) =>
            {
                if (e.PropertyName == nameof(Items))
                {
                    OnPropertyChanged(nameof(ItemsFiltrados));
                }
                else if (e.PropertyName == nameof(SelectedItem))
                {
                    OnPropertyChanged(nameof(ItemSeleccionado));
                }
            };
        }

        public ObservableCollection<Articulo> ItemsFiltrados => Items;

        public Articulo ItemSeleccionado
        {
            get => SelectedItem;
            set => SelectedItem = value;
        }

        public bool UsarLector
        {
            get => _usarLector;
            set
            {
                _usarLector = value;
                OnPropertyChanged();
            }
        }

        public override async Task InitAsync(object navigationData)
        {
            UsarLector = (await SqliteService.GetItemsAsync<OpcionesUsuario>()).FirstOrDefault()?.UsarLector ?? false;
            await base.InitAsync(navigationData);
        }

        protected override List<Articulo> SearchItems(List<Articulo> itemsToSearch)
        {
            var texto = SearchText.Trim();
            return itemsToSearch.Where(a => (a.Codigo?.IndexOf(texto, StringComparison.OrdinalIgnoreCase) ?? -1) >= 0
                || (a.Nombre?.IndexOf(texto, StringComparison.OrdinalIgnoreCase) ?? -1) >= 0).ToList();
        }

        /// <summary>The product's page reads it by its key.</summary>
        protected override async void ItemDetailExecute(Articulo item)
        {
            var mensaje = CrearMensaje();
            CapturarMensaje(mensaje);
            await _navigationService.NavigateToAsync<ProductoViewModel>(item.Id, null, mensaje);
            SelectedItem = null;
        }
    }
}
