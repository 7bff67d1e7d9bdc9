/*
 * Product group row whose properties each store a value and notify bindings. No relationship
 * attributes are declared, so reading it loads no related rows.
 */
using Rendara.XamarinSqliteBase.Model;

namespace Almacen.Models
{
    public class GrupoProducto : BaseItemQuatera
    {
        private string _descripcion;
        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; OnPropertyChanged(nameof(Descripcion)); }
        }

        private string _idSincronizacion;
        public string IdSincronizacion
        {
            get { return _idSincronizacion; }
            set { _idSincronizacion = value; OnPropertyChanged(nameof(IdSincronizacion)); }
        }

        /// <summary>
        /// The family is held as a plain FamiliaId and a separately stored FamiliaDescripcion
        /// rather than a foreign key to FamiliaProducto. The description is therefore not refreshed
        /// from that table and can differ from it.
        /// </summary>
        private string _familiaDescripcion;
        public string FamiliaDescripcion
        {
            get { return _familiaDescripcion; }
            set { _familiaDescripcion = value; OnPropertyChanged(nameof(FamiliaDescripcion)); }
        }

        private int? _familiaId;
        public int? FamiliaId
        {
            get { return _familiaId; }
            set { _familiaId = value; OnPropertyChanged(nameof(FamiliaId)); }
        }

        private string _ctaContableVentas;
        public string CtaContableVentas
        {
            get { return _ctaContableVentas; }
            set { _ctaContableVentas = value; OnPropertyChanged(nameof(CtaContableVentas)); }
        }

        private string _ctaContableCompras;
        public string CtaContableCompras
        {
            get { return _ctaContableCompras; }
            set { _ctaContableCompras = value; OnPropertyChanged(nameof(CtaContableCompras)); }
        }

        /// <summary>
        /// Nullable, so null stays distinct from false when the setting was never given.
        /// </summary>
        private bool? _mostrarEnEcommerce;
        public bool? MostrarEnEcommerce
        {
            get { return _mostrarEnEcommerce; }
            set { _mostrarEnEcommerce = value; OnPropertyChanged(nameof(MostrarEnEcommerce)); }
        }
    }
}
