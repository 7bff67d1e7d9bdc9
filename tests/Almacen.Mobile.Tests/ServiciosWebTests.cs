using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Rendara.XamarinServiciosWeb;
using Rendara.XamarinServiciosWebBase;
using Rendara.XamarinServiciosWebExtension;
using Xunit;

namespace Almacen.Mobile.Tests
{
    /// <summary>
    /// The web clients against a local HTTP listener that answers as the server: "V2" paths in
    /// the envelope {success, message, response}, "V3" paths the bare object, and only to the
    /// bearer token "tok".
    /// </summary>
    public class ServiciosWebTests : IDisposable
    {
        public class Cosa
        {
            public string Nombre { get; set; }
        }

        public class Cliente : ApiClient
        {
            public Cliente(string direccion) : base(direccion, 1) { }

            public Task<IResponse<Cosa>> CosaV2(string ruta) => GetAsyncV2<Cosa>(ruta, "tok");

            public Task<Cosa> CosaV3(string ruta, Dictionary<string, string> parametros = null) => GetAsyncV3<Cosa>(ruta, "tok", parametros);

            public Task<Cosa> EnviarV3(Cosa cosa) => PostAsyncV3<Cosa, Cosa>("/api/v3/eco", "tok", cosa);
        }

        public class Servicio : BaseWebService
        {
            public override string GetToken() => "tok";

            public Task<Cosa> V2(Func<Task<IResponse<Cosa>>> llamada) => GetServiceBaseV2(llamada);

            public Task<Cosa> V3(Func<Task<Cosa>> llamada) => GetServiceBaseV3(llamada);
        }

        private readonly HttpListener _servidor = new HttpListener();
        private readonly string _direccion;

        public ServiciosWebTests()
        {
            // Port 0 makes the system pick a free loopback port. The TcpListener is stopped so
            // that HttpListener can bind that same port.
            var puerto = new TcpListener(IPAddress.Loopback, 0);
            puerto.Start();
            _direccion = $"http://localhost:{((IPEndPoint)puerto.LocalEndpoint).Port}/";
            puerto.Stop();
            _servidor.Prefixes.Add(_direccion);
            _servidor.Start();
            // The loop runs on its own task so the constructor returns. It ends when Dispose
            // closes the listener.
            Task.Run(Atender);
            // ApiUri is static and shared by every test. It is set again per test, since a test
            // later points it at a dead port. This only holds because the assembly turns off
            // parallel test runs.
            BaseWebService.ApiUri = _direccion;
        }

        public void Dispose() => _servidor.Close();

        private async Task Atender()
        {
            while (_servidor.IsListening)
            {
                HttpListenerContext contexto;
                // Close makes GetContextAsync throw. Catching that is how the loop stops.
                try { contexto = await _servidor.GetContextAsync(); } catch { return; }
                var peticion = contexto.Request;
                var ruta = peticion.Url.AbsolutePath;
                string cuerpo;
                var estado = 200;
                // The connection check is answered before the token check, so it succeeds with no
                // token at all.
                if (ruta == "/api/v3/conexion/") cuerpo = "true";
                else if (peticion.Headers["Authorization"] != "Bearer tok") { estado = 401; cuerpo = ""; }
                else if (ruta == "/api/v2/cosa") cuerpo = "{ \"success\": true, \"message\": null, \"response\": { \"Nombre\": \"Uno\" } }";
                else if (ruta == "/api/v2/falla") cuerpo = "{ \"success\": false, \"message\": \"no\", \"response\": { \"Nombre\": \"nada\" } }";
                else if (ruta == "/api/v3/cosa") cuerpo = $"{{ \"Nombre\": \"Dos {peticion.QueryString["id"]}\" }}";
                else if (ruta == "/api/v3/eco") cuerpo = new System.IO.StreamReader(peticion.InputStream).ReadToEnd();
                else if (ruta == "/api/v2/lista") cuerpo = "{ \"success\": true, \"response\": [ { \"Id\": 2 } ] }";
                else if (ruta == "/api/v3/lista") cuerpo = "[ { \"Id\": 1 } ]";
                else { estado = 500; cuerpo = "fallo"; }
                // The status must be set before the first write, because the headers go out with
                // the body.
                contexto.Response.StatusCode = estado;
                var datos = Encoding.UTF8.GetBytes(cuerpo);
                await contexto.Response.OutputStream.WriteAsync(datos, 0, datos.Length);
                contexto.Response.Close();
            }
        }

        [Fact]
        public async Task ApiClient_LeeElSobreV2YElObjetoV3_ConElToken()
        {
            var cliente = new Cliente(_direccion);

            var v2 = await cliente.CosaV2("/api/v2/cosa");
            Assert.True(v2.success);
            Assert.Equal("Uno", v2.response.Nombre);
            // The query parameter reaches the server and comes back in the name: "Dos " + "5".
            Assert.Equal("Dos 5", (await cliente.CosaV3("/api/v3/cosa", new Dictionary<string, string> { { "id", "5" } })).Nombre);
            Assert.Equal("Tres", (await cliente.EnviarV3(new Cosa { Nombre = "Tres" })).Nombre);
            // A 500 from the server reaches the caller of ApiClient as an exception.
            await Assert.ThrowsAsync<System.Net.Http.HttpRequestException>(() => cliente.CosaV3("/api/v3/nada"));
        }

        [Fact]
        public async Task BaseWebService_UnFalloDaElValorPorDefecto_YGetAllEntitiesSacaElSobre()
        {
            var servicio = new Servicio();
            var cliente = new Cliente(_direccion);

            Assert.Equal("Uno", (await servicio.V2(() => cliente.CosaV2("/api/v2/cosa"))).Nombre);
            // When success is false the result is null, even though the envelope carries a
            // response object.
            Assert.Null(await servicio.V2(() => cliente.CosaV2("/api/v2/falla")));
            // The same 500 that throws through ApiClient comes back from the service as null.
            Assert.Null(await servicio.V3(() => cliente.CosaV3("/api/v3/nada")));
            Assert.True(await servicio.ComprobarConexion());

            // A normal service unwraps the V2 envelope to its array. AllInOneApi takes the bare V3
            // array as it is.
            Assert.Equal(2, ((JArray)await servicio.GetAllEntities("/api/v2/lista", TypeService.TypeServiceNormal, true))[0]["Id"].Value<int>());
            Assert.Equal(1, ((JArray)await servicio.GetAllEntities("/api/v3/lista", TypeService.AllInOneApi, true))[0]["Id"].Value<int>());

            // Nothing here answers on port 1. The check must return false there, not throw.
            BaseWebService.ApiUri = "http://localhost:1/";
            Assert.False(await servicio.ComprobarConexion());
        }
    }
}
