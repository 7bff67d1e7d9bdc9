using System;
using System.Linq;
using System.Threading.Tasks;
using Almacen.Extensions;
using Almacen.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xunit;

namespace Almacen.Mobile.Tests
{
    /// <summary>
    /// The app (001) as it starts: its own registrations, resources, pages and tables.
    /// </summary>
    public class AplicacionTests : IDisposable
    {
        /// <summary>
        /// Set only once a database exists, so Dispose deletes only what a test created.
        /// </summary>
        private bool _conBaseDatos;

        public void Dispose()
        {
            if (_conBaseDatos)
            {
                PlataformaPrueba.Borrar();
            }
        }

        /// <summary>
        /// The markup extension is used outside XAML, with no service provider.
        /// </summary>
        private static string Traducir(string clave) => (string)((IMarkupExtension)new TranslateExtension { Text = clave }).ProvideValue(null);

        [Fact]
        public async Task DateTimeUtils_LaFechaDelAlbaranVuelveIgualDeLaBaseDeDatos()
        {
            // Kept in UTC and shown in local time: a zone away from UTC tells the two apart.
            var zonaAnterior = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Europe/Madrid");
            // TimeZoneInfo.Local is cached; clearing the cache makes it read the new TZ.
            TimeZoneInfo.ClearCachedData();
            try
            {
                await PlataformaPrueba.NuevaBaseDatos(typeof(CompraMaestro));
                _conBaseDatos = true;
                var bd = new Rendara.XamarinSqlite.SqliteService();
                var fecha = new DateTime(2024, 7, 3, 10, 15, 0, DateTimeKind.Local);
                var albaran = new CompraMaestro { Fecha = fecha };
                await bd.SaveItemAsync(albaran);

                var leido = (await bd.GetItemsAsync<CompraMaestro>()).Single();
                Assert.Equal(fecha, leido.Fecha);
                // Both the value and its Kind must come back as Local.
                Assert.Equal(DateTimeKind.Local, leido.Fecha.Kind);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zonaAnterior);
                // The cache is cleared again so later tests see the original zone.
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void TranslateExtension_DaElTextoDeLaClave_TambienDeLasQueSoloNombraLaXaml()
        {
            Assert.Equal("Cerrar sesión", Traducir("CerrarSesion"));
            // This key is used only from XAML, yet it must still resolve to its text.
            Assert.Equal("Stock en el almacén", Traducir("LiteralStockNubbix"));
        }
    }
}
