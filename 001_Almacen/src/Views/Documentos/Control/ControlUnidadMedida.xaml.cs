/*
 * Control for choosing a unit of measure (`UnidadesMedida`), exposed through a two-way bindable
 * property. `SearchItem` passes the search to the base class's generic helper. When an entity
 * reaches `SetEntityValue`, the base handling runs first and the result is then stored in that
 * property.
 */
using Almacen.Models;
using Almacen.ViewModels.Buscadores;
using Almacen.ViewModels.Producto;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rendara.StandardEntities;
using System.Threading.Tasks;

namespace Almacen.Views.Documentos.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlUnidadMedida
	    : Rendara.ControlsNuGet.Base.View.ControlBase
    {
        public ControlUnidadMedida()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Defaults to null and binds two-way, so a pick made in the control flows back to the
        /// bound source.
        /// </summary>
        public static readonly BindableProperty UnidadMedidaProperty = BindableProperty.Create("UnidadMedida", typeof(UnidadesMedida), typeof(ControlUnidadMedida), null, BindingMode.TwoWay, null, null, null, null, null);
        public UnidadesMedida UnidadMedida
        {
            get
            {
                return (UnidadesMedida)GetValue(UnidadMedidaProperty);
            }
            set
            {
                SetValue(UnidadMedidaProperty, value);
                OnPropertyChanged("UnidadMedida");
            }
        }
        public void SearchItem(object sender, System.EventArgs e)
        {
            // Type arguments give the item view model, the search view model and the entity type
            // expected back.
            SearchBuscadorExecute<UnidadMedidaViewModel, BuscadorUnidadMedidaViewModel, UnidadesMedida>();
        }

        protected override async Task SetEntityValue<T>(T entity)
        {
            await base.SetEntityValue(entity);
            // `as` yields null for any other entity type, which clears the current unit.
            UnidadMedida = entity as UnidadesMedida;
        }
        
    }
}
