/*
 * Translates a TipoUrlServicio value into the relative REST path of the matching server endpoint.
 * GetUrlServicio is the only public entry point: it sorts the value into a functional group and
 * hands it to one private helper per group. Each helper builds the path from a versioned base such
 * as "/api/v3/almacen/{0}" plus an action segment. Everything is static and stateless, so calls
 * need no order. Any value that no switch maps ends in an ArgumentException instead of a null
 * path.
 */
using System;
using System.Globalization;


namespace Almacen.Services.ApiRest
{
    public class UrlServicio
    {


        /// <summary>
        /// Returns the path with a leading slash and no host. For example, Login goes to
        /// GetUrlSeguridad and yields "/api/v2/seguridadinternet/login?". An enum value absent from
        /// this switch falls through with url still null and reaches the throw below.
        /// </summary>
        public static string GetUrlServicio(TipoUrlServicio servicio)
        {
            // Starting from null lets the empty check below catch both an unmapped value and any
            // helper that might return an empty string.
            string url = null;

            // The case groups here must match the cases inside each helper. A value routed to a
            // helper that does not handle it raises that helper's own ArgumentException rather
            // than the one at the end of this method.
            switch (servicio)
            {
                case TipoUrlServicio.Login:
                case TipoUrlServicio.LogOut:
                case TipoUrlServicio.TokenUsuario:
                case TipoUrlServicio.Permisos:
                case TipoUrlServicio.GetEntornoSuscripcion:
                    url = GetUrlSeguridad(servicio); break;

                // This is the only path returned directly, with no helper, and it keeps a trailing
                // slash.
                case TipoUrlServicio.ComprobarConexion: url = "/api/v3/conexion/"; break;

                case TipoUrlServicio.SaveDipositivoLocal:
                case TipoUrlServicio.BorrarEntidadCambios:
                    url = GetUrlDipositivosLocales(servicio); break;

                case TipoUrlServicio.CrearSesion:
                case TipoUrlServicio.ConsultarSesionesAbiertas:
                case TipoUrlServicio.CerrarInventario:
                case TipoUrlServicio.SubirSesionParcial:
                case TipoUrlServicio.GetInventarioSesion:
                case TipoUrlServicio.ConsultarInventarioSesionDetalle:
                    url = GetUrlInventario(servicio); break;

                case TipoUrlServicio.GetAlmacenes:
                case TipoUrlServicio.GetAlmacenesProductos:
                    url = GetUrlAlmacen(servicio); break;

                case TipoUrlServicio.GetGruposProducto:
                    url = GetUrlGrupoProducto(servicio); break;

                case TipoUrlServicio.GetFamiliasProducto:
                    url = GetUrlFamiliaProducto(servicio); break;

                case TipoUrlServicio.ConsultarProductosSinInventario:
                case TipoUrlServicio.SaveProducto:
                case TipoUrlServicio.GetCheckExisteProducto:
                case TipoUrlServicio.GetArticulos:
                case TipoUrlServicio.GetProductos:
                case TipoUrlServicio.GetProductosCambios:
                case TipoUrlServicio.GetArticulo:
                case TipoUrlServicio.GetStockProductoTodosAlmacenes:
                case TipoUrlServicio.GetStockProductoAlmacen:
                case TipoUrlServicio.GetAlmacenesProductos2N:
                case TipoUrlServicio.SaveProducto2N:
                case TipoUrlServicio.ExisteCodigoProducto2N:
                    url = GetUrlProducto(servicio); break;

                case TipoUrlServicio.SaveCodigoBarras:
                case TipoUrlServicio.GetCodigosBarras:
                case TipoUrlServicio.DeleteCodigoBarras:
                    url = GetUrlCodigoBarras(servicio); break;

                case TipoUrlServicio.GetAllTiposImpuesto:
                    url = GetUrlTipoImpuesto(servicio); break;

                case TipoUrlServicio.GetUnidadesMedidas:
                case TipoUrlServicio.GetUnidadMedidaConversion:
                case TipoUrlServicio.GetVariableValorConversion:
                    url = GetUrlUnidadMedida(servicio); break;

                case TipoUrlServicio.GetEstadosDocumento:
                case TipoUrlServicio.GetSeriesCompra:
                case TipoUrlServicio.GetProveedores:
                case TipoUrlServicio.SaveProveedor:
                    url = GetUrlCompras(servicio); break;

                case TipoUrlServicio.SubirAlbaranes:
                    url = GetUrlAlbaranes(servicio); break;

                case TipoUrlServicio.GetPersonas:
                    url = GetUrlPersonas(servicio); break;

                case TipoUrlServicio.GetPedidoCompra:
                case TipoUrlServicio.SavePedidoCompra:
                    url = GetUrlPedido(servicio); break;
            }

            // Both null and empty count as "no path", so only a non-empty result leaves the method
            // normally.
            if (!String.IsNullOrEmpty(url))
            {
                // The paths returned by the helpers contain no braces, so this Format call returns
                // the same text. A literal "{" or "}" added to a path later would make it throw
                // FormatException.
                return string.Format(CultureInfo.InvariantCulture, url);
            }

            // The text "servicio" is passed as the exception message, not as the parameter name.
            throw new ArgumentException("servicio");
        }

