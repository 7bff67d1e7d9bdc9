using Xamarin.Forms;

namespace Almacen.Views.Buscadores.Template
{
    public partial class BuscadorArticulosItemTemplate : ContentView
    {
        public BuscadorArticulosItemTemplate()
        {
            InitializeComponent();
        }
    }
}
