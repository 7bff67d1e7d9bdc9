/*
 * Holds one barcode of an Articulo, with its pack quantity, as a child row of
 * Articulo.CodigosBarras.
 */
using SQLiteNetExtensions.Attributes;
using SQLite;
using Newtonsoft.Json;

namespace Almacen.Models
{
	public class CodigoBarras : Rendara.XamarinSqliteBase.Model.BaseItemNubbix
	{
        #region Atributos
        private int _idArticulo;

		private string _codigo;

		private float _unidadesEmbalaje;
        #endregion Atributos

        #region Propiedades
        /// <summary>
        /// The foreign key drives that relation, the index speeds lookups of a product's codes, and
        /// JSON supplies the value under IdProductoServicio.
        /// </summary>
        [ForeignKey(typeof(Articulo)), Indexed, JsonProperty("IdProductoServicio")]
		public int IdArticulo
		{
			get { return _idArticulo; }
			set
			{
				_idArticulo = value;
				OnPropertyChanged("IdArticulo");
			}
		}

		/// <summary>
		/// Indexed, so searches by barcode text use an index.
		/// </summary>
		[Indexed]
		public string Codigo
		{
			get { return _codigo; }
			set
			{
				_codigo = value;
				OnPropertyChanged("Codigo");
			}
		}

		public float UnidadesEmbalaje
		{
			get { return _unidadesEmbalaje; }
			set
			{
				_unidadesEmbalaje = value;
				OnPropertyChanged("UnidadesEmbalaje");
			}
		}
        #endregion Propiedades
    }
}
