/*
 * Keeps a user's options: the chosen warehouse, series and document state, the time of the last
 * sync and four yes/no flags. Each id has a matching navigation object that SQLite-Net Extensions
 * fills only on reads with children, as the CascadeRead setting allows; writes never cascade to
 * those objects. The sync time is kept in UTC inside the object and exposed in local time through
 * the property.
 */
using Rendara.XamarinSqliteBase.Model;
using Almacen.Helpers;
using System;
using SQLiteNetExtensions.Attributes;

namespace Almacen.Models
{
    public class OpcionesUsuario : BaseItemNubbix
    {
        /// <summary>
        /// Nullable, so a user may have no warehouse chosen; then the Almacen navigation stays
        /// null.
        /// </summary>
        int? _idAlmacen;
        [ForeignKey(typeof(Almacen))]
        public int? IdAlmacen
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

        int? _idSerie;
        [ForeignKey(typeof(Serie))]
        public int? IdSerie
        {
            get => _idSerie;
            set
            {
                _idSerie = value;
                OnPropertyChanged("IdSerie");
            }
        }

        Serie _serie;
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public Serie Serie
        {
            get => _serie;
            set
            {
                _serie = value;
                OnPropertyChanged("Serie");
            }
        }

        int? _idEstadoDocumento;
        [ForeignKey(typeof(EstadoDocumento))]
        public int? IdEstadoDocumento
        {
            get => _idEstadoDocumento;
            set
            {
                _idEstadoDocumento = value;
                OnPropertyChanged("IdEstadoDocumento");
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

        /// <summary>
        /// Holds the UTC form of the sync time; read it only through the property, which converts.
        /// </summary>
        DateTime? _fechaUltimaSincronizacion;
        public DateTime? FechaUltimaSincronizacion
        {
            // The stored value is tagged as UTC and turned into local time, so in a UTC+2 zone a
            // field holding 08:00 reads as 10:00.
            get => DateTimeUtils.ConvertUTCToLocalDateTime(_fechaUltimaSincronizacion);
            set
            {
                // The incoming value is treated as local whatever its Kind, then turned into UTC:
                // assigning 10:00 in UTC+2 stores 08:00, and null stays null.
                _fechaUltimaSincronizacion = DateTimeUtils.ConvertLocalDateTimeToUTC(value);
                OnPropertyChanged("FechaUltimaSincronizacion");
            }
        }

        /// <summary>
        /// These flags are bool?, so null means the option was never set, which is distinct from
        /// false.
        /// </summary>
        bool? _usarLector;
        public bool? UsarLector
        {
            get => _usarLector;
            set
            {
                _usarLector = value;
                OnPropertyChanged("UsarLector");
            }
        }

        bool? _solicitarUnidades;
        public bool? SolicitarUnidades
        {
            get => _solicitarUnidades;
            set
            {
                _solicitarUnidades = value;
                OnPropertyChanged("SolicitarUnidades");
            }
        }

        bool? _crearAlbaranSobrePedido;
        public bool? CrearAlbaranSobrePedido
        {
            get => _crearAlbaranSobrePedido;
            set
            {
                _crearAlbaranSobrePedido = value;
                OnPropertyChanged("CrearAlbaranSobrePedido");
            }
        }

        bool? _consultarStock;
        public bool? ConsultarStock
        {
            get => _consultarStock;
            set
            {
                _consultarStock = value;
                OnPropertyChanged("ConsultarStock");
            }
        }
    }
}
