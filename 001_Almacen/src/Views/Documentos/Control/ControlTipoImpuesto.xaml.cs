using Almacen.ViewModels.Buscadores;
using Almacen.ViewModels.Producto;
using Rendara.ControlsNuGet.Base.View;
using System;
using System.Threading.Tasks;
using Almacen.Models;
using Rendara.XamarinSqliteBase.Model;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Documentos.Control
{
    /// <summary>
    /// Implementa el control del quatera tipo impuesto.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlTipoImpuesto : ControlBase
    {

        #region Propiedades (2) 

        /// <summary>
        /// Identifica la propiedad que almacena el tipo impuesto actual.
        /// </summary>
        public static readonly BindableProperty TipoImpuestoProperty =
            BindableProperty.Create(nameof(TipoImpuesto), typeof(TipoImpuesto), typeof(ControlTipoImpuesto), null, BindingMode.TwoWay);

        public TipoImpuesto TipoImpuesto
        {
            // Null until a tax type is chosen or bound, because the property's default value is
            // null.
            get => (TipoImpuesto) GetValue(TipoImpuestoProperty);
            set
            {
                SetValue(TipoImpuestoProperty, value);
                // Raises the change again even when the same instance is reassigned, which
                // SetValue alone skips, so the entry re-reads Nombre.
                OnPropertyChanged();
            }
        }

        #endregion Propiedades 

        #region Métodos (3) 

        // Constructor 

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="T:Almacen.Views.Documentos.Control.ControlTipoImpuesto"/>.
        /// </summary>
        public ControlTipoImpuesto()
        {
            InitializeComponent();
        }

        // Métodos públicos 

        /// <summary>
        /// Llama al método que presenta la vista de seleccion de tipo impuesto para que el operario elija uno.
        /// </summary>
        /// <param name="sender">Quien envía el mensaje.</param>
        /// <param name="e">Opciones del envio.</param>
        public void SearchItem(object sender, EventArgs e)
        {
            // Runs from the entry's Focused event, so the search screen opens every time the field
            // gains focus, including when focus comes back to it.
            SearchBuscadorExecute<TipoImpuestoViewModel, BuscadorTipoImpuestoViewModel, TipoImpuesto>(null, null);
        }


        // Métodos protegidos sobreescritos 
        /// <summary>
        ///     Metodo que despues de asignar la entidad en la base
        ///     la guarda como el tipo impuesto del control.
        /// </summary>
        protected override async Task SetEntityValue<T>(T entity)
        {
            await base.SetEntityValue(entity);

            // A value that is not a TipoImpuesto becomes null and clears the field.
            TipoImpuesto = entity as TipoImpuesto;
        }

        #endregion Métodos 

    }
}
