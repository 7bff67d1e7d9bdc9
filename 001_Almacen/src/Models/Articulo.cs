/*
 * Describes a product with its prices, tax type, unit of measure, barcodes, per-warehouse rows and
 * 2N variants, mapped to SQLite and also read from JSON. Its lists are one-to-many relations that
 * SQLiteNetExtensions resolves through foreign keys on the child types, such as
 * CodigoBarras.IdArticulo. CascadeOperation.All makes recursive reads, inserts and deletes carry
 * those children along. The tax type and unit of measure are read-only cascades fed by
 * IdTipoImpuesto and IdUnidadMedida.
 */
using System.Collections.Generic;
using SQLiteNetExtensions.Attributes;
using SQLite;
using System.Linq;
using Newtonsoft.Json;

namespace Almacen.Models
{
	public class Articulo : Rendara.XamarinSqliteBase.Model.BaseItemNubbix
	{
        #region Atributos
        private string _codigo;

		private string _nombre;

		private string _unidadMedida;

		private int? _idUnidadMedida;

		/// <summary>
		/// Like the other lists, this starts as null rather than empty, so code adding barcodes
		/// must create the list first.
		/// </summary>
		private List<CodigoBarras> _codigosBarras;

		private decimal? _tarifa1;

		private decimal? _tarifa2;

		private decimal? _tarifa3;

		private int? _idTipoImpuesto;

		private int? _idGrupoProducto;

		private double? _coste;

		private string _descripcion;

		private short? _tipoCambio;

		private List<ProductoServicio2N> _productos2N;

		private string _concepto1_2N;

		private string _concepto2_2N;

		private string _conceptoFecha2N;

		private TipoImpuesto _tipoImpuesto;

		private UnidadesMedida _unidadesMedida;

		private List<AlmacenProducto> _almacenesProducto;
        #endregion Atributos

        #region Propiedades
        /// <summary>
        /// Indexed, so lookups by product code use a SQLite index.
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

		public string Nombre
		{
			get { return _nombre; }
			set
			{
				_nombre = value;
				OnPropertyChanged("Nombre");
			}
		}

		/// <summary>
		/// A text column kept apart from IdUnidadMedida and the UnidadesMedida relation; nothing
		/// here keeps the three in step.
		/// </summary>
		public string UnidadMedida
		{
			get { return _unidadMedida; }
			set
			{
				_unidadMedida = value;
				OnPropertyChanged("UnidadMedida");
			}
		}

		[ForeignKey(typeof(UnidadesMedida))]
		public int? IdUnidadMedida
		{
			get { return _idUnidadMedida; }
			set
			{
				_idUnidadMedida = value;
				OnPropertyChanged("IdUnidadMedida");
			}
		}

		/// <summary>
		/// JSON brings the barcodes under ProductoServicioReferenciasAlternativasEntities, and this
		/// attribute maps that array onto this list. The relation saves and deletes the
		/// CodigoBarras rows together with the product.
		/// </summary>
		[JsonProperty("ProductoServicioReferenciasAlternativasEntities")]
		[OneToMany(CascadeOperations = CascadeOperation.All)]
		public List<CodigoBarras> CodigosBarras
		{
			get { return _codigosBarras; }
			set
			{
				_codigosBarras = value;
				OnPropertyChanged("CodigosBarras");
			}
		}

		public decimal? Tarifa1
		{
			get { return _tarifa1; }
			set
			{
				_tarifa1 = value;
				OnPropertyChanged("Tarifa1");
			}
		}

		public decimal? Tarifa2
		{
			get { return _tarifa2; }
			set
			{
				_tarifa2 = value;
				OnPropertyChanged("Tarifa2");
			}
		}

		public decimal? Tarifa3
		{
			get { return _tarifa3; }
			set
			{
				_tarifa3 = value;
				OnPropertyChanged("Tarifa3");
			}
		}

		[ForeignKey(typeof(TipoImpuesto))]
		public int? IdTipoImpuesto
		{
			get { return _idTipoImpuesto; }
			set
			{
				_idTipoImpuesto = value;
				OnPropertyChanged("IdTipoImpuesto");
			}
		}

		public int? IdGrupoProducto
		{
			get { return _idGrupoProducto; }
			set
			{
				_idGrupoProducto = value;
				OnPropertyChanged("IdGrupoProducto");
			}
		}

		/// <summary>
		/// A double, unlike the decimal tariffs, so arithmetic mixing the two needs an explicit
		/// conversion.
		/// </summary>
		public double? Coste
		{
			get { return _coste; }
			set
			{
				_coste = value;
				OnPropertyChanged("Coste");
			}
		}

		public string Descripcion
		{
			get { return _descripcion; }
			set
			{
				_descripcion = value;
				OnPropertyChanged("Descripcion");
			}
		}

		/// <summary>
		/// CascadeRead only: the object is filled when the product is read with its children but
		/// never written back through this property. Change IdTipoImpuesto to change the stored
		/// link; the same holds for UnidadesMedida.
		/// </summary>
		[OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
		public TipoImpuesto TipoImpuesto
		{
			get { return _tipoImpuesto; }
			set
			{
				_tipoImpuesto = value;
				OnPropertyChanged("TipoImpuesto");
			}
		}

		[OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
		public UnidadesMedida UnidadesMedida
		{
			get { return _unidadesMedida; }
			set
			{
				_unidadesMedida = value;
				OnPropertyChanged("UnidadesMedida");
			}
		}

		[OneToMany(CascadeOperations = CascadeOperation.All)]
		public List<AlmacenProducto> AlmacenesProducto
		{
			get { return _almacenesProducto; }
			set
			{
				_almacenesProducto = value;
				OnPropertyChanged("AlmacenesProducto");
			}
		}

		public short? TipoCambio
		{
			get { return _tipoCambio; }
			set
			{
				_tipoCambio = value;
				OnPropertyChanged("TipoCambio");
			}
		}

		[OneToMany(CascadeOperations=CascadeOperation.All)]
		public List<ProductoServicio2N> Productos2N
		{
			get { return _productos2N; }
			set
			{
				_productos2N = value;
				OnPropertyChanged("Productos2N");
			}
		}

		/// <summary>
		/// Shares _productos2N with Productos2N, so both names give the same list. Ignore keeps
		/// this second name out of the SQLite table, while Newtonsoft still binds it, so JSON
		/// carrying ProductoServicio2NEntities fills the relation. Each setter raises only its own
		/// name, so a binding on the other name is not refreshed.
		/// </summary>
		[Ignore]
		public List<ProductoServicio2N> ProductoServicio2NEntities
		{
			get { return _productos2N; }
			set
			{
				_productos2N = value;
				OnPropertyChanged("ProductoServicio2NEntities");
			}
		}

		public string Concepto1_2N
		{
			get { return _concepto1_2N; }
			set
			{
				_concepto1_2N = value;
				OnPropertyChanged("Concepto1_2N");
			}
		}

		public string Concepto2_2N
		{
			get { return _concepto2_2N; }
			set
			{
				_concepto2_2N = value;
				OnPropertyChanged("Concepto2_2N");
			}
		}

		public string ConceptoFecha2N
		{
			get { return _conceptoFecha2N; }
			set
			{
				_conceptoFecha2N = value;
				OnPropertyChanged("ConceptoFecha2N");
			}
		}
        #endregion Propiedades
    }
}