        /// <summary>
        /// The login, logout, token and subscription routes share the v2 base, while Permisos alone
        /// uses the v3 base with a capitalised "SeguridadInternet" segment.
        /// </summary>
        private static string GetUrlSeguridad(TipoUrlServicio servicio)
        {
            string url = "/api/v2/seguridadinternet/{0}";
            string urlV3 = "/api/v3/SeguridadInternet/{0}";

            switch (servicio)
            {
                // The Login and LogOut segments end in "?", so the returned path already ends with
                // a query-string marker.
                case TipoUrlServicio.Login: return string.Format(url, "login?");
                case TipoUrlServicio.LogOut: return string.Format(url, "logout?");
                case TipoUrlServicio.TokenUsuario: return string.Format(url, "tokenUsuarioTpv");
                
                case TipoUrlServicio.Permisos: return string.Format(urlV3, "permisosUsuario");
                case TipoUrlServicio.GetEntornoSuscripcion: return string.Format(url, "GetEntornoSuscripcion");
            }

            throw new ArgumentException("servicio");
        }

        /// <summary>
        /// Handles the two device-related routes under the v2 dispositivos base.
        /// </summary>
        private static string GetUrlDipositivosLocales(TipoUrlServicio servicio)
        {
            string url = "/api/v2/dispositivos/{0}";

            switch (servicio)
            {
                case TipoUrlServicio.SaveDipositivoLocal: return string.Format(url, "saveDispositivoLocal");
                case TipoUrlServicio.BorrarEntidadCambios: return string.Format(url, "borrarentidadcambios");
            }

            throw new ArgumentException("servicio");
        }

        /// <summary>
        /// Every inventory-session route shares one v3 base and differs only in the action segment.
        /// </summary>
        private static string GetUrlInventario(TipoUrlServicio servicio)
        {
            string url = "/api/v3/inventariosesion/{0}";

            switch (servicio)
            {
                case TipoUrlServicio.SubirSesionParcial: return string.Format(url, "guardarsesion");
                case TipoUrlServicio.CerrarInventario: return string.Format(url, "cerrarinventario");
                case TipoUrlServicio.CrearSesion: return string.Format(url, "subircabecerasesion");
                case TipoUrlServicio.ConsultarSesionesAbiertas: return string.Format(url, "consultarsesionabiertas");
                // Formatting with an empty segment gives "/api/v3/inventariosesion/" with a
                // trailing slash, which is the bare collection path.
                case TipoUrlServicio.GetInventarioSesion: return string.Format(url, "");
                case TipoUrlServicio.ConsultarInventarioSesionDetalle: return string.Format(url, "consultarinventariosesiondetalle");
            }

            throw new ArgumentException("servicio");
        }

