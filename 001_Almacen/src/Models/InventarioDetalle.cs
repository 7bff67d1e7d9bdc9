/*
 * One inventory line for a product, shaped both for SQLite storage and for JSON through
 * Newtonsoft. The two display names carry JsonIgnore, so they are never read from or written to
 * JSON and must be filled locally. The ids, quantities, cost fields and enums do go through JSON.
 * EsRecuento is derived from TipoInventario rather than stored.
 */
using Almacen.Models.Enumerados;
using Rendara.XamarinSqliteBase.Model;
using Newtonsoft.Json;
using System;


namespace Almacen.Models
{
    public class InventarioDetalle : BaseItemQuatera
    {
        private int _idInventario;
        public int IdInventario { get { return _idInventario; } set { _idInventario = value; OnPropertyChanged(nameof(IdInventario)); } }

        private DateTime _fecha;
        public DateTime Fecha { get { return _fecha; } set { _fecha = value; OnPropertyChanged(nameof(Fecha)); } }

        private int _idProductoServicio;
        public int IdProductoServicio { get => _idProductoServicio; set { _idProductoServicio = value; OnPropertyChanged(nameof(IdProductoServicio)); } }

        private string _nombreProducto;
        [JsonIgnore]
        public string NombreProducto { get => _nombreProducto; set { _nombreProducto = value; OnPropertyChanged(nameof(NombreProducto)); } }

        private TipoInventario _tipoInventario;
        public TipoInventario TipoInventario { get => _tipoInventario; set { _tipoInventario = value; OnPropertyChanged(nameof(TipoInventario)); } }

        private double _cantidad;
        public double Cantidad { get => _cantidad; set { _cantidad = value; OnPropertyChanged(nameof(Cantidad)); } }

        private double? _peso;
        public double? Peso { get => _peso; set { _peso = value; OnPropertyChanged(nameof(Peso)); } }
        
        private string _notas;
        public string Notas { get => _notas; set { _notas = value; OnPropertyChanged(nameof(Notas)); } }

        private TipoCoste _tipoCoste;
        public TipoCoste TipoCoste { get => _tipoCoste; set { _tipoCoste = value; OnPropertyChanged(nameof(TipoCoste)); } }

        /// <summary>
        /// Nullable, unlike the non-nullable CosteManual on InventarioSesionDetalle, so copying
        /// between the two needs a choice for null.
        /// </summary>
        private decimal? _costeManual;
        public decimal? CosteManual { get => _costeManual; set { _costeManual = value; OnPropertyChanged(nameof(CosteManual)); } }

        private MagnitudProductos _magnitud;
        public MagnitudProductos Magnitud { get => _magnitud; set { _magnitud = value; OnPropertyChanged(nameof(Magnitud)); } }

        /// <summary>
        /// True for every TipoInventario except Regularizacion: a line set to Regularizacion reads
        /// false and any other value reads true. Setting TipoInventario notifies only
        /// TipoInventario, so bindings on EsRecuento are not told of the change. Having no
        /// JsonIgnore, it is also written out by Json.NET.
        /// </summary>
        public bool EsRecuento
        {
            get
            {
                return TipoInventario != TipoInventario.Regularizacion;
            }
        }

        private int? _idMotivoRegularizacion;
        public int? IdMotivoRegularizacion { get => _idMotivoRegularizacion; set { _idMotivoRegularizacion = value; OnPropertyChanged(nameof(IdMotivoRegularizacion)); } }

        private string _motivoRegularizacion;

        [JsonIgnore]
        public string MotivoRegularizacion { get => _motivoRegularizacion; set { _motivoRegularizacion = value; OnPropertyChanged(nameof(MotivoRegularizacion)); } }
    }
}
