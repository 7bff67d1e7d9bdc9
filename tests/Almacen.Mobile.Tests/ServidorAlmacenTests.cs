using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Almacen.Models;
using Almacen.Models.Enumerados;
using Almacen.Services.WebService;
using AlmacenServidor;
using Xunit;

namespace Almacen.Mobile.Tests
{
    /// <summary>
    /// The app's own web service against the replacement server (stubs/AlmacenServidor), started
    /// in-process on a free loopback port with a data file made here; the app reaches it through
    /// its server address setting.
    /// </summary>
    public class ServidorAlmacenTests
    {
        const string DATOS = @"{
  ""Suscripciones"": [ { ""Nombre"": ""DEMO"", ""Entorno"": 4 } ],
  ""Usuarios"": [ { ""Suscripcion"": ""DEMO"", ""Usuario"": ""ana"", ""Password"": ""secreta"", ""EsAdministrador"": true, ""Grupo"": 3, ""PersonaAsociada"": 7 } ],
  ""Almacen"": [ { ""Id"": 5, ""Descripcion"": ""Central"", ""Codigo"": ""CEN"" } ],
  ""Articulo"": [ { ""Id"": 1, ""Codigo"": ""A1"", ""Nombre"": ""Atun"" }, { ""Id"": 2, ""Codigo"": ""A2"", ""Nombre"": ""Tomate"" } ]
}";

        [Fact]
        public async Task LaAppEntraDescargaYConfirmaLosCambiosDeProductos()
        {
            var archivo = Path.GetTempFileName();
            File.WriteAllText(archivo, DATOS);
            var escucha = new TcpListener(IPAddress.Loopback, 0);
            escucha.Start();
            var puerto = ((IPEndPoint)escucha.LocalEndpoint).Port;
            escucha.Stop();
            var datos = Datos.DesdeArchivo(archivo);
            var servidor = Servidor.Crear(datos, puerto);
            await servidor.StartAsync();
            try
            {
                GlobalValues.UrlServidor = $"http://127.0.0.1:{puerto}";
                var ws = new WebService();

                Assert.False(await ws.ValidateCredenciales(new Credenciales { Suscripcion = "DEMO", Usuario = "ana", Password = "mala" }));
                Assert.True(await ws.ValidateCredenciales(new Credenciales { Suscripcion = "DEMO", Usuario = "ana", Password = "secreta" }));
                Assert.Equal(7, GlobalValues.Tokenusuario.Erp.PersonaAsociada);
                Assert.Equal(3, GlobalValues.IdGrupoPermisos);

                var almacen = Assert.Single(await ws.GetAlmacenes());
                Assert.Equal((5, "Central"), (almacen.Id, almacen.Descripcion));

                GlobalValues.NUMERODISPOSITIVOLOCAL = (await ws.SaveDispositivoLocal(new DispositivoLocal { Identificador = "TEL1STOCK", Nombre = "tel" })).Id;
                // A product changed and one removed on the server reach the device, until it confirms them.
                datos.Guardar("Articulo", new JsonObject { ["Id"] = 1, ["Codigo"] = "A1", ["Nombre"] = "Atun claro" });
                datos.Borrar("Articulo", 2);
                var cambios = await ws.GetProductosCambios();
                Assert.Equal("Atun claro", cambios.Single(a => a.Id == 1 && a.TipoCambio == (short)TipoCambio.Actualizar).Nombre);
                Assert.Contains(cambios, a => a.Id == 2 && a.TipoCambio == (short)TipoCambio.Borrar);
                Assert.True(await ws.BorrarEntidadesCambios(new[] { 1, 2 }, TipoEntidadCambio.Productos));
                Assert.Empty(await ws.GetProductosCambios());

                // After logout the token is no longer taken.
                Assert.True(await ws.LogOut());
                Assert.Null(await ws.GetAlmacenes());
            }
            finally
            {
                GlobalValues.UrlServidor = null;
                await servidor.StopAsync();
                File.Delete(archivo);
            }
        }
    }
}
