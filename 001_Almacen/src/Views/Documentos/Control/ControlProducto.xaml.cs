/*
 * Shows an article in a Xamarin.Forms control and lets the user pick one through a search.
 * SearchItem starts the generic search; when an entity comes back, SetEntityValue runs the base
 * handling and then reloads the complete article into Producto.
 */
using Rendara.ControlsNuGet.Base.View;
using Rendara.XamarinSqliteBase.Model;
using System;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using System.Threading.Tasks;
using Almacen.ViewModels.Producto;
using Almacen.ViewModels.Buscadores;
using Almacen.Models;

namespace Almacen.Views.Documentos.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlProducto : ControlBase
    {


        /// <summary>
        /// Bindable backing store for Producto, so XAML can bind to it; starts as null.
        /// </summary>
        public static readonly BindableProperty ProductoProperty =
            BindableProperty.Create(nameof(Producto), typeof(Almacen.Models.Articulo), typeof(ControlProducto), default(Almacen.Models.Articulo));

        public Almacen.Models.Articulo Producto
        {
            get => (Almacen.Models.Articulo)GetValue(ProductoProperty);
            set { SetValue(ProductoProperty, value); OnPropertyChanged(nameof(Producto)); }
        }

        public ControlProducto()
        {
            InitializeComponent();
        }

        public void SearchItem(object sender, EventArgs e)
        {
            // Wires the search to the product view model, the article search view model and
            // Articulo results.
            this.SearchBuscadorExecute<ProductoViewModel, BuscadorArticulosViewModel, Articulo>();
        }

        protected override async Task SetEntityValue<T>(T entity)
        {
            await base.SetEntityValue(entity);

            // Runs after the base call and fetches the complete article by the chosen entity's Id,
            // so Producto ends up holding the fully loaded record.
            this.Producto = await new ProductosHelper().GetProductoCompleto((entity as Articulo).Id);

        }
    }
}
