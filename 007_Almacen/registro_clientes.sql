-- Registro de clientes del proveedor (sqlConnectionOnlineClientes): cada instalacion se registra
-- (InicioSecc.clienteOnline), recibe sentencias (consultasOnline) y la consola del proveedor
-- (frmAdministradorSistema) la lista. ClavesActivacion empieza vacia: ningun script crea claves.

CREATE TABLE IF NOT EXISTS `clientes` (
  `idclientes` int NOT NULL AUTO_INCREMENT,
  `nombre` varchar(100) DEFAULT NULL,
  `identificador` varchar(45) DEFAULT NULL,
  `estado` varchar(45) DEFAULT 'normal',
  `deuda` double DEFAULT 0,
  `versiondb` int DEFAULT NULL,
  `claveActivacion` varchar(45) DEFAULT NULL,
  `ip` varchar(45) DEFAULT NULL,
  `vesionSistema` double DEFAULT NULL,
  `RNC` varchar(45) DEFAULT NULL,
  `fehaPrueba` datetime DEFAULT NULL,
  PRIMARY KEY (`idclientes`)
);

CREATE TABLE IF NOT EXISTS `sentenciasSql` (
  `idsentenciasSql` int NOT NULL AUTO_INCREMENT,
  `fecha` datetime DEFAULT NULL,
  `sentencia` text,
  `estado` varchar(45) DEFAULT NULL,
  `idcliente` int DEFAULT NULL,
  `identificador` varchar(45) DEFAULT NULL,
  PRIMARY KEY (`idsentenciasSql`)
);

CREATE TABLE IF NOT EXISTS `ClavesActivacion` (
  `clave` varchar(45) NOT NULL,
  `activada` int DEFAULT 0,
  PRIMARY KEY (`clave`)
);
