/*
 * Header of an entry document with its lines, mapped with SQLite-Net Extensions. Each navigation
 * property is resolved through the foreign key of matching type declared next to it. Lineas
 * cascades every operation to the EntradaDetalle rows whose IdEntradaMaestro points here. The
 * serie, almacen and status ids are nullable, so a header can be saved without them, while
 * IdProveedor reads 0 when unset.
 */
using Rendara.XamarinSqliteBase.Model;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;

namespace Almacen.Models
{
    public class EntradaMaestro : BaseItemQuatera
    {
        int? idSerie;
        [ForeignKey(typeof(Serie))]
        public int? IdSerie
        {
            get { return idSerie; }
            set { idSerie = value; OnPropertyChanged(nameof(IdSerie)); }
        }

        Serie serie;
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public Serie Serie
        {
            get { return serie; }
            set { serie = value; OnPropertyChanged(nameof(Serie)); }
        }

        Almacen almacen;
        int? idAlmacen;
        [ForeignKey(typeof(Almacen))]
        public int? IdAlmacen
        {
            get { return idAlmacen; }
            set { idAlmacen = value; OnPropertyChanged(nameof(IdAlmacen)); }
        }
        
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public Almacen Almacen
        {
            get { return almacen; }
            set { almacen = value; OnPropertyChanged(nameof(Almacen)); }
        }

        string numeroDocumento;
        public string NumeroDocumento
        {
            get { return numeroDocumento; }
            set { numeroDocumento = value; OnPropertyChanged(nameof(NumeroDocumento)); }
        }

        /// <summary>
        /// Stored as given, without the UTC conversion that CompraMaestro.Fecha applies, so this
        /// field holds the date exactly as the caller supplied it.
        /// </summary>
        DateTime fecha;
        public DateTime Fecha
        {
            get { return fecha; }
            set { fecha = value; OnPropertyChanged(nameof(Fecha)); }
        }

        int idProveedor;
        [ForeignKey(typeof(Proveedor))]
        public int IdProveedor
        {
            get { return idProveedor; }
            set { idProveedor = value; OnPropertyChanged(nameof(IdProveedor)); }
        }

        Proveedor proveedor;
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public Proveedor Proveedor
        {
            get { return proveedor; }
            set { proveedor = value; OnPropertyChanged(nameof(Proveedor)); }
        }

        int? idEstadoDocumento;
        [ForeignKey(typeof(EstadoDocumento))]
        public int? IdEstadoDocumento
        {
            get { return idEstadoDocumento; }
            set { idEstadoDocumento = value; OnPropertyChanged(nameof(IdEstadoDocumento)); }
        }


        EstadoDocumento estadoDocumento;
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public EstadoDocumento EstadoDocumento
        {
            get { return estadoDocumento; }
            set { estadoDocumento = value; OnPropertyChanged(nameof(EstadoDocumento)); }
        }

        /// <summary>
        /// Not initialized, so Lineas is null on a new instance until it is assigned or filled by a
        /// read with children. Code that adds lines must create the list first.
        /// </summary>
        List<EntradaDetalle> lineas;
        [OneToMany(CascadeOperations = CascadeOperation.All)]
        public List<EntradaDetalle> Lineas
        {
            get { return lineas; }
            set { lineas = value; OnPropertyChanged(nameof(Lineas)); }
        }
    }
}
