/*
 * Code-behind for a product list in which tapping a row gives keyboard focus to the Entry named
 * entryCantidad inside the tapped cell.
 */
using Rendara.ControlsNuGet.Controls;
using Rendara.XamarinViews;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Producto
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ListaProductoSinInventarioView : ViewBase
    {
        public ListaProductoSinInventarioView()
        {
            InitializeComponent();
        }

        private void ViewCell_Tapped(object sender, EventArgs e)
        {
            var viewCell = (ViewCell)sender;

            Entry entryCantidad = viewCell.FindByName<Entry>("entryCantidad");

            // The null-conditional call skips focusing when the cell holds no such Entry.
            entryCantidad?.Focus();
        }
    }
}
