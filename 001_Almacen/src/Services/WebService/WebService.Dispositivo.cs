/*
 * Wraps the REST client's remote calls for devices, product families, inventory sessions, purchase
 * orders, products, suppliers, login and catalog data. Each call is passed to a base-class
 * wrapper, GetServiceBaseV2 or GetServiceBaseV3, as a lambda over the shared static client. The
 * client is built lazily from ApiUri, and GetUrlServer chooses ApiUri from the subscription
 * environment or a configured server URL. Both the constructor and CrearNuevoRestClient run that
 * choice. Login rebuilds the client first, then stores the token, the token user and the
 * permission group in GlobalValues.
 */
using Almacen.Models;
using Almacen.Models.Enumerados;
using Rendara.StandardLoginServiceBase;
using Rendara.XamarinLogBase;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Almacen.Services.WebService
{
	public partial class WebService
	{
		public WebService() { GetUrlServer(); }

		/// <summary>
		/// Returns the token that ValidateCredenciales stored in GlobalValues, or null before a
		/// successful login.
		/// </summary>
		public override string GetToken()
		{
			return GlobalValues.Token;
		}

		#region ApiRest
		/// <summary>
		/// The field is static, so every WebService instance shares one client, and
		/// ExecutionAndPublication means concurrent first reads build it only once. The factory
		/// reads ApiUri when Value is first read, not when the Lazy is created, so a URL set later
		/// by the constructor is still picked up.
		/// </summary>
		static Lazy<ApiRest.ApiRest> _restClient = new Lazy<ApiRest.ApiRest>(() => new ApiRest.ApiRest(ApiUri), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);
		public static ApiRest.ApiRest Instance => _restClient.Value;

		/// <summary>
		/// The environment selects a default base URL, and SinEntorno or any unknown value falls
		/// back to the production URL. A non-empty GlobalValues.UrlServidor then overrides whatever
		/// was chosen.
		/// </summary>
		private static void GetUrlServer()
		{
			switch (GlobalValues.EntornoSuscripcion)
			{
				case EntornosEnum.Produccion:
					ApiUri = "https://api-produccion.example";
					break;
				case EntornosEnum.Beta:
					ApiUri = "https://api-beta.example";
					break;
				case EntornosEnum.Ensayo:
					ApiUri = "https://api-ensayo.example/";
					break;
				case EntornosEnum.Desarrollo:
					ApiUri = "https://api-desarrollo.example/";
					break;
				case EntornosEnum.SinEntorno:
				default:
					ApiUri = "https://api-produccion.example";
					break;
			}
			if (!string.IsNullOrEmpty(GlobalValues.UrlServidor))
				ApiUri = GlobalValues.UrlServidor;
		}

		/// <summary>
		/// Replaces the shared Lazy so that the next Instance read builds a client on the newly
		/// chosen ApiUri. A client reference obtained before this call keeps pointing at the old
		/// client.
		/// </summary>
		protected void CrearNuevoRestClient()
		{
			_restClient = null;

			GetUrlServer();
			_restClient = new Lazy<ApiRest.ApiRest>(() => new ApiRest.ApiRest(ApiUri), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);
		}
		
		#endregion

		#region WebService.Dispositivo
		public async Task<DispositivoLocal> SaveDispositivoLocal(DispositivoLocal dispositivoLocal)
		{
			return await GetServiceBaseV2(() => Instance?.SaveDispositivoLocal(dispositivoLocal));
		}

		public async Task<bool> BorrarEntidadesCambios(IEnumerable<int> listaIds, TipoEntidadCambio tipoEntidad)
		{
			return await GetServiceBaseV2(() => Instance?.BorrarEntidadesCambios(GlobalValues.NUMERODISPOSITIVOLOCAL, listaIds, tipoEntidad));
		}
		#endregion

		#region WebService.Familia

		public async Task<ObservableCollection<FamiliaProducto>> GetFamiliaProducto()
		{
			return await GetServiceBaseV3(() => Instance?.GetFamiliaProducto());
		}

		public async Task<ObservableCollection<GrupoProducto>> GetGruposProducto()
		{
			return await GetServiceBaseV3(() => Instance?.GetGruposProducto());
		}
		#endregion

		#region WebService.Inventario
		public async Task<InventarioSesion> CrearSesion(InventarioSesion inventarioSesion)
		{
			return await GetServiceBaseV3(() => Instance?.CrearSesion(inventarioSesion));
		}

		public async Task<InventarioSesion> SubirSesionParcial(InventarioSesion inventarioSesion)
		{
			return await GetServiceBaseV3(() => Instance?.SubirSesionParcial(inventarioSesion));
		}

		public async Task<int> ConsultarInventarioSesionDetalle(InventarioSesionDetalle inventarioSesionDetalle)
		{
			return await GetServiceBaseV3(() => Instance?.ConsultarInventarioSesionDetalle(inventarioSesionDetalle));
		}

		public async Task<InventarioMaestro> CerrarInventario(int idInventario)
		{
			return await GetServiceBaseV3(() => Instance?.CerrarInventario(idInventario));
		}

		public async Task<List<InventarioSesion>> ConsultarSesionesAbiertas(int idInventario, int idInventarioSesion)
		{
			return await GetServiceBaseV3(() => Instance?.ConsultarSesionesAbiertas(idInventario, idInventarioSesion));
		}

		public async Task<InventarioSesion> GetInventarioSesion(int id)
		{
			return await GetServiceBaseV3(() => Instance?.GetInventarioSesion(id));
		}
		#endregion

		#region WebService.Pedido Compra

		public async Task<List<Models.Lista.PedidoCompraLista>> GetPedidoCompra(int idProveedor, string numeroDocumento)
		{
			return await GetServiceBaseV3(() => Instance?.GetPedidoCompra(idProveedor, numeroDocumento));
		}

		public async Task<PedidoCompra> SendPedidoCompra(PedidoCompra pedidoCompra)
		{
			return await GetServiceBaseV3(() => Instance?.SendPedidoCompra(pedidoCompra));
		}
		#endregion

		public async Task<Articulo> SaveProducto(Articulo producto)
		{
			return await GetServiceBaseV3(() => Instance?.SaveProducto(producto));
		}

		public async Task<Models.Articulo> GetCheckExisteProducto(string codigo, string codigoBarras)
		{
			return await GetServiceBaseV3(() => Instance?.GetCheckExisteProducto(codigo, codigoBarras));
		}

		public async Task<List<Articulo>> GetArticulos()
        {
			return await GetServiceBaseV3(() => Instance?.GetArticulos());
		}

		public async Task<List<Articulo>> GetProductos()
		{
			return await GetServiceBaseV2(() => Instance?.GetProductos());
		}

		public async Task<List<Articulo>> GetProductosCambios()
		{
			return await GetServiceBaseV2(() => Instance?.GetProductosCambios(GlobalValues.NUMERODISPOSITIVOLOCAL));
		}

		public async Task<Articulo> GetArticulo(int id)
		{
			return await GetServiceBaseV3(() => Instance?.GetArticulo(id));
		}

		public async Task<List<Articulo>> ConsultarProductosSinInventario(DateTime? fecha, int? idAlmacen, int? idGrupo, int? idFamilia)
		{
			return await GetServiceBaseV3(() => Instance?.ConsultarProductosSinInventario(fecha, idAlmacen, idGrupo, idFamilia));
		}

		public async Task<List<Models.Lista.ProductoAlmacenStockEntity>> GetStockProductoTodosAlmacenes(int idProductoServicio)
		{
			return await GetServiceBaseV3(() => Instance?.GetStockProductoTodosAlmacenes(idProductoServicio));
		}

		public async Task<decimal> GetStockProductoAlmacen(int idProductoServicio, int idAlmacen)
		{
			return await GetServiceBaseV3(() => Instance?.GetStockProductoAlmacen(idProductoServicio, idAlmacen));
		}

		public async Task<List<AlmacenProductoServicio2N>> GetAlmacenesProductos2N(int? idProducto2N)
		{
			return await GetServiceBaseV3(() => Instance?.GetAlmacenesProductos2N(idProducto2N));
		}

		public async Task<List<AlmacenProducto>> GetAlmacenesProductos(int? idProducto)
		{
			return await GetServiceBaseV3(() => Instance?.GetAlmacenesProductos(idProducto));
		}

		public async Task<ProductoServicio2N> SaveProducto2N(ProductoServicio2N producto2N)
		{
			return await GetServiceBaseV3(() => Instance?.SaveProducto2N(producto2N));
		}

		public async Task<bool> ExisteCodigoProducto2N(IEnumerable<string> codigos)
		{
			return await GetServiceBaseV3(() => Instance?.ExisteCodigoProducto2N(codigos));
		}

		public async Task<Proveedor> SaveProveedor(Proveedor proveedor)
		{
			return await GetServiceBaseV3(() => Instance?.SaveProveedor(proveedor));
		}

		/// <summary>
		/// Returns false instead of throwing in every failure case: an unsuccessful login, an
		/// exception from the client or from the token-user lookup, or a null token.
		/// </summary>
		public async Task<bool> ValidateCredenciales(Credenciales credenciales)
		{
			try
			{
				// Rebuilding here means a change to the environment or to GlobalValues.UrlServidor
				// since the last login is applied to this login and to the calls after it.
				CrearNuevoRestClient();

				var result = await Instance.Login(credenciales);
				if (!result.success)
				{
					// A failed login is logged only when a Log is available. Any exception from
					// the logging itself is swallowed, and false is still returned.
					if (Log != null)
					{
						try
						{
							Log.WriteLog(LevelLog.ERROR, $"{typeof(WebService)}", "ValidateCredenciales", $"Message = {result.message}\n Response = {result.response}");
						}
						catch (System.Exception ex)
						{

						}
					}
					return false;
				}

				// The token is stored before the null check below. A null response therefore still
				// overwrites any earlier token, and GetTokenUsuario is called with it.
				GlobalValues.Token = result.response;
				GlobalValues.Tokenusuario = await GetTokenUsuario(GlobalValues.Token);
				// When there is no token user, the permission group falls back to 0.
				GlobalValues.IdGrupoPermisos = GlobalValues.Tokenusuario?.Grupo ?? 0;

				// Only a null token fails here. An empty string passes.
				if (GlobalValues.Token == null)
					return false;
			}
			catch (System.Exception e)
			{
				return false;
			}

			return true;
		}

		public async Task<TokenUsuario> GetTokenUsuario(string token)
		{
			return await GetServiceBaseV2(() => Instance?.GetTokenUsuario(token));
		}

		public async Task<PermisosUsuario> GetPermisos(string suscripcion, string usuario, string password, string token)
		{
			return await GetServiceBaseV3(() => Instance?.GetPermisos(suscripcion, usuario, password, token));
		}

		public async Task<bool> LogOut()
		{
			// Logs out the token currently held in GlobalValues. This method does not clear the
			// stored value.
			return await GetServiceBaseV2(() => Instance?.LogOut(GlobalValues.Token));
		}

		public async Task<int> GetEntornoSuscripcion(string nombreSuscripcion)
		{
			return await GetServiceBaseV2(() => Instance?.GetEntornoSuscripcion(nombreSuscripcion));
		}

		public async Task<IEnumerable<TipoImpuesto>> GetAllTiposImpuesto()
		{
			return await GetServiceBaseV3(() => Instance?.GetAllTiposImpuesto());
		}

		public async Task<IEnumerable<UnidadesMedida>> GetUnidadesMedidas()
		{
			return await GetServiceBaseV3(() => Instance?.GetUnidadesMedidas());
		}
	}
}
