using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rendara.XamarinLogBase;
using Rendara.XamarinServiciosWebBase;
using Rendara.XamarinServiciosWebExtensionBase;
using Rendara.XamarinViewModelsBase;

namespace Rendara.XamarinServiciosWebBase
{
    /// <summary>
    /// Kind of server API a call goes to. TypeServiceNormal and SIBW answer in the envelope
    /// {success, message, response}; TypeServiceV3, AllInOneApi and PEPNET answer the bare object.
    /// </summary>
    public enum TypeService
    {
        TypeServiceNormal,
        TypeServiceV3,
        AllInOneApi,
        SIBW,
        PEPNET
    }

    /// <summary>The envelope of a "V2" answer.</summary>
    public interface IResponse<T>
    {
        bool success { get; set; }

        string message { get; set; }

        T response { get; set; }
    }

    public class Response<T> : IResponse<T>
    {
        public bool success { get; set; }

        public string message { get; set; }

        public T response { get; set; }
    }

    /// <summary>The HTTP side both web clients share.</summary>
    internal static class Http
    {
        /// <summary>
        /// The address of the path (and query) under the base address. A null value of the query
        /// goes as an empty one.
        /// </summary>
        public static string Direccion(string baseDireccion, string ruta, IDictionary<string, string> parametros = null)
        {
            var direccion = (baseDireccion ?? string.Empty).TrimEnd('/') + "/" + (ruta ?? string.Empty).TrimStart('/');
            if (parametros != null && parametros.Count > 0)
            {
                var consulta = string.Join("&", parametros.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? string.Empty)));
                direccion += (!direccion.Contains("?") ? "?" : direccion.EndsWith("?") || direccion.EndsWith("&") ? string.Empty : "&") + consulta;
            }
            return direccion;
        }

        /// <summary>
        /// Sends the request, with the token as a bearer one when there is a token, and answers the
        /// body; an answer that is no success throws, with its status and body.
        /// </summary>
        public static async Task<string> Enviar(HttpClient cliente, HttpMethod metodo, string direccion, string token, object cuerpo = null)
        {
            using (var peticion = new HttpRequestMessage(metodo, direccion))
            {
                if (!string.IsNullOrEmpty(token))
                {
                    peticion.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                }
                if (cuerpo != null)
                {
                    peticion.Content = new StringContent(JsonConvert.SerializeObject(cuerpo), Encoding.UTF8, "application/json");
                }
                using (var respuesta = await cliente.SendAsync(peticion).ConfigureAwait(false))
                {
                    var texto = respuesta.Content == null ? null : await respuesta.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!respuesta.IsSuccessStatusCode)
                    {
                        throw new HttpRequestException($"{metodo} {direccion}: {(int)respuesta.StatusCode} {respuesta.ReasonPhrase} {texto}");
                    }
                    return texto;
                }
            }
        }
    }
}

namespace Rendara.XamarinServiciosWeb
{
    /// <summary>
    /// Base of the app's REST client: JSON over HTTP under the base address, with the token of
    /// each call (or Token) as a bearer token. The "V2" calls answer the envelope, the "V3" calls
    /// the bare object; an HTTP error throws.
    /// </summary>
    public class ApiClient
    {
        private readonly HttpClient _cliente;
        private readonly string _baseDireccion;

        public ApiClient(string baseEndpoint, int timeoutMinutos)
        {
            _baseDireccion = baseEndpoint;
            _cliente = new HttpClient { Timeout = TimeSpan.FromMinutes(timeoutMinutos) };
        }

        /// <summary>The token of the calls that give none.</summary>
        public string Token { get; set; }

        protected Task<IResponse<T>> GetAsyncV2<T>(string url, string token, Dictionary<string, string> parametros = null)
        {
            return Llamar<IResponse<T>, Response<T>>(HttpMethod.Get, url, token, parametros, null);
        }

        protected Task<T> GetAsyncV3<T>(string url, string token, Dictionary<string, string> parametros = null)
        {
            return Llamar<T, T>(HttpMethod.Get, url, token, parametros, null);
        }

        protected Task<IResponse<T>> PostAsyncV2<T, B>(string url, string token, B cuerpo)
        {
            return Llamar<IResponse<T>, Response<T>>(HttpMethod.Post, url, token, null, cuerpo);
        }

        protected Task<T> PostAsyncV3<T, B>(string url, string token, B cuerpo)
        {
            return Llamar<T, T>(HttpMethod.Post, url, token, null, cuerpo);
        }

        /// <summary>True when the server answers true, or answers success with no body.</summary>
        protected async Task<bool> DeleteAsyncV3(string url, string token, Dictionary<string, string> parametros = null)
        {
            var texto = await Http.Enviar(_cliente, HttpMethod.Delete, Http.Direccion(_baseDireccion, url, parametros), token ?? Token).ConfigureAwait(false);
            return string.IsNullOrWhiteSpace(texto) || JsonConvert.DeserializeObject<bool>(texto);
        }

        private async Task<R> Llamar<R, L>(HttpMethod metodo, string url, string token, Dictionary<string, string> parametros, object cuerpo) where L : R
        {
            var texto = await Http.Enviar(_cliente, metodo, Http.Direccion(_baseDireccion, url, parametros), token ?? Token, cuerpo).ConfigureAwait(false);
            return string.IsNullOrWhiteSpace(texto) ? default(R) : JsonConvert.DeserializeObject<L>(texto);
        }
    }
}

