/*
 * Inventory item page that shows the tbiEliminar toolbar item only while the bound view model's
 * entity has a positive Id. Once a binding context is set, the page listens to its
 * PropertyChanged, and each "Id" change adds or removes that item.
 */
using Almacen.ViewModels.Inventario;
using Rendara.XamarinSqliteBase.Model;
using Rendara.XamarinViews;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Inventario
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InventarioItemView : ViewBase
    {
        public InventarioItemView()
        {
            InitializeComponent();
            // InitializeComponent must run first, because it builds the Content passed here.
            CreateBaseControls(Content);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (BindingContext != null)
            {
                (BindingContext as InventarioItemViewModel).PropertyChanged += InventarioItemView_PropertyChanged;
            }
        }

        private void InventarioItemView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Id")
            {
                var viewmodel = (sender as InventarioItemViewModel);
                // For example, Id 0 hides tbiEliminar and Id 5 shows it.
                if (viewmodel.Entity.Id > 0) // está guardada
                {
                    ShowToolbarItems();
                }
                else
                {
                    HideToolbarItems();
                }
            }
        }

        private void ShowToolbarItems()
        {
            // The Contains check stops a second copy being added when Id moves between positive
            // values, such as 3 to 4.
            if (!ToolbarItems.Contains(tbiEliminar))
            {
                ToolbarItems.Add(tbiEliminar);
            }
        }
        private void HideToolbarItems()
        {
            // Removing only when present means repeated non-positive Ids leave the toolbar
            // unchanged.
            if (ToolbarItems.Contains(tbiEliminar))
            {
                ToolbarItems.Remove(tbiEliminar);
            }
        }
    }
}
