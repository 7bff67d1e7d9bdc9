/*
 * Describes a product variant with two codes, a description, a barcode, a discontinued flag,
 * current stock and a date, tied to its parent product by id. Setters store the value and raise a
 * change notification under the property's name, and the overridden DisplayValue shows the first
 * code.
 */
using Rendara.XamarinSqliteBase.Model;
using Newtonsoft.Json;
using SQLiteNetExtensions.Attributes;
using System;

namespace Almacen.Models
{
    public class ProductoServicio2N: BaseItemNubbix
    {
        string _codigo1_2N;
        public string Codigo1_2N
        {
			get => _codigo1_2N;
			set
			{
				this._codigo1_2N = value;
				OnPropertyChanged("Codigo1_2N");
			}
		}

        string _codigo2_2N;
        public string Codigo2_2N
        {
			get => _codigo2_2N;
			set
			{
				this._codigo2_2N = value;
				OnPropertyChanged("Codigo2_2N");
			}
		}

        string _descripcion;
        public string Descripcion
        {
			get => _descripcion;
			set
			{
				this._descripcion = value;
				OnPropertyChanged("Descripcion");
			}
		}

        /// <summary>
        /// Discontinued flag and current stock are nullable, so null means unknown rather than
        /// false or zero.
        /// </summary>
        bool? _descatalogado;
        public bool? Descatalogado
        {
			get => _descatalogado;
			set
			{
				this._descatalogado = value;
				OnPropertyChanged("Descatalogado");
			}
		}

        decimal? _existenciaActual;
        public decimal? ExistenciaActual
        {
			get => _existenciaActual;
			set
			{
				this._existenciaActual = value;
				OnPropertyChanged("ExistenciaActual");
			}
		}

        int _idProductoServicio;
        [ForeignKey(typeof(Articulo))]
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
        /// Stored as given, with no UTC or local conversion, unlike the sync time in the user
        /// options.
        /// </summary>
        DateTime? _fecha2N;
        public DateTime? Fecha2N
        {
            get => _fecha2N;
            set
            {
                _fecha2N = value;
                OnPropertyChanged("Fecha2N");
            }
        }

        string _codigoBarras;
        public string CodigoBarras
        {
            get => _codigoBarras;
            set
            {
                _codigoBarras = value;
                OnPropertyChanged("CodigoBarras");
            }
        }

        /// <summary>
        /// Kept out of JSON because it only repeats Codigo1_2N; when the first code is null this
        /// returns null.
        /// </summary>
        [JsonIgnore]
        public override string DisplayValue => Codigo1_2N;
    }
}
