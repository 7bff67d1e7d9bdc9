-- Base de la caja (conexionServidor): las tablas que el programa usa y que su migrador
-- (InicioSecc.VerificarBaseDatosNueva) no crea. El migrador crea y cambia el resto al arrancar
-- (configuracion, preventa, img_articulo, ... hasta versiondb 109).
-- El servidor necesita lower_case_table_names=1: el codigo escribe las tablas con mayusculas
-- distintas (Factura/factura, abonosEgreso/abonosegreso, HistorialAnulado/historialanulado).
-- El orden de columnas cuenta: varias lecturas son por posicion (SELECT * con Rows[0][n] o GetX(n)).

CREATE TABLE IF NOT EXISTS `articulo` (
  `ID` int NOT NULL AUTO_INCREMENT,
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
  `FechaVencimiento` datetime DEFAULT NULL,
  `ModoDual` varchar(1) DEFAULT NULL,
  `GravadoITBIS` varchar(1) DEFAULT NULL,
  `GrupoITBIS` varchar(45) DEFAULT NULL,
  `SubArticulo` varchar(45) DEFAULT NULL,
  `IDArticuloPadre` int DEFAULT NULL,
  `SubDividir` varchar(45) DEFAULT NULL,
  `IMEI` varchar(45) DEFAULT NULL,
  `tipoArticulo` varchar(45) DEFAULT 'normal',
  `tramo` varchar(45) DEFAULT NULL,
  `descuento` varchar(45) DEFAULT NULL,
  PRIMARY KEY (`ID`)
);

CREATE TABLE IF NOT EXISTS `factura` (
  `IDFactura` int NOT NULL AUTO_INCREMENT,
  `FechaFactura` datetime(6) DEFAULT NULL,
  `IDusuario` int DEFAULT 0,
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
  PRIMARY KEY (`IDFactura`)
);

CREATE TABLE IF NOT EXISTS `detatalleventa` (
  `ID` int NOT NULL AUTO_INCREMENT,
  `IDFactura` int DEFAULT NULL,
  `IDArticulo` int DEFAULT NULL,
  `P_D` varchar(10) DEFAULT NULL,
  `Cantidad` double DEFAULT NULL,
  `FacturaEspeciales` varchar(50) DEFAULT NULL,
  `Total` double DEFAULT NULL,
  `FechaFactura` datetime(6) DEFAULT NULL,
  `Formato` varchar(50) DEFAULT NULL,
  `GravadoITBIS` varchar(1) DEFAULT NULL,
  `ITBIS` double DEFAULT NULL,
  `ArticuloNombre` varchar(50) DEFAULT NULL,
  `ArticuloPrecioCompra` double DEFAULT NULL,
  `ArticuloPrecioVendido` double DEFAULT NULL,
  `ArticuloCodigo` varchar(50) DEFAULT NULL,
  `Unidades` double DEFAULT NULL,
  `PrecDetalle` double DEFAULT NULL,
  `PrecPorMayor` double DEFAULT NULL,
  `FormatoDetalle` varchar(50) DEFAULT NULL,
  `FormatoPorMayor` varchar(50) DEFAULT NULL,
  PRIMARY KEY (`ID`)
);

CREATE TABLE IF NOT EXISTS `usuarios` (
  `id` int NOT NULL AUTO_INCREMENT,
  `Nombre` varchar(100) DEFAULT NULL,
  `Cedula` varchar(45) DEFAULT NULL,
  `Direccion` varchar(100) DEFAULT NULL,
  `Telefono` varchar(45) DEFAULT NULL,
  `Nomb_de_Contacto` varchar(100) DEFAULT NULL,
  `Tel_del_Contacto` varchar(45) DEFAULT NULL,
  `Maximo_Acreditar` double DEFAULT NULL,
  `Tipo_de_NCF` varchar(50) DEFAULT NULL,
  `Estado` varchar(45) DEFAULT NULL,
  PRIMARY KEY (`id`)
);

CREATE TABLE IF NOT EXISTS `empleados` (
  `id` int NOT NULL AUTO_INCREMENT,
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
  PRIMARY KEY (`id`)
);

