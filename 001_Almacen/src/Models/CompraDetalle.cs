/*
 * Holds one line of a purchase document: product or 2N variant, warehouse, units, prices,
 * discounts, tax, totals and unit-of-measure conversion data. Every amount is stored as given.
 * Nothing in the class computes Bruto, Descuentos, BaseImponible, Impuestos or Importe from the
 * other fields, so whoever edits a line must recalculate and set them. Each id carries a
 * ForeignKey attribute, and its matching object property is a CascadeRead relation, filled on
 * recursive reads but not written through. The conversion variable values are an owned child
 * collection, saved and deleted with the line.
 */
using Almacen.Models.Interface;
using Rendara.StandardEntities.Entity.CompraAlmacen;
using Rendara.Utils.Indexar;
using SQLiteNetExtensions.Attributes;
using System.Collections.ObjectModel;
using System.Linq;

namespace Almacen.Models
{
    public class CompraDetalle : Rendara.XamarinSqliteBase.Model.BaseItemNubbix, IEntidadDocumentoDetalleUnidadMedida
    {
        #region Atributos

        private int _idCompraMaestro;

        private string _detalle;

        private decimal _unidades;

        private decimal _precioUnidad;

        private decimal _precioUnidadConGastosPorte;

        private decimal _descuentoPorcentaje;

        private decimal _descuentoUnidad;

        private decimal _porcentajeImpuesto;

        private decimal _bruto;

        private decimal _descuentos;

        private decimal _baseImponible;

        private decimal _gastosPorte;

        private decimal _impuestos;

        private decimal _importe;

        private int _idTipoImpuesto;

        private int _idAlmacen;

        private int _idProductoServicio;

        private Articulo _productoServicio;

        private int _idPersona;

        private decimal _descuento;

        private Almacen _almacen;

        private int? _idProductoServicio2N;

        private ProductoServicio2N _productoServicio2N;

        private TipoImpuesto _tipoImpuesto;

        private UnidadesMedida _unidadMedida;

        private int _idUnidadMedida;

        private decimal? _unidadesConversion;

        private int? _idUnidadMedidaConversion;

        private UnidadMedidaConversion _unidadMedidaConversion;

        private string _formula;

        private string _formulaInversa;

        private decimal? _factorConversion;

        /// <summary>
        /// Initialised to an empty collection, so a new line can take children straight away. It is
        /// null only if someone assigns null.
        /// </summary>
        private ObservableCollection<CompraDetalleVariableValorConversion> _compraDetallesVariableValorConversiones = new ObservableCollection<CompraDetalleVariableValorConversion>();
        #endregion Atributos
        #region Propiedades

        /// <summary>
        /// The header id; nothing here checks that it points at an existing CompraMaestro.
        /// </summary>
        [ForeignKey(typeof(CompraMaestro))]
        public int IdCompraMaestro
        {
            get { return _idCompraMaestro; }
            set
            {
                _idCompraMaestro = value;
                OnPropertyChanged("IdCompraMaestro");
            }
        }

        public string Detalle
        {
            get { return _detalle; }
            set
            {
                _detalle = value;
                OnPropertyChanged("Detalle");
            }
        }

        /// <summary>
        /// Unidades and UnidadesConversion are separate values; this class does not derive one from
        /// the other through FactorConversion or the formulas.
        /// </summary>
        public decimal Unidades
        {
            get { return _unidades; }
            set
            {
                _unidades = value;
                OnPropertyChanged("Unidades");
            }
        }

        public decimal PrecioUnidad
        {
            get { return _precioUnidad; }
            set
            {
                _precioUnidad = value;
                OnPropertyChanged("PrecioUnidad");
            }
        }

        /// <summary>
        /// PrecioUnidad and PrecioUnidadConGastosPorte are stored side by side. Nothing here
        /// spreads GastosPorte over Unidades to produce the second.
        /// </summary>
        public decimal PrecioUnidadConGastosPorte
        {
            get { return _precioUnidadConGastosPorte; }
            set
            {
                _precioUnidadConGastosPorte = value;
                OnPropertyChanged("PrecioUnidadConGastosPorte");
            }
        }

