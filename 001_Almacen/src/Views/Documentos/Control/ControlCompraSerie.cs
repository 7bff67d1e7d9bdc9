/*
 * Wraps a two-way bindable Serie in a Xamarin.Forms control. SearchItem starts a lookup through
 * the base class's SearchBuscadorExecute, and SetEntityValue stores the entity it receives in
 * CompraSerie.
 */
using Almacen.Models;
using Almacen.ViewModels.Buscadores;
using Almacen.ViewModels.Serie;
using Rendara.ControlsNuGet.Base.View;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Threading.Tasks;

namespace Almacen.Views.Documentos.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlCompraSerie : ControlBase
    {
        /// <summary>
        /// Binds two-way by default, so a Serie assigned here also updates the bound source.
        /// </summary>
        public static readonly BindableProperty CompraSerieProperty
            = BindableProperty.Create("CompraSerie", typeof(Serie), typeof(ControlCompraSerie), null, BindingMode.TwoWay);

        public ControlCompraSerie()
        {
            InitializeComponent();
        }

        public Serie CompraSerie
        {
            get => (Serie)GetValue(CompraSerieProperty);
            set
            {
                SetValue(CompraSerieProperty, value);
                OnPropertyChanged("CompraSerie");
            }
        }

        public void SearchItem(object sender, EventArgs e)
        {
            // The type arguments choose the view models and the Serie result type. Both arguments
            // are null.
            SearchBuscadorExecute<CompraSerieViewModel, BuscadorCompraSerieViewModel, Serie>(null, null);
        }

        protected override async Task SetEntityValue<T>(T entity)
        {
            await base.SetEntityValue(entity);
            // The cast with "as" yields null for a non-Serie entity, which clears CompraSerie.
            CompraSerie = entity as Serie;
        }
    }
}
