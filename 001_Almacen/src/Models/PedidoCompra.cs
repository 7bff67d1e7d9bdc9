/*
 * Models a purchase order document: its dates, notes, totals per payment method, supplier, person,
 * series, state and the list of its lines. Each foreign-key id sits beside a navigation object
 * that SQLite-Net Extensions loads on reads with children. Only the line collection cascades every
 * operation, so saving or deleting an order with children also saves or deletes its lines. Setters
 * store the value and raise a change notification with the property's name, except TotalRecargo,
 * which notifies nothing. The class implements IEntidadDocumento, so it can be handled as a
 * generic document.
 */
using SQLiteNetExtensions.Attributes;
using Rendara.StandardEntitiesBase;
using Rendara.XamarinSqliteBase.Model;
using System;
using System.Collections.ObjectModel;

namespace Almacen.Models
{
    public class PedidoCompra : BaseItemNubbix, IEntidadDocumento
    {
        /// <summary>
        /// Parameterless constructor, which SQLite-Net needs to create an order when it reads a
        /// row.
        /// </summary>
        public PedidoCompra() { }
        #region Propiedades
        DateTime _fecha;
        public DateTime Fecha
        {
            get => _fecha;
            set
            {
                _fecha = value;
                OnPropertyChanged("Fecha");
            }
        }

