using System;
using System.Globalization;
using Rendara.XamarinConverters;
using Xamarin.Forms;
using Xunit;

namespace Almacen.Mobile.Tests
{
    public class ConvertidoresTests
    {
        [Theory]
        [InlineData("12,5", 12.5)]
        [InlineData("-3", -3)]
        [InlineData("", 0)]
        public void DecimalConverter_LeeElNumeroTecleado(string texto, double esperado)
        {
            // es-ES uses a comma for decimals. Empty text gives 0.
            Assert.Equal((decimal)esperado, new DecimalConverter().ConvertBack(texto, typeof(decimal), null, new CultureInfo("es-ES")));
        }

        [Theory]
        [InlineData("12,")]
        [InlineData("-")]
        [InlineData("doce")]
        public void DecimalConverter_LoQueAunNoEsNumeroNoCambiaElValor(string texto)
        {
            // Half-typed input returns DoNothing, so the bound value keeps its last number while
            // the user types.
            Assert.Same(Binding.DoNothing, new DecimalConverter().ConvertBack(texto, typeof(decimal), null, new CultureInfo("es-ES")));
        }
    }
}
