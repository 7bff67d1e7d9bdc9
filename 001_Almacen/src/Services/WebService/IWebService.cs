/*
 * Declares the asynchronous Nubbix web calls the app makes, on top of IBaseWebService. They cover
 * login, logout, token and permission checks, environment lookup and device registration. They
 * also cover inventory sessions, warehouses, products and 2N products, barcodes, taxes, units of
 * measure, delivery notes, suppliers and purchase orders. Every call returns a Task, and most
 * yield model objects or lists of them.
 */
using Almacen.Models.Enumerados;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Rendara.StandardLoginServiceBase;
using System;
using Rendara.XamarinServiciosWebExtensionBase;
using Almacen.Models.Lista;

namespace Almacen.Services.WebService
{
	public interface IWebService: IBaseWebService
	{
		Task<bool> ValidateCredenciales(Models.Credenciales credenciales);

		Task<bool> LogOut();

		Task<TokenUsuario> GetTokenUsuario(string token);

		Task<Models.PermisosUsuario> GetPermisos(string suscripcion, string usuario, string password, string token);

		Task<int> GetEntornoSuscripcion(string nombreSuscripcion);

		Task<Models.DispositivoLocal> SaveDispositivoLocal(Models.DispositivoLocal dispositivoLocal);

		/// <summary>
		/// Takes the ids to clear together with the entity kind they belong to, so one call covers
		/// a single TipoEntidadCambio.
		/// </summary>
		Task<bool> BorrarEntidadesCambios(IEnumerable<int> listaIds, Models.Enumerados.TipoEntidadCambio tipoEntidad);

		Task<Models.InventarioSesion> CrearSesion(Models.InventarioSesion inventarioSesion);

		Task<Models.InventarioSesion> SubirSesionParcial(Models.InventarioSesion inventarioSesion);
		
		Task<Models.InventarioMaestro> CerrarInventario(int idInventario);
		
		Task<List<Models.InventarioSesion>> ConsultarSesionesAbiertas(int idInventario, int idInventarioSesion);

		Task<Models.InventarioSesion> GetInventarioSesion(int id);

		/// <summary>
		/// Every filter is nullable, so any of them can be passed as null.
		/// </summary>
		Task<List<Models.Articulo>> ConsultarProductosSinInventario(DateTime? fecha, int? idAlmacen, int? idGrupo, int? idFamilia);

		Task<int> ConsultarInventarioSesionDetalle(Models.InventarioSesionDetalle inventarioSesionDetalle);

		Task<IEnumerable<Models.Almacen>> GetAlmacenes();

		Task<ObservableCollection<Models.GrupoProducto>> GetGruposProducto();

		Task<ObservableCollection<Models.FamiliaProducto>> GetFamiliaProducto();

		Task<Models.Articulo> SaveProducto(Models.Articulo producto);

		/// <summary>
		/// Looks the product up by code and barcode together and yields an Articulo.
		/// </summary>
		Task<Models.Articulo> GetCheckExisteProducto(string codigo, string codigoBarras);

		Task<List<Models.Articulo>> GetArticulos();

		Task<List<Models.Articulo>> GetProductos();

		Task<List<Models.Articulo>> GetProductosCambios();

		Task<Models.Articulo> GetArticulo(int id);

		Task<List<ProductoAlmacenStockEntity>> GetStockProductoTodosAlmacenes(int idProductoServicio);

		Task<decimal> GetStockProductoAlmacen(int idProductoServicio, int idAlmacen);

		Task<List<Models.AlmacenProducto>> GetAlmacenesProductos(int? idProducto);

		Task<List<Models.AlmacenProductoServicio2N>> GetAlmacenesProductos2N(int? idProducto2N);

		Task<Models.ProductoServicio2N> SaveProducto2N(Models.ProductoServicio2N producto2N);

		Task<bool> ExisteCodigoProducto2N(IEnumerable<string> codigos);

		Task<Models.CodigoBarras> SaveCodigoBarras(string codigoBarras, int idProducto);

		Task<IEnumerable<Models.CodigoBarras>> GetCodigosBarras();

		Task<bool> DeleteCodigoBarras(int id);

		Task<IEnumerable<Models.TipoImpuesto>> GetAllTiposImpuesto();

        Task<IEnumerable<Models.UnidadesMedida>> GetUnidadesMedidas();

        Task<List<string>> SubirAlbaranes(Models.CompraMaestro compraMaestro);

		Task<Models.Proveedor> SaveProveedor(Models.Proveedor proveedor);

		/// <summary>
		/// Yields PedidoCompraLista entries for a supplier id and document number, the same type
		/// AdapterPedidoCompraLista converts.
		/// </summary>
		Task<List<PedidoCompraLista>> GetPedidoCompra(int idProveedor, string numeroDocumento);

		/// <summary>
		/// Sends the full PedidoCompra rather than the list form and yields a PedidoCompra back.
		/// </summary>
		Task<Models.PedidoCompra> SendPedidoCompra(Models.PedidoCompra pedidoCompra);
	}
}