-- Las columnas de privilegio que el migrador anade (SubirFacturaOnline, guardarCompra, ...) no van aqui.
CREATE TABLE IF NOT EXISTS `privilegios` (
  `id` int NOT NULL AUTO_INCREMENT,
  `idEmpleado` int DEFAULT NULL,
  `VenderPorMayor` varchar(1) DEFAULT 'N',
  `HacerDescuento` varchar(1) DEFAULT 'N',
  `VerCaja` varchar(1) DEFAULT 'N',
  `VerFactura` varchar(1) DEFAULT 'N',
  `VerCliente` varchar(1) DEFAULT 'N',
  `VerEmpleado` varchar(1) DEFAULT 'N',
  `VerProveedores` varchar(1) DEFAULT 'N',
  `VerInventario` varchar(1) DEFAULT 'N',
  `VerAlertas` varchar(1) DEFAULT 'N',
  `VerInform` varchar(1) DEFAULT 'N',
  `VerAnulacion` varchar(1) DEFAULT 'N',
  `VerDesembolso` varchar(1) DEFAULT 'N',
  `VerConfiguracion` varchar(1) DEFAULT 'N',
  `PrivilegiosVenderCaja` varchar(1) DEFAULT 'N',
  `Privilegioscuadrar` varchar(1) DEFAULT 'N',
  `cotizacion` varchar(1) DEFAULT 'N',
  `PrivilegiosverFactura` varchar(1) DEFAULT 'N',
  `PrivilegiosfacturaCompra` varchar(1) DEFAULT 'N',
  `PrivilegiosHacerReciboIngreso` varchar(1) DEFAULT 'N',
  `PrivilegiosHacerReciboEgreso` varchar(1) DEFAULT 'N',
  `PrivilegiosHistorialCuentaPorPagar` varchar(1) DEFAULT 'N',
  `PrivilegiosFacturaFormales` varchar(1) DEFAULT 'N',
  `PrivilegiosHistorialCuentasCobrar` varchar(1) DEFAULT 'N',
  `PrivilegiosHistorialFacturaCompra` varchar(1) DEFAULT 'N',
  `PrivilegiosHistorialIngresos` varchar(1) DEFAULT 'N',
  `PrivilegiosHistorialEgreso` varchar(1) DEFAULT 'N',
  `PrivilegiosAgregarUsuario` varchar(1) DEFAULT 'N',
  `PrivilegiosBuscarModificarUsurio` varchar(1) DEFAULT 'N',
  `PrivilegiosAgregarEmpleado` varchar(1) DEFAULT 'N',
  `PrivilegiosVerEmpleado` varchar(1) DEFAULT 'N',
  `PrivilegiosAgregarProvedor` varchar(1) DEFAULT 'N',
  `PrivilegiosVerProvedores` varchar(1) DEFAULT 'N',
  `PrivilegiosVerInventario` varchar(1) DEFAULT 'N',
  `PrivilegiosAgregarInventario` varchar(1) DEFAULT 'N',
  `PrivilegiosActuralizarInventario` varchar(1) DEFAULT 'N',
  `PrivilegiosAjusteProducto` varchar(1) DEFAULT 'N',
  `PrivilegiosInformeGeneral` varchar(1) DEFAULT 'N',
  `PrivilegiosReportedePagos` varchar(1) DEFAULT 'N',
  `PrivilegiosReporteFacturas` varchar(1) DEFAULT 'N',
  `PrivilegiosReporteFacturaCompra` varchar(1) DEFAULT 'N',
  `PrivilegiosReportePagosFacturaCompra` varchar(1) DEFAULT 'N',
  `PrivilegiosHacerDesembolso` varchar(1) DEFAULT 'N',
  `PrivilegiosReporteDesembolso` varchar(1) DEFAULT 'N',
  `PrivilegiosVerReporteFactura` varchar(1) DEFAULT 'N',
  `NotaCredito` varchar(1) DEFAULT 'N',
  `PrivilegiosDEBITOODEVOLUCION` varchar(1) DEFAULT 'N',
  `PrivilegiosNOMINA` varchar(1) DEFAULT 'N',
  `PrivilegiosCALCULLARPRESTACIONES` varchar(1) DEFAULT 'N',
  `VerHistoriales` varchar(1) DEFAULT 'N',
  `HistorialNotaCredito` varchar(1) DEFAULT 'N',
  `HistorialDebitoDevolucion` varchar(1) DEFAULT 'N',
  `VenderCredito` varchar(1) DEFAULT 'N',
  `PrivilegiosHistorialDocumentoCancelado` varchar(1) DEFAULT 'N',
  `PrivilegiosCobrar` varchar(1) DEFAULT 'N',
  `PrivilegiosVerReporteCuadre` varchar(1) DEFAULT 'N',
  `PrivilegiosEditarFondoInicio` varchar(1) DEFAULT 'N',
  `PrivilegiosVerMes` varchar(1) DEFAULT 'N',
  `PrivilegiosVerAno` varchar(1) DEFAULT 'N',
  PRIMARY KEY (`id`)
);