        /// <summary>
        /// DescuentoPorcentaje, DescuentoUnidad, Descuento and Descuentos are four separate values.
        /// Setting one leaves the others unchanged, so callers must keep them consistent.
        /// </summary>
        public decimal DescuentoPorcentaje
        {
            get { return _descuentoPorcentaje; }
            set
            {
                _descuentoPorcentaje = value;
                OnPropertyChanged("DescuentoPorcentaje");
            }
        }

        public decimal DescuentoUnidad
        {
            get { return _descuentoUnidad; }
            set
            {
                _descuentoUnidad = value;
                OnPropertyChanged("DescuentoUnidad");
            }
        }

        public decimal PorcentajeImpuesto
        {
            get { return _porcentajeImpuesto; }
            set
            {
                _porcentajeImpuesto = value;
                OnPropertyChanged("PorcentajeImpuesto");
            }
        }

        public decimal Bruto
        {
            get { return _bruto; }
            set
            {
                _bruto = value;
                OnPropertyChanged("Bruto");
            }
        }

        public decimal Descuentos
        {
            get { return _descuentos; }
            set
            {
                _descuentos = value;
                OnPropertyChanged("Descuentos");
            }
        }

        /// <summary>
        /// Setting BaseImponible does not touch Impuestos or Importe. A change to
        /// PorcentajeImpuesto must be followed by setting those as well.
        /// </summary>
        public decimal BaseImponible
        {
            get { return _baseImponible; }
            set
            {
                _baseImponible = value;
                OnPropertyChanged("BaseImponible");
            }
        }

        public decimal GastosPorte
        {
            get { return _gastosPorte; }
            set
            {
                _gastosPorte = value;
                OnPropertyChanged("GastosPorte");
            }
        }

        public decimal Impuestos
        {
            get { return _impuestos; }
            set
            {
                _impuestos = value;
                OnPropertyChanged("Impuestos");
            }
        }

        public decimal Importe
        {
            get { return _importe; }
            set
            {
                _importe = value;
                OnPropertyChanged("Importe");
            }
        }

        /// <summary>
        /// Non-nullable, so a line with no tax type stores 0 rather than null.
        /// </summary>
        [ForeignKey(typeof(TipoImpuesto))]
        public int IdTipoImpuesto
        {
            get { return _idTipoImpuesto; }
            set
            {
                _idTipoImpuesto = value;
                OnPropertyChanged("IdTipoImpuesto");
            }
        }

        [ForeignKey(typeof(Almacen))]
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
        /// The product key; the ProductoServicio relation below is loaded from it on recursive
        /// reads.
        /// </summary>
        [ForeignKey(typeof(Articulo))]
        public int IdProductoServicio
        {
            get { return _idProductoServicio; }
            set
            {
                _idProductoServicio = value;
                OnPropertyChanged("IdProductoServicio");
            }
        }

        /// <summary>
        /// CascadeRead only: assigning an Articulo here neither changes IdProductoServicio nor
        /// saves the product. Set the id to change the stored link.
        /// </summary>
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public Articulo ProductoServicio
        {
            get { return _productoServicio; }
            set
            {
                _productoServicio = value;
                OnPropertyChanged("ProductoServicio");
            }
        }

        /// <summary>
        /// No object property goes with this key, so no relation on this class loads the person.
        /// </summary>
        [ForeignKey(typeof(Persona))]
        public int IdPersona
        {
            get { return _idPersona; }
            set
            {
                _idPersona = value;
                OnPropertyChanged("IdPersona");
            }
        }

        public decimal Descuento
        {
            get { return _descuento; }
            set
            {
                _descuento = value;
                OnPropertyChanged("Descuento");
            }
        }

        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public Almacen Almacen
        {
            get { return _almacen; }
            set
            {
                _almacen = value;
                OnPropertyChanged("Almacen");
            }
        }

        /// <summary>
        /// Nullable, so a line may carry no variant; then the ProductoServicio2N relation has
        /// nothing to load.
        /// </summary>
        [ForeignKey(typeof(ProductoServicio2N))]
        public int? IdProductoServicio2N
        {
            get { return _idProductoServicio2N; }
            set
            {
                _idProductoServicio2N = value;
                OnPropertyChanged("IdProductoServicio2N");
            }
        }

        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public ProductoServicio2N ProductoServicio2N
        {
            get { return _productoServicio2N; }
            set
            {
                _productoServicio2N = value;
                OnPropertyChanged("ProductoServicio2N");
            }
        }

