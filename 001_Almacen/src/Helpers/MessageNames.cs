/*
 * Gathers shared string names in one place so senders and receivers use the same text. Every value
 * is distinct, so exact comparisons never confuse two names, even where one value, such as
 * CodigoBarras, is a prefix of others.
 */
using System;
namespace Almacen.Helpers
{
    public static class MessageNames
    {        
        /// <summary>
        /// These fields are static but not readonly, so any code can reassign a name at runtime and
        /// change it for every user of the field.
        /// </summary>
        public static String INVENTARIO_ITEM_SAVED = "InventarioItemSaved";
        public static String COMPRA_MAESTRO_EDITED = "CompraMaestroEdited";
        public static String COMPRA_DETALLE_SAVED = "CompraDetalleSaved";

        public static String BUSCADOR_ARTICULO_SELECCIONADO = "BuscadorArticuloSelected";
        public static String BUSCADOR_PROVEEDOR_SELECCIONADO = "BuscadorProveedorSelected";
        public static String OPCIONES_LECTOR_CAMBIADAS = "OpcionesLectorCambiadas";

        public static String READ_CODIGO_BARRAS = "ReadBarCode";
        public static String PONER_FOCO = "PonerFoco";
        public static String ARTICULO = "Articulo";
        public static String CODIGO_BARRAS = "CodigoBarras";

        /// <summary>
        /// The value is shorter than the field name; code matching on text must use the value.
        /// </summary>
        public static String MODAL_ESCANER_NUEVO_CODIGO_BARRAS = "ModalEscanerNuevoCB";
        public static String MODAL_ESCANER_NUEVO_CODIGO_BARRAS_INFRAROJOS = "ModalEscanerNuevoCodigoBarrasInfrarojos";

        public static String MENSAJE_LECTOR_CODIGO_BARRAS_INVENTARIO_SESION_DETALLE = "LectorCodigoBarrasInventarioSesionDetalle";
        public static String MENSAJE_LECTOR_CODIGO_BARRAS_INVENTARIO_ITEM_SESION_DETALLE = "LectorCodigoBarrasInventarioItemSesionDetalle";
        public static String MENSAJE_LECTOR_CODIGO_BARRAS_ALBARAN_DETALLE = "LectorCodigoBarrasAlbaranDetalle";

        public static String CODIGO_BARRAS_ADDED = "CodigoBarrasAdded";
        /// <summary>
        /// The value does not repeat the field name, so search by value when tracing its use.
        /// </summary>
        public static String CODIGO_BARRAS_ADDED_TO_NEW_PRODUCTO = "CodigoBarrasToNuevoProducto";
        /// <summary>
        /// This value starts in lower case unlike the rest, and default string comparison is
        /// case-sensitive.
        /// </summary>
        public static String MENSAJE_BUSCADOR_ARTICULO = "mensajeBuscadorArticulo";
        public static String MENSAJE_FROM_INVENTARIOITEM_TO_BUSCADOR = "MensajeFromInventarioItemToBuscador";
        public static String MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO = "ComprobarExistenciaProducto";
        public static String MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO_INFRAROJOS = "ComprobarExistenciaProductoInfrarojos";
        public static String MENSAJE_COMPROBAR_EXISTENCIA_PRODUCTO_ALBARAN = "ComprobarExistenciaProductoAlbaran";
        public static String MENSAJE_NUMERO_PEDIDO = "NumeroPedido";

        /// <summary>
        /// The value is InventarioSesionDetalle although the field says INVENTARIOITEM.
        /// </summary>
        public static String MENSAJE_INVENTARIOITEM = "InventarioSesionDetalle";
    }
}