CREATE TABLE IF NOT EXISTS `ConfImpresora` (
  `IDEmpleados` int DEFAULT NULL
);

-- Nueve columnas en este orden: el paso 37 del migrador inserta VALUES sin lista de columnas.
CREATE TABLE IF NOT EXISTS `ncf` (
  `ID` int NOT NULL AUTO_INCREMENT,
  `SecuenciaFija` varchar(10) DEFAULT NULL,
  `SecuenciaVariable` int DEFAULT NULL,
  `NoActual` int DEFAULT NULL,
  `Mascara` varchar(20) DEFAULT NULL,
  `Autorizados` int DEFAULT NULL,
  `Descripcion` varchar(50) DEFAULT NULL,
  `Alertar` int DEFAULT NULL,
  `Asignar` varchar(10) DEFAULT NULL,
  PRIMARY KEY (`ID`)
);

CREATE TABLE IF NOT EXISTS `itbis` (
  `ITBIS` double DEFAULT NULL,
  `Grupo` varchar(45) DEFAULT NULL
);

CREATE TABLE IF NOT EXISTS `formato` (
  `Nombre` varchar(50) DEFAULT NULL
);

-- Leida por posicion: [0] Nombre, [1] Direccion, [2] Telefono, [3] RNC. Las demas columnas son las
-- del migrador (esperarVuelta AFTER RNC, mostrarInforacion AFTER eslogan): ConfiguracionEmpresa las
-- escribe ya en el primer inicio, antes de que el migrador corra.
CREATE TABLE IF NOT EXISTS `datosempresa` (
  `Nombre` varchar(100) DEFAULT NULL,
  `Direccion` varchar(200) DEFAULT NULL,
  `Telefono` varchar(45) DEFAULT NULL,
  `RNC` varchar(45) DEFAULT NULL,
  `esperarVuelta` varchar(10) DEFAULT 'True',
  `fechaVencimientoComprobante` datetime DEFAULT current_timestamp(),
  `eslogan` varchar(200) DEFAULT NULL,
  `mostrarInforacion` varchar(10) DEFAULT 'True'
);

CREATE TABLE IF NOT EXISTS `facturaRevibida` (
  `IDFactura` int DEFAULT NULL,
  `TipoFactura` varchar(10) DEFAULT NULL,
  `NombreCliente` varchar(50) DEFAULT NULL,
  `CedulaCliente` varchar(50) DEFAULT NULL,
  `TelefonoCliente` varchar(50) DEFAULT NULL,
  `DireccionCliente` varchar(50) DEFAULT NULL,
  `CodigoCliente` varchar(100) DEFAULT NULL
);

-- Igual que la del migrador: sus disparadores (pasos 30-31) la necesitan antes de que la cree.
CREATE TABLE IF NOT EXISTS `abonos` (
  `idabonos` int NOT NULL AUTO_INCREMENT,
  `fecha` date DEFAULT NULL,
  `IDUsuraio` int DEFAULT NULL,
  `TotalBalanceAnt` double DEFAULT '0',
  `TotalAbonadoAhora` double DEFAULT '0',
  `TotalBalanceActual` double DEFAULT '0',
  `Estado` varchar(45) DEFAULT 'normal',
  `vendedor` int DEFAULT NULL,
  PRIMARY KEY (`idabonos`)
);

-- metodopago e idabonos van aqui porque el paso 88 los usa antes de que el migrador los anada.
-- idnotacredito: la imprime el recibo de pagina completa (HistorialIngresos).
CREATE TABLE IF NOT EXISTS `historialabonos` (
  `ID` int NOT NULL AUTO_INCREMENT,
  `Fecha` datetime DEFAULT NULL,
  `Importe` double DEFAULT NULL,
  `IDUsuraio` int DEFAULT NULL,
  `IDFactura` int DEFAULT NULL,
  `Codigo` varchar(10) DEFAULT NULL,
  `Estado` varchar(45) DEFAULT NULL,
  `CodFactura` varchar(45) DEFAULT NULL,
  `NoCheque` varchar(45) DEFAULT NULL,
  `NombreBanco` varchar(45) DEFAULT NULL,
  `metodopago` varchar(45) DEFAULT NULL,
  `idabonos` int DEFAULT NULL,
  `idnotacredito` int DEFAULT NULL,
  PRIMARY KEY (`ID`)
);