        /// <summary>
        /// A non-null DateTime, so an unset expected receipt date is DateTime.MinValue rather than
        /// null.
        /// </summary>
        DateTime _fechaPrevistaRecepcion;
        public DateTime FechaPrevistaRecepcion
        {
            get => _fechaPrevistaRecepcion;
            set
            {
                _fechaPrevistaRecepcion = value;
                OnPropertyChanged("FechaPrevistaRecepcion");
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
        /// The per-payment totals (cash, credit, cards, cheques, vouchers, transfer, handed over,
        /// change) are non-null decimals starting at zero; nothing in this class adds them up or
        /// checks them against the document totals.
        /// </summary>
        decimal _totalEfectivo;
        public decimal TotalEfectivo
        {
            get => _totalEfectivo;
            set
            {
                _totalEfectivo = value;
                OnPropertyChanged("TotalEfectivo");
            }
        }

        decimal _totalCredito;
        public decimal TotalCredito
        {
            get => _totalCredito;
            set
            {
                _totalCredito = value;
                OnPropertyChanged("TotalCredito");
            }
        }

        decimal _totalTarjetas;
        public decimal TotalTarjetas
        {
            get => _totalTarjetas;
            set
            {
                _totalTarjetas = value;
                OnPropertyChanged("TotalTarjetas");
            }
        }

        decimal _totalCheques;
        public decimal TotalCheques
        {
            get => _totalCheques;
            set
            {
                _totalCheques = value;
                OnPropertyChanged("TotalCheques");
            }
        }

        decimal _totalVales;
        public decimal TotalVales
        {
            get => _totalVales;
            set
            {
                _totalVales = value;
                OnPropertyChanged("TotalVales");
            }
        }

        decimal _totalEntregado;
        /// <summary>
        /// The property is spelled Totalentregado, with a lower-case e, and the notification uses
        /// the same spelling; bindings and the mapped column name follow it too.
        /// </summary>
        public decimal Totalentregado
        {
            get => _totalEntregado;
            set
            {
                _totalEntregado = value;
                OnPropertyChanged("Totalentregado");
            }
        }

        /// <summary>
        /// The field name differs in spelling from the property; only the property name matters to
        /// bindings and storage.
        /// </summary>
        decimal _totalTrasnferencia;
        public decimal TotalTransferencia
        {
            get => _totalTrasnferencia;
            set
            {
                _totalTrasnferencia = value;
                OnPropertyChanged("TotalTransferencia");
            }
        }

        decimal _cambio;
        public decimal Cambio
        {
            get => _cambio;
            set
            {
                _cambio = value;
                OnPropertyChanged("Cambio");
            }
        }

        /// <summary>
        /// A plain int, so it can't be null; an order built without a person keeps the default 0.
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

        int _idCompraSerie;
        [ForeignKey(typeof(Serie))]
        public int IdCompraSerie
        {
            get => _idCompraSerie;
            set
            {
                _idCompraSerie = value;
                OnPropertyChanged("IdCompraSerie");
            }
        }

        Serie _compraSerie;
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public Serie CompraSerie
        {
            get => _compraSerie;
            set
            {
                _compraSerie = value;
                OnPropertyChanged("CompraSerie");
            }
        }

        int _idCuenta;
        /// <summary>
        /// The account id points at the Proveedor table, so the Cuenta navigation is a supplier.
        /// </summary>
        [ForeignKey(typeof(Proveedor))]
        public int IdCuenta
        {
            get => _idCuenta;
            set
            {
                _idCuenta = value;
                OnPropertyChanged("IdCuenta");
            }
        }

        Proveedor _cuenta;
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public Proveedor Cuenta
        {
            get => _cuenta;
            set
            {
                _cuenta = value;
                OnPropertyChanged("Cuenta");
            }
        }

        int _idEstadoPedidoCompra;
        /// <summary>
        /// The state id has a different name from its EstadoDocumento navigation; SQLite-Net
        /// Extensions pairs them through the ForeignKey attribute's target type.
        /// </summary>
        [ForeignKey(typeof(EstadoDocumento))]
        public int IdEstadoPedidoCompra
        {
            get => _idEstadoPedidoCompra;
            set
            {
                _idEstadoPedidoCompra = value;
                OnPropertyChanged("IdEstadoPedidoCompra");
            }
        }

        EstadoDocumento _estadoDocumento;
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public EstadoDocumento EstadoDocumento
        {
            get => _estadoDocumento;
            set
            {
                _estadoDocumento = value;
                OnPropertyChanged("EstadoDocumento");
            }
        }

        string _numeroDocumento;
        public string NumeroDocumento
        {
            get => _numeroDocumento;
            set
            {
                _numeroDocumento = value;
                OnPropertyChanged("NumeroDocumento");
            }
        }

        /// <summary>
        /// Starts as an empty collection, so a new order can take lines at once without a null
        /// check; the setter can still replace it, including with null.
        /// </summary>
        ObservableCollection<PedidoCompraDetalle> _pedidosCompraDetalle=new ObservableCollection<PedidoCompraDetalle>();
        /// <summary>
        /// No inverse key is named, so SQLite-Net Extensions finds it on PedidoCompraDetalle
        /// through its ForeignKey to PedidoCompra, which is IdPedidoCompra. Adding or removing
        /// lines raises the collection's own events; this property's notification fires only when
        /// the whole collection is replaced.
        /// </summary>
        [OneToMany(CascadeOperations = CascadeOperation.All)]
        public ObservableCollection<PedidoCompraDetalle> PedidosCompraDetalle
        {
            get => _pedidosCompraDetalle;
            set
            {
                _pedidosCompraDetalle = value;
                OnPropertyChanged("PedidosCompraDetalle");
            }
        }
        /// <summary>
        /// Tells whether line prices already include tax; the class only stores the flag.
        /// </summary>
        bool _impuestosIncluidos;
        public bool ImpuestosIncluidos
        {
            get => _impuestosIncluidos;
            set
            {
                _impuestosIncluidos = value;
                OnPropertyChanged("ImpuestosIncluidos");
            }
        }

        /// <summary>
        /// Document totals are decimal?, unlike the per-payment totals, so null marks a total not
        /// yet set; this class does not compute them from the lines.
        /// </summary>
        decimal? _totalBaseImponible;
        public decimal? TotalBaseImponible
        {
            get => _totalBaseImponible;
            set
            {
                _totalBaseImponible = value;
                OnPropertyChanged("TotalBaseImponible");
            }
        }

        decimal? _totalBruto;
        public decimal? TotalBruto
        {
            get => _totalBruto;
            set
            {
                _totalBruto = value;
                OnPropertyChanged("TotalBruto");
            }
        }

        decimal? _totalImporte;
        public decimal? TotalImporte
        {
            get => _totalImporte;
            set
            {
                _totalImporte = value;
                OnPropertyChanged("TotalImporte");
            }
        }

        decimal? _totalImpuesto;
        public decimal? TotalImpuesto
        {
            get => _totalImpuesto;
            set
            {
                _totalImpuesto = value;
                OnPropertyChanged("TotalImpuesto");
            }
        }

        decimal? _totalDescuento;

        public decimal? TotalDescuento
        {
            get => _totalDescuento;
            set
            {
                _totalDescuento = value;
                OnPropertyChanged("TotalDescuento");
            }
        }

        /// <summary>
        /// Unlike the other properties, setting this raises no change notification, so a bound view
        /// shows a new value only when it reads the property again.
        /// </summary>
        public decimal TotalRecargo { get; set; }
        #endregion
    }
}
