-- Copia hospedada del negocio (sqlConnectionOnline): lo que la caja sube y lo que lee de ella.
-- Las subidas leen con SELECT * y comparan por posicion: el orden de columnas es el de la caja.
-- ClavesActivacion empieza vacia: ningun script crea claves.

CREATE TABLE IF NOT EXISTS `factura` (
  `IDFactura` int NOT NULL,
  `FechaFactura` datetime(6) DEFAULT NULL,
  `IDusuario` int DEFAULT NULL,
  `IDEmpleado` int DEFAULT NULL,
  `Total` double DEFAULT NULL,
  `TipoFactura` varchar(10) DEFAULT NULL,
  `FacturaEspeciales` varchar(50) DEFAULT NULL,
  `FechaLimitePago` date DEFAULT NULL,
  `Estado` varchar(50) DEFAULT NULL,
  `Adeudado` double DEFAULT NULL,
  `Pagado` double DEFAULT NULL,
  `Codigo` varchar(20) DEFAULT NULL,
  `ITBIS` double DEFAULT NULL,
  `NCF` varchar(50) DEFAULT NULL,
  `Descuento` double DEFAULT NULL,
  `VentGravada` double DEFAULT NULL,
  `VentExenta` double DEFAULT NULL,
  `VentBruta` double DEFAULT NULL,
  `ClienteNuevo` varchar(1) DEFAULT NULL,
  `NombreCliente` varchar(50) DEFAULT NULL,
  `CedulaCliente` varchar(50) DEFAULT NULL,
  `TelefonoCliente` varchar(50) DEFAULT NULL,
  `DireccionCliente` varchar(50) DEFAULT NULL,
  `nota` text,
  `efectivoRecibido` double DEFAULT NULL,
  `vuelta` double DEFAULT NULL,
  `vendedor` int DEFAULT NULL,
  `id_factura_online` int DEFAULT NULL,
  `tipoPago` varchar(20) DEFAULT NULL,
  `pendientePago` varchar(1) DEFAULT NULL,
  `FechaPendientePago` datetime(6) DEFAULT NULL,
  PRIMARY KEY (`IDFactura`)
);

-- La preventa impresa en la caja desde una factura_online (Compras.subirFacturas), misma forma que la local.
CREATE TABLE IF NOT EXISTS `preventa` (
  `IDFactura` int NOT NULL,
  `FechaFactura` datetime(6) DEFAULT NULL,
  `IDusuario` int DEFAULT NULL,
  `IDEmpleado` int DEFAULT NULL,
  `Total` double DEFAULT NULL,
  `TipoFactura` varchar(10) DEFAULT NULL,
  `FacturaEspeciales` varchar(50) DEFAULT NULL,
  `FechaLimitePago` date DEFAULT NULL,
  `Estado` varchar(50) DEFAULT NULL,
  `Adeudado` double DEFAULT NULL,
  `Pagado` double DEFAULT NULL,
  `Codigo` varchar(20) DEFAULT NULL,
  `ITBIS` double DEFAULT NULL,
  `NCF` varchar(50) DEFAULT NULL,
  `Descuento` double DEFAULT NULL,
  `VentGravada` double DEFAULT NULL,
  `VentExenta` double DEFAULT NULL,
  `VentBruta` double DEFAULT NULL,
  `ClienteNuevo` varchar(1) DEFAULT NULL,
  `NombreCliente` varchar(50) DEFAULT NULL,
  `CedulaCliente` varchar(50) DEFAULT NULL,
  `TelefonoCliente` varchar(50) DEFAULT NULL,
  `DireccionCliente` varchar(50) DEFAULT NULL,
  `nota` text,
  `efectivoRecibido` double DEFAULT NULL,
  `vuelta` double DEFAULT NULL,
  `vendedor` int DEFAULT NULL,
  `id_factura_online` int DEFAULT NULL,
  `modo` varchar(45) DEFAULT 'A',
  PRIMARY KEY (`IDFactura`)
);