namespace Rendara.XamarinServiciosWebExtensionBase
{
    /// <summary>
    /// Calls to the server API at BaseWebService.ApiUri. The answers come back as the server's
    /// JSON, out of the envelope where the kind of API has one.
    /// </summary>
    public interface IBaseWebService
    {
        /// <summary>True when the server answers.</summary>
        Task<bool> ComprobarConexion();

        Task<object> GetAllEntities(string uri, TypeService tipoServicio, bool conToken);

        Task<object> PostAllEntities(string uri, TypeService tipoServicio, bool conToken);

        Task<T> PostItemObjectAsync<T>(object item, TypeService tipoServicio, string uri, bool conToken);

        /// <summary>Posts the mail (datos) to be sent; true when the server takes it.</summary>
        Task<bool> EnvioEmail(string uri, string token, JObject datos);
    }
}

namespace Rendara.XamarinServiciosWebExtension
{
    /// <summary>
    /// Base of the app's web service. ApiUri is the server's address, for every instance; the
    /// token is the one GetToken gives. GetServiceBaseV2/V3 run a call of the app's client: a
    /// failed call, an HTTP error or a "V2" answer without success is written to the log and gives
    /// the default value.
    /// </summary>
    public abstract class BaseWebService : IBaseWebService
    {
        private const string RUTA_CONEXION = "/api/v3/conexion/";

        private static readonly HttpClient Cliente = new HttpClient { Timeout = TimeSpan.FromMinutes(5) };

        protected BaseWebService()
        {
            Log = Locator.Instance.Resolve<ILogManager>();
        }

        public static string ApiUri { get; set; }

        protected ILogManager Log { get; set; }

        public abstract string GetToken();

        public async Task<bool> ComprobarConexion()
        {
            try
            {
                await Http.Enviar(Cliente, HttpMethod.Get, Http.Direccion(ApiUri, RUTA_CONEXION), null).ConfigureAwait(false);
                return true;
            }
            catch (Exception ex)
            {
                Log?.WriteLog(LevelLog.TRACE, GetType().ToString(), nameof(ComprobarConexion), ex.Message);
                return false;
            }
        }

        public async Task<object> GetAllEntities(string uri, TypeService tipoServicio, bool conToken)
        {
            return await Llamar(HttpMethod.Get, uri, tipoServicio, conToken, null).ConfigureAwait(false);
        }

        public async Task<object> PostAllEntities(string uri, TypeService tipoServicio, bool conToken)
        {
            return await Llamar(HttpMethod.Post, uri, tipoServicio, conToken, new JObject()).ConfigureAwait(false);
        }

        /// <summary>For T object a whole number comes back as an int.</summary>
        public async Task<T> PostItemObjectAsync<T>(object item, TypeService tipoServicio, string uri, bool conToken)
        {
            var respuesta = await Llamar(HttpMethod.Post, uri, tipoServicio, conToken, item).ConfigureAwait(false);
            if (respuesta == null || respuesta.Type == JTokenType.Null)
            {
                return default(T);
            }
            if (typeof(T) == typeof(object) && respuesta is JValue valor)
            {
                return (T)(valor.Type == JTokenType.Integer ? Convert.ToInt32(valor.Value) : valor.Value);
            }
            return respuesta.ToObject<T>();
        }

        public async Task<bool> EnvioEmail(string uri, string token, JObject datos)
        {
            var texto = await Http.Enviar(Cliente, HttpMethod.Post, Http.Direccion(ApiUri, uri), token, datos).ConfigureAwait(false);
            var respuesta = string.IsNullOrWhiteSpace(texto) ? null : JToken.Parse(texto);
            return respuesta?.Type != JTokenType.Boolean || respuesta.ToObject<bool>();
        }

        protected async Task<T> GetServiceBaseV2<T>(Func<Task<IResponse<T>>> llamada)
        {
            try
            {
                var tarea = llamada();
                var respuesta = tarea == null ? null : await tarea.ConfigureAwait(false);
                if (respuesta != null && !respuesta.success)
                {
                    Log?.WriteLog(LevelLog.ERROR, GetType().ToString(), nameof(GetServiceBaseV2), respuesta.message);
                }
                return respuesta != null && respuesta.success ? respuesta.response : default(T);
            }
            catch (Exception ex)
            {
                Log?.WriteLogErr(GetType().ToString(), nameof(GetServiceBaseV2), ex);
                return default(T);
            }
        }

        protected async Task<T> GetServiceBaseV3<T>(Func<Task<T>> llamada)
        {
            try
            {
                var tarea = llamada();
                return tarea == null ? default(T) : await tarea.ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Log?.WriteLogErr(GetType().ToString(), nameof(GetServiceBaseV3), ex);
                return default(T);
            }
        }

        /// <summary>The answer's JSON, out of its envelope; an envelope without success throws.</summary>
        private async Task<JToken> Llamar(HttpMethod metodo, string uri, TypeService tipoServicio, bool conToken, object cuerpo)
        {
            var texto = await Http.Enviar(Cliente, metodo, Http.Direccion(ApiUri, uri), conToken ? GetToken() : null, cuerpo).ConfigureAwait(false);
            var respuesta = string.IsNullOrWhiteSpace(texto) ? null : JToken.Parse(texto);
            if (respuesta != null && (tipoServicio == TypeService.TypeServiceNormal || tipoServicio == TypeService.SIBW))
            {
                if (!(respuesta.Value<bool?>("success") ?? false))
                {
                    throw new InvalidOperationException($"{uri}: {respuesta.Value<string>("message")}");
                }
                return respuesta["response"];
            }
            return respuesta;
        }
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
