using System;
using System.Threading.Tasks;
using Rendara.ControlsNuGet.Controls;
using Rendara.ControlsNuGet.Controls.View;
using Xamarin.Forms;
using Xunit;

namespace Almacen.Mobile.Tests
{
    public class ControlsTests
    {
        /// <summary>The Android stand-in's headless platform: bindings run without a device.</summary>
        static ControlsTests()
        {
            // In the static constructor, Forms.Init runs once before any test in this class.
            Forms.Init(Android.App.Application.Context, null);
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
            // SendCompleted stands for the Enter the reader sends.
            entrada.SendCompleted();

            Assert.Equal("8412345678905", leido);
            // Whatever the action returns is kept on the control.
            Assert.Equal("articulo 8412345678905", control.ObjetoRespuestaAction);
            // The entry is cleared, ready for the next scan.
            Assert.Equal(string.Empty, entrada.Text);

            // An empty read does not call the action.
            leido = null;
            // The entry is already empty here, so this is an empty read.
            entrada.SendCompleted();
            Assert.Null(leido);
        }

        [Fact]
        public void HideableToolBarItem_SaleDeLaBarraYVuelve()
        {
            var pagina = new ContentPage();
            var item = new HideableToolBarItem { Text = "Lista" };
            pagina.ToolbarItems.Add(item);

            // Hiding the item takes it out of the page's ToolbarItems; showing it puts it back.
            item.IsVisible = false;
            Assert.DoesNotContain(item, pagina.ToolbarItems);
            item.IsVisible = true;
            Assert.Contains(item, pagina.ToolbarItems);
        }
    }
}
