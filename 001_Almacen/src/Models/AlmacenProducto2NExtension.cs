/*
 * Adds three display-name strings to the per-warehouse stock fields inherited from
 * AlmacenProductoServicio2N. They carry no relation attributes, so nothing in this type fills them
 * from the product, its 2N variant or the warehouse; whatever builds the object must set them.
 */
namespace Almacen.Models
{
    public class AlmacenProducto2NExtension : AlmacenProductoServicio2N
    {
        #region Atributos
        private string _nombreProducto;
        private string _nombreProducto2N;
        private string _nombreAlmacen;
        #endregion

        #region Propiedades
        public string NombreProducto
        {
            get { return _nombreProducto; }
            set
            {
                _nombreProducto = value;
                OnPropertyChanged("NombreProducto");
            }
        }

        public string NombreProducto2N
        {
            get { return _nombreProducto2N; }
            set
            {
                _nombreProducto2N = value;
                OnPropertyChanged("NombreProducto2N");
            }
        }

        /// <summary>
        /// Setting the inherited IdAlmacen does not update this name; the two are set separately.
        /// </summary>
        public string NombreAlmacen
        {
            get { return _nombreAlmacen; }
            set
            {
                _nombreAlmacen = value;
                OnPropertyChanged("NombreAlmacen");
            }
        }
        #endregion
    }
}
