/*
 * Models one line of a purchase order: product or 2N variant, warehouse, person, tax type, unit of
 * measure and an optional unit conversion, with quantity, price, discounts, tax, surcharge and the
 * resulting amounts. Amounts such as Bruto, BaseImponible, Impuestos and Importe are only stored
 * here, so whatever fills the line must keep them consistent with quantity, price and rates. Ids
 * sit beside navigation objects that SQLite-Net Extensions loads on reads with children, while the
 * list of conversion values cascades every operation. The class implements
 * IEntidadDocumentoDetalleUnidadMedida, so code working with unit-of-measure lines can handle it.
 */
using SQLiteNetExtensions.Attributes;
using Almacen.Models.Interface;
using Rendara.StandardEntitiesBase;
using Rendara.XamarinSqliteBase.Model;
using System.Collections.ObjectModel;

namespace Almacen.Models
{
    public class PedidoCompraDetalle : BaseItemNubbix, IEntidadDocumentoDetalleUnidadMedida
    {
        #region Propiedades
        /// <summary>
        /// Ties the line to its order; the order's OneToMany collection finds this key by its
        /// ForeignKey target, so renaming the property or changing that type breaks loading the
        /// lines with their order.
        /// </summary>
        int _idPedidoCompra;
        [ForeignKey(typeof(PedidoCompra))]
        public int IdPedidoCompra
        {
            get => _idPedidoCompra;
            set
            {
                _idPedidoCompra = value;
                OnPropertyChanged("IdPedidoCompra");
            }
        }

        string _detalleLinea;
        public string DetalleLinea
        {
            get => _detalleLinea;
            set
            {
                _detalleLinea = value;
                OnPropertyChanged("DetalleLinea");
            }
        }

        decimal _unidades;
        public decimal Unidades
        {
            get => _unidades;
            set
            {
                _unidades = value;
                OnPropertyChanged("Unidades");
            }
        }

        decimal _preciounidad;
        public decimal PrecioUnidad
        {
            get => _preciounidad;
            set
            {
                _preciounidad = value;
                OnPropertyChanged("PrecioUnidad");
            }
        }

        int _idUnidadMedida;
        [ForeignKey(typeof(UnidadesMedida))]
        public int IdUnidadMedida
        {
            get => _idUnidadMedida;
            set
            {
                _idUnidadMedida = value;
                OnPropertyChanged("IdUnidadMedida");
            }
        }

        UnidadesMedida _unidadMedida;
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public UnidadesMedida UnidadMedida
        {
            get => _unidadMedida;
            set
            {
                _unidadMedida = value;
                OnPropertyChanged("UnidadMedida");
            }
        }

        /// <summary>
        /// Both a percentage and a per-unit discount are stored; this class applies neither, so the
        /// code that fills Descuento decides how they combine.
        /// </summary>
        decimal _descuentoporcentaje;
        public decimal DescuentoPorcentaje
        {
            get => _descuentoporcentaje;
            set
            {
                _descuentoporcentaje = value;
                OnPropertyChanged("DescuentoPorcentaje");
            }
        }

        decimal _descuentounidad;
        public decimal DescuentoUnidad
        {
            get => _descuentounidad;
            set
            {
                _descuentounidad = value;
                OnPropertyChanged("DescuentoUnidad");
            }
        }

        /// <summary>
        /// The tax rate is stored beside IdTipoImpuesto and is not read from the TipoImpuesto
        /// object here, so the two can differ.
        /// </summary>
        decimal _porcentajeImpuesto;
        public decimal PorcentajeImpuesto
        {
            get => _porcentajeImpuesto;
            set
            {
                _porcentajeImpuesto = value;
                OnPropertyChanged("PorcentajeImpuesto");
            }
        }

