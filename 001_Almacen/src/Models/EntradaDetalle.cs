/*
 * One line of an EntradaMaestro entry document. Its IdEntradaMaestro foreign key is what
 * EntradaMaestro.Lineas uses to find and cascade to its lines, and IdArticulo points to the
 * article.
 */
using Rendara.XamarinSqliteBase.Model;
using SQLite;
using SQLiteNetExtensions.Attributes;

namespace Almacen.Models
{
    public class EntradaDetalle : BaseItemQuatera
    {
        int idEntradaMaestro;
        [ForeignKey(typeof(EntradaMaestro))]
        public int IdEntradaMaestro
        {
            get { return idEntradaMaestro; }
            set { idEntradaMaestro = value; OnPropertyChanged(nameof(IdEntradaMaestro)); }
        }

        EntradaMaestro entradaMaestro;

        int idArticulo;
        /// <summary>
        /// Indexed makes sqlite-net create an index on this column, which speeds queries that
        /// filter lines by article. The Articulo navigation below is loaded through this key on
        /// reads with children.
        /// </summary>
        [ForeignKey(typeof(Articulo))]
        [Indexed]
        public int IdArticulo
        {
            get { return idArticulo; }
            set { idArticulo = value; OnPropertyChanged(nameof(IdArticulo)); }
        }

        Articulo articulo;
        [OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
        public Articulo Articulo
        {
            get { return articulo; }
            set { articulo = value; OnPropertyChanged(nameof(Articulo)); }
        }

        decimal recuento;
        public decimal Recuento
        {
            get { return recuento; }
            set { recuento = value; OnPropertyChanged(nameof(Recuento)); }
        }
    

        string notas;
        public string Notas
        {
            get { return notas; }
            set { notas = value; OnPropertyChanged(nameof(Notas)); }
        }
    }
}
