/*
 * Records one product's stock, costs and prices within one warehouse, tying an Almacen to an
 * Articulo through the two foreign-key ids. Articulo.AlmacenesProducto is a one-to-many relation
 * on this type, and the extension library resolves it through the key to Articulo declared here.
 * Every property follows the same pattern: store the field, then raise OnPropertyChanged with the
 * property's name.
 */
namespace Almacen.Models
{
    public class AlmacenProducto : Rendara.XamarinSqliteBase.Model.BaseItemNubbix
    {
        #region Atributos
        private int _idAlmacen;

        private int _idProducto;

        private decimal _stockMinimo;

        private decimal? _stockMaximo;

        private decimal? _tarifa1;

        private decimal? _tarifa2;

        private decimal? _tarifa3;

        private decimal? _pmp;

        private decimal? _upc;

        private decimal? _ppc;

        private decimal? _stock;
        #endregion Atributos

        #region Propiedades
        /// <summary>
        /// The typeof target is what the relation mapping uses to pair this column with the Almacen
        /// side. The int itself is not checked against existing warehouses.
        /// </summary>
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
        /// Named IdProducto but pointing at Articulo. This is the key that Articulo's one-to-many
        /// list of AlmacenProducto resolves against, so changing its target type breaks that list.
        /// </summary>
        [SQLiteNetExtensions.Attributes.ForeignKey(typeof(Articulo))]
        public int IdProducto
        {
            get { return _idProducto; }
            set
            {
                _idProducto = value;
                OnPropertyChanged("IdProducto");
            }

        }

        /// <summary>
        /// Unlike the other quantities this one is not nullable, so a row with no minimum set reads
        /// as 0 rather than null.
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

        /// <summary>
        /// Tarifa1 to Tarifa3 are independent nullable values. Nothing here relates them to
        /// Articulo's fields of the same names.
        /// </summary>
        public decimal? Tarifa1
        {
            get { return _tarifa1; }
            set
            {
                _tarifa1 = value;
                OnPropertyChanged("Tarifa1");
            }

        }

        public decimal? Tarifa2
        {
            get { return _tarifa2; }
            set
            {
                _tarifa2 = value;
                OnPropertyChanged("Tarifa2");
            }
        }

        public decimal? Tarifa3
        {
            get { return _tarifa3; }
            set
            {
                _tarifa3 = value;
                OnPropertyChanged("Tarifa3");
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

        public decimal? PPC
        {
            get { return _ppc; }
            set
            {
                _ppc = value;
                OnPropertyChanged("PPC");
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
        #endregion Propiedades
    }
}
