/*
 * Pairs a XAML layout with a ViewBase page whose code-behind only loads that layout, leaving any
 * behaviour to the markup, the base class or a bound view model.
 */
using Rendara.StandardEntities;
using Rendara.StandardEntities.Atributos;
using Rendara.StandardEntitiesBase;
using Rendara.XamarinAdapter;
using Rendara.XamarinDialogService;
using Rendara.XamarinLog;
using Rendara.XamarinNavigationService;
using Rendara.XamarinPermissionService;
using Rendara.XamarinResources;
using Rendara.XamarinServiciosWeb;
using Rendara.XamarinServiciosWebExtension;
using Rendara.XamarinSqlite;
using Rendara.XamarinViews;
using Xamarin.Forms;


namespace Almacen.Views.Stock
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockProducto2NView : ViewBase
    {

        public StockProducto2NView()
        {
            // Builds the controls declared in the XAML, so code touching named elements must run
            // after this call.
            InitializeComponent ();
        }
    }
}
