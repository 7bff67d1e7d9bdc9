namespace Almacen.Resources {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AppResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Almacen.Resources.AppResource", typeof(AppResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string a {
            get {
                return ResourceManager.GetString("a", resourceCulture);
            }
        }
        
        internal static string Acceder {
            get {
                return ResourceManager.GetString("Acceder", resourceCulture);
            }
        }
        
        internal static string Aceptar {
            get {
                return ResourceManager.GetString("Aceptar", resourceCulture);
            }
        }
        
        internal static string ActivarCodBarrasMsg {
            get {
                return ResourceManager.GetString("ActivarCodBarrasMsg", resourceCulture);
            }
        }
        
        internal static string ActualizandoInventario {
            get {
                return ResourceManager.GetString("ActualizandoInventario", resourceCulture);
            }
        }
        
        internal static string ActualizandoLista {
            get {
                return ResourceManager.GetString("ActualizandoLista", resourceCulture);
            }
        }
        
        internal static string AddBarCode {
            get {
                return ResourceManager.GetString("AddBarCode", resourceCulture);
            }
        }
        
        internal static string AddCodigoBarras {
            get {
                return ResourceManager.GetString("AddCodigoBarras", resourceCulture);
            }
        }
        
        internal static string AddCodigoBarrasAsk {
            get {
                return ResourceManager.GetString("AddCodigoBarrasAsk", resourceCulture);
            }
        }
        
        internal static string AddEntrada {
            get {
                return ResourceManager.GetString("AddEntrada", resourceCulture);
            }
        }
        
        internal static string AlbaranCompra {
            get {
                return ResourceManager.GetString("AlbaranCompra", resourceCulture);
            }
        }
        
        internal static string AlbaranesCompras {
            get {
                return ResourceManager.GetString("AlbaranesCompras", resourceCulture);
            }
        }
        
        internal static string AlbaranesComprasObsoleto {
            get {
                return ResourceManager.GetString("AlbaranesComprasObsoleto", resourceCulture);
            }
        }
        
        internal static string AlbaranSubidoERR {
            get {
                return ResourceManager.GetString("AlbaranSubidoERR", resourceCulture);
            }
        }
        
        internal static string AlbaranSubidoOK {
            get {
                return ResourceManager.GetString("AlbaranSubidoOK", resourceCulture);
            }
        }
        
        internal static string Alert {
            get {
                return ResourceManager.GetString("Alert", resourceCulture);
            }
        }
        
        internal static string Almacen {
            get {
                return ResourceManager.GetString("Almacen", resourceCulture);
            }
        }
        
        internal static string AlmacenRecepcion {
            get {
                return ResourceManager.GetString("AlmacenRecepcion", resourceCulture);
            }
        }
        
        internal static string AlmacenSinNombre {
            get {
                return ResourceManager.GetString("AlmacenSinNombre", resourceCulture);
            }
        }
        
        internal static string Anadir2NAProductoExistente {
            get {
                return ResourceManager.GetString("Anadir2NAProductoExistente", resourceCulture);
            }
        }
        
        internal static string Articulo {
            get {
                return ResourceManager.GetString("Articulo", resourceCulture);
            }
        }
        
        internal static string Articulos {
            get {
                return ResourceManager.GetString("Articulos", resourceCulture);
            }
        }
        
        internal static string AskBorrarCodigoBarras {
            get {
                return ResourceManager.GetString("AskBorrarCodigoBarras", resourceCulture);
            }
        }
        
        internal static string AskEliminarMsg {
            get {
                return ResourceManager.GetString("AskEliminarMsg", resourceCulture);
            }
        }
        
        internal static string AskLogout {
            get {
                return ResourceManager.GetString("AskLogout", resourceCulture);
            }
        }
        
        internal static string Aviso {
            get {
                return ResourceManager.GetString("Aviso", resourceCulture);
            }
        }
        
        internal static string AvisoBorradoBBDDLocal {
            get {
                return ResourceManager.GetString("AvisoBorradoBBDDLocal", resourceCulture);
            }
        }
        
        internal static string AvisoCerrarInventarioSegundoPlano {
            get {
                return ResourceManager.GetString("AvisoCerrarInventarioSegundoPlano", resourceCulture);
            }
        }
        
        internal static string BaseImponible {
            get {
                return ResourceManager.GetString("BaseImponible", resourceCulture);
            }
        }
        
        internal static string BILabel {
            get {
                return ResourceManager.GetString("BILabel", resourceCulture);
            }
        }
        
        internal static string Borrar {
            get {
                return ResourceManager.GetString("Borrar", resourceCulture);
            }
        }
        
        internal static string BuscadorProducto {
            get {
                return ResourceManager.GetString("BuscadorProducto", resourceCulture);
            }
        }
        
        internal static string BuscandoProducto {
            get {
                return ResourceManager.GetString("BuscandoProducto", resourceCulture);
            }
        }
        
        internal static string Buscar {
            get {
                return ResourceManager.GetString("Buscar", resourceCulture);
            }
        }
        
        internal static string Busqueda {
            get {
                return ResourceManager.GetString("Busqueda", resourceCulture);
            }
        }
        
        internal static string CambiarImagen {
            get {
                return ResourceManager.GetString("CambiarImagen", resourceCulture);
            }
        }
        
        internal static string CambioSuscripcion {
            get {
                return ResourceManager.GetString("CambioSuscripcion", resourceCulture);
            }
        }
        
        internal static string Cancelar {
            get {
                return ResourceManager.GetString("Cancelar", resourceCulture);
            }
        }
        
        internal static string CancelLabel {
            get {
                return ResourceManager.GetString("CancelLabel", resourceCulture);
            }
        }
        
        internal static string CapturaPedido {
            get {
                return ResourceManager.GetString("CapturaPedido", resourceCulture);
            }
        }
        
        internal static string CapturarImagen {
            get {
                return ResourceManager.GetString("CapturarImagen", resourceCulture);
            }
        }
        
        internal static string Cargando {
            get {
                return ResourceManager.GetString("Cargando", resourceCulture);
            }
        }
        
        internal static string CerrandoSesion {
            get {
                return ResourceManager.GetString("CerrandoSesion", resourceCulture);
            }
        }
        
        internal static string CerrarSesion {
            get {
                return ResourceManager.GetString("CerrarSesion", resourceCulture);
            }
        }
        
        internal static string CierreInventario {
            get {
                return ResourceManager.GetString("CierreInventario", resourceCulture);
            }
        }
        
        internal static string CierreOk {
            get {
                return ResourceManager.GetString("CierreOk", resourceCulture);
            }
        }
        
        internal static string CodBarras {
            get {
                return ResourceManager.GetString("CodBarras", resourceCulture);
            }
        }
        
        internal static string Codigo {
            get {
                return ResourceManager.GetString("Codigo", resourceCulture);
            }
        }
        
        internal static string CodigoBarras {
            get {
                return ResourceManager.GetString("CodigoBarras", resourceCulture);
            }
        }
        
        internal static string CodigoBarrasExistente {
            get {
                return ResourceManager.GetString("CodigoBarrasExistente", resourceCulture);
            }
        }
        
        internal static string CodNoAsociadoArticulo {
            get {
                return ResourceManager.GetString("CodNoAsociadoArticulo", resourceCulture);
            }
        }
        
        internal static string CodNoEncontrados {
            get {
                return ResourceManager.GetString("CodNoEncontrados", resourceCulture);
            }
        }
        
        internal static string CompraSerie {
            get {
                return ResourceManager.GetString("CompraSerie", resourceCulture);
            }
        }
        
        internal static string ComprobarProducto {
            get {
                return ResourceManager.GetString("ComprobarProducto", resourceCulture);
            }
        }
        
        internal static string Concepto {
            get {
                return ResourceManager.GetString("Concepto", resourceCulture);
            }
        }
        
        internal static string Concepto2 {
            get {
                return ResourceManager.GetString("Concepto2", resourceCulture);
            }
        }
        
        internal static string ConceptoFecha {
            get {
                return ResourceManager.GetString("ConceptoFecha", resourceCulture);
            }
        }
        
        internal static string Configuracion {
            get {
                return ResourceManager.GetString("Configuracion", resourceCulture);
            }
        }
        
        internal static string ConfiguracionMayus {
            get {
                return ResourceManager.GetString("ConfiguracionMayus", resourceCulture);
            }
        }
        
        internal static string ConfirmacionCerrarDialogo {
            get {
                return ResourceManager.GetString("ConfirmacionCerrarDialogo", resourceCulture);
            }
        }
        
        internal static string ConfirmacionNavegacionAtras {
            get {
                return ResourceManager.GetString("ConfirmacionNavegacionAtras", resourceCulture);
            }
        }
        
        internal static string Conflicto {
            get {
                return ResourceManager.GetString("Conflicto", resourceCulture);
            }
        }
        
        internal static string ConsultarStock {
            get {
                return ResourceManager.GetString("ConsultarStock", resourceCulture);
            }
        }
        
        internal static string CrearAlbaranSobrePedido {
            get {
                return ResourceManager.GetString("CrearAlbaranSobrePedido", resourceCulture);
            }
        }
        
        internal static string CredencialesIncorrectas {
            get {
                return ResourceManager.GetString("CredencialesIncorrectas", resourceCulture);
            }
        }
        
        internal static string DatosAcceso {
            get {
                return ResourceManager.GetString("DatosAcceso", resourceCulture);
            }
        }
        
        internal static string DatosMayus {
            get {
                return ResourceManager.GetString("DatosMayus", resourceCulture);
            }
        }
        
        internal static string DebeAddLinea {
            get {
                return ResourceManager.GetString("DebeAddLinea", resourceCulture);
            }
        }
        
        internal static string DebeIndicarConcepto2N {
            get {
                return ResourceManager.GetString("DebeIndicarConcepto2N", resourceCulture);
            }
        }
        
        internal static string DebeSelAlmacen {
            get {
                return ResourceManager.GetString("DebeSelAlmacen", resourceCulture);
            }
        }
        
        internal static string DescuentoPorcentaje {
            get {
                return ResourceManager.GetString("DescuentoPorcentaje", resourceCulture);
            }
        }
        
        internal static string Descuentos {
            get {
                return ResourceManager.GetString("Descuentos", resourceCulture);
            }
        }
        
        internal static string DescuentoUnidad {
            get {
                return ResourceManager.GetString("DescuentoUnidad", resourceCulture);
            }
        }
        
        internal static string Detalle {
            get {
                return ResourceManager.GetString("Detalle", resourceCulture);
            }
        }
        
        internal static string DetalleProducto {
            get {
                return ResourceManager.GetString("DetalleProducto", resourceCulture);
            }
        }
        
        internal static string Diagnosticando {
            get {
                return ResourceManager.GetString("Diagnosticando", resourceCulture);
            }
        }
        
        internal static string DiagnosticoNoOk {
            get {
                return ResourceManager.GetString("DiagnosticoNoOk", resourceCulture);
            }
        }
        
        internal static string DiagnosticoOK {
            get {
                return ResourceManager.GetString("DiagnosticoOK", resourceCulture);
            }
        }
        
        internal static string Documento {
            get {
                return ResourceManager.GetString("Documento", resourceCulture);
            }
        }
        
        internal static string DocumentoBaseDetalleErrorAlmacen {
            get {
                return ResourceManager.GetString("DocumentoBaseDetalleErrorAlmacen", resourceCulture);
            }
        }
        
        internal static string DocumentoBaseDetalleErrorProducto {
            get {
                return ResourceManager.GetString("DocumentoBaseDetalleErrorProducto", resourceCulture);
            }
        }
        
        internal static string DocumentoBaseDetalleErrorTipoImpuesto {
            get {
                return ResourceManager.GetString("DocumentoBaseDetalleErrorTipoImpuesto", resourceCulture);
            }
        }
        
        internal static string DocumentoBaseDetalleErrorUnidades {
            get {
                return ResourceManager.GetString("DocumentoBaseDetalleErrorUnidades", resourceCulture);
            }
        }
        
        internal static string DocumentoBaseDetalleErrorUnidadMedida {
            get {
                return ResourceManager.GetString("DocumentoBaseDetalleErrorUnidadMedida", resourceCulture);
            }
        }
        
        internal static string DocumentoBaseErrorDetalles {
            get {
                return ResourceManager.GetString("DocumentoBaseErrorDetalles", resourceCulture);
            }
        }
        
        internal static string DocumentoBaseErrorNumeroDocumento {
            get {
                return ResourceManager.GetString("DocumentoBaseErrorNumeroDocumento", resourceCulture);
            }
        }
        
        internal static string DocumentoBaseErrorProveedor {
            get {
                return ResourceManager.GetString("DocumentoBaseErrorProveedor", resourceCulture);
            }
        }
        
        internal static string DocumentoBaseErrorSerie {
            get {
                return ResourceManager.GetString("DocumentoBaseErrorSerie", resourceCulture);
            }
        }
        
        internal static string DocumentoDetallePreguntaEliminarDetalle {
            get {
                return ResourceManager.GetString("DocumentoDetallePreguntaEliminarDetalle", resourceCulture);
            }
        }
        
        internal static string DocumentoPreguntaEliminar {
            get {
                return ResourceManager.GetString("DocumentoPreguntaEliminar", resourceCulture);
            }
        }
        
        internal static string dto {
            get {
                return ResourceManager.GetString("dto", resourceCulture);
            }
        }
        
        internal static string Eliminando {
            get {
                return ResourceManager.GetString("Eliminando", resourceCulture);
            }
        }
        
        internal static string EliminandoLocalData {
            get {
                return ResourceManager.GetString("EliminandoLocalData", resourceCulture);
            }
        }
        
        internal static string Eliminar {
            get {
                return ResourceManager.GetString("Eliminar", resourceCulture);
            }
        }
        
        internal static string EliminarAlbaran {
            get {
                return ResourceManager.GetString("EliminarAlbaran", resourceCulture);
            }
        }
        
        internal static string EliminarAlbaranWarn {
            get {
                return ResourceManager.GetString("EliminarAlbaranWarn", resourceCulture);
            }
        }
        
        internal static string EliminarCompraMessage {
            get {
                return ResourceManager.GetString("EliminarCompraMessage", resourceCulture);
            }
        }
        
        internal static string EliminarSeleccion {
            get {
                return ResourceManager.GetString("EliminarSeleccion", resourceCulture);
            }
        }
        
        internal static string Encontrado {
            get {
                return ResourceManager.GetString("Encontrado", resourceCulture);
            }
        }
        
        internal static string EnElArticulo {
            get {
                return ResourceManager.GetString("EnElArticulo", resourceCulture);
            }
        }
        
        internal static string Entrada {
            get {
                return ResourceManager.GetString("Entrada", resourceCulture);
            }
        }
        
        internal static string Entradas {
            get {
                return ResourceManager.GetString("Entradas", resourceCulture);
            }
        }
        
        internal static string EntradasSubidasERR {
            get {
                return ResourceManager.GetString("EntradasSubidasERR", resourceCulture);
            }
        }
        
        internal static string EntradasSubidasOK {
            get {
                return ResourceManager.GetString("EntradasSubidasOK", resourceCulture);
            }
        }
        
        internal static string EnvioDiagnostico {
            get {
                return ResourceManager.GetString("EnvioDiagnostico", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string ErrorAdministrador {
            get {
                return ResourceManager.GetString("ErrorAdministrador", resourceCulture);
            }
        }
        
        internal static string ErrorAdministradorCodigoBarras {
            get {
                return ResourceManager.GetString("ErrorAdministradorCodigoBarras", resourceCulture);
            }
        }
        
        internal static string ErrorAlabaranAlmacen {
            get {
                return ResourceManager.GetString("ErrorAlabaranAlmacen", resourceCulture);
            }
        }
        
        internal static string ErrorAlabaranEstadoDocumento {
            get {
                return ResourceManager.GetString("ErrorAlabaranEstadoDocumento", resourceCulture);
            }
        }
        
        internal static string ErrorAlabaranNumeroDocumento {
            get {
                return ResourceManager.GetString("ErrorAlabaranNumeroDocumento", resourceCulture);
            }
        }
        
        internal static string ErrorAlabaranProveedor {
            get {
                return ResourceManager.GetString("ErrorAlabaranProveedor", resourceCulture);
            }
        }
        
        internal static string ErrorAlabaranSerie {
            get {
                return ResourceManager.GetString("ErrorAlabaranSerie", resourceCulture);
            }
        }
        
        internal static string ErrorAlbaranDetalleArticuloTipoImpuesto {
            get {
                return ResourceManager.GetString("ErrorAlbaranDetalleArticuloTipoImpuesto", resourceCulture);
            }
        }
        
        internal static string ErrorAlbaranDetalleProducto {
            get {
                return ResourceManager.GetString("ErrorAlbaranDetalleProducto", resourceCulture);
            }
        }
        
        internal static string ErrorAlbaranDetalleTipoImpuesto {
            get {
                return ResourceManager.GetString("ErrorAlbaranDetalleTipoImpuesto", resourceCulture);
            }
        }
        
        internal static string ErrorAlbaranDetalleUnidades {
            get {
                return ResourceManager.GetString("ErrorAlbaranDetalleUnidades", resourceCulture);
            }
        }
        
        internal static string ErrorAlComprobarLimiteLecturas {
            get {
                return ResourceManager.GetString("ErrorAlComprobarLimiteLecturas", resourceCulture);
            }
        }
        
        internal static string ErrorAlGuardarCodigoBarras {
            get {
                return ResourceManager.GetString("ErrorAlGuardarCodigoBarras", resourceCulture);
            }
        }
        
        internal static string ErrorArticulo {
            get {
                return ResourceManager.GetString("ErrorArticulo", resourceCulture);
            }
        }
        
        internal static string ErrorBarCode {
            get {
                return ResourceManager.GetString("ErrorBarCode", resourceCulture);
            }
        }
        
        internal static string ErrorBDLocal {
            get {
                return ResourceManager.GetString("ErrorBDLocal", resourceCulture);
            }
        }
        
        internal static string ErrorCapturaLectura {
            get {
                return ResourceManager.GetString("ErrorCapturaLectura", resourceCulture);
            }
        }
        
        internal static string ErrorCierreDetallesPendientes {
            get {
                return ResourceManager.GetString("ErrorCierreDetallesPendientes", resourceCulture);
            }
        }
        
        internal static string ErrorCierreInventario {
            get {
                return ResourceManager.GetString("ErrorCierreInventario", resourceCulture);
            }
        }
        
        internal static string ErrorCierreInventarioSinAbrir {
            get {
                return ResourceManager.GetString("ErrorCierreInventarioSinAbrir", resourceCulture);
            }
        }
        
        internal static string ErrorCodigoBarras {
            get {
                return ResourceManager.GetString("ErrorCodigoBarras", resourceCulture);
            }
        }
        
        internal static string ErrorCodigoBarrasExistente {
            get {
                return ResourceManager.GetString("ErrorCodigoBarrasExistente", resourceCulture);
            }
        }
        
        internal static string ErrorCodigoBarrasVacio {
            get {
                return ResourceManager.GetString("ErrorCodigoBarrasVacio", resourceCulture);
            }
        }
        
        internal static string ErrorCodigoProducto {
            get {
                return ResourceManager.GetString("ErrorCodigoProducto", resourceCulture);
            }
        }
        
        internal static string ErrorCodigoProducto2N {
            get {
                return ResourceManager.GetString("ErrorCodigoProducto2N", resourceCulture);
            }
        }
        
        internal static string ErrorCodigoRepetido {
            get {
                return ResourceManager.GetString("ErrorCodigoRepetido", resourceCulture);
            }
        }
        
        internal static string ErrorConexion {
            get {
                return ResourceManager.GetString("ErrorConexion", resourceCulture);
            }
        }
        
        internal static string ErrorCrearLineaPorNoExistirCabecera {
            get {
                return ResourceManager.GetString("ErrorCrearLineaPorNoExistirCabecera", resourceCulture);
            }
        }
        
        internal static string ErrorDeleteBBDD {
            get {
                return ResourceManager.GetString("ErrorDeleteBBDD", resourceCulture);
            }
        }
        
        internal static string ErrorEliminarAlbaran {
            get {
                return ResourceManager.GetString("ErrorEliminarAlbaran", resourceCulture);
            }
        }
        
        internal static string ErrorFormatoIncorrectoCodigoBarras {
            get {
                return ResourceManager.GetString("ErrorFormatoIncorrectoCodigoBarras", resourceCulture);
            }
        }
        
        internal static string ErrorGenerico {
            get {
                return ResourceManager.GetString("ErrorGenerico", resourceCulture);
            }
        }
        
        internal static string ErrorGrupoProducto {
            get {
                return ResourceManager.GetString("ErrorGrupoProducto", resourceCulture);
            }
        }
        
        internal static string ErrorGuardarCodigoBarras {
            get {
                return ResourceManager.GetString("ErrorGuardarCodigoBarras", resourceCulture);
            }
        }
        
        internal static string ErrorGuardarProducto {
            get {
                return ResourceManager.GetString("ErrorGuardarProducto", resourceCulture);
            }
        }
        
        internal static string ErrorGuardarProductos2N {
            get {
                return ResourceManager.GetString("ErrorGuardarProductos2N", resourceCulture);
            }
        }
        
        internal static string ErrorGuardarProductosNoInventario {
            get {
                return ResourceManager.GetString("ErrorGuardarProductosNoInventario", resourceCulture);
            }
        }
        
        internal static string ErrorInventarioCerrado {
            get {
                return ResourceManager.GetString("ErrorInventarioCerrado", resourceCulture);
            }
        }
        
        internal static string ErrorInventarioNoHayProductos {
            get {
                return ResourceManager.GetString("ErrorInventarioNoHayProductos", resourceCulture);
            }
        }
        
        internal static string ErrorInventarioNoHayProductosConCantidad {
            get {
                return ResourceManager.GetString("ErrorInventarioNoHayProductosConCantidad", resourceCulture);
            }
        }
        
        internal static string ErrorInventarioProductosNoInventario {
            get {
                return ResourceManager.GetString("ErrorInventarioProductosNoInventario", resourceCulture);
            }
        }
        
        internal static string ErrorLeyendoParametros {
            get {
                return ResourceManager.GetString("ErrorLeyendoParametros", resourceCulture);
            }
        }
        
        internal static string ErrorLimiteLecturas {
            get {
                return ResourceManager.GetString("ErrorLimiteLecturas", resourceCulture);
            }
        }
        
        internal static string ErrorNDispositivo {
            get {
                return ResourceManager.GetString("ErrorNDispositivo", resourceCulture);
            }
        }
        
        internal static string ErrorNifProveedor {
            get {
                return ResourceManager.GetString("ErrorNifProveedor", resourceCulture);
            }
        }
        
        internal static string ErrorNoHanSubidoTodosLosPedidosCompra {
            get {
                return ResourceManager.GetString("ErrorNoHanSubidoTodosLosPedidosCompra", resourceCulture);
            }
        }
        
        internal static string ErrorNombreFiscal {
            get {
                return ResourceManager.GetString("ErrorNombreFiscal", resourceCulture);
            }
        }
        
        internal static string ErrorNombreProducto {
            get {
                return ResourceManager.GetString("ErrorNombreProducto", resourceCulture);
            }
        }
        
        internal static string ErrorNombreProveedor {
            get {
                return ResourceManager.GetString("ErrorNombreProveedor", resourceCulture);
            }
        }
        
        internal static string ErrorPedidoEstadoDocumento {
            get {
                return ResourceManager.GetString("ErrorPedidoEstadoDocumento", resourceCulture);
            }
        }
        
        internal static string ErrorPermisos {
            get {
                return ResourceManager.GetString("ErrorPermisos", resourceCulture);
            }
        }
        
        internal static string ErrorPeticion {
            get {
                return ResourceManager.GetString("ErrorPeticion", resourceCulture);
            }
        }
        
        internal static string ErrorProcesarLectura {
            get {
                return ResourceManager.GetString("ErrorProcesarLectura", resourceCulture);
            }
        }
        
        internal static string ErrorProductoCodigoBarras {
            get {
                return ResourceManager.GetString("ErrorProductoCodigoBarras", resourceCulture);
            }
        }
        
        internal static string ErrorProductoExistente {
            get {
                return ResourceManager.GetString("ErrorProductoExistente", resourceCulture);
            }
        }
        
        internal static string ErrorProductoNoGuardado {
            get {
                return ResourceManager.GetString("ErrorProductoNoGuardado", resourceCulture);
            }
        }
        
        internal static string ErrorProductosNoInventariadosInventario {
            get {
                return ResourceManager.GetString("ErrorProductosNoInventariadosInventario", resourceCulture);
            }
        }
        
        internal static string ErrorProductosNoInventario {
            get {
                return ResourceManager.GetString("ErrorProductosNoInventario", resourceCulture);
            }
        }
        
        internal static string ErrorRemoveBarCode {
            get {
                return ResourceManager.GetString("ErrorRemoveBarCode", resourceCulture);
            }
        }
        
        internal static string ErrorSaveProveedor {
            get {
                return ResourceManager.GetString("ErrorSaveProveedor", resourceCulture);
            }
        }
        
        internal static string ErrorSesionCerrada {
            get {
                return ResourceManager.GetString("ErrorSesionCerrada", resourceCulture);
            }
        }
        
        internal static string ErrorSincronizacion {
            get {
                return ResourceManager.GetString("ErrorSincronizacion", resourceCulture);
            }
        }
        
        internal static string ErrorSubidaCabecera {
            get {
                return ResourceManager.GetString("ErrorSubidaCabecera", resourceCulture);
            }
        }
        
        internal static string ErrorSubidaParcial {
            get {
                return ResourceManager.GetString("ErrorSubidaParcial", resourceCulture);
            }
        }
        
        internal static string ErrorTipoImpuesto {
            get {
                return ResourceManager.GetString("ErrorTipoImpuesto", resourceCulture);
            }
        }
        
        internal static string ErrorTipoImpuestoVacio {
            get {
                return ResourceManager.GetString("ErrorTipoImpuestoVacio", resourceCulture);
            }
        }
        
        internal static string ErrorUpdateInventarioItem {
            get {
                return ResourceManager.GetString("ErrorUpdateInventarioItem", resourceCulture);
            }
        }
        
        internal static string ErrorUpdateListaCodigoBarras {
            get {
                return ResourceManager.GetString("ErrorUpdateListaCodigoBarras", resourceCulture);
            }
        }
        
        internal static string ErrorValidacionPedido {
            get {
                return ResourceManager.GetString("ErrorValidacionPedido", resourceCulture);
            }
        }
        
        internal static string EscaneadoAuto {
            get {
                return ResourceManager.GetString("EscaneadoAuto", resourceCulture);
            }
        }
        
        internal static string EspecificarAlmacen {
            get {
                return ResourceManager.GetString("EspecificarAlmacen", resourceCulture);
            }
        }
        
        internal static string EspecificarArticulo {
            get {
                return ResourceManager.GetString("EspecificarArticulo", resourceCulture);
            }
        }
        
        internal static string EspecificarNumDoc {
            get {
                return ResourceManager.GetString("EspecificarNumDoc", resourceCulture);
            }
        }
        
        internal static string EspecificarNumeroPedido {
            get {
                return ResourceManager.GetString("EspecificarNumeroPedido", resourceCulture);
            }
        }
        
        internal static string EspecificarProveedor {
            get {
                return ResourceManager.GetString("EspecificarProveedor", resourceCulture);
            }
        }
        
        internal static string EspecificarRecuento {
            get {
                return ResourceManager.GetString("EspecificarRecuento", resourceCulture);
            }
        }
        
        internal static string EspecificarSerie {
            get {
                return ResourceManager.GetString("EspecificarSerie", resourceCulture);
            }
        }
        
        internal static string EsperandoLectura {
            get {
                return ResourceManager.GetString("EsperandoLectura", resourceCulture);
            }
        }
        
        internal static string EstadoDocumentosEntrada {
            get {
                return ResourceManager.GetString("EstadoDocumentosEntrada", resourceCulture);
            }
        }
        
        internal static string ExisteCodigoProducto {
            get {
                return ResourceManager.GetString("ExisteCodigoProducto", resourceCulture);
            }
        }
        
        internal static string ExisteCodigoProducto2N {
            get {
                return ResourceManager.GetString("ExisteCodigoProducto2N", resourceCulture);
            }
        }
        
        internal static string ExistenMasProductos {
            get {
                return ResourceManager.GetString("ExistenMasProductos", resourceCulture);
            }
        }
        
        internal static string Factor {
            get {
                return ResourceManager.GetString("Factor", resourceCulture);
            }
        }
        
        internal static string Fecha {
            get {
                return ResourceManager.GetString("Fecha", resourceCulture);
            }
        }
        
        internal static string FechaInicio {
            get {
                return ResourceManager.GetString("FechaInicio", resourceCulture);
            }
        }
        
        internal static string Formula {
            get {
                return ResourceManager.GetString("Formula", resourceCulture);
            }
        }
        
        internal static string GastosDePorte {
            get {
                return ResourceManager.GetString("GastosDePorte", resourceCulture);
            }
        }
        
        internal static string GetProductos {
            get {
                return ResourceManager.GetString("GetProductos", resourceCulture);
            }
        }
        
        internal static string Grupo {
            get {
                return ResourceManager.GetString("Grupo", resourceCulture);
            }
        }
        
        internal static string Guardando {
            get {
                return ResourceManager.GetString("Guardando", resourceCulture);
            }
        }
        
        internal static string Guardar {
            get {
                return ResourceManager.GetString("Guardar", resourceCulture);
            }
        }
        
        internal static string GuardarPassword {
            get {
                return ResourceManager.GetString("GuardarPassword", resourceCulture);
            }
        }
        
        internal static string HanSubidoTodosLosAlbaranesERR {
            get {
                return ResourceManager.GetString("HanSubidoTodosLosAlbaranesERR", resourceCulture);
            }
        }
        
        internal static string HanSubidoTodosLosPedidosCompra {
            get {
                return ResourceManager.GetString("HanSubidoTodosLosPedidosCompra", resourceCulture);
            }
        }
        
        internal static string HoraInicio {
            get {
                return ResourceManager.GetString("HoraInicio", resourceCulture);
            }
        }
        
        internal static string ID {
            get {
                return ResourceManager.GetString("ID", resourceCulture);
            }
        }
        
        internal static string IdentMayus {
            get {
                return ResourceManager.GetString("IdentMayus", resourceCulture);
            }
        }
        
        internal static string ImporteConImpuesto {
            get {
                return ResourceManager.GetString("ImporteConImpuesto", resourceCulture);
            }
        }
        
        internal static string ImporteSinImpuesto {
            get {
                return ResourceManager.GetString("ImporteSinImpuesto", resourceCulture);
            }
        }
        
        internal static string Impuesto {
            get {
                return ResourceManager.GetString("Impuesto", resourceCulture);
            }
        }
        
        internal static string Impuestos {
            get {
                return ResourceManager.GetString("Impuestos", resourceCulture);
            }
        }
        
        internal static string ImpuestosIncluidos {
            get {
                return ResourceManager.GetString("ImpuestosIncluidos", resourceCulture);
            }
        }
        
        internal static string IndiquePassword {
            get {
                return ResourceManager.GetString("IndiquePassword", resourceCulture);
            }
        }
        
        internal static string IndiqueSuscripcion {
            get {
                return ResourceManager.GetString("IndiqueSuscripcion", resourceCulture);
            }
        }
        
        internal static string IndiqueUsuario {
            get {
                return ResourceManager.GetString("IndiqueUsuario", resourceCulture);
            }
        }
        
        internal static string Informacion {
            get {
                return ResourceManager.GetString("Informacion", resourceCulture);
            }
        }
        
        internal static string InformacionConflictos {
            get {
                return ResourceManager.GetString("InformacionConflictos", resourceCulture);
            }
        }
        
        internal static string Iniciando {
            get {
                return ResourceManager.GetString("Iniciando", resourceCulture);
            }
        }
        
        internal static string Introduce2NParaBuscar {
            get {
                return ResourceManager.GetString("Introduce2NParaBuscar", resourceCulture);
            }
        }
        
        internal static string IntroduceDescuentoProcentaje {
            get {
                return ResourceManager.GetString("IntroduceDescuentoProcentaje", resourceCulture);
            }
        }
        
        internal static string IntroduceDescuentoUnidad {
            get {
                return ResourceManager.GetString("IntroduceDescuentoUnidad", resourceCulture);
            }
        }
        
        internal static string IntroduceGastosDePorte {
            get {
                return ResourceManager.GetString("IntroduceGastosDePorte", resourceCulture);
            }
        }
        
        internal static string IntroduceNoDocumento {
            get {
                return ResourceManager.GetString("IntroduceNoDocumento", resourceCulture);
            }
        }
        
        internal static string IntroduceNoPedido {
            get {
                return ResourceManager.GetString("IntroduceNoPedido", resourceCulture);
            }
        }
        
        internal static string IntroduceNumeroDocumento {
            get {
                return ResourceManager.GetString("IntroduceNumeroDocumento", resourceCulture);
            }
        }
        
        internal static string IntroducePrecio {
            get {
                return ResourceManager.GetString("IntroducePrecio", resourceCulture);
            }
        }
        
        internal static string IntroduceUnidades {
            get {
                return ResourceManager.GetString("IntroduceUnidades", resourceCulture);
            }
        }
        
        internal static string IntroduceValor {
            get {
                return ResourceManager.GetString("IntroduceValor", resourceCulture);
            }
        }
        
        internal static string IntroduzcaCalle {
            get {
                return ResourceManager.GetString("IntroduzcaCalle", resourceCulture);
            }
        }
        
        internal static string IntroduzcaNIF {
            get {
                return ResourceManager.GetString("IntroduzcaNIF", resourceCulture);
            }
        }
        
        internal static string IntroduzcaNombre {
            get {
                return ResourceManager.GetString("IntroduzcaNombre", resourceCulture);
            }
        }
        
        internal static string IntroduzcaNombreFiscal {
            get {
                return ResourceManager.GetString("IntroduzcaNombreFiscal", resourceCulture);
            }
        }
        
        internal static string IntroduzcaNumeroCuenta {
            get {
                return ResourceManager.GetString("IntroduzcaNumeroCuenta", resourceCulture);
            }
        }
        
        internal static string IntroduzcaProducto {
            get {
                return ResourceManager.GetString("IntroduzcaProducto", resourceCulture);
            }
        }
        
        internal static string IntroduzcaUnidades {
            get {
                return ResourceManager.GetString("IntroduzcaUnidades", resourceCulture);
            }
        }
        
        internal static string Inventario {
            get {
                return ResourceManager.GetString("Inventario", resourceCulture);
            }
        }
        
        internal static string InventarioFecha {
            get {
                return ResourceManager.GetString("InventarioFecha", resourceCulture);
            }
        }
        
        internal static string InventarioLabel {
            get {
                return ResourceManager.GetString("InventarioLabel", resourceCulture);
            }
        }
        
        internal static string InventarioSubidoERR {
            get {
                return ResourceManager.GetString("InventarioSubidoERR", resourceCulture);
            }
        }
        
        internal static string InventarioSubidoERRNoHayLecturas {
            get {
                return ResourceManager.GetString("InventarioSubidoERRNoHayLecturas", resourceCulture);
            }
        }
        
        internal static string InventarioSubidoOK {
            get {
                return ResourceManager.GetString("InventarioSubidoOK", resourceCulture);
            }
        }
        
        internal static string IVA {
            get {
                return ResourceManager.GetString("IVA", resourceCulture);
            }
        }
        
        internal static string LectorCodBarras {
            get {
                return ResourceManager.GetString("LectorCodBarras", resourceCulture);
            }
        }
        
        internal static string LimiteElementosSuperado {
            get {
                return ResourceManager.GetString("LimiteElementosSuperado", resourceCulture);
            }
        }
        
        internal static string LineasMayus {
            get {
                return ResourceManager.GetString("LineasMayus", resourceCulture);
            }
        }
        
        internal static string ListaProductos {
            get {
                return ResourceManager.GetString("ListaProductos", resourceCulture);
            }
        }
        
        internal static string LiteralAlmacen {
            get {
                return ResourceManager.GetString("LiteralAlmacen", resourceCulture);
            }
        }
        
        internal static string LiteralStock {
            get {
                return ResourceManager.GetString("LiteralStock", resourceCulture);
            }
        }
        
        internal static string LiteralStockQuatera {
            get {
                return ResourceManager.GetString("LiteralStockQuatera", resourceCulture);
            }
        }
        
        internal static string LogoutErrMsg {
            get {
                return ResourceManager.GetString("LogoutErrMsg", resourceCulture);
            }
        }
        
        internal static string MensajeConflictoModal {
            get {
                return ResourceManager.GetString("MensajeConflictoModal", resourceCulture);
            }
        }
        
        internal static string MensajeConflictos {
            get {
                return ResourceManager.GetString("MensajeConflictos", resourceCulture);
            }
        }
        
        internal static string MensajeSesionBorrada {
            get {
                return ResourceManager.GetString("MensajeSesionBorrada", resourceCulture);
            }
        }
        
        internal static string MensajeSesionNoAbierta {
            get {
                return ResourceManager.GetString("MensajeSesionNoAbierta", resourceCulture);
            }
        }
        
        internal static string MensajeStockProducto {
            get {
                return ResourceManager.GetString("MensajeStockProducto", resourceCulture);
            }
        }
        
        internal static string Menu {
            get {
                return ResourceManager.GetString("Menu", resourceCulture);
            }
        }
        
        internal static string NewBarCode {
            get {
                return ResourceManager.GetString("NewBarCode", resourceCulture);
            }
        }
        
        internal static string NewProduct {
            get {
                return ResourceManager.GetString("NewProduct", resourceCulture);
            }
        }
        
        internal static string NIF {
            get {
                return ResourceManager.GetString("NIF", resourceCulture);
            }
        }
        
        internal static string NoAlmacenSelec {
            get {
                return ResourceManager.GetString("NoAlmacenSelec", resourceCulture);
            }
        }
        
        internal static string NoDocumento {
            get {
                return ResourceManager.GetString("NoDocumento", resourceCulture);
            }
        }
        
        internal static string NoEliminar {
            get {
                return ResourceManager.GetString("NoEliminar", resourceCulture);
            }
        }
        
        internal static string NoExistenAlabaranesERR {
            get {
                return ResourceManager.GetString("NoExistenAlabaranesERR", resourceCulture);
            }
        }
        
        internal static string NoExistenPedidosParaSubir {
            get {
                return ResourceManager.GetString("NoExistenPedidosParaSubir", resourceCulture);
            }
        }
        
        internal static string NoExistenTodosLosProductosEnLocal {
            get {
                return ResourceManager.GetString("NoExistenTodosLosProductosEnLocal", resourceCulture);
            }
        }
        
        internal static string NoHanSubidoTodosLosAlbaranesERR {
            get {
                return ResourceManager.GetString("NoHanSubidoTodosLosAlbaranesERR", resourceCulture);
            }
        }
        
        internal static string Nombre {
            get {
                return ResourceManager.GetString("Nombre", resourceCulture);
            }
        }
        
        internal static string NombreFiscal {
            get {
                return ResourceManager.GetString("NombreFiscal", resourceCulture);
            }
        }
        
        internal static string NoPedidoCompra {
            get {
                return ResourceManager.GetString("NoPedidoCompra", resourceCulture);
            }
        }
        
        internal static string NoSelecionadosAlabaranesERR {
            get {
                return ResourceManager.GetString("NoSelecionadosAlabaranesERR", resourceCulture);
            }
        }
        
        internal static string NotasMayus {
            get {
                return ResourceManager.GetString("NotasMayus", resourceCulture);
            }
        }
        
        internal static string NUdsIncorrecto {
            get {
                return ResourceManager.GetString("NUdsIncorrecto", resourceCulture);
            }
        }
        
        internal static string NuevoProducto {
            get {
                return ResourceManager.GetString("NuevoProducto", resourceCulture);
            }
        }
        
        internal static string NumeroCuenta {
            get {
                return ResourceManager.GetString("NumeroCuenta", resourceCulture);
            }
        }
        
        internal static string NumeroDocumento {
            get {
                return ResourceManager.GetString("NumeroDocumento", resourceCulture);
            }
        }
        
        internal static string NumeroPedido {
            get {
                return ResourceManager.GetString("NumeroPedido", resourceCulture);
            }
        }
        
        internal static string NumeroRegistrosSuperado {
            get {
                return ResourceManager.GetString("NumeroRegistrosSuperado", resourceCulture);
            }
        }
        
        internal static string Observaciones {
            get {
                return ResourceManager.GetString("Observaciones", resourceCulture);
            }
        }
        
        internal static string OfflineCredencialesERR {
            get {
                return ResourceManager.GetString("OfflineCredencialesERR", resourceCulture);
            }
        }
        
        internal static string OfflineLoginMsg {
            get {
                return ResourceManager.GetString("OfflineLoginMsg", resourceCulture);
            }
        }
        
        internal static string OfflineLoginTitle {
            get {
                return ResourceManager.GetString("OfflineLoginTitle", resourceCulture);
            }
        }
        
        internal static string OfflineLogoutMsg {
            get {
                return ResourceManager.GetString("OfflineLogoutMsg", resourceCulture);
            }
        }
        
        internal static string OfflineNoCredenciales {
            get {
                return ResourceManager.GetString("OfflineNoCredenciales", resourceCulture);
            }
        }
        
        internal static string OfflineNoData {
            get {
                return ResourceManager.GetString("OfflineNoData", resourceCulture);
            }
        }
        
        internal static string OfflineSyncMsg {
            get {
                return ResourceManager.GetString("OfflineSyncMsg", resourceCulture);
            }
        }
        
        internal static string OfflineUploadItemsMsg {
            get {
                return ResourceManager.GetString("OfflineUploadItemsMsg", resourceCulture);
            }
        }
        
        internal static string OfrecerSincroMsg {
            get {
                return ResourceManager.GetString("OfrecerSincroMsg", resourceCulture);
            }
        }
        
        internal static string OkLabel {
            get {
                return ResourceManager.GetString("OkLabel", resourceCulture);
            }
        }
        
        internal static string OrienteElTelefono {
            get {
                return ResourceManager.GetString("OrienteElTelefono", resourceCulture);
            }
        }
        
        internal static string ParamTipoNoEsperado {
            get {
                return ResourceManager.GetString("ParamTipoNoEsperado", resourceCulture);
            }
        }
        
        internal static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        internal static string PedidoEntregado {
            get {
                return ResourceManager.GetString("PedidoEntregado", resourceCulture);
            }
        }
        
        internal static string PedidoNoEncontrado {
            get {
                return ResourceManager.GetString("PedidoNoEncontrado", resourceCulture);
            }
        }
        
        internal static string PedidoNumeroDocumentoNoRellenado {
            get {
                return ResourceManager.GetString("PedidoNumeroDocumentoNoRellenado", resourceCulture);
            }
        }
        
        internal static string PedidoProveedorDocumentoNoRellenado {
            get {
                return ResourceManager.GetString("PedidoProveedorDocumentoNoRellenado", resourceCulture);
            }
        }
        
        internal static string Pedidos {
            get {
                return ResourceManager.GetString("Pedidos", resourceCulture);
            }
        }
        
        internal static string PedidosCompra {
            get {
                return ResourceManager.GetString("PedidosCompra", resourceCulture);
            }
        }
        
        internal static string PedidoWarn {
            get {
                return ResourceManager.GetString("PedidoWarn", resourceCulture);
            }
        }
        
        internal static string PorcentajeDescuentos {
            get {
                return ResourceManager.GetString("PorcentajeDescuentos", resourceCulture);
            }
        }
        
        internal static string Precio {
            get {
                return ResourceManager.GetString("Precio", resourceCulture);
            }
        }
        
        internal static string PrecioBrutoUnidad {
            get {
                return ResourceManager.GetString("PrecioBrutoUnidad", resourceCulture);
            }
        }
        
        internal static string PrecioT1 {
            get {
                return ResourceManager.GetString("PrecioT1", resourceCulture);
            }
        }
        
        internal static string PrecioT2 {
            get {
                return ResourceManager.GetString("PrecioT2", resourceCulture);
            }
        }
        
        internal static string PrecioT3 {
            get {
                return ResourceManager.GetString("PrecioT3", resourceCulture);
            }
        }
        
        internal static string PreguntaSubirPedidos {
            get {
                return ResourceManager.GetString("PreguntaSubirPedidos", resourceCulture);
            }
        }
        
        internal static string Primeros {
            get {
                return ResourceManager.GetString("Primeros", resourceCulture);
            }
        }
        
        internal static string ProductNotFound {
            get {
                return ResourceManager.GetString("ProductNotFound", resourceCulture);
            }
        }
        
        internal static string Producto {
            get {
                return ResourceManager.GetString("Producto", resourceCulture);
            }
        }
        
        internal static string Producto2N {
            get {
                return ResourceManager.GetString("Producto2N", resourceCulture);
            }
        }
        
        internal static string Productos {
            get {
                return ResourceManager.GetString("Productos", resourceCulture);
            }
        }
        
        internal static string Productos2N {
            get {
                return ResourceManager.GetString("Productos2N", resourceCulture);
            }
        }
        
        internal static string ProductosNoInventario {
            get {
                return ResourceManager.GetString("ProductosNoInventario", resourceCulture);
            }
        }
        
        internal static string Proveedor {
            get {
                return ResourceManager.GetString("Proveedor", resourceCulture);
            }
        }
        
        internal static string ProveedorSinNombre {
            get {
                return ResourceManager.GetString("ProveedorSinNombre", resourceCulture);
            }
        }
        
        internal static string Recuento {
            get {
                return ResourceManager.GetString("Recuento", resourceCulture);
            }
        }
        
        internal static string RecuperandoAlbaranes {
            get {
                return ResourceManager.GetString("RecuperandoAlbaranes", resourceCulture);
            }
        }
        
        internal static string RegistroNoEncontrado {
            get {
                return ResourceManager.GetString("RegistroNoEncontrado", resourceCulture);
            }
        }
        
        internal static string Registros {
            get {
                return ResourceManager.GetString("Registros", resourceCulture);
            }
        }
        
        internal static string RegistrosNoEncontrados {
            get {
                return ResourceManager.GetString("RegistrosNoEncontrados", resourceCulture);
            }
        }
        
        internal static string Responsable {
            get {
                return ResourceManager.GetString("Responsable", resourceCulture);
            }
        }
        
        internal static string ResultsNotFound {
            get {
                return ResourceManager.GetString("ResultsNotFound", resourceCulture);
            }
        }
        
        internal static string ReviseInfoProducto {
            get {
                return ResourceManager.GetString("ReviseInfoProducto", resourceCulture);
            }
        }
        
        internal static string ReviseInfoProveedor {
            get {
                return ResourceManager.GetString("ReviseInfoProveedor", resourceCulture);
            }
        }
        
        internal static string SaveOK {
            get {
                return ResourceManager.GetString("SaveOK", resourceCulture);
            }
        }
        
        internal static string SeleccioneAlmacen {
            get {
                return ResourceManager.GetString("SeleccioneAlmacen", resourceCulture);
            }
        }
        
        internal static string SeleccioneCuenta {
            get {
                return ResourceManager.GetString("SeleccioneCuenta", resourceCulture);
            }
        }
        
        internal static string SeleccioneEstado {
            get {
                return ResourceManager.GetString("SeleccioneEstado", resourceCulture);
            }
        }
        
        internal static string SeleccioneFamilia {
            get {
                return ResourceManager.GetString("SeleccioneFamilia", resourceCulture);
            }
        }
        
        internal static string SeleccioneFecha {
            get {
                return ResourceManager.GetString("SeleccioneFecha", resourceCulture);
            }
        }
        
        internal static string SeleccioneGrupo {
            get {
                return ResourceManager.GetString("SeleccioneGrupo", resourceCulture);
            }
        }
        
        internal static string SeleccioneImpuesto {
            get {
                return ResourceManager.GetString("SeleccioneImpuesto", resourceCulture);
            }
        }
        
        internal static string SeleccioneProducto {
            get {
                return ResourceManager.GetString("SeleccioneProducto", resourceCulture);
            }
        }
        
        internal static string SeleccioneProveedor {
            get {
                return ResourceManager.GetString("SeleccioneProveedor", resourceCulture);
            }
        }
        
        internal static string SeleccioneResponsable {
            get {
                return ResourceManager.GetString("SeleccioneResponsable", resourceCulture);
            }
        }
        
        internal static string SeleccioneSerie {
            get {
                return ResourceManager.GetString("SeleccioneSerie", resourceCulture);
            }
        }
        
        internal static string SeleccioneTipoImpuesto {
            get {
                return ResourceManager.GetString("SeleccioneTipoImpuesto", resourceCulture);
            }
        }
        
        internal static string SeleccioneUnidadMedida {
            get {
                return ResourceManager.GetString("SeleccioneUnidadMedida", resourceCulture);
            }
        }
        
        internal static string SeMostraranLos {
            get {
                return ResourceManager.GetString("SeMostraranLos", resourceCulture);
            }
        }
        
        internal static string Serie {
            get {
                return ResourceManager.GetString("Serie", resourceCulture);
            }
        }
        
        internal static string SesionesAbiertasMessage {
            get {
                return ResourceManager.GetString("SesionesAbiertasMessage", resourceCulture);
            }
        }
        
        internal static string SincroElementosError {
            get {
                return ResourceManager.GetString("SincroElementosError", resourceCulture);
            }
        }
        
        internal static string SincroMayus {
            get {
                return ResourceManager.GetString("SincroMayus", resourceCulture);
            }
        }
        
        internal static string Sincronizando {
            get {
                return ResourceManager.GetString("Sincronizando", resourceCulture);
            }
        }
        
        internal static string Sincronizar {
            get {
                return ResourceManager.GetString("Sincronizar", resourceCulture);
            }
        }
        
        internal static string SolicitarUnidades {
            get {
                return ResourceManager.GetString("SolicitarUnidades", resourceCulture);
            }
        }
        
        internal static string Stock {
            get {
                return ResourceManager.GetString("Stock", resourceCulture);
            }
        }
        
        internal static string StockProducto {
            get {
                return ResourceManager.GetString("StockProducto", resourceCulture);
            }
        }
        
        internal static string SubidaOK {
            get {
                return ResourceManager.GetString("SubidaOK", resourceCulture);
            }
        }
        
        internal static string SubiendoDatos {
            get {
                return ResourceManager.GetString("SubiendoDatos", resourceCulture);
            }
        }
        
        internal static string SubirAlbaran {
            get {
                return ResourceManager.GetString("SubirAlbaran", resourceCulture);
            }
        }
        
        internal static string SubirAlbaranWarn {
            get {
                return ResourceManager.GetString("SubirAlbaranWarn", resourceCulture);
            }
        }
        
        internal static string SubirEntradas {
            get {
                return ResourceManager.GetString("SubirEntradas", resourceCulture);
            }
        }
        
        internal static string SubirInventario {
            get {
                return ResourceManager.GetString("SubirInventario", resourceCulture);
            }
        }
        
        internal static string SubirInventarioWarn {
            get {
                return ResourceManager.GetString("SubirInventarioWarn", resourceCulture);
            }
        }
        
        internal static string Suscripcion {
            get {
                return ResourceManager.GetString("Suscripcion", resourceCulture);
            }
        }
        
        internal static string TextoFiltroProductosNoInventario {
            get {
                return ResourceManager.GetString("TextoFiltroProductosNoInventario", resourceCulture);
            }
        }
        
        internal static string TextoFiltroProductosNoInventario2 {
            get {
                return ResourceManager.GetString("TextoFiltroProductosNoInventario2", resourceCulture);
            }
        }
        
        internal static string TipoImpuesto {
            get {
                return ResourceManager.GetString("TipoImpuesto", resourceCulture);
            }
        }
        
        internal static string TituloDocumentoCabecera {
            get {
                return ResourceManager.GetString("TituloDocumentoCabecera", resourceCulture);
            }
        }
        
        internal static string TituloDocumentoDetalle {
            get {
                return ResourceManager.GetString("TituloDocumentoDetalle", resourceCulture);
            }
        }
        
        internal static string TituloListaPedidosCompra {
            get {
                return ResourceManager.GetString("TituloListaPedidosCompra", resourceCulture);
            }
        }
        
        internal static string TituloPedidoCompra {
            get {
                return ResourceManager.GetString("TituloPedidoCompra", resourceCulture);
            }
        }
        
        internal static string Total {
            get {
                return ResourceManager.GetString("Total", resourceCulture);
            }
        }
        
        internal static string TotalMayus {
            get {
                return ResourceManager.GetString("TotalMayus", resourceCulture);
            }
        }
        
        internal static string UltimaSincro {
            get {
                return ResourceManager.GetString("UltimaSincro", resourceCulture);
            }
        }
        
        internal static string Unds {
            get {
                return ResourceManager.GetString("Unds", resourceCulture);
            }
        }
        
        internal static string Unidades {
            get {
                return ResourceManager.GetString("Unidades", resourceCulture);
            }
        }
        
        internal static string UnidadesEmbalaje {
            get {
                return ResourceManager.GetString("UnidadesEmbalaje", resourceCulture);
            }
        }
        
        internal static string UnidadesRecontadas {
            get {
                return ResourceManager.GetString("UnidadesRecontadas", resourceCulture);
            }
        }
        
        internal static string UnidadesStock {
            get {
                return ResourceManager.GetString("UnidadesStock", resourceCulture);
            }
        }
        
        internal static string UnidadMedida {
            get {
                return ResourceManager.GetString("UnidadMedida", resourceCulture);
            }
        }
        
        internal static string UnidadMedidaConversion {
            get {
                return ResourceManager.GetString("UnidadMedidaConversion", resourceCulture);
            }
        }
        
        internal static string UsarCamara {
            get {
                return ResourceManager.GetString("UsarCamara", resourceCulture);
            }
        }
        
        internal static string UsarLector {
            get {
                return ResourceManager.GetString("UsarLector", resourceCulture);
            }
        }
        
        internal static string UsoLector {
            get {
                return ResourceManager.GetString("UsoLector", resourceCulture);
            }
        }
        
        internal static string Usuario {
            get {
                return ResourceManager.GetString("Usuario", resourceCulture);
            }
        }
        
        internal static string UsuarioSinPersona {
            get {
                return ResourceManager.GetString("UsuarioSinPersona", resourceCulture);
            }
        }
        
        internal static string Validando {
            get {
                return ResourceManager.GetString("Validando", resourceCulture);
            }
        }
        
        internal static string Valorado {
            get {
                return ResourceManager.GetString("Valorado", resourceCulture);
            }
        }
        
        internal static string Veces {
            get {
                return ResourceManager.GetString("Veces", resourceCulture);
            }
        }
        
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        internal static string WarnSelAlmacen {
            get {
                return ResourceManager.GetString("WarnSelAlmacen", resourceCulture);
            }
        }
        
        internal static string WarnUploadEntradas {
            get {
                return ResourceManager.GetString("WarnUploadEntradas", resourceCulture);
            }
        }
        
        internal static string WrongCodeFound {
            get {
                return ResourceManager.GetString("WrongCodeFound", resourceCulture);
            }
        }
    }
}
