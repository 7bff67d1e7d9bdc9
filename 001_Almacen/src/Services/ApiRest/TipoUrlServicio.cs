namespace Almacen.Services.ApiRest
{
    /// <summary>
    /// Lista de servicios de Nubbix
    /// </summary>
    public enum TipoUrlServicio
    {
        /// <summary>
        /// Comprueba que la información de conexión con Nubbix es correcta
        /// </summary>
        ComprobarConexion = 0,

        /// <summary>
        /// Realiza el Login en Nubbix
        /// </summary>
        Login = 1,

        /// <summary>
        /// Realiza el logout en Nubbix
        /// </summary>
        LogOut = 2,

        /// <summary>
        /// Gets the user's token.
        /// </summary>
        TokenUsuario = 3,

        /// <summary>
        /// Servicio que me devuelve la lista de permisos activos para un usuario y una suscripción.
        /// </summary>
        Permisos = 4,

        /// <summary>
        /// Controlador que me devuelve el entorno al que está asignada la suscripción.
        /// </summary>
        GetEntornoSuscripcion = 5,

        /// <summary>
        /// Guarda el dispositivo local
        /// </summary>
        SaveDipositivoLocal = 6,

        /// <summary>
        /// Borra una entidad de la tabla de cambios
        /// </summary>
        BorrarEntidadCambios = 7,

        /// <summary>
        /// Crear Sesión
        /// </summary>
        CrearSesion,

        /// <summary>
        /// Consultar sesiones abiertas
        /// </summary>
        ConsultarSesionesAbiertas,

        /// <summary>
        /// Cerrar Inventario
        /// </summary>
        CerrarInventario,

        /// <summary>
        /// Subir sesión parcial
        /// </summary>
        SubirSesionParcial,

        /// <summary>
        /// Obtener sesión de inventario
        /// </summary>
        GetInventarioSesion,

        /// <summary>
        /// Consultar productos sin inventario
        /// </summary>
        ConsultarProductosSinInventario,
	
        /// <summary>
        /// Consultar detalle de sesión de inventario
        /// </summary>
        ConsultarInventarioSesionDetalle,

        /// <summary>
        /// Consultar almacenes
        /// </summary>
        GetAlmacenes,

        /// <summary>
        /// Get Almacenes Productos.
        /// </summary>
        GetAlmacenesProductos,

        /// <summary>
        /// Get Grupos Producto.
        /// </summary>
        GetGruposProducto,

        /// <summary>
        /// Get Familias Producto.
        /// </summary>
        GetFamiliasProducto,

        /// <summary>
        /// Guarda un producto 
        /// </summary>
        SaveProducto,

        /// <summary>
        /// Comprueba si existe el producto
        /// </summary>
        GetCheckExisteProducto,

        /// <summary>
        /// Obtiene artículos
        /// </summary>
        GetArticulos,

        /// <summary>
        /// Obtiene productos
        /// </summary>
        GetProductos,

        /// <summary>
        /// Obtiene productos cambios
        /// </summary>
        GetProductosCambios,

        /// <summary>
        /// Obtiene un artículo
        /// </summary>
        GetArticulo,

        /// <summary>
        /// Obtiene stock de producto en todos los almacenes
        /// </summary>
        GetStockProductoTodosAlmacenes,

        /// <summary>
        /// Obtiene stock de producto en un almacén específico
        /// </summary>
        GetStockProductoAlmacen,

        /// <summary>
        /// Obtiene todos los almacenes del producto / servicio 2N.
        /// </summary>
        GetAlmacenesProductos2N,

        /// <summary>
        /// Guarda un producto / servicio 2N.
        /// </summary>
        SaveProducto2N,

        /// <summary>
        /// Comprueba si existe el código del producto 2N
        /// </summary>
        ExisteCodigoProducto2N,

        /// <summary>
        /// Guarda el código de barras
        /// </summary>
        SaveCodigoBarras,

        /// <summary>
        /// Obtiene los códigos de barras
        /// </summary>
        GetCodigosBarras,

        /// <summary>
        /// Borra el código de barras
        /// </summary>
        DeleteCodigoBarras,
        
        /// <summary>
        /// Obtiene todos los tipos de impuesto
        /// </summary>
        GetAllTiposImpuesto,

        /// <summary>
        /// Obtiene todas las unidades de medida
        /// </summary>
        GetUnidadesMedidas,

        /// <summary>
        /// Obtiene la conversión de las unidades de medida para la entidad dada
        /// mediante el nombre de la entidad 
        /// </summary>
        GetUnidadMedidaConversion,

        /// <summary>
        /// Obtiene las variabels de los valores de conversión
        /// </summary>
        GetVariableValorConversion,

        /// <summary>
        /// Controlador que me devuelve los estados de documento.
        /// </summary>
        GetEstadosDocumento,	
		
        /// <summary>
        /// Serie compra
        /// </summary>
        GetSeriesCompra,

        /// <summary>
        /// Proveedores
        /// </summary>
        GetProveedores,

        /// <summary>
        /// Guarda el proveedor
        /// </summary>
        SaveProveedor,

		/// <summary>
		/// Sube el albarán en compra a través de un json
		/// </summary>
		SubirAlbaranes,

        /// <summary>
        /// Obtiene las personas
        /// </summary>
        GetPersonas,

		/// <summary>
		/// Get Pedido de Compra.
		/// </summary>
		GetPedidoCompra,

		/// <summary>
		/// Guardar Pedido de Compra.
		/// </summary>
		SavePedidoCompra,
	}
}
