namespace Almacen
{
    /// <summary>
    /// Cadenas de conexión del programa. Todas salen de config.json (ConfiguracionPortable):
    /// conexionServidor (base local), sqlConnectionOnline (copia hospedada) y
    /// sqlConnectionOnlineClientes (registro de clientes del proveedor).
    /// </summary>
    public static class ConexionDB
    {
        public static string obtenerConexion()
        {
            return ConfiguracionPortable.LeerConfiguracion("conexionServidor");
        }

        public static string obtenerConexionOnline()
        {
            return ConfiguracionPortable.LeerConfiguracion("sqlConnectionOnline");
        }

        public static string sqlConnectionOnlineClietes
        {
            get { return ConfiguracionPortable.LeerConfiguracion("sqlConnectionOnlineClientes"); }
        }

        // Cambia el servidor local; se guarda en config.json y vale desde la próxima conexión.
        public static void agregarConexion(string conexion)
        {
            ConfiguracionPortable.EscribirConfiguracion("conexionServidor", conexion);
        }
    }
}
