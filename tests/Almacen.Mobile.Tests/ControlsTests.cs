using System;
using System.Reflection;
using System.Threading.Tasks;
using Rendara.ControlsNuGet.Controls;
using Rendara.ControlsNuGet.Controls.View;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace Almacen.Mobile.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// Just enough of a platform for bindings to run without a device: work for the main thread
        /// runs at once, and every other member answers its default.
        /// </summary>
        public class PlataformaSinPantalla : DispatchProxy
        {
            protected override object Invoke(MethodInfo metodo, object[] args)
            {
                switch (metodo.Name)
                {
                    case nameof(IPlatformServices.BeginInvokeOnMainThread): ((Action)args[0])(); return null;
                    case nameof(IPlatformServices.GetAssemblies): return new Assembly[0];
                }
                var tipo = metodo.ReturnType;
                return tipo.IsValueType && tipo != typeof(void) ? Activator.CreateInstance(tipo) : null;
            }
        }

        static ControlsTests()
        {
            Device.PlatformServices = DispatchProxy.Create<IPlatformServices, PlataformaSinPantalla>();
        }

        [Theory]
        [InlineData("12,5", "12,5")]
        [InlineData("1.234,56", "1.234,56")]
        [InlineData("-3", "-3")]
        [InlineData("12a,5 €", "12,5")]
        [InlineData("3-4", "34")]
        public void EntryViewNumeric_QuitaLoQueNoEsNumero(string tecleado, string queda)
        {
            var entry = new EntryViewNumeric { Text = tecleado };
            Assert.Equal(queda, entry.Text);
        }

        [Fact]
        public void ControlScanner_UnaLecturaCompletaPasaElCodigoYVaciaLaEntrada()
        {
            var control = new ControlScanner();
            string leido = null;
            control.CompletedLecturaAction = codigo => { leido = codigo; return Task.FromResult<object>("articulo " + codigo); };
            var entrada = control.FindByName<EntryLectorInfrarojos>("barcodeEntry");

            // The reader types the code and ends with Enter.
            entrada.Text = "8412345678905";
            entrada.SendCompleted();

            Assert.Equal("8412345678905", leido);
            Assert.Equal("articulo 8412345678905", control.ObjetoRespuestaAction);
            Assert.Equal(string.Empty, entrada.Text);

            // An empty read does not call the action.
            leido = null;
            entrada.SendCompleted();
            Assert.Null(leido);
        }

        [Fact]
        public void HideableToolBarItem_SaleDeLaBarraYVuelve()
        {
            var pagina = new ContentPage();
            var item = new HideableToolBarItem { Text = "Lista" };
            pagina.ToolbarItems.Add(item);

            item.IsVisible = false;
            Assert.DoesNotContain(item, pagina.ToolbarItems);
            item.IsVisible = true;
            Assert.Contains(item, pagina.ToolbarItems);
        }
    }
}
