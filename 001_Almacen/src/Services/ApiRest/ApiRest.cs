/*
 * A typed client for a remote warehouse and inventory service. Each method asks
 * UrlServicio.GetUrlServicio for the URL that matches a TipoUrlServicio value, builds either a
 * dictionary of query parameters or a body object, and hands off to the inherited ApiClient
 * helpers. Calls through the V2 helpers return an IResponse wrapper, while the V3 helpers return
 * the payload itself. Most methods authenticate with GlobalValues.Token; LogOut, GetTokenUsuario
 * and GetPermisos use the token passed in by the caller. ActualizarToken and GetTokenUsuario write
 * the inherited Token property, which later calls may rely on.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Rendara.StandardLoginServiceBase;
using Rendara.XamarinServiciosWeb;
using Rendara.XamarinServiciosWebBase;
using Almacen.Models;
using Almacen.Models.Enumerados;
using Almacen.Models.Lista;

namespace Almacen.Services.ApiRest
{
    /// <summary>
    /// Adds no fields of its own: every request is built inside a method and sent through the base
    /// class helpers, so the base class keeps whatever state persists between calls.
    /// </summary>
    public class ApiRest : ApiClient
    {
        public async Task<List<string>> SubirAlbaranes(CompraMaestro compraMaestro)
        {
            // Posts the whole purchase master as the body and returns the list of strings the
            // service sends back.
            return await PostAsyncV3<List<string>, CompraMaestro>(UrlServicio.GetUrlServicio(TipoUrlServicio.SubirAlbaranes), GlobalValues.Token, compraMaestro);
        }

        public async Task<IEnumerable<Models.Almacen>> GetAlmacenes()
        {
         
            return await GetAsyncV3<IEnumerable<Models.Almacen>>(UrlServicio.GetUrlServicio(TipoUrlServicio.GetAlmacenes), GlobalValues.Token);
        }

        public async Task<CodigoBarras> SaveCodigoBarras(string codigoBarras, int idProducto)
        {
            // Both values go out as strings in an anonymous body. Calling ToString on a null
            // codigoBarras throws a NullReferenceException before any request is made.
            var entity = new
            {
                codigoBarras = codigoBarras.ToString(),
                idProducto = idProducto.ToString()
            };
            return await PostAsyncV3<CodigoBarras, object>(UrlServicio.GetUrlServicio(TipoUrlServicio.SaveCodigoBarras), GlobalValues.Token, entity);

        }

        public async Task<IEnumerable<CodigoBarras>> GetCodigosBarras()
        {
            return await GetAsyncV3<IEnumerable<CodigoBarras>>(UrlServicio.GetUrlServicio(TipoUrlServicio.GetCodigosBarras), GlobalValues.Token);
        }

        public async Task<bool> DeleteCodigoBarras(int id)
        {

            // The id travels as a query parameter, and the call returns only the success flag from
            // DeleteAsyncV3.
            var urlParameters = new Dictionary<string, string>
            {
                {"id", id.ToString()},
            };
            return await DeleteAsyncV3(UrlServicio.GetUrlServicio(TipoUrlServicio.DeleteCodigoBarras), GlobalValues.Token, urlParameters);
        }

        /// <summary>
        /// Passes the endpoint through unchanged, together with the fixed value 5, to the ApiClient
        /// constructor.
        /// </summary>
        public ApiRest(string baseEndpoint) : base(baseEndpoint, 5)
        {
        }
        public async Task<IResponse<DispositivoLocal>> SaveDispositivoLocal(DispositivoLocal dispositivoLocal)
        {
            // Uses the V2 helper, so callers receive an IResponse wrapper and must inspect it
            // rather than get the saved device directly.
            return await PostAsyncV2<DispositivoLocal,DispositivoLocal>(UrlServicio.GetUrlServicio(TipoUrlServicio.SaveDipositivoLocal),GlobalValues.Token,dispositivoLocal);
        }

        public async Task<IResponse<bool>> BorrarEntidadesCambios(int idDispositivo, IEnumerable<int> listaIds, TipoEntidadCambio tipoEntidad)
        {
            // idDispositivo is sent as a string and listaIds as given, while Convert.ToInt16 turns
            // the enum into its short number. The service therefore receives the numeric value of
            // TipoEntidadCambio, not its name.
            var entity = new {

                idDispositivo = idDispositivo.ToString(),
                listaIds = listaIds,
                tipoEntidad = Convert.ToInt16(tipoEntidad)

            };
            return await PostAsyncV2<bool,object>(UrlServicio.GetUrlServicio(TipoUrlServicio.BorrarEntidadCambios), GlobalValues.Token, entity);
        }

        public async Task<ObservableCollection<FamiliaProducto>> GetFamiliaProducto()
        {
            return await GetAsyncV3<ObservableCollection<FamiliaProducto>>(UrlServicio.GetUrlServicio(TipoUrlServicio.GetFamiliasProducto), GlobalValues.Token);

        }


        public async Task<ObservableCollection<GrupoProducto>> GetGruposProducto()
        {
            return await GetAsyncV3<ObservableCollection<GrupoProducto>>(UrlServicio.GetUrlServicio(TipoUrlServicio.GetGruposProducto), GlobalValues.Token);

        }

       

        public async Task<InventarioSesion> CrearSesion(InventarioSesion inventarioSesion)
        {
           
            return await PostAsyncV3<InventarioSesion, InventarioSesion>(UrlServicio.GetUrlServicio(TipoUrlServicio.CrearSesion), GlobalValues.Token, inventarioSesion);
        }

        public async Task<InventarioMaestro> CerrarInventario(int idInventarioSesion)
        {
            // Closing is done with a GET that carries only idInventarioSesion. The return value is
            // the InventarioMaestro the service hands back.
            var urlParameters = new Dictionary<string, string>
            {
                {"idInventarioSesion", idInventarioSesion.ToString()},
            };

            return await GetAsyncV3<InventarioMaestro>(UrlServicio.GetUrlServicio(TipoUrlServicio.CerrarInventario), GlobalValues.Token, urlParameters);
        }


        public async Task<InventarioSesion> SubirSesionParcial(InventarioSesion inventarioSesion)
        {

            return await PostAsyncV3<InventarioSesion, InventarioSesion>(UrlServicio.GetUrlServicio(TipoUrlServicio.SubirSesionParcial), GlobalValues.Token, inventarioSesion);
        }

        public async Task<int> ConsultarInventarioSesionDetalle(InventarioSesionDetalle inventarioSesionDetalle)
        {

            // The result is read as int?, so a null body collapses to 0 through GetValueOrDefault.
            // Callers cannot tell a null result from a real 0.
            return (await PostAsyncV3<int?,InventarioSesionDetalle>(UrlServicio.GetUrlServicio(TipoUrlServicio.ConsultarInventarioSesionDetalle), GlobalValues.Token, inventarioSesionDetalle)).GetValueOrDefault();
        }


        public async Task<List<InventarioSesion>> ConsultarSesionesAbiertas(int idInventario, int idInventarioSesion)
        {
            // Both ids are always sent, including zeros, because this method has no null or zero
            // check.
            var urlParameters = new Dictionary<string, string>
            {
                {"idInventario", idInventario.ToString()},
                {"idInventarioSesion", idInventarioSesion.ToString()}
            };
            return await GetAsyncV3<List<InventarioSesion>>(UrlServicio.GetUrlServicio(TipoUrlServicio.ConsultarSesionesAbiertas), GlobalValues.Token, urlParameters);
        }

        public async Task<InventarioSesion> GetInventarioSesion(int id)
        {
            var urlParameters = new Dictionary<string, string>
            {
                {"id", id.ToString()},
            };
            return await GetAsyncV3<InventarioSesion>(UrlServicio.GetUrlServicio(TipoUrlServicio.GetInventarioSesion), GlobalValues.Token, urlParameters);
        }


        public async Task<List<Articulo>> ConsultarProductosSinInventario(DateTime? fecha, 
                                                                    int? idAlmacen, int? idGrupo, int? idFamilia)
        {
            // Every key is always present. fecha is sent as DateTime.Ticks, or "0" when null, and
            // one day after DateTime.MinValue gives "864000000000". The three ids become empty
            // strings when null.
            var urlParameters = new Dictionary<string, string>
            {
                {"fecha", fecha != null ?((DateTime)fecha).Ticks.ToString() : "0"},
                {"idAlmacen", idAlmacen != null ?idAlmacen.ToString() : string.Empty},
                {"idGrupo", idGrupo != null ?idGrupo.ToString() : string.Empty},
                {"idFamilia", idFamilia != null ?idFamilia.ToString() : string.Empty}
            };
            return await GetAsyncV3<List<Articulo>>(UrlServicio.GetUrlServicio(TipoUrlServicio.ConsultarProductosSinInventario), GlobalValues.Token, urlParameters);
        }

        public async Task<List<PedidoCompraLista>> GetPedidoCompra(int idProveedor, string numeroDocumento)
        {

            var urlParameters = new Dictionary<string, string>
            {
                {"idProveedor", idProveedor.ToString()},
                {"numeroDocumento", numeroDocumento ?? string.Empty}
            };
            return await GetAsyncV3<List<PedidoCompraLista>>(UrlServicio.GetUrlServicio(TipoUrlServicio.GetPedidoCompra), GlobalValues.Token, urlParameters);
        }




        public async Task<PedidoCompra> SendPedidoCompra(PedidoCompra pedidoCompra)
        {
            return await PostAsyncV3<PedidoCompra, PedidoCompra>(UrlServicio.GetUrlServicio(TipoUrlServicio.SavePedidoCompra), GlobalValues.Token, pedidoCompra);
        }


        public async Task<Articulo> SaveProducto(Articulo producto)
        {
            return await PostAsyncV3<Articulo, Articulo>(UrlServicio.GetUrlServicio(TipoUrlServicio.SaveProducto), GlobalValues.Token, producto);
        }

        public async Task<Articulo> GetCheckExisteProducto(string codigo, string codigoBarras)
        {
            // Both values go out as query parameters. ToString on a null string throws before the
            // request is sent, so callers must pass non-null codes.
            var urlParameters = new Dictionary<string, string>
            {
                {"codigo", codigo.ToString()},
                {"codigoBarras", codigoBarras.ToString()}
            };
            return await GetAsyncV3<Articulo>(UrlServicio.GetUrlServicio(TipoUrlServicio.GetCheckExisteProducto), GlobalValues.Token, urlParameters);
        }

        public async Task<List<Articulo>> GetArticulos()
        {

            return await GetAsyncV3<List<Articulo>>(UrlServicio.GetUrlServicio(TipoUrlServicio.GetArticulos), GlobalValues.Token);


        }


        /// <summary>
        /// Unlike GetArticulos, this goes through the V2 helper and returns the IResponse wrapper
        /// around the list.
        /// </summary>
        public async Task<IResponse<List<Articulo>>> GetProductos()
        {


            return await GetAsyncV2<List<Articulo>>(UrlServicio.GetUrlServicio(TipoUrlServicio.GetProductos), GlobalValues.Token);



        }

        public async Task<IResponse<List<Articulo>>> GetProductosCambios(int idDispositivo)
        {

        
            // The body always sets caducado to false and sends the device id as a string. It is
            // posted rather than sent as a query.
            var entity = new {

                idDispositivo = idDispositivo.ToString(),
                  caducado = false

            
            };

            return await PostAsyncV2<List<Articulo>,object >(UrlServicio.GetUrlServicio(TipoUrlServicio.GetProductosCambios), GlobalValues.Token, entity);
         }


        public async Task<Articulo> GetArticulo(int id)
        {
            var urlParameters = new Dictionary<string, string>
            {
                {"id", id.ToString()},
            };
            return await GetAsyncV3<Articulo>(UrlServicio.GetUrlServicio(TipoUrlServicio.GetArticulo), GlobalValues.Token, urlParameters);
        }


        /// <summary>
        /// Sends the product id as the only parameter and returns one stock entry for each
        /// warehouse the service reports.
        /// </summary>
        public async Task<List<ProductoAlmacenStockEntity>> GetStockProductoTodosAlmacenes(int idProductoServicio)
        {
          
            var urlParameters = new Dictionary<string, string>
            {
                {"idProductoServicio", idProductoServicio.ToString()},
            };
            return await GetAsyncV3<List<ProductoAlmacenStockEntity>>(UrlServicio.GetUrlServicio(TipoUrlServicio.GetStockProductoTodosAlmacenes), GlobalValues.Token, urlParameters);
        }

        public async Task<decimal> GetStockProductoAlmacen(int idProductoServicio, int idAlmacen)
        {
           
            var urlParameters = new Dictionary<string, string>
            {
                {"idProductoServicio", idProductoServicio.ToString()},
                {"idAlmacen", idAlmacen.ToString()},
            };
            // The service answer is deserialized straight to decimal with no null handling here.
            return await GetAsyncV3<decimal>(UrlServicio.GetUrlServicio(TipoUrlServicio.GetStockProductoAlmacen), GlobalValues.Token, urlParameters);
        }
        
        public async Task<List<AlmacenProductoServicio2N>> GetAlmacenesProductos2N(int? idProducto2N)
        {
            // The dictionary stays null when idProducto2N is null or 0, since GetValueOrDefault
            // maps null to 0. The request then goes out with no filter: 0 sends no parameters,
            // while 7 sends idProducto2N=7.
            Dictionary<string, string> urlParameters = null;
            if (idProducto2N.GetValueOrDefault() != 0)
            {
                urlParameters = new Dictionary<string, string>
                {
                    {"idProducto2N", idProducto2N.ToString()},
                };
            }
            return await GetAsyncV3<List<AlmacenProductoServicio2N>>(UrlServicio.GetUrlServicio(TipoUrlServicio.GetAlmacenesProductos2N), GlobalValues.Token, urlParameters);
        }

        public async Task<List<AlmacenProducto>> GetAlmacenesProductos(int? idProducto)
        {
            Dictionary<string,string> urlParameters = null;
            // Same rule as GetAlmacenesProductos2N: a null or 0 idProducto leaves urlParameters
            // null, so the request is sent unfiltered.
            if (idProducto.GetValueOrDefault() != 0)
            {
                 urlParameters = new Dictionary<string, string>
            {
                {"idProducto", idProducto.ToString()},
            };
            }
            return await GetAsyncV3<List<AlmacenProducto>>(UrlServicio.GetUrlServicio(TipoUrlServicio.GetAlmacenesProductos), GlobalValues.Token, urlParameters);
        }

        public async Task<ProductoServicio2N> SaveProducto2N(ProductoServicio2N producto2N)
        {
            return await PostAsyncV3<ProductoServicio2N, ProductoServicio2N>(UrlServicio.GetUrlServicio(TipoUrlServicio.SaveProducto2N), GlobalValues.Token, producto2N);
        }

        public async Task<bool> ExisteCodigoProducto2N(IEnumerable<string> codigos)
        {
            // Posts the list of codes as the body and returns the single bool the service sends
            // for the whole set.
            return await PostAsyncV3<bool,IEnumerable<string>>(UrlServicio.GetUrlServicio(TipoUrlServicio.ExisteCodigoProducto2N),GlobalValues.Token,codigos);
      
        }
        
        public async Task<Proveedor> SaveProveedor(Proveedor proveedor)
        {
            return await PostAsyncV3<Proveedor, Proveedor>(UrlServicio.GetUrlServicio(TipoUrlServicio.SaveProveedor), GlobalValues.Token, proveedor);
        }

        public void ActualizarToken(string token)
        {
            // A null or empty token is ignored and the current Token is kept, so a failed refresh
            // cannot clear it.
            if (!string.IsNullOrEmpty(token))
            {
                Token = token;

            }
        }


        public async Task<IResponse<string>> Login(Credenciales credencial)
        {
            // Credentials travel as query parameters next to fixed values: validarpersona is true,
            // sesion is false, and there is a constant application name.
            var urlParameters = new Dictionary<string, string>
            {
                {"suscripcion", credencial.Suscripcion},
                {"usuario", credencial.Usuario},
                {"password", credencial.Password},
                {"validarpersona", "true"},
                {"sesion", "false"},
                {"aplicacion", "AlfaTPO-STOCK"},
            };
            // GlobalValues.Token is attached even to the login request, whatever value it holds at
            // that moment.
            var r2 = await GetAsyncV2<string>(UrlServicio.GetUrlServicio(TipoUrlServicio.Login), GlobalValues.Token, urlParameters);
            return r2;
        }


        public async Task<IResponse<bool>> LogOut(string token=null)
        {
            // The dictionary is always built, but it is only sent when token is not null or empty.
            var urlParameters = new Dictionary<string, string>
            {
                {"token", token},
            };
            // The same token serves as the auth token and as a query parameter. When it is null or
            // empty, no parameters are sent and the empty token is passed through.
            var r2 = await GetAsyncV2<bool>(UrlServicio.GetUrlServicio(TipoUrlServicio.LogOut), token, (!string.IsNullOrEmpty(token) ? urlParameters : null));
            return r2;
        }

        public async Task<IResponse<TokenUsuario>> GetTokenUsuario(string token=null)
        {
            var urlParameters = new Dictionary<string, string>
            {
                {"token", token},
            };
            // Token is updated before the request, so it keeps the new value even if the call then
            // fails.
            if (!string.IsNullOrEmpty(token))
            {
                Token = token;
            }
            // Same pattern as LogOut: the given token authenticates the call and, when present, is
            // also sent as the "token" query parameter.
            return await GetAsyncV2<TokenUsuario>(UrlServicio.GetUrlServicio(TipoUrlServicio.TokenUsuario), token, (!string.IsNullOrEmpty(token)?urlParameters:null));
        }


        public async Task<PermisosUsuario> GetPermisos(string suscripcion, string usuario, string password, string token)
        {
            // The password is sent in the query string together with suscripcion and usuario.
            var urlParameters = new Dictionary<string, string>
            {
                {"suscripcion", suscripcion},
                {"usuario", usuario},
                {"password", password},
       
            };
            // Authenticates with the token argument, not GlobalValues.Token, so it can run before
            // the global token is set.
            return await GetAsyncV3<PermisosUsuario>(UrlServicio.GetUrlServicio(TipoUrlServicio.Permisos), token, urlParameters);
        }



        public async Task<IResponse<int>> GetEntornoSuscripcion(string nombreSuscripcion)
        {
            var urlParameters = new Dictionary<string, string>
            {
                {"nombreSuscripcion", nombreSuscripcion},
            };

            // Returns the environment number inside an IResponse wrapper. The subscription name is
            // sent as given, including null.
            return await GetAsyncV2<int>(UrlServicio.GetUrlServicio(TipoUrlServicio.GetEntornoSuscripcion), GlobalValues.Token, urlParameters);
        }
    
   


      

        public async Task<IEnumerable<TipoImpuesto>> GetAllTiposImpuesto()
        {
            // A plain lookup with no parameters, authenticated with GlobalValues.Token.
            return await GetAsyncV3<IEnumerable<TipoImpuesto>>(UrlServicio.GetUrlServicio(TipoUrlServicio.GetAllTiposImpuesto), GlobalValues.Token);
        }

     
        public async Task<IEnumerable<UnidadesMedida>> GetUnidadesMedidas()
        {
            // Same pattern as GetAllTiposImpuesto: no parameters, global token, V3 helper
            // returning the sequence directly.
            return await GetAsyncV3<IEnumerable<UnidadesMedida>>(UrlServicio.GetUrlServicio(TipoUrlServicio.GetUnidadesMedidas), GlobalValues.Token);
        }
    }
}