        /// <summary>
        /// GetAlmacenes returns the base with no trailing slash, while GetAlmacenesProductos
        /// appends its segment to "/api/v3/almacen/".
        /// </summary>
        private static string GetUrlAlmacen(TipoUrlServicio servicio)
        {
            string url = "/api/v3/almacen/{0}";

            switch (servicio)
            {
                case TipoUrlServicio.GetAlmacenes: return string.Format("/api/v3/almacen");
                case TipoUrlServicio.GetAlmacenesProductos: return string.Format(url, "GetAlmacenesProductos");
            }

            throw new ArgumentException("servicio");
        }

        /// <summary>
        /// Single-route helper. Its switch exists only so an unexpected value still throws.
        /// </summary>
        private static string GetUrlGrupoProducto(TipoUrlServicio servicio)
        {
            switch (servicio)
            {
                case TipoUrlServicio.GetGruposProducto: return string.Format("/api/v3/grupoproductos");
            }

            throw new ArgumentException("servicio");
        }

        private static string GetUrlFamiliaProducto(TipoUrlServicio servicio)
        {
            switch (servicio)
            {
                case TipoUrlServicio.GetFamiliasProducto: return string.Format("/api/v3/familiasproducto");
            }

            throw new ArgumentException("servicio");
        }

        /// <summary>
        /// Product routes span four bases across API versions. url_0 is the v3 productoServicio
        /// base, url_1 the v2 almacen base, url_2 the v3 inventariosesion base and url_3 the v3
        /// almacen base. So a route listed here may live under another resource's prefix.
        /// </summary>
        private static string GetUrlProducto(TipoUrlServicio servicio)
        {
            var url_0 = "/api/v3/productoServicio/{0}";
            var url_1 = "/api/v2/almacen/{0}";
            var url_2 = "/api/v3/inventariosesion/{0}";
            string url_3 = "/api/v3/almacen/{0}";


            switch (servicio)
            {
                // This path is written out in full instead of using url_0, and it gives
                // "/api/v3/productoServicio/saveProductoWithCodigo".
                case TipoUrlServicio.SaveProducto: return string.Format("/api/v3/productoServicio/saveProductoWithCodigo");
                case TipoUrlServicio.GetCheckExisteProducto: return string.Format(url_0, "checkexisteproducto");
                case TipoUrlServicio.GetArticulos: return string.Format(url_0, "productobasic");
                // GetProductos and GetProductosCambios are the only product routes on the older v2
                // base.
                case TipoUrlServicio.GetProductos: return string.Format(url_1, "articulos");
                case TipoUrlServicio.GetProductosCambios: return string.Format(url_1, "sincronizarproductoscambios");
                // An empty segment leaves "/api/v3/productoServicio/" ending in a slash.
                case TipoUrlServicio.GetArticulo: return string.Format(url_0, "");
                // This product route resolves under the inventory-session base, matching the path
                // used by GetUrlInventario.
                case TipoUrlServicio.ConsultarProductosSinInventario: return string.Format(url_2, "productosininventario");
                case TipoUrlServicio.GetStockProductoTodosAlmacenes: return string.Format(url_0, "stockproductotodosalmacenes");
                case TipoUrlServicio.GetStockProductoAlmacen: return string.Format(url_0, "stockproductoalmacen");
                case TipoUrlServicio.GetAlmacenesProductos2N: return string.Format(url_3, "GetAlmacenesProductos2N");
                case TipoUrlServicio.SaveProducto2N: return string.Format(url_0, "saveproducto2n");
                case TipoUrlServicio.ExisteCodigoProducto2N: return string.Format(url_0, "existecodigoproducto2N");
            }

            throw new ArgumentException("servicio");
        }

