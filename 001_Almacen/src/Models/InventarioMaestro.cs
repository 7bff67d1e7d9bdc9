/*
 * Inventory header with its lines kept in an observable collection for bound views. NombrePersona
 * and NombreAlmacen are JsonIgnore display names beside the serialized IdPersona and IdAlmacen, so
 * only the ids go through JSON. FechaFin is nullable, so null stays distinct from any set end
 * date.
 */
using Rendara.XamarinSqliteBase.Model;
using Rendara.XamarinViewModelsExtendido;
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.ObjectModel;

namespace Almacen.Models
{
    public class InventarioMaestro : BaseItemQuatera
    {
        /// <summary>
        /// Starts as an empty collection, so Detalles is never null on a new header. It carries no
        /// relationship attribute, so no cascade loads or saves its lines, and filling it is left
        /// to callers.
        /// </summary>
        private ObservableCollection<InventarioDetalle> _detalles = new ObservableCollection<InventarioDetalle>();
        
        private DateTime _fechaInicio;
        public DateTime FechaInicio { get { return _fechaInicio; } set { _fechaInicio = value; OnPropertyChanged(nameof(FechaInicio)); } }

        private DateTime? _fechaFin;
        public DateTime? FechaFin { get { return _fechaFin; } set { _fechaFin = value; OnPropertyChanged(nameof(FechaFin)); } }

        private int _idPersona;
        public int IdPersona { get { return _idPersona; } set { _idPersona = value; OnPropertyChanged(nameof(IdPersona)); } }

        private string _nombrePersona;

        [JsonIgnore]
        public string NombrePersona { get { return _nombrePersona; } set { _nombrePersona = value; OnPropertyChanged(nameof(NombrePersona)); } }

        private int _idAlmacen;
        public int IdAlmacen { get { return _idAlmacen; } set { _idAlmacen = value; OnPropertyChanged(nameof(IdAlmacen)); } }

        private string _nombreAlmacen;
        [JsonIgnore]
        public string NombreAlmacen { get => _nombreAlmacen; set { _nombreAlmacen = value; OnPropertyChanged(nameof(NombreAlmacen)); } }

        private string _notas;
        public string Notas { get { return _notas; } set { _notas = value; OnPropertyChanged(nameof(Notas)); } }

        public ObservableCollection<InventarioDetalle> Detalles { get => _detalles; set { _detalles = value; OnPropertyChanged(nameof(Detalles)); } }
    }
}
