/*
 * A Xamarin.Forms control for choosing a unit-of-measure conversion, exposing the current unit id
 * and the chosen conversion as two-way bindable properties. SearchItem starts the base-class
 * search using IdUnidadMedida, and the base passes the picked entity back through SetEntityValue,
 * which stores it in UnidadMedidaConversion for bound views to see.
 */
using Almacen.Models;
using Almacen.ViewModels.Producto;
using Rendara.ControlsNuGet.Base.View;
using Rendara.XamarinSqliteBase.Model;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Almacen.Views.Documentos.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlUnidadMedidaConversion : ControlBase
    {
        /// <summary>
        /// Two-way with a null default, so a conversion picked in the control flows back to the
        /// bound source.
        /// </summary>
        public static readonly BindableProperty UnidadMedidaConversionProperty = BindableProperty.Create(nameof(UnidadMedidaConversion), typeof(UnidadMedidaConversion), typeof(ControlUnidadMedidaConversion), null, BindingMode.TwoWay);
        public static readonly BindableProperty IdUnidadMedidaProperty = BindableProperty.Create(nameof(IdUnidadMedida), typeof(int), typeof(ControlUnidadMedidaConversion), 0, BindingMode.TwoWay);

        public ControlUnidadMedidaConversion()
        {
            InitializeComponent();
        }

        public int IdUnidadMedida
        {
            get { return (int)GetValue(IdUnidadMedidaProperty); }
            set { SetValue(IdUnidadMedidaProperty, value); OnPropertyChanged(nameof(IdUnidadMedida)); }
        }

        public UnidadMedidaConversion UnidadMedidaConversion
        {
            get { return (UnidadMedidaConversion)GetValue(UnidadMedidaConversionProperty); }
            set { SetValue(UnidadMedidaConversionProperty, value); OnPropertyChanged(nameof(UnidadMedidaConversion)); ; }
        }

        public void SearchItem(object sender, EventArgs e)
        {
            // Passes the unit and conversion-search view model types and the current
            // IdUnidadMedida to the base search, with null as the last argument.
            SearchBuscadorExecute<UnidadMedidaViewModel, Almacen.ViewModels.Buscadores.BuscadorUnidadMedidaConversionViewModel, UnidadMedidaConversion>( this.IdUnidadMedida, null);
        }

        protected override async Task SetEntityValue<T>(T entity)
        {
            // Base handling runs first; the as-cast then sets UnidadMedidaConversion to null when
            // the entity is another type.
            await base.SetEntityValue<T>(entity);
            UnidadMedidaConversion = entity as UnidadMedidaConversion;
        }
    }
}