-- FechaVencimiento es texto: la subida la escribe como DateTime.ToString() (o '' si no tiene).
CREATE TABLE IF NOT EXISTS `articulo` (
  `ID` int NOT NULL,
  `Nombre` varchar(50) DEFAULT NULL,
  `Descripcion` varchar(100) DEFAULT NULL,
  `PrecioVenta` double DEFAULT NULL,
  `PrecioCompra` double DEFAULT NULL,
  `Disponibles` double DEFAULT NULL,
  `Vendidos` int DEFAULT NULL,
  `Codigo` varchar(50) DEFAULT NULL,
  `Categoria` varchar(45) DEFAULT NULL,
  `ExistMin` double DEFAULT NULL,
  `Margen` double DEFAULT NULL,
  `FormatoCompra` varchar(50) DEFAULT NULL,
  `PrecioPormayor` double DEFAULT NULL,
  `Unidades` double DEFAULT NULL,
  `FormatoDetalle` varchar(50) DEFAULT NULL,
  `PrecioDetalle` double DEFAULT NULL,
  `FechaVencimiento` varchar(45) DEFAULT NULL,
  `ModoDual` varchar(1) DEFAULT NULL,
  `GravadoITBIS` varchar(1) DEFAULT NULL,
  `GrupoITBIS` varchar(45) DEFAULT NULL,
  `SubArticulo` varchar(45) DEFAULT NULL,
  `IDArticuloPadre` int DEFAULT NULL,
  `SubDividir` varchar(45) DEFAULT NULL,
  `IMEI` varchar(45) DEFAULT NULL,
  `tipoArticulo` varchar(45) DEFAULT NULL,
  `precioMinimo` double DEFAULT NULL,
  `margenMinimo` double DEFAULT NULL,
  PRIMARY KEY (`ID`)
);

CREATE TABLE IF NOT EXISTS `img_articulo` (
  `idimgArticulo` int NOT NULL AUTO_INCREMENT,
  `idArticulo` int DEFAULT NULL,
  `img` longblob,
  PRIMARY KEY (`idimgArticulo`)
);

CREATE TABLE IF NOT EXISTS `abonos` (
  `idabonos` int NOT NULL,
  `fecha` datetime DEFAULT NULL,
  `IDUsuraio` int DEFAULT NULL,
  `TotalBalanceAnt` double DEFAULT NULL,
  `TotalAbonadoAhora` double DEFAULT NULL,
  `TotalBalanceActual` double DEFAULT NULL,
  `Estado` varchar(45) DEFAULT NULL,
  `vendedor` int DEFAULT NULL,
  `id_pago_online` int DEFAULT NULL,
  PRIMARY KEY (`idabonos`)
);

CREATE TABLE IF NOT EXISTS `empleados` (
  `id` int NOT NULL,
  `Nombre` varchar(45) DEFAULT NULL,
  `Apellido` varchar(45) DEFAULT NULL,
  `Cedula` varchar(45) DEFAULT NULL,
  `Direccion` varchar(100) DEFAULT NULL,
  `Telefono` varchar(45) DEFAULT NULL,
  `NombreContacto` varchar(100) DEFAULT NULL,
  `TelContacto` varchar(45) DEFAULT NULL,
  `pass` varchar(45) DEFAULT NULL,
  `NombreUsuario` varchar(45) DEFAULT NULL,
  `FechaIngreso` datetime DEFAULT NULL,
  `Sueldo` double DEFAULT NULL,
  `Cargo` varchar(45) DEFAULT NULL,
  `Descuento` double DEFAULT NULL,
  `Deuda` double DEFAULT NULL,
  `TieneUsuario` varchar(1) DEFAULT NULL,
  `Estado` varchar(45) DEFAULT NULL,
  `app` varchar(1) DEFAULT NULL,
  PRIMARY KEY (`id`)
);