        /// <summary>
        /// A read-only cascade like the others. PorcentajeImpuesto is kept as a separate value and
        /// is not read from this relation.
        /// </summary>
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public TipoImpuesto TipoImpuesto
        {
            get { return _tipoImpuesto; }
            set
            {
                _tipoImpuesto = value;
                OnPropertyChanged("TipoImpuesto");
            }
        }

        /// <summary>
        /// Unlike IdUnidadMedidaConversion, this unit id is non-nullable, so 0 is stored when none
        /// is set.
        /// </summary>
        [ForeignKey(typeof(UnidadesMedida))]
        public int IdUnidadMedida
        {
            get { return _idUnidadMedida; }
            set
            {
                _idUnidadMedida = value;
                OnPropertyChanged("IdUnidadMedida");
            }
        }

        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public UnidadesMedida UnidadMedida
        {
            get { return _unidadMedida; }
            set
            {
                _unidadMedida = value;
                OnPropertyChanged("UnidadMedida");
            }
        }

        /// <summary>
        /// The name "IdCompraDetalle" tells the extension library which child property holds this
        /// line's id. CascadeOperation.All means recursive inserts write the children and recursive
        /// deletes remove them. Adding items raises the collection's own CollectionChanged; this
        /// property's notification fires only when the whole collection is replaced.
        /// </summary>
        [OneToMany("IdCompraDetalle", CascadeOperations = CascadeOperation.All)]
        public ObservableCollection<CompraDetalleVariableValorConversion> CompraDetallesVariableValorConversiones
        {
            get { return _compraDetallesVariableValorConversiones; }
            set
            {
                _compraDetallesVariableValorConversiones = value;
                OnPropertyChanged("CompraDetallesVariableValorConversiones");
            }
        }

        public decimal? UnidadesConversion
        {
            get { return _unidadesConversion; }
            set
            {
                _unidadesConversion = value;
                OnPropertyChanged("UnidadesConversion");
            }
        }

        /// <summary>
        /// Optional; when null, UnidadMedidaConversion has nothing to read.
        /// </summary>
        [ForeignKey(typeof(UnidadMedidaConversion))]
        public int? IdUnidadMedidaConversion
        {
            get { return _idUnidadMedidaConversion; }
            set
            {
                _idUnidadMedidaConversion = value;
                OnPropertyChanged("IdUnidadMedidaConversion");
            }
        }

        /// <summary>
        /// The explicit "IdUnidadMedidaConversion" binds this relation to that property by name,
        /// rather than leaving the library to find the key by type.
        /// </summary>
        [OneToOne("IdUnidadMedidaConversion", CascadeOperations = CascadeOperation.CascadeRead)]
        public UnidadMedidaConversion UnidadMedidaConversion
        {
            get { return _unidadMedidaConversion; }
            set
            {
                _unidadMedidaConversion = value;
                OnPropertyChanged("UnidadMedidaConversion");
            }
        }

        /// <summary>
        /// Formula and FormulaInversa are kept as text; this class neither parses nor evaluates
        /// them.
        /// </summary>
        public string Formula
        {
            get { return _formula; }
            set
            {
                _formula = value;
                OnPropertyChanged("Formula");
            }
        }

        public string FormulaInversa
        {
            get { return _formulaInversa; }
            set
            {
                _formulaInversa = value;
                OnPropertyChanged("FormulaInversa");
            }
        }

        /// <summary>
        /// Nullable and only stored here; a null factor is left for the caller to handle.
        /// </summary>
        public decimal? FactorConversion
        {
            get { return _factorConversion; }
            set
            {
                _factorConversion = value;
                OnPropertyChanged("FactorConversion");
            }
        }

        /// <summary>
        /// These two auto-properties call no OnPropertyChanged, unlike every other property here,
        /// so a bound view does not refresh when they are set.
        /// </summary>
        public decimal PorcentajeRecargo { get; set; }
        public decimal? Recargos { get; set; }
        #endregion
    }
}