CREATE TABLE IF NOT EXISTS `proveedores` (
  `id` int NOT NULL AUTO_INCREMENT,
  `codigo` varchar(20) DEFAULT NULL,
  `nombre` varchar(100) DEFAULT NULL,
  `RNC` varchar(45) DEFAULT NULL,
  `direccion` varchar(100) DEFAULT NULL,
  `telefono` varchar(45) DEFAULT NULL,
  PRIMARY KEY (`id`)
);

CREATE TABLE IF NOT EXISTS `facturacompra` (
  `idFacrturaCompra` int NOT NULL AUTO_INCREMENT,
  `FechaFactura` datetime(6) DEFAULT NULL,
  `IDProveedor` int DEFAULT NULL,
  `NoFactura` varchar(45) DEFAULT NULL,
  `NCF` varchar(50) DEFAULT NULL,
  `codigo` varchar(20) DEFAULT NULL,
  `TipoFactura` varchar(10) DEFAULT NULL,
  `FechaLimitePago` date DEFAULT NULL,
  `Total` double DEFAULT NULL,
  `CompraGrabada` double DEFAULT NULL,
  `CompraExenta` double DEFAULT NULL,
  `CompraBruta` double DEFAULT NULL,
  `CompraITBIS` double DEFAULT NULL,
  `pagado` double DEFAULT NULL,
  `estado` varchar(45) DEFAULT NULL,
  PRIMARY KEY (`idFacrturaCompra`)
);

CREATE TABLE IF NOT EXISTS `DetatalleFactCompra` (
  `IDFactCompra` int DEFAULT NULL,
  `IDArticulo` int DEFAULT NULL,
  `Cantidad` double DEFAULT NULL,
  `P_D` varchar(10) DEFAULT NULL,
  `formato` varchar(50) DEFAULT NULL,
  `Total` double DEFAULT NULL,
  `ArticuloNombre` varchar(50) DEFAULT NULL,
  `ArticuloCodigo` varchar(50) DEFAULT NULL,
  `ArticuloPrecioCompra` double DEFAULT NULL,
  `ArticuloPrecioVendido` double DEFAULT NULL,
  `guardadoITBIS` varchar(1) DEFAULT NULL,
  `itbis` double DEFAULT NULL
);

CREATE TABLE IF NOT EXISTS `historialabonoscuentaporpagar` (
  `id` int NOT NULL AUTO_INCREMENT,
  `Fecha` datetime DEFAULT NULL,
  `Importe` double DEFAULT NULL,
  `IDFactura` int DEFAULT NULL,
  `codigo` varchar(10) DEFAULT NULL,
  `Estado` varchar(45) DEFAULT NULL,
  `NoCheque` varchar(45) DEFAULT NULL,
  `NombreBanco` varchar(45) DEFAULT NULL,
  PRIMARY KEY (`id`)
);

-- total va aqui porque el paso 106 anade estado AFTER total.
CREATE TABLE IF NOT EXISTS `notacredito` (
  `id` int NOT NULL AUTO_INCREMENT,
  `IDFactura` int DEFAULT NULL,
  `Fecha` datetime(6) DEFAULT NULL,
  `VentGravada` double DEFAULT NULL,
  `VentExenta` double DEFAULT NULL,
  `VentBruta` double DEFAULT NULL,
  `ITBIS` double DEFAULT NULL,
  `total` varchar(45) DEFAULT NULL,
  PRIMARY KEY (`id`)
);

-- Igual que la del migrador: los pasos 72 y 75 la cambian antes de que la cree.
CREATE TABLE IF NOT EXISTS `detallenotacredito` (
  `iddetalleNotaCredito` int NOT NULL AUTO_INCREMENT,
  `idNotaCredito` int DEFAULT NULL,
  `codigo` varchar(45) DEFAULT NULL,
  `cantidad` varchar(45) DEFAULT NULL,
  `formato` varchar(45) DEFAULT NULL,
  `nombre` varchar(45) DEFAULT NULL,
  `precio` varchar(45) DEFAULT NULL,
  `itbis` varchar(45) DEFAULT NULL,
  PRIMARY KEY (`iddetalleNotaCredito`)
);

CREATE TABLE IF NOT EXISTS `debitodevolucion` (
  `id` int NOT NULL AUTO_INCREMENT,
  `fecha` datetime(6) DEFAULT NULL,
  `IDFactura` int DEFAULT NULL,
  `total` double DEFAULT NULL,
  `estado` varchar(45) DEFAULT 'normal',
  PRIMARY KEY (`id`)
);

