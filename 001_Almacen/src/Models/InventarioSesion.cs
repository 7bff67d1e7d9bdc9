/*
 * Inventory session whose lines are stored as InventarioSesionDetalle rows. The cascade on
 * InventariosSesionDetalle reaches the detail rows through their IdInventarioSesion foreign key.
 * IdAlmacen, IdPersona, IdInventario and IdSegmento are plain ints with no relationship
 * attributes, so reading with children loads nothing for them.
 */
using Rendara.XamarinSqliteBase.Model;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;

namespace Almacen.Models
{
    public class InventarioSesion : BaseItemQuatera
    {
        public DateTime FechaInicio { get => _fechaInicio; set { _fechaInicio = value; OnPropertyChanged(); } }
        public DateTime? FechaFin { get => _fechaFin; set { _fechaFin = value; OnPropertyChanged(); } }
        public string Notas { get => _notas; set { _notas = value; OnPropertyChanged(); } }
        public int IdAlmacen { get => _idAlmacen; set { _idAlmacen = value; OnPropertyChanged(); } }
       
        public int IdPersona { get => _idPersona; set { _idPersona = value; OnPropertyChanged(); } }

        public int IdInventario { get => _idInventario; set { _idInventario = value; OnPropertyChanged(); } }

        public int IdSegmento { get => _idSegmento; set { _idSegmento = value; OnPropertyChanged(); } }

        /// <summary>
        /// Cascade All makes WithChildren inserts, updates and deletes include these lines. The
        /// list starts empty, so it is not null on a new session.
        /// </summary>
        [OneToMany(CascadeOperations = CascadeOperation.All)]
        public List<InventarioSesionDetalle> InventariosSesionDetalle { get => _inventariosSesionDetalle; set { _inventariosSesionDetalle = value; OnPropertyChanged(); } }
        private List<InventarioSesionDetalle> _inventariosSesionDetalle = new List<InventarioSesionDetalle>();

        private DateTime _fechaInicio;
        private DateTime? _fechaFin;
        private string _notas;
        private int _idAlmacen;
        private int _idPersona;
        private int _idInventario;
        private int _idSegmento;
    }
}
