/*
 * Lets the user pick a stock product for a document through a search page and keeps the choice on
 * the control. SearchItem sends the current product's id to SearchBuscadorExecute. That method
 * listens on a one-off MessagingCenter key made from a new GUID and then opens the search page
 * with that key. When the page sends back a ProductoServicio2N, the listener removes itself and
 * calls SetEntityValue, which fills Entity.
 */
using Almacen.Extensions;
using Almacen.Models;
using Almacen.ViewModels.Buscadores;
using Almacen.ViewModels.Producto;
using Rendara.ControlsNuGet.Base.View;
using Rendara.XamarinSqliteBase.Model;
using Rendara.XamarinViewModelsExtendido;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Documentos.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlProducto2N : ControlEntidadBase
    {
        /// <summary>
        /// Two-way bindable holder for the selected product, so a page's view model can read and
        /// set the current choice.
        /// </summary>
        public static readonly BindableProperty ProductoServicioProperty = BindableProperty.Create(
        propertyName: "ProductoServicio",
        returnType: typeof(Articulo),
        declaringType: typeof(ControlProducto2N),
        defaultValue: default(Articulo),
        defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty MostrarProductoSinCargaProperty = BindableProperty.Create(
            propertyName: "MostrarProductoSinCarga",
            returnType: typeof(bool),
            declaringType: typeof(ControlProducto),
            defaultValue: default(bool),
            defaultBindingMode: BindingMode.TwoWay);

        public ControlProducto2N()
        {
            InitializeComponent();
        }

        public Articulo ProductoServicio
        {
            get { return (Articulo)GetValue(ProductoServicioProperty); }
            set
            {
                SetValue(ProductoServicioProperty, value);
                OnPropertyChanged(nameof(ProductoServicio));
            }
        }

        public bool MostrarProductoSinCarga
        {
            get { return (bool)GetValue(MostrarProductoSinCargaProperty); }
            set
            {
                SetValue(MostrarProductoSinCargaProperty, value);
                OnPropertyChanged(nameof(MostrarProductoSinCarga));
            }
        }

        public override void SearchItem(object sender, EventArgs e)
        {

            // If nothing is selected, or the value is not a SqliteBaseItem, the id sent to the
            // search page is 0.
            SearchBuscadorExecute<Producto2NViewModel, BuscadorProducto2NViewModel, ProductoServicio2NStock>((this.ProductoServicio as SqliteBaseItem)?.Id ?? 0, null);
        }

        protected async override Task SetEntityValue<T>(T entity)
        {
            await base.SetEntityValue(entity);
            // Runs after the base update. Any entity that is not a ProductoServicio2N leaves
            // Entity null.
            Entity = entity as ProductoServicio2N;
        }
        public async override void SearchBuscadorExecute<VM, B, T>(object parameter = null, object parameter2 = null)
        {
            String mensaje;
            try
            {

                DialogService.ShowSplash();
                // A new GUID per search gives each search its own message key, so a reply cannot
                // reach an older listener.
                mensaje = Guid.NewGuid().ToString();

                MessagingCenter.Unsubscribe<BuscadorBaseViewModel<ProductoServicio2NStock, Producto2NViewModel>, ProductoServicio2N>(this, mensaje);
                MessagingCenter.Subscribe<BuscadorBaseViewModel<ProductoServicio2NStock, Producto2NViewModel>, ProductoServicio2N>(this, mensaje, async (cvm, itemDevuelto) =>
                {
                    // Removing the listener on its first reply makes it fire only once per search.
                    MessagingCenter.Unsubscribe<BuscadorBaseViewModel<ProductoServicio2NStock, Producto2NViewModel>, ProductoServicio2N>(this, mensaje);
                    // A null reply leaves the current entity unchanged.
                    if (itemDevuelto != null)
                    {
                        await SetEntityValue(itemDevuelto);
                    }

                });
                // The GUID is passed as userData so the search page can send its result back under
                // the same key.
                await NavigationService.NavigateToAsync<B>(parameter: parameter, nextParameter: parameter2, userData: mensaje, forceBack: true);

            }
            catch (Exception e)
            {
                Rendara.XamarinLog.LogManager.WriteLogErr(typeof(ControlBase).ToString(), "SearchBuscadorExecute", e);

            }
            finally
            {
                // The splash is hidden once navigation returns or fails, before any result
                // arrives.
                if ((this.DialogService != null))
                {
                    DialogService.HideSplash();
                }

            }
        }

    }
}