        /// <summary>
        /// Bruto, Descuento, BaseImponible, Impuestos and Importe are stored results, not computed
        /// properties; changing quantity, price or a rate leaves them as they were until other code
        /// recomputes and assigns them.
        /// </summary>
        decimal _bruto;
        public decimal Bruto
        {
            get => _bruto;
            set
            {
                _bruto = value;
                OnPropertyChanged("Bruto");
            }
        }

        decimal _descuento;
        public decimal Descuento
        {
            get => _descuento;
            set
            {
                _descuento = value;
                OnPropertyChanged("Descuento");
            }
        }

        decimal _baseimponible;
        public decimal BaseImponible
        {
            get => _baseimponible;
            set
            {
                _baseimponible = value;
                OnPropertyChanged("BaseImponible");
            }
        }

        decimal _impuestos;
        public decimal Impuestos
        {
            get => _impuestos;
            set
            {
                _impuestos = value;
                OnPropertyChanged("Impuestos");
            }
        }

        decimal _importe;
        public decimal Importe
        {
            get => _importe;
            set
            {
                _importe = value;
                OnPropertyChanged("Importe");
            }
        }

        string _notas;
        public string Notas
        {
            get => _notas;
            set
            {
                _notas = value;
                OnPropertyChanged("Notas");
            }
        }

        /// <summary>
        /// The product id points at Articulo, and the Producto navigation below is loaded through
        /// it.
        /// </summary>
        int _idproductoservicio;
        [ForeignKey(typeof(Articulo))]
        public int IdProductoServicio
        {
            get => _idproductoservicio;
            set
            {
                _idproductoservicio = value;
                OnPropertyChanged("IdProductoServicio");
            }
        }

        Articulo _producto;
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public Articulo Producto
        {
            get => _producto;
            set
            {
                _producto = value;
                OnPropertyChanged("Producto");
            }
        }

        /// <summary>
        /// Each line carries its own warehouse id, so lines of one order can name different
        /// warehouses.
        /// </summary>
        int _idAlmacen;
        [ForeignKey(typeof(Almacen))]
        public int IdAlmacen
        {
            get => _idAlmacen;
            set
            {
                _idAlmacen = value;
                OnPropertyChanged("IdAlmacen");
            }
        }

        Almacen _almacen;
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public Almacen Almacen
        {
            get => _almacen;
            set
            {
                _almacen = value;
                OnPropertyChanged("Almacen");
            }
        }
        
        int _idTipoImpuesto;
        [ForeignKey(typeof(TipoImpuesto))]
        public int IdTipoImpuesto
        {
            get => _idTipoImpuesto;
            set
            {
                _idTipoImpuesto = value;
                OnPropertyChanged("IdTipoImpuesto");
            }
        }

        TipoImpuesto _tipoImpuesto;
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public TipoImpuesto TipoImpuesto
        {
            get => _tipoImpuesto;
            set
            {
                _tipoImpuesto = value;
                OnPropertyChanged("TipoImpuesto");
            }
        }
        
        /// <summary>
        /// The line keeps its own person id as well as the one on its order; nothing here keeps the
        /// two equal.
        /// </summary>
        int _idPersona;
        [ForeignKey(typeof(Persona))]
        public int IdPersona
        {
            get => _idPersona;
            set
            {
                _idPersona = value;
                OnPropertyChanged("IdPersona");
            }
        }

        Persona _persona;
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public Persona Persona
        {
            get => _persona;
            set
            {
                _persona = value;
                OnPropertyChanged("Persona");
            }
        }

        /// <summary>
        /// Nullable, so a line may have no 2N variant; then the ProductoServicio2N navigation stays
        /// null after loading.
        /// </summary>
        int? _idProductoServicio2N;
        [ForeignKey(typeof(ProductoServicio2N))]
        public int? IdProductoServicio2N
        {
            get => _idProductoServicio2N;
            set
            {
                _idProductoServicio2N = value;
                OnPropertyChanged("IdProductoServicio2N");
            }
        }
        ProductoServicio2N _productoServicio2N;
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public ProductoServicio2N ProductoServicio2N
        {
            get => _productoServicio2N;
            set
            {
                _productoServicio2N = value;
                OnPropertyChanged("ProductoServicio2N");
            }
        }

