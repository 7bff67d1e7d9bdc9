/*
 * Records the stock of one ProductoServicio2N in one warehouse, keyed by IdAlmacen and
 * IdProductoServicio2N. It carries the same stock and cost fields as AlmacenProducto, except the
 * three tariffs and PPC, and uses the same store-then-notify setters. AlmacenProducto2NExtension
 * derives from it to add display names.
 */
namespace Almacen.Models
{
    public class AlmacenProductoServicio2N : Rendara.XamarinSqliteBase.Model.BaseItemNubbix
	{
        #region Atributos
        private int _idAlmacen;
        private int _idProductoServicio2N;
        private decimal _stockMinimo;
        private decimal? _stockMaximo;
        private decimal? _pmp;
        private decimal? _upc;
        private decimal? _stock;
        #endregion

        #region Propiedades
        [SQLiteNetExtensions.Attributes.ForeignKey(typeof(Almacen))]
        public int IdAlmacen
		{
            get { return _idAlmacen; }
            set
            {
                _idAlmacen = value;
                OnPropertyChanged("IdAlmacen");
            }
        }

        /// <summary>
        /// This key, not a product id, ties the row to its item; unlike AlmacenProducto there is no
        /// key to Articulo here.
        /// </summary>
        [SQLiteNetExtensions.Attributes.ForeignKey(typeof(ProductoServicio2N))]
        public int IdProductoServicio2N
		{
            get { return _idProductoServicio2N; }
            set
            {
                _idProductoServicio2N = value;
                OnPropertyChanged("IdProductoServicio2N");
            }
        }

        /// <summary>
        /// Non-nullable as in AlmacenProducto, so an unset minimum reads as 0, while the maximum,
        /// costs and stock can be null.
        /// </summary>
        public decimal StockMinimo
        {
            get { return _stockMinimo; }
            set
            {
                _stockMinimo = value;
                OnPropertyChanged("StockMinimo");
            }

        }

        public decimal? StockMaximo
        {
            get { return _stockMaximo; }
            set
            {
                _stockMaximo = value;
                OnPropertyChanged("StockMaximo");
            }
        }
        
        public decimal? PMP
        {
            get { return _pmp; }
            set
            {
                _pmp = value;
                OnPropertyChanged("PMP");
            }
        }

        public decimal? UPC
        {
            get { return _upc; }
            set
            {
                _upc = value;
                OnPropertyChanged("UPC");
            }
        }

        public decimal? Stock
        {
            get { return _stock; }
            set
            {
                _stock = value;
                OnPropertyChanged("Stock");
            }
        }
        #endregion
    }
}