        /// <summary>
        /// Only SaveCodigoBarras uses the "{0}" base. The other two return the bare collection path
        /// without a trailing slash.
        /// </summary>
        private static string GetUrlCodigoBarras(TipoUrlServicio servicio)
        {
            var url = "/api/v3/productoServicioCodigoBarras/{0}";

            switch (servicio)
            {
                case TipoUrlServicio.SaveCodigoBarras: return string.Format(url, "setcodigobarrasproducto");
                // GetCodigosBarras and DeleteCodigoBarras map to the same path, so this text alone
                // cannot tell the two operations apart.
                case TipoUrlServicio.GetCodigosBarras: return string.Format("/api/v3/productoServicioCodigoBarras");
                case TipoUrlServicio.DeleteCodigoBarras: return string.Format("/api/v3/productoServicioCodigoBarras");
            }

            throw new ArgumentException("servicio");
        }


        private static string GetUrlTipoImpuesto(TipoUrlServicio servicio)
        {
            switch (servicio)
            {
                case TipoUrlServicio.GetAllTiposImpuesto: return string.Format("/api/v3/tiposimpuesto");
            }

            throw new ArgumentException("servicio");
        }

        /// <summary>
        /// The plain list route has no trailing slash, while the two conversion routes append their
        /// segment to "/api/v3/unidadesmedida/".
        /// </summary>
        private static string GetUrlUnidadMedida(TipoUrlServicio servicio)
        {
            var url = "/api/v3/unidadesmedida/{0}";

            switch (servicio)
            {
                case TipoUrlServicio.GetUnidadesMedidas: return string.Format("/api/v3/unidadesmedida");
                case TipoUrlServicio.GetUnidadMedidaConversion: return string.Format(url, "getallunidadmedidaconversion");
                case TipoUrlServicio.GetVariableValorConversion: return string.Format(url, "getallvariablevalorconversion");
            }

            throw new ArgumentException("servicio");
        }

        /// <summary>
        /// Three purchase lookups use the v2 compras base. Saving a supplier goes to the v3 cuentas
        /// base instead.
        /// </summary>
        private static string GetUrlCompras(TipoUrlServicio servicio)
        {
            string url = "/api/v2/compras/{0}";
            string url_3 = "/api/v3/cuentas/{0}";

            switch (servicio)
            {
                case TipoUrlServicio.GetEstadosDocumento: return string.Format(url, "estadosdocumento");
                case TipoUrlServicio.GetSeriesCompra: return string.Format(url, "seriescompra");
                case TipoUrlServicio.GetProveedores: return string.Format(url, "proveedores");
                // It resolves to "/api/v3/cuentas/cuentasproveedores", outside the compras prefix
                // used by the other cases.
                case TipoUrlServicio.SaveProveedor: return string.Format(url_3, "cuentasproveedores");
            }

            throw new ArgumentException("servicio");
        }

        /// <summary>
        /// This route is on the v3 compras base, unlike the v2 compras base in GetUrlCompras.
        /// </summary>
        private static string GetUrlAlbaranes(TipoUrlServicio servicio)
        {
            string url = "/api/v3/compras/{0}";

            switch (servicio)
            {
                case TipoUrlServicio.SubirAlbaranes: return string.Format(url, "savecompraalmacen");
            }

            throw new ArgumentException("servicio");
        }

        /// <summary>
        /// Single-route helper returning the bare "/api/v3/personas" path.
        /// </summary>
        private static string GetUrlPersonas(TipoUrlServicio servicio)
        {
            switch (servicio)
            {
                case TipoUrlServicio.GetPersonas: return string.Format("/api/v3/personas");
            }

            throw new ArgumentException("servicio");
        }

        
        /// <summary>
        /// Both purchase-order routes keep their mixed-case action segments exactly as written,
        /// such as "SavePedidoCompraMobile".
        /// </summary>
        private static string GetUrlPedido(TipoUrlServicio servicio)
        {
            string url = "/api/v3/pedidoscompra/{0}";

            switch (servicio)
            {
                case TipoUrlServicio.GetPedidoCompra: return string.Format(url, "GetPedidoCompra");
                case TipoUrlServicio.SavePedidoCompra: return string.Format(url, "SavePedidoCompraMobile");
            }

            throw new ArgumentException("servicio");
        }
    }
}
