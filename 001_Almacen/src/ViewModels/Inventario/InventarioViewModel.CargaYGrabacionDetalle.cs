using Almacen.Helpers;
using Almacen.Models;
using Almacen.Resources;
using Almacen.ViewModels.Base;
using Rendara.StandardEntitiesBase.Enums;
using Rendara.UtilsBase;
using Rendara.XamarinLogBase;
using Rendara.XamarinSqliteBase;
using Rendara.XamarinSqliteBase.Enums;
using Rendara.XamarinSqliteBase.Model;
using Rendara.XamarinViewModels;
using Xamarin.Forms;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Almacen.ViewModels.Inventario
{
	public partial class InventarioViewModel : ViewModelWebServiceBase<InventarioSesion>
	{
		#region Constructors

		private async Task PostNuevaSesion(object parameter)
		{
			try
			{
			InventarioSesion inventarioSesion = parameter as InventarioSesion;
			// Id 0 means a session not yet created. It gets defaults and the chosen warehouse and
			// must be created remotely before any detail is saved. On failure the user sees an
			// error and nothing is stored.
			if (inventarioSesion.Id == 0)
			{
				await SetDefaultValues();
				Entity.IdAlmacen = inventarioSesion.IdAlmacen;
				if (await CrearSesionInventarioEnNubbix() == false)
					{ _dialogService.ShowError(AppResource.ErrorProductosNoInventariadosInventario); return; }
			}
			else
				await LoadEntity(inventarioSesion.Id);

				// Runs on both paths so the detail lines point at the session now in Entity,
				// whether it was just created or reloaded, before they are saved locally.
				inventarioSesion.InventariosSesionDetalle.ForEach(d => d.IdInventarioSesion = Entity.Id);

			await CargarNombreProductos();
			await SqliteService.SaveItemsAsync(inventarioSesion.InventariosSesionDetalle);
			}
			catch (Exception ex)
			{
				_dialogService.ShowError(AppResource.ErrorProductosNoInventariadosInventario);
				GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "ProductosNoInventario", ex);
			}
		}

		protected override async Task PostLoadEntity()
		{
			// The header stays editable only while the session has no id.
			EditCabecera = Entity.Id == 0;

			// Warehouse and responsible person are looked up only once a warehouse is set. An
			// unknown id or person leaves these values null.
			if (Entity.IdAlmacen != 0)
			{
				AlmacenSeleccionado = AlmacenesList?.FirstOrDefault(a => a.Id == Entity.IdAlmacen);

				var personasSesion = await SqliteService.GetItemsAsync<Persona>(p => p.IdNubbix == Entity.IdPersona);
				Responsable = personasSesion.FirstOrDefault()?.Nombre;
			}

			CheckConflictosDetalles();
			OnPropertyChanged(nameof(FechaInicio));
			// Sent after loading so the view can return focus for the next scan.
			MessagingCenter.Send(this, MessageNames.PONER_FOCO);
		}

		#endregion Constructors

		#region Metodos

		protected override async Task ReloadEntity()
		{
			try
			{
				InitOcupado();
				await LoadEntity(Entity.Id);
				await PostLoadEntity();
			}
			catch (Exception ex)
			{
				GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "ReloadEntity", ex);
			}
			finally
			{
				FinishOcupado();
			}
		}

		public async Task<InventarioSesionDetalle> NewInventarioSesionDetalle(Articulo articulo)
		{
			ProductoServicio2N producto2N = null;

			/// Si hemos escaneado un código de barras tendremos el código de barras en la propiedad <see cref="CodigoBarras"/>
			/// Con el código de barras en mano, comprobamos si corresponde con el código de barras de producto para identificar
			/// a qué producto escaneado corresponde y así recuperar la referencia interna del producto para ir coherentes con el Producto 2N
			if (!string.IsNullOrEmpty(CodigoBarras) && articulo.Productos2N != null && articulo.Productos2N.Any())
			{
				// Without a matching barcode among the article's variants, the line stays tied to
				// the article alone.
				producto2N = articulo.Productos2N.FirstOrDefault(x => x.CodigoBarras == CodigoBarras);
			}

			var inventarioSesionDetalle = new InventarioSesionDetalle
			{
				IdInventarioSesion = Entity.Id,
				IdProductoServicio = articulo.Id,
				Cantidad = 0,
				TipoCoste = (int)CosteManual.UltimoCompra,
				CosteManual = 0,
				NombreProducto = articulo.Nombre,
				TipoInventario = (int)TipoInventario.General,
				Notas = String.Empty,
				Fecha = DateTime.Now,
				ProductoServicio = articulo,
				ProductoServicio2N = producto2N,
				IdProductoServicio2N = producto2N?.Id
			};

			return inventarioSesionDetalle;
		}

		public async Task GrabarDetalleInvetarioDesdeCodigoBarras(Articulo articulo)
		{
			try
			{
				InitOcupado(AppResource.Cargando);

				/// Recuperamos la información del producto 2N a través del código de barras para poder identificarlo con
				/// la referencia interna (necesario para identificar el producto 2N con NS)
				var codigoBarras = CodigoBarras;
				// The barcode is copied into a local before the query, so the filter uses the
				// value read here even if CodigoBarras changes during the awaits.
				var producto2N = (await SqliteService.GetItemsAsync<ProductoServicio2N>(w => w.CodigoBarras == codigoBarras)).FirstOrDefault();
				var idProductoServicio2N = producto2N?.Id;
				
				decimal qtyDefault = 1;

				// Only a true option asks for units. A null options object keeps the default of
				// one unit. The returned quantity replaces the default before the cancel check,
				// and cancelling stops before any line is touched.
				if(_opcionesUsuario?.SolicitarUnidades == true)
				{
					(bool continuar, decimal result) = await SolicitarUnidades(qtyDefault);
					qtyDefault = result;

					if (!continuar)
						return;
				}

				/// Comprobamos si ya disponemos de un Detalle de Inventario correspondiente con el Producto
				/// 2N o el Producto en NS.
				var inventarioSesionDetalle = Entity.InventariosSesionDetalle
					.FirstOrDefault(x => idProductoServicio2N != null ? x.IdProductoServicio2N == idProductoServicio2N : x.IdProductoServicio == articulo.Id);

				/// Si no existe un detalle de inventario correspondiente con este Producto2N lo creamos
				if (inventarioSesionDetalle == null)
					inventarioSesionDetalle = await NewInventarioSesionDetalle(articulo);

				/// Obtenemos el código de barras del SQLite
				var embalaje = await SqliteService.GetItemsAsync<CodigoBarras>(w => w.Codigo == codigoBarras);

				/// Si se obtienen unidades de embalaje evaluamos si el código de barras tiene una equivalencia
				/// determinada en unidades de embalaje
				float? UnidadesEmbalaje = embalaje?.FirstOrDefault()?.UnidadesEmbalaje;
				
				/// Si estamos trabajando con Productos 2N, abrimos esta condicional para poner el nombre del producto
				/// 2N mejorado. Si no está definido el IdProductoServicio2N en DetalleInventario
				/// no recuperaremos toda la información para su mostrado.
				if(idProductoServicio2N != null)
				{
					inventarioSesionDetalle.IdProductoServicio2N = idProductoServicio2N;
					inventarioSesionDetalle.NombreProducto = $"{articulo.Nombre} - {producto2N.Codigo1_2N}";
				}
				else
				{
					inventarioSesionDetalle.NombreProducto = articulo.Nombre;
				}

				// Each scan adds qtyDefault times the pack size from the first matching
				// CodigoBarras row, so 2 units of a barcode packing 12 add 24. A missing, zero or
				// negative pack size counts plain units instead.
				if (UnidadesEmbalaje.HasValue && UnidadesEmbalaje > 0)
					inventarioSesionDetalle.Cantidad += qtyDefault * (decimal)UnidadesEmbalaje;
				else
					inventarioSesionDetalle.Cantidad += qtyDefault;

				/// Guardamos el Detalle de Inventario y recargamos
				/// la entidad del InventarioSesion en el ViewModel
				await SaveInventarioDetalle(inventarioSesionDetalle);
				// Reloading replaces Entity with stored data, so the next scan finds the line just
				// saved instead of creating a duplicate.
				await ReloadEntity();

				/// Reiniciamos las variables para no contaminar próximas lecturas
				producto2N = null;
				inventarioSesionDetalle = null;
			}
			catch (Exception ex)
			{
				GlobalValues.LOG.WriteLogErr(typeof(InventarioViewModel).ToString(), "GrabarDetalleInvetarioDesdeCodigoBarras", ex);
			}
			finally
			{
				FinishOcupado();
			}
		}
		#endregion Metodos
	}
}
