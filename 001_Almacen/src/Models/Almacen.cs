/*
 * Holds one warehouse record as a bindable model. Each property stores its value in a private
 * field and then calls OnPropertyChanged with the property's own name, so bound views refresh.
 * AlmacenProducto, AlmacenProductoServicio2N and CompraDetalle point here through
 * ForeignKey(typeof(Almacen)) attributes, which is how the SQLite extension relations find their
 * warehouse.
 */
namespace Almacen.Models
{
    public class Almacen : Rendara.XamarinSqliteBase.Model.BaseItemNubbix
	{
        #region Atributos
        private string _descripcion;

        private bool _principal;

        private string _codigo;

        private int? _idNuevoAlmacenPrincipal;

        private string _direccion;

        private string _cIF;

        private string _cAE;

        private byte[] _imagenFirma;

        private byte[] _imagenSello;
        #endregion

        #region Propiedades
        /// <summary>
        /// None of the setters compares the new value with the current one, so assigning an
        /// unchanged value still raises a notification.
        /// </summary>
        public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                _descripcion = value;
                // The string must match the property name exactly. If the property is renamed and
                // this literal is not, bindings listen for a name that is never raised.
                OnPropertyChanged("Descripcion");
            }

        }

        public bool Principal
        {
            get { return _principal; }
            set
            {
                _principal = value;
                OnPropertyChanged("Principal");
            }

        }

        public string Codigo
        {
            get { return _codigo; }
            set
            {
                _codigo = value;
                OnPropertyChanged("Codigo");
            }

        }

        /// <summary>
        /// Nullable, so null means no id is set; the model does not check the id against any
        /// warehouse.
        /// </summary>
        public int? IdNuevoAlmacenPrincipal
        {
            get { return _idNuevoAlmacenPrincipal; }
            set
            {
                _idNuevoAlmacenPrincipal = value;
                OnPropertyChanged("IdNuevoAlmacenPrincipal");
            }

        }

        public string Direccion
        {
            get { return _direccion; }
            set
            {
                _direccion = value;
                OnPropertyChanged("Direccion");
            }

        }

        public string CIF
        {
            get { return _cIF; }
            set
            {
                _cIF = value;
                OnPropertyChanged("CIF");
            }
        }

        public string CAE
        {
            get { return _cAE; }
            set
            {
                _cAE = value;
                OnPropertyChanged("CAE");
            }
        }

        /// <summary>
        /// Stores the array reference as given. Changing bytes inside that array afterwards raises
        /// no notification; only assigning a new array does, here and in ImagenSello.
        /// </summary>
        public byte[] ImagenFirma
        {
            get { return _imagenFirma; }
            set
            {
                _imagenFirma = value;
                OnPropertyChanged("ImagenFirma");
            }
        }

        public byte[] ImagenSello
        {
            get { return _imagenSello; }
            set
            {
                _imagenSello = value;
                OnPropertyChanged("ImagenSello");
            }
        }
        #endregion
    }
}
