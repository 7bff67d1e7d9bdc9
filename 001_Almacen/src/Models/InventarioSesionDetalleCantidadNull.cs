/*
 * Holds one inventory-session line for a product, with a nullable quantity and weight plus cost,
 * inventory type and conflict data, linked to its session by id. Every setter stores the value and
 * then raises a change notification with the property's name, so bound views refresh. Each name
 * string has to match its property exactly, or the binding never hears the change.
 */
using Rendara.XamarinSqliteBase.Model;
using SQLiteNetExtensions.Attributes;
using System;

namespace Almacen.Models
{
    public class InventarioSesionDetalleCantidadNull : BaseItemNubbix
    {
        DateTime _fecha;
        public DateTime Fecha {  
            get => _fecha;
            set
            {
                _fecha = value;
                OnPropertyChanged("Fecha");
            }
        }

        int _idProductoServicio;
        public int IdProductoServicio
        {
            get => _idProductoServicio;
            set
            {
                _idProductoServicio = value;
                OnPropertyChanged("IdProductoServicio");
            }
        }

        /// <summary>
        /// Nullable, so a counted quantity of zero stays distinct from a line that has no quantity
        /// yet.
        /// </summary>
        decimal? _cantidad;
        public decimal? Cantidad
        {
            get => _cantidad;
            set
            {
                _cantidad = value;
                OnPropertyChanged("Cantidad");
            }
        }

        /// <summary>
        /// Weight uses float? while quantity and manual cost use decimal, so converting between
        /// them can lose precision.
        /// </summary>
        float? _peso;
        public float? Peso
        {
            get => _peso;
            set
            {
                _peso = value;
                OnPropertyChanged("Peso");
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

        int? _tipoCoste;
        public int? TipoCoste
        {
            get => _tipoCoste;
            set
            {
                _tipoCoste = value;
                OnPropertyChanged("TipoCoste");
            }
        }

        int? _tipoInventario;
        public int? TipoInventario
        {
            get => _tipoInventario;
            set
            {
                _tipoInventario = value;
                OnPropertyChanged("TipoInventario");
            }
        }
        decimal _costeManual;

        public decimal CosteManual
        {
            get => _costeManual;
            set
            {
                _costeManual = value;
                OnPropertyChanged("CosteManual");
            }
        }

        int _idInventarioSesion;
        /// <summary>
        /// Only the id is kept; there is no navigation property here, so the session itself must be
        /// loaded separately.
        /// </summary>
        [ForeignKey(typeof(Models.InventarioSesion))]
        public int IdInventarioSesion
        {
            get => _idInventarioSesion;
            set
            {
                _idInventarioSesion = value;
                OnPropertyChanged("IdInventarioSesion");
            }
        }

        /// <summary>
        /// A new instance starts with false; nothing in this class sets it.
        /// </summary>
        bool _conflicto;
        public bool Conflicto
        {
            get => _conflicto;
            set
            {
                _conflicto = value;
                OnPropertyChanged("Conflicto");
            }
        }

        string _nombreProducto;
        public string NombreProducto
        {
            get => _nombreProducto;
            set
            {
                _nombreProducto = value;
                OnPropertyChanged("NombreProducto");
            }
        }
    }
}
