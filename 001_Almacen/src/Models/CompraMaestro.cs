/*
 * Purchase document header stored with SQLite and bound to the UI. Each setter stores its value
 * and calls OnPropertyChanged, and the SQLite-Net Extensions attributes tie the integer ids to
 * related rows. Reading with children fills Cuenta, CompraSerie, EstadoDocumento and Persona from
 * IdProveedor, IdSerie, IdEstado and IdPersona. The cascade on ComprasDetalle also inserts,
 * updates and deletes the lines together with the header. Fecha is the one property whose stored
 * form differs from what callers see, because it passes through conversion helpers in both
 * directions.
 */
using SQLiteNetExtensions.Attributes;
using Rendara.StandardEntitiesBase;
using System;
using System.Collections.ObjectModel;
using Rendara.XamarinSqliteBase.Model;
using Almacen.Helpers;

namespace Almacen.Models
{
    public class CompraMaestro : BaseItemQuatera, IEntidadDocumento
    {
        /// <summary>
        /// The setter runs the value through ConvertLocalDateTimeToUTC before storing it, and the
        /// getter runs _fecha back through ConvertUTCToLocalDateTime. So _fecha never holds the
        /// value as it was passed in, and code that writes _fecha directly skips both conversions.
        /// </summary>
        public DateTime Fecha { get => _fecha.ConvertUTCToLocalDateTime(); set { _fecha = value.ConvertLocalDateTimeToUTC();  OnPropertyChanged(); } }
        public bool ImpuestosIncluidos { get => _impuestosIncluidos; set { _impuestosIncluidos = value; OnPropertyChanged(); } }
        [ForeignKey(typeof(Proveedor))]
        public int IdProveedor { get => _idProveedor; set { _idProveedor = value; OnPropertyChanged(); } }
        [ForeignKey(typeof(Persona))]
        public int IdPersona { get => _idPersona; set { _idPersona = value; OnPropertyChanged(); } }
        [ForeignKey(typeof(Serie))]
        public int IdSerie { get => _idSerie; set { _idSerie = value; OnPropertyChanged(); } }
        /// <summary>
        /// IdAlmacen is marked as a foreign key, but no navigation property in this class uses it,
        /// so reading with children loads no Almacen object.
        /// </summary>
        [ForeignKey(typeof(Almacen))]
        public int IdAlmacen { get => _idAlmacen; set { _idAlmacen = value; OnPropertyChanged(); } }
        public string NumeroPedido { get => _numPedido; set { _numPedido = value; OnPropertyChanged(); } }
        public bool Valorado { get => _valorado; set { _valorado = value; OnPropertyChanged(); } }
        public string Notas { get => _notas; set { _notas = value; OnPropertyChanged(); } }
        public string Imagen { get => _imagen; set { _imagen = value; OnPropertyChanged(); } }
        public decimal? TotalBruto { get => _totalBruto; set { _totalBruto = value; OnPropertyChanged(); } }

        public decimal? TotalDescuento { get => _totalDescuento; set { _totalDescuento = value; OnPropertyChanged(); } }

        /// <summary>
        /// Unlike the other totals, this one is not nullable, so an unset value reads as 0 rather
        /// than null.
        /// </summary>
        public decimal TotalGastosPorte { get => _totalGastosPorte; set { _totalGastosPorte = value; OnPropertyChanged(); } }
        public decimal? TotalBaseImponible { get => _totalBaseImponible; set { _totalBaseImponible = value; OnPropertyChanged(); } }
        public decimal? TotalImpuesto { get => _totalImpuesto; set { _totalImpuesto = value; OnPropertyChanged(); } }
        public decimal? TotalImporte { get => _totalImporte; set { _totalImporte = value; OnPropertyChanged(); } }

        /// <summary>
        /// Cascade All makes the extension's WithChildren insert, update and delete calls act on
        /// these lines as well. The field starts as an empty collection, so the list is not null
        /// unless something assigns null.
        /// </summary>
        [OneToMany(CascadeOperations = CascadeOperation.All)]
        public ObservableCollection<CompraDetalle> ComprasDetalle { get => _comprasDetalle; set { _comprasDetalle = value; OnPropertyChanged(); } }
        private ObservableCollection<CompraDetalle> _comprasDetalle = new ObservableCollection<CompraDetalle>();

        public string NumeroDocumento { get => _numeroDocumento; set { _numeroDocumento = value; OnPropertyChanged(); } }
        /// <summary>
        /// Has no ForeignKey attribute, so the extension resolves no relationship from this id.
        /// </summary>
        public int? IdPedidoCompra { get => _idPedidoCompra; set { _idPedidoCompra = value; OnPropertyChanged(); } }

        [ForeignKey(typeof(EstadoDocumento))]
        public int IdEstado { get => _idEstado; set { _idEstado = value; OnPropertyChanged(); } }

        /// <summary>
        /// SQLite-Net Extensions relationship attributes also keep the property out of the table
        /// columns. With no explicit key given, this one is resolved through IdProveedor, the only
        /// foreign key in the class that targets Proveedor. CascadeRead loads it on reads with
        /// children but never writes it.
        /// </summary>
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public Proveedor Cuenta { get => _cuenta; set { _cuenta = value; OnPropertyChanged(); } }
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public Serie CompraSerie { get => _compraSerie; set { _compraSerie = value; OnPropertyChanged(); } }
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public EstadoDocumento EstadoDocumento { get => _estadoDocumento; set { _estadoDocumento = value; OnPropertyChanged(); } }

        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public Persona Persona { get => _persona; set { _persona = value; OnPropertyChanged(); } }

        /// <summary>
        /// Auto-property: assigning it raises no property-change notification, unlike the rest of
        /// the class.
        /// </summary>
        public decimal TotalRecargo { get; set; }
        DateTime _fecha;
        bool _impuestosIncluidos;
        int _idProveedor;
        int _idPersona;
        int _idSerie;
        int _idAlmacen;
        string _numPedido;
        bool _valorado;
        string _notas;
        string _imagen;
        decimal? _totalBruto;
        decimal? _totalDescuento;
        decimal _totalGastosPorte;
        decimal? _totalBaseImponible;
        decimal? _totalImpuesto;
        decimal? _totalImporte;
        string _numeroDocumento;
        int? _idPedidoCompra;
        int _idEstado;
        Proveedor _cuenta;
        Serie _compraSerie;
        EstadoDocumento _estadoDocumento;
        Persona _persona;
    }
}
