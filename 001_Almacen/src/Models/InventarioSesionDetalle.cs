/*
 * Counted line of an inventory session, linked back through IdInventarioSesion and to the product
 * through two foreign keys whose navigation properties are filled on reads with children. Its
 * fields parallel InventarioDetalle but use other types: a decimal quantity, a float weight, int?
 * cost and inventory types instead of enums, and a non-nullable CosteManual. Unlike there,
 * NombreProducto has no JsonIgnore.
 */
using Rendara.XamarinSqliteBase.Model;
using SQLiteNetExtensions.Attributes;
using System;

namespace Almacen.Models
{
    public class InventarioSesionDetalle : BaseItemQuatera
    {
        private DateTime _fecha;
        public DateTime Fecha { get => _fecha; set { _fecha = value; OnPropertyChanged(nameof(Fecha)); } }

        private int _idProductoServicio;
        [ForeignKey(typeof(Articulo))]
        public int IdProductoServicio { get => _idProductoServicio; set { _idProductoServicio = value; OnPropertyChanged(nameof(IdProductoServicio)); } }

        /// <summary>
        /// Nullable key, so a line can have no ProductoServicio2N, and the ProductoServicio2N
        /// navigation below then stays null after a read with children.
        /// </summary>
        private int? _idProductoServicio2N;
        [ForeignKey(typeof(ProductoServicio2N))]
        public int? IdProductoServicio2N { get => _idProductoServicio2N; set { _idProductoServicio2N = value; OnPropertyChanged(nameof(IdProductoServicio2N)); } }

        private decimal _cantidad;
        public decimal Cantidad { get => _cantidad; set { _cantidad = value; OnPropertyChanged(nameof(Cantidad)); } }

        private float? _peso;
        public float? Peso { get => _peso; set { _peso = value; OnPropertyChanged(nameof(Peso)); } }

        private string _notas;
        public string Notas { get => _notas; set { _notas = value; OnPropertyChanged(nameof(Notas)); } }
       

        /// <summary>
        /// Held as int? rather than the TipoCoste enum used by InventarioDetalle, so moving a value
        /// between the two needs an explicit cast and a rule for null. TipoInventario below works
        /// the same way.
        /// </summary>
        private int? _tipoCoste;
        public int? TipoCoste { get => _tipoCoste; set { _tipoCoste = value; OnPropertyChanged(nameof(TipoCoste)); } }

        private int? _tipoInventario;
        public int? TipoInventario { get => _tipoInventario; set { _tipoInventario = value; OnPropertyChanged(nameof(TipoInventario)); } }

        /// <summary>
        /// Not nullable, so an unset manual cost reads 0 here.
        /// </summary>
        private decimal _costeManual;
        public decimal CosteManual { get => _costeManual; set { _costeManual = value; OnPropertyChanged(nameof(CosteManual)); } }

        private int _idInventarioSesion;
        [ForeignKey(typeof(InventarioSesion))]
        public int IdInventarioSesion { get => _idInventarioSesion; set { _idInventarioSesion = value; OnPropertyChanged(nameof(IdInventarioSesion)); } }

        private bool _conflicto;
        public bool Conflicto { get => _conflicto; set { _conflicto = value; OnPropertyChanged(nameof(Conflicto)); } }

        private string _nombreProducto;
        public string NombreProducto { get => _nombreProducto; set { _nombreProducto = value; OnPropertyChanged(nameof(NombreProducto)); } }

        /// <summary>
        /// Resolved through IdProductoServicio, the foreign key declared with type Articulo.
        /// </summary>
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public Articulo ProductoServicio { get => _productoServicio; set { _productoServicio = value; OnPropertyChanged(nameof(ProductoServicio)); } }

        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public ProductoServicio2N ProductoServicio2N { get => _productoServicio2N; set { _productoServicio2N = value; OnPropertyChanged(nameof(ProductoServicio2N)); } }

        private Articulo _productoServicio;
        private ProductoServicio2N _productoServicio2N;
    }
}
