using System.Collections.Generic;
using Rendara.StandardEntitiesBase;
using Rendara.Utils;
using Rendara.UtilsBase;
using Rendara.XamarinServiciosWebExtension;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Almacen.Mobile.Tests
{
    // Expected values are worked out by hand from the rules in 005's UtilsService.
    public class UtilsServiceTests
    {
        private class Documento : IEntidadDocumento
        {
            public bool ImpuestosIncluidos { get; set; }
            public decimal? TotalBruto { get; set; }
            public decimal? TotalDescuento { get; set; }
            public decimal? TotalBaseImponible { get; set; }
            public decimal? TotalImpuesto { get; set; }
            public decimal TotalRecargo { get; set; }
            public decimal? TotalImporte { get; set; }
        }

        private class Linea : IEntidadDocumentoDetalle
        {
            public int Id { get; set; }
            public int IdProductoServicio { get; set; }
            public decimal Unidades { get; set; }
            public decimal PrecioUnidad { get; set; }
            public decimal DescuentoPorcentaje { get; set; }
            public decimal DescuentoUnidad { get; set; }
            public decimal PorcentajeImpuesto { get; set; }
            public decimal PorcentajeRecargo { get; set; }
            public decimal Bruto { get; set; }
            public decimal Descuento { get; set; }
            public decimal BaseImponible { get; set; }
            public decimal Impuestos { get; set; }
            public decimal? Recargos { get; set; }
            public decimal Importe { get; set; }
        }

        private readonly IUtilsService _utils = new UtilsService();

        /// <summary>
        /// A null Recargos counts as 0 here.
        /// </summary>
        private static void Comprobar(IEntidadDocumentoDetalle l, decimal bruto, decimal descuento, decimal baseImponible, decimal impuestos, decimal recargos, decimal importe)
        {
            Assert.Equal(new[] { bruto, descuento, baseImponible, impuestos, recargos, importe },
                new[] { l.Bruto, l.Descuento, l.BaseImponible, l.Impuestos, l.Recargos.GetValueOrDefault(), l.Importe });
        }

        [Theory]
        [InlineData(121, 21, true, 0, 100)]          // 121 / 1.21
        [InlineData(126.2, 21, true, 5.2, 100)]      // 126.2 / 1.262: the surcharge is taken off too
        [InlineData(10, 21, true, 0, 8.264463)]      // 8.2644628… kept to six decimals
        [InlineData(121, 21, false, 5.2, 121)]       // taxes not included: the price stays
        public void CalcularPrecioUnidad_QuitaImpuestoYRecargoSoloSiEstanIncluidos(double precio, double impuesto, bool incluidos, double recargo, double esperado)
        {
            // The cast from double rounds to 15 significant digits, so 126.2 and 8.264463 arrive
            // as exact decimals.
            Assert.Equal((decimal)esperado, _utils.CalcularPrecioUnidad((decimal)precio, (decimal)impuesto, incluidos, (decimal)recargo));
        }

        [Fact]
        public void CalculoImpuestos_EsLaBasePorElTipo_OLaParteDelImpuestoEnLoIncluido()
        {
            // Not included: 33.33 x 21 % = 6.9993, rounded to two decimals. The surcharge rate
            // plays no part in the tax.
            Assert.Equal(7.00m, _utils.CalculoImpuestos(new Linea { BaseImponible = 33.33m }, false, 21, 5.2m)); // 6.9993
            // 2 x 63.10 with 21 % + 5.2 % included: 126.20 - 100 = 26.20, of which 21 / 26.2 is tax.
            var incluida = new Linea { Unidades = 2, PrecioUnidad = 63.10m, BaseImponible = 100 };
            Assert.Equal(21.00m, _utils.CalculoImpuestos(incluida, true, 21, 5.2m));
            // Discounts come off the gross first: 126.20 - 6.31 (5 %) - 2 x 1 = 117.89; 17.89 x 21 / 26.2 = 14.339…
            var conDescuentos = new Linea { Unidades = 2, PrecioUnidad = 63.10m, DescuentoPorcentaje = 5, DescuentoUnidad = 1, BaseImponible = 100 };
            Assert.Equal(14.34m, _utils.CalculoImpuestos(conDescuentos, true, 21, 5.2m));
            // With both rates 0 the share 0 / 0 is not taken; the tax is 0.
            Assert.Equal(0m, _utils.CalculoImpuestos(incluida, true, 0, 0));
        }

        [Fact]
        public void CalculoRecargo_EsLaBasePorElTipo_OLoQueQuedaTrasElImpuestoEnLoIncluido()
        {
            Assert.Equal(1.25m, _utils.CalculoRecargo(new Linea { BaseImponible = 24 }, false, 21, 5.2m)); // 1.248
            var incluida = new Linea { Unidades = 2, PrecioUnidad = 63.10m, BaseImponible = 100, Impuestos = 21 };
            // Included: 126.20 - 100 base - 21 tax = 5.20 left for the surcharge.
            Assert.Equal(5.20m, _utils.CalculoRecargo(incluida, true, 21, 5.2m));
            // With both rates 0 the surcharge is 0, not a division by zero.
            Assert.Equal(0m, _utils.CalculoRecargo(incluida, true, 0, 0));
        }

        [Fact]
        public void ValorarDetalle_CalculaLaLineaConYSinImpuestosIncluidos()
        {
            // 3 x 10, 10 % and 1 per unit off: gross 30, discount 3 + 3, base 24, tax 5.04, surcharge 1.248.
            var linea = new Linea { Unidades = 3, PrecioUnidad = 10, DescuentoPorcentaje = 10, DescuentoUnidad = 1, PorcentajeImpuesto = 21, PorcentajeRecargo = 5.2m };
            _utils.ValorarDetalle(new Documento(), linea, TipoFiscalidadCuentaEnum.RecargoEquivalencia);
            // The surcharge 1.248 is rounded to 1.25 before the sum: 24 + 5.04 + 1.25 = 30.29.
            Comprobar(linea, 30, 6, 24, 5.04m, 1.25m, 30.29m);

            // Without the equivalence surcharge account the line's surcharge rate is not applied.
            var sinRecargo = new Linea { Unidades = 3, PrecioUnidad = 10, PorcentajeImpuesto = 21, PorcentajeRecargo = 5.2m };
            _utils.ValorarDetalle(new Documento(), sinRecargo);
            // 30 x 21 % = 6.30, so the total is 30 + 6.30 = 36.30.
            Comprobar(sinRecargo, 30, 0, 30, 6.30m, 0, 36.30m);

            // 2 x 12.10 with 21 % included and 1.21 off each unit (also tax included): net 10, gross 20,
            // discount 2, base 18, tax 3.78, total 21.78 = 24.20 - 2.42.
            var incluida = new Linea { Unidades = 2, PrecioUnidad = 12.10m, DescuentoUnidad = 1.21m, PorcentajeImpuesto = 21 };
            _utils.ValorarDetalle(new Documento { ImpuestosIncluidos = true }, incluida);
            Comprobar(incluida, 20, 2, 18, 3.78m, 0, 21.78m);

            // 12.62 with 21 % tax and 5.2 % surcharge included: base 10, tax 2.10, surcharge 0.52.
            var conRecargo = new Linea { Unidades = 1, PrecioUnidad = 12.62m, PorcentajeImpuesto = 21, PorcentajeRecargo = 5.2m };
            _utils.ValorarDetalle(new Documento { ImpuestosIncluidos = true }, conRecargo, TipoFiscalidadCuentaEnum.RecargoEquivalencia);
            // 12.62 / 1.262 = 10. The base plus 2.10 plus 0.52 rebuilds the 12.62 exactly.
            Comprobar(conRecargo, 10, 0, 10, 2.10m, 0.52m, 12.62m);
        }

        [Fact]
        public void ValorarDetalle_LaFiscalidadDeLaCuentaCambiaLosTipos()
        {
            // An exempt account takes the fixed rates given (here 10 % and none).
            var exenta = new Linea { Unidades = 2, PrecioUnidad = 25, PorcentajeImpuesto = 21, PorcentajeRecargo = 5.2m };
            // The fixed 10 replaces the line's 21, and the line's 5.2 surcharge is dropped: 50 x
            // 10 % = 5.
            _utils.ValorarDetalle(new Documento(), exenta, TipoFiscalidadCuentaEnum.Exento, 10);
            Comprobar(exenta, 50, 0, 50, 5, 0, 55);

            // A company account pays no tax; with taxes included it pays the net price.
            var empresa = new Linea { Unidades = 1, PrecioUnidad = 12.10m, PorcentajeImpuesto = 21 };
            _utils.ValorarDetalle(new Documento { ImpuestosIncluidos = true }, empresa, TipoFiscalidadCuentaEnum.Empresa);
            // 12.10 / 1.21 = 10 net, with no tax on it. The total is 10, not the 12.10 charged.
            Comprobar(empresa, 10, 0, 10, 0, 0, 10);
        }

        [Fact]
        public void ValorarDetalle_UnMedioCentimoNoSeVuelveRecargoSinTipoDeRecargo()
        {
            // 1.5 x 1.23 with 21 % included: net 1.016529 -> gross 1.52; 1.845 - 1.52 = 0.325, which
            // is all tax (0.33) since there is no surcharge rate.
            var linea = new Linea { Unidades = 1.5m, PrecioUnidad = 1.23m, PorcentajeImpuesto = 21 };
            _utils.ValorarDetalle(new Documento { ImpuestosIncluidos = true }, linea);
            // The total is gross plus tax: 1.52 + 0.33 = 1.85.
            Comprobar(linea, 1.52m, 0, 1.52m, 0.33m, 0, 1.85m);
        }

        [Fact]
        public void ValorarDocumento_SumaLasLineas_YSinLineasDejaCero()
        {
            var a = new Linea { Bruto = 30, Descuento = 6, BaseImponible = 24, Impuestos = 5.04m, Recargos = 1.25m, Importe = 30.29m };
            var b = new Linea { Bruto = 20, Descuento = 2, BaseImponible = 18, Impuestos = 3.78m, Recargos = null, Importe = 21.78m };
            var documento = new Documento();
            _utils.ValorarDocumento(documento, new List<IEntidadDocumentoDetalle> { a, b });
            // b's null surcharge adds nothing: 1.25 in all. 30.29 + 21.78 = 52.07.
            Assert.Equal(new decimal?[] { 50, 8, 42, 8.82m, 1.25m, 52.07m },
                new[] { documento.TotalBruto, documento.TotalDescuento, documento.TotalBaseImponible, documento.TotalImpuesto, documento.TotalRecargo, documento.TotalImporte });

            // A null list resets every total to 0, overwriting the totals set above.
            _utils.ValorarDocumento(documento, null);
            Assert.Equal(new decimal?[] { 0, 0, 0, 0, 0, 0 },
                new[] { documento.TotalBruto, documento.TotalDescuento, documento.TotalBaseImponible, documento.TotalImpuesto, documento.TotalRecargo, documento.TotalImporte });
        }
    }
}