CREATE TABLE IF NOT EXISTS `usuarios` (
  `id` int NOT NULL,
  `Nombre` varchar(100) DEFAULT NULL,
  `Cedula` varchar(45) DEFAULT NULL,
  `Direccion` varchar(100) DEFAULT NULL,
  `Telefono` varchar(45) DEFAULT NULL,
  `Nomb_de_Contacto` varchar(100) DEFAULT NULL,
  `Tel_del_Contacto` varchar(45) DEFAULT NULL,
  `Maximo_Acreditar` double DEFAULT NULL,
  `Tipo_de_NCF` varchar(50) DEFAULT NULL,
  `Estado` varchar(45) DEFAULT NULL,
  `vendedor` int DEFAULT NULL,
  `provincia` varchar(45) DEFAULT NULL,
  `region` varchar(45) DEFAULT NULL,
  `correo` varchar(45) DEFAULT NULL,
  `facturasPermitidas` int DEFAULT NULL,
  PRIMARY KEY (`id`)
);

-- Una estacion externa toma de aqui el prefijo y la secuencia del comprobante (Compras.CalcularNCF.cs).
CREATE TABLE IF NOT EXISTS `ncf` (
  `SecuenciaFija` varchar(10) DEFAULT NULL,
  `SecuenciaVariable` int DEFAULT NULL,
  `Descripcion` varchar(50) DEFAULT NULL
);

CREATE TABLE IF NOT EXISTS `datosempresa` (
  `Nombre` varchar(100) DEFAULT NULL,
  `Direccion` varchar(200) DEFAULT NULL,
  `Telefono` varchar(45) DEFAULT NULL,
  `RNC` varchar(45) DEFAULT NULL,
  `esperarVuelta` varchar(10) DEFAULT 'True',
  `eslogan` varchar(200) DEFAULT NULL,
  `mostrarInforacion` varchar(10) DEFAULT 'True',
  `nota` varchar(200) DEFAULT NULL,
  `fechaVencimientoComprobante` datetime DEFAULT current_timestamp()
);

-- Pedidos de comprobante de las estaciones externas; la tienda principal los atiende (validarNCF).
CREATE TABLE IF NOT EXISTS `solitudes_ncf` (
  `idsolitudes_ncf` int NOT NULL AUTO_INCREMENT,
  `identificador` varchar(45) DEFAULT NULL,
  `tipo_ncf` varchar(50) DEFAULT NULL,
  `estado` varchar(45) DEFAULT NULL,
  `fecha` datetime DEFAULT current_timestamp(),
  `ncf_anterior` int DEFAULT NULL,
  `fecha_respuesta` datetime DEFAULT NULL,
  PRIMARY KEY (`idsolitudes_ncf`)
);

-- Preventas hechas fuera de la caja (FacturaOnline); IDFactura es el id_factura_online de la caja.
CREATE TABLE IF NOT EXISTS `factura_online` (
  `IDFactura` int NOT NULL AUTO_INCREMENT,
  `fecha` datetime DEFAULT current_timestamp(),
  `IDusuario` int DEFAULT NULL,
  `vendedor` int DEFAULT NULL,
  `nota` text,
  `detallePreventa` text,
  `modo` varchar(45) DEFAULT 'A',
  `estado` varchar(45) DEFAULT 'pendiente',
  PRIMARY KEY (`IDFactura`)
);

-- Pagos hechos fuera de la caja (frmPagosOnline); idpago_online es el abonos.id_pago_online de la caja:
-- un pago sigue pendiente mientras ningun recibo de la caja lleva su id.
CREATE TABLE IF NOT EXISTS `pago_online` (
  `idpago_online` int NOT NULL AUTO_INCREMENT,
  `fecha` datetime DEFAULT current_timestamp(),
  `IDusuario` int DEFAULT NULL,
  `vendedor` int DEFAULT NULL,
  `metodo_pago` varchar(45) DEFAULT NULL,
  `codigo` varchar(45) DEFAULT NULL,
  `no_documento` varchar(45) DEFAULT NULL,
  `banco` varchar(45) DEFAULT NULL,
  `importe` double DEFAULT NULL,
  PRIMARY KEY (`idpago_online`)
);

CREATE TABLE IF NOT EXISTS `ClavesActivacion` (
  `clave` varchar(45) NOT NULL,
  `activada` int DEFAULT 0,
  PRIMARY KEY (`clave`)
);
