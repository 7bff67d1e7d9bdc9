using Rendara.StandardLoginServiceBase;
using Rendara.XamarinLogBase;
using Plugin.DeviceInfo.Abstractions;
using Almacen.Models.Enumerados;

namespace Almacen
{
    public partial class GlobalValues
    {
        public const int PERIODO_SINCRONIZACION = 60;

        public const string CODIGOAPLICACIONDISPOSITIVO = "STOCK";

        public const string CODIGOAPLICACION = "AlfaTPO-STOCK";

        public const string NOMBREAPPAZURE = "AppNubbixStock";

        /// <summary>
        /// Negative so it cannot collide with a real positive id.
        /// </summary>
        public const int ID_NUBBIX_COMPLETADO = -9999;

        public const int ID_UNIDAD_MEDIDA_DEFECTO_NUBBIX = 12;

        // Necesario para obtener el token de autorización para el acceso a WebServices
        public static TokenUsuario Tokenusuario { get; set; }

        // Necesario para comunicarse con los servicios web
        public static string Token { get; set; }

        // Necesario para comunicarse con los servicios web. Realmente se usa para la suscripcion
        public static string Usuario { get; set; }

        public static string Suscripcion { get; set; }

        // Tipo de entorno de ejecución para administrador
        public static EntornosEnum EntornoSuscripcion { get; set; } = EntornosEnum.Produccion;

        // Dirección del servidor para todos los entornos (ajuste ALMACEN_URL_SERVIDOR); vacía = la de cada entorno
        public static string UrlServidor { get; set; } = System.Environment.GetEnvironmentVariable("ALMACEN_URL_SERVIDOR");

        // Flag para indicar si un usuario es administrador
        public static bool EsAdministrador { get; set; }

        // Necesario para comunicarse con los servicios web
        public static int NUMERODISPOSITIVOLOCAL { get; set; }

        // Necesario para comunicarse con los servicios web
        public static int NUMERODISPOSITIVOFRONTAL { get; set; }

        public static string NOMBREDISPOSITIVO { get; set; }

        public static int IdGrupoPermisos { get; set; }

        // LOG
        public static ILogManager LOG { get; set; }

        // Sincronizando con Servicios WEB
        public static bool SINCRONIZANDO { get; set; } = false;

        /// <summary>
        /// Write-only from outside; read only through DEVICE_ID and DEVICE_NAME.
        /// </summary>
        public static IDeviceInfo DEVICE_INFO { private get; set; }

        /// <summary>
        /// The result never exceeds 50 characters and always ends with CODIGOAPLICACIONDISPOSITIVO.
        /// </summary>
        public static string DEVICE_ID
        {
            get
            {
                // "STOCK" is 5 characters, so an Id longer than 45 is cut to its first 45 and the
                // suffix is added, giving exactly 50; a shorter Id keeps its full length plus 5.
                if (DEVICE_INFO?.Id?.Length > (50 - CODIGOAPLICACIONDISPOSITIVO.Length))
                    return DEVICE_INFO?.Id?.Substring(0, 50 - CODIGOAPLICACIONDISPOSITIVO.Length) + CODIGOAPLICACIONDISPOSITIVO;
                else
                    return DEVICE_INFO?.Id + CODIGOAPLICACIONDISPOSITIVO;
            }
        }

        /// <summary>
        /// Null when DEVICE_INFO has not been set.
        /// </summary>
        public static string DEVICE_NAME => DEVICE_INFO?.DeviceName;
    }

}