CREATE TABLE IF NOT EXISTS `cotizacion` (
  `ID` int NOT NULL AUTO_INCREMENT,
  `IDCliente` int DEFAULT NULL,
  `TipoCliente` varchar(45) DEFAULT NULL,
  PRIMARY KEY (`ID`)
);

-- Sin clave primaria: el migrador anade iddetallecotizacion como clave.
CREATE TABLE IF NOT EXISTS `detallecotizacion` (
  `IDCotizacion` int DEFAULT NULL,
  `IDArticulo` int DEFAULT NULL,
  `Cantidad` double DEFAULT NULL,
  `P_D` varchar(10) DEFAULT NULL
);

CREATE TABLE IF NOT EXISTS `desembolso` (
  `Concepto` varchar(200) DEFAULT NULL,
  `EntregadoA` varchar(100) DEFAULT NULL,
  `Fecha` datetime DEFAULT NULL,
  `TipoGasto` varchar(45) DEFAULT NULL,
  `Total` double DEFAULT NULL,
  `estado` varchar(45) DEFAULT 'normal'
);

-- Exactamente dos columnas: Cuadre inserta VALUES (monto, NOW()) sin lista de columnas.
CREATE TABLE IF NOT EXISTS `InicialDia` (
  `Monto` double DEFAULT NULL,
  `Fecha` datetime DEFAULT NULL
);

CREATE TABLE IF NOT EXISTS `HistorialAnulado` (
  `codigoDocumento` varchar(45) DEFAULT NULL,
  `Fecha` datetime DEFAULT NULL,
  `usuario` int DEFAULT NULL,
  `Motivo` varchar(200) DEFAULT NULL
);

CREATE TABLE IF NOT EXISTS `reporte_vendedores` (
  `idreporte_vendedores` int NOT NULL AUTO_INCREMENT,
  `fecha` datetime DEFAULT NULL,
  `estado` varchar(45) DEFAULT NULL,
  `porcentajeComision` double DEFAULT NULL,
  `totalCobradoComision` double DEFAULT NULL,
  `totalFacturaEmitidas` double DEFAULT NULL,
  `totalCobrado` double DEFAULT NULL,
  `idEmpleado` int DEFAULT NULL,
  PRIMARY KEY (`idreporte_vendedores`)
);

CREATE TABLE IF NOT EXISTS `detalle_reporte_vendedores` (
  `idreporte_vendedores` int DEFAULT NULL,
  `IDFactura` int DEFAULT NULL
);

-- Igual que la del migrador: el paso 99 la cambia antes de que la cree.
CREATE TABLE IF NOT EXISTS `conduce` (
  `idconduce` int NOT NULL AUTO_INCREMENT,
  `fecha` datetime DEFAULT current_timestamp(),
  `estado` varchar(45) DEFAULT NULL,
  `IDFactura` int DEFAULT NULL,
  PRIMARY KEY (`idconduce`)
);

-- Igual que la del migrador: el paso 59 le anade accion antes de que la cree.
CREATE TABLE IF NOT EXISTS `solicitudes_online` (
  `idsolicitudes_online` int NOT NULL AUTO_INCREMENT,
  `estado` varchar(45) DEFAULT 'pendiente',
  `tipo` varchar(45) DEFAULT NULL,
  `idregistro` int DEFAULT NULL,
  PRIMARY KEY (`idsolicitudes_online`)
);

-- Existencias en formato de compra (bultos). Suma la cantidad: una venta llama con -n, una anulacion de venta con +n.
DROP PROCEDURE IF EXISTS `agregarArticulosDisponibles`;
CREATE PROCEDURE `agregarArticulosDisponibles`(IN pID int, IN pCantidad double) UPDATE `articulo` SET `Disponibles` = IFNULL(`Disponibles`, 0) + pCantidad WHERE `ID` = pID;

-- Venta al detalle: la cantidad viene en unidades sueltas (positiva) y se resta como Cantidad/Unidades bultos.
DROP PROCEDURE IF EXISTS `agregarArticulosDisponiblesDetallado`;
CREATE PROCEDURE `agregarArticulosDisponiblesDetallado`(IN pID int, IN pCantidad double) UPDATE `articulo` SET `Disponibles` = IFNULL(`Disponibles`, 0) - pCantidad / IFNULL(NULLIF(`Unidades`, 0), 1) WHERE `ID` = pID;
