using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Rendara.XamarinServiciosWebBase;

namespace Rendara.XamarinServiciosWebBase
{
    /// <summary>
    /// Kind of server API a call goes to.
    /// </summary>
    public enum TypeService
    {
        TypeServiceNormal,
        TypeServiceV3,
        SIBW,
        PEPNET
    }
}

namespace Rendara.XamarinServiciosWebBase.Management
{
    // Named only in usings so far.
    internal static class EspacioNombres
    {
    }
}

namespace Rendara.XamarinServiciosWebExtensionBase
{
    /// <summary>
    /// Calls to the server API. The answers come back as the server's JSON turned into objects.
    /// </summary>
    public interface IBaseWebService
    {
        Task<object> GetAllEntities(string uri, TypeService tipoServicio, bool conToken);

        Task<object> PostAllEntities(string uri, TypeService tipoServicio, bool conToken);

        Task<T> PostItemObjectAsync<T>(object item, TypeService tipoServicio, string uri, bool conToken);

        Task<bool> EnvioEmail(string uri, string token, JObject datos);
    }
}

namespace Rendara.XamarinServiciosWebExtension
{
    /// <summary>
    /// Base of the app's web service.
    /// </summary>
    public abstract class BaseWebService
    {
    }

    /// <summary>
    /// Tax treatment of an account, which overrides the rates of a document's lines.
    /// </summary>
    public enum TipoFiscalidadCuentaEnum
    {
        Empresa,
        Exento,
        NoSujeto,
        RecargoEquivalencia,
        ExportacionNoSujetoArticulo21,
        ExportacionNoSujetoArticulo22,
        OperacionSujetoNoExento,
        ReglasLocalizacion
    }
}