        /// <summary>
        /// Created empty so values can be added to a new line at once; the setter can still swap
        /// it, even for null.
        /// </summary>
        ObservableCollection<PedidoCompraDetalleVariableValorConversion> _pedidoCompraDetallesVariableValorConversiones= new ObservableCollection<PedidoCompraDetalleVariableValorConversion>();
        /// <summary>
        /// The string names IdPedidoCompraDetalle, the property on the child class that holds this
        /// line's id; renaming that property requires changing this string. CascadeOperation.All
        /// means inserting, updating or deleting the line with children does the same to these
        /// rows.
        /// </summary>
        [OneToMany("IdPedidoCompraDetalle",CascadeOperations = CascadeOperation.All)]
        public ObservableCollection<PedidoCompraDetalleVariableValorConversion> PedidoCompraDetallesVariableValorConversiones
        {
            get => _pedidoCompraDetallesVariableValorConversiones;
            set
            {
                _pedidoCompraDetallesVariableValorConversiones = value;
                OnPropertyChanged("PedidoCompraDetallesVariableValorConversiones");
            }
        }

        /// <summary>
        /// Quantity, unit and factor for a unit conversion are all nullable, so a line without a
        /// conversion keeps them null.
        /// </summary>
        decimal? _unidadesConversion;
        public decimal? UnidadesConversion
        {
            get => _unidadesConversion;
            set
            {
                _unidadesConversion = value;
                OnPropertyChanged("UnidadesConversion");
            }
        }

        int? _idUnidadMedidaConversion;
        [ForeignKey(typeof(UnidadMedidaConversion))]
        public int? IdUnidadMedidaConversion
        {
            get => _idUnidadMedidaConversion;
            set
            {
                _idUnidadMedidaConversion = value;
                OnPropertyChanged("IdUnidadMedidaConversion");
            }
        }

        UnidadMedidaConversion _unidadMedidaConversion;
        /// <summary>
        /// The key property is named explicitly here, so the navigation is tied to
        /// IdUnidadMedidaConversion by that name rather than found by type.
        /// </summary>
        [OneToOne("IdUnidadMedidaConversion",CascadeOperations = CascadeOperation.CascadeRead)]
        public UnidadMedidaConversion UnidadMedidaConversion
        {
            get => _unidadMedidaConversion;
            set
            {
                _unidadMedidaConversion = value;
                OnPropertyChanged("UnidadMedidaConversion");
            }
        }

        /// <summary>
        /// Formula and FormulaInversa are kept as text; nothing in this class parses or evaluates
        /// them.
        /// </summary>
        string _formula;
        public string Formula
        {
            get => _formula;
            set
            {
                _formula = value;
                OnPropertyChanged("Formula");
            }
        }

        string _formulaInversa;
        public string FormulaInversa
        {
            get => _formulaInversa;
            set
            {
                _formulaInversa = value;
                OnPropertyChanged("FormulaInversa");
            }
        }

        decimal? _factorConversion;
        public decimal? FactorConversion
        {
            get => _factorConversion;
            set
            {
                _factorConversion = value;
                OnPropertyChanged("FactorConversion");
            }
        }

        /// <summary>
        /// PorcentajeRecargo and Recargos set their fields without raising change notifications,
        /// unlike the rest of the class, so bound views don't refresh when they change.
        /// </summary>
        decimal _porcentajeRecargo;
        public decimal PorcentajeRecargo
        {
            get => _porcentajeRecargo;
            set => _porcentajeRecargo = value;
        }

        decimal? _recargos;
        public decimal? Recargos
        {
            get => _recargos;
            set => _recargos = value;
        }

        #endregion

        /// <summary>
        /// Parameterless constructor, which SQLite-Net needs to build a line when reading a row.
        /// </summary>
        public PedidoCompraDetalle() { }
        }
    }
