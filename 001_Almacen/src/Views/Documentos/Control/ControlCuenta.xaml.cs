/*
 * Holds a supplier (Proveedor) in a two-way bindable property and starts a supplier search from
 * the UI. SearchItem runs the ControlBase search routine with the supplier and supplier-search
 * view models, and the SetEntityValue override copies an entity it receives into Cuenta.
 */
using Almacen.Models;
using Almacen.ViewModels.Buscadores;
using Almacen.ViewModels.Proveedor;
using Rendara.ControlsNuGet.Base.View;
using Rendara.XamarinSqliteBase.Model;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Almacen.Views.Documentos.Control
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControlCuenta : ControlBase
    {
        #region Constructor
        public ControlCuenta()
        {
            InitializeComponent();
        }
        #endregion

        #region Bindeo
        /// <summary>
        /// TwoWay by default, so a source bound to Cuenta receives the value this control sets.
        /// </summary>
        public static readonly BindableProperty CuentaProperty = BindableProperty.Create("Cuenta", typeof(Proveedor), typeof(ControlCuenta), default(Proveedor), BindingMode.TwoWay);
        public Proveedor Cuenta
        {
            get => (Proveedor)GetValue(CuentaProperty);
            set
            {
                SetValue(CuentaProperty, value);
                // Raises PropertyChanged again, even when SetValue saw no change.
                this.OnPropertyChanged(nameof(Cuenta));
            }
        }
        #endregion

        #region Eventos
        public void SearchItem(object sender, EventArgs e)
        {
            SearchBuscadorExecute<
                ProveedorViewModel,
                BuscadorProveedorViewModel,
                Proveedor>();
        }
        #endregion

        #region Metodos
        protected override async Task SetEntityValue<T>(T entity)
        {
            await base.SetEntityValue(entity);
            // The "as" cast gives null for an entity that is not a Proveedor, which clears Cuenta.
            Cuenta = entity as Proveedor;
        }
        #endregion
    }
}
