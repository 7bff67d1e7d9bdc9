using System;
using System.Threading.Tasks;
using Almacen.Models;
using Rendara.XamarinSqliteBase;
using MoreLinq;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Almacen.Helpers
{
    /* La valoracion del albarán se realiza linea a linea y los totales no son mas que la suma de todas las lineas */
    public class CalculoValoracionAlbaran
    {
        private readonly ISqliteService _sqliteService;

        public CalculoValoracionAlbaran(ISqliteService sqliteService)
        {
            _sqliteService = sqliteService;
        }

        /// <summary>
        /// Recomputes the header totals as the plain sum of each line's stored values, without
        /// revaluing any line. With consultarBBDD the lines are reloaded from SQLite by
        /// IdCompraMaestro and then replace compraMaestro.ComprasDetalle.
        /// </summary>
        public async Task<CompraMaestro> ValorarLineaCompraMaestro(CompraMaestro compraMaestro, bool consultarBBDD = false)
        {
            try
            {
                ObservableCollection<CompraDetalle> comprasDetalle = null;
                if (consultarBBDD)
                {
                    comprasDetalle = new ObservableCollection<CompraDetalle>(
                        await _sqliteService.GetItemsWithChildrenAsync<CompraDetalle>(
                                    w => w.IdCompraMaestro == compraMaestro.Id
                                    ));

                }
                else
                {
                    comprasDetalle = compraMaestro.ComprasDetalle;
                }
                decimal totalBi = 0;
                decimal totalIp = 0;
                decimal totalBr = 0;
                decimal total = 0;
                decimal totalDto = 0;

                // An empty or null line collection leaves every total at zero, so the header ends
                // up with 0.00 totals rather than keeping its old ones.
                if (comprasDetalle != null && comprasDetalle.Any())
                {
                    foreach (var compraDetalle in comprasDetalle)
                    {
                        totalBi += compraDetalle.BaseImponible;
                        totalIp += compraDetalle.Impuestos;
                        totalBr += compraDetalle.Bruto;
                        total += compraDetalle.Importe;
                        totalDto += compraDetalle.Descuentos;
                    }
                }
                // Only the sums are rounded to 2 decimals; each line value is added unrounded as
                // stored.
                compraMaestro.TotalBaseImponible = Math.Round(totalBi, 2);
                compraMaestro.TotalBruto = Math.Round(totalBr, 2);
                compraMaestro.TotalImporte = Math.Round(total, 2);
                compraMaestro.TotalImpuesto = Math.Round(totalIp, 2);
                compraMaestro.TotalDescuento = Math.Round(totalDto, 2);
                compraMaestro.ComprasDetalle = comprasDetalle;
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the same instance is returned, possibly with some
                // totals already overwritten.
                GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), "ValorarLineaCompraMaestro", ex);
            }
            return compraMaestro;
        }


        /* Calcula el valor del decuento en funcion de la unidad aplicando los impuestos solo en el caso de que estén incluidos */
        private decimal CalcularDescuentoUnidad(CompraDetalle compraDetalle, bool impuestosIncluidos, TipoImpuesto tipoImpuesto)
        {
            decimal descuento = 0;
            try
            {
                // The per-unit discount scales with the converted quantity, e.g. 12 units with
                // factor 6 and 0.50 off per unit gives 2 × 0.50 = 1.00.
                if (compraDetalle.DescuentoUnidad > 0)
                {
                    if (impuestosIncluidos)
                    {
                        // With taxes included the per-unit discount is taken off net of tax, e.g.
                        // 2 units, 21 % tax, 1.21 off gives 2 / 1.21 × 1.21 = 2.00.
                        descuento = Math.Round(((compraDetalle.FactorConversion.HasValue ? (compraDetalle.Unidades / compraDetalle.FactorConversion.Value) : compraDetalle.Unidades) / (1 + (((tipoImpuesto?.PorcentajeImpuesto ?? 0) / 100))) * compraDetalle.DescuentoUnidad), 2);
                    }
                    else
                    {
                        descuento = Math.Round(((compraDetalle.FactorConversion.HasValue ? (compraDetalle.Unidades / compraDetalle.FactorConversion.Value) : compraDetalle.Unidades) * compraDetalle.DescuentoUnidad), 2);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), "CalcularDescuentoUnidad", ex);
            }
            return descuento;
        }

        private decimal CalcularDescuentoPorcentaje(CompraDetalle compraDetalle)
        {
            decimal descuentoPorcentaje = 0;
            try
            {
                if (compraDetalle.DescuentoPorcentaje > 0)
                {
                    // The percentage applies to Bruto, so it must run after Bruto is set and
                    // before shipping is added to it; e.g. 50.00 at 10 % gives 5.00.
                    descuentoPorcentaje = Math.Round(((compraDetalle.Bruto / 100) * compraDetalle.DescuentoPorcentaje), 2);
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), "ValorarLineaCompraDetalle - Descuento porcentaje", ex);
            }
            return descuentoPorcentaje;
        }

        private decimal CalculoImpuestos(CompraDetalle compraDetalle, bool impuestosIncluidos, TipoImpuesto tipoImpuesto, decimal gastosPorte = 0)
        {
            decimal impuestos = 0;
            try
            {
                if (impuestosIncluidos)
                {
                    // With taxes included the tax is worked out as the difference between the
                    // gross total with tax and the base. Shipping plus its tax enters here, e.g.
                    // 10.00 at 21 % gives 12.10.
                    decimal impuestosGastosPorte = Math.Round(gastosPorte + ((gastosPorte / 100) * tipoImpuesto.PorcentajeImpuesto), 2);

                    // These discounts use the converted quantity and the PrecioUnidad with tax,
                    // as Bruto does.
                    decimal unidades = compraDetalle.FactorConversion.HasValue ? compraDetalle.Unidades / compraDetalle.FactorConversion.Value : compraDetalle.Unidades;
                    decimal descuentoUnidad = Math.Round(unidades * compraDetalle.DescuentoUnidad, 2);
                    decimal descuentoPorcentaje = Math.Round(((unidades * compraDetalle.PrecioUnidad) / 100) * compraDetalle.DescuentoPorcentaje, 2);
                    decimal descuento = descuentoUnidad + descuentoPorcentaje;  //suma de descuentos

                    impuestos = Math.Round(unidades * compraDetalle.PrecioUnidad + impuestosGastosPorte - descuento - compraDetalle.BaseImponible, 2);
                }
                else
                {
                    // Without included taxes the tax is simply the percentage of the base, e.g.
                    // 100.00 at 21 % gives 21.00.
                    impuestos = Math.Round(((compraDetalle.BaseImponible / 100) * tipoImpuesto.PorcentajeImpuesto), 2);
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), "CalculoImpuestos", ex);
            }
            return impuestos;
        }

        private decimal CalculoGastosPorteDetalle(decimal precioGastosPorte, CompraDetalle compraDetalle)
        {
            decimal gastosPorteDetalle = 0;
            try
            {
                if(precioGastosPorte > 0)
                {
                    // The per-unit shipping price, already without tax, is multiplied by the
                    // converted quantity, as Bruto is.
                    gastosPorteDetalle = Math.Round(precioGastosPorte * (compraDetalle.FactorConversion.HasValue ? compraDetalle.Unidades / compraDetalle.FactorConversion.Value : compraDetalle.Unidades), 2);
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), "CalculoGastosPorteDetalle", ex);
            }
            return gastosPorteDetalle;
        }

        /// <summary>
        /// Revalues every line, spreading TotalGastosPorte over the lines in proportion to their
        /// gross value, then resums the header totals.
        /// </summary>
        public async Task<CompraMaestro> ValorarLineasConGastosPorte(CompraMaestro compraMaestro)
        {
            decimal factorConversionGastosPorte = 0;
            decimal importeBaseImponible = 0;
            decimal importeImpuestos = 0;
            decimal importeBruto = 0;
            decimal importe = 0;
            decimal importeDescuento = 0;

            try
            {
                // The ratio uses the header TotalBruto from before this revaluation, less the
                // shipping a previous valuation already put on the lines, so the totals must
                // already be valued and valuing again gives the same result. If that gross is
                // zero, dividing by it throws and only the log catches it. Example: shipping 10
                // over gross 200 gives a factor of 0.05.
                if(compraMaestro.TotalGastosPorte > 0)
                {
                    factorConversionGastosPorte = (compraMaestro.TotalGastosPorte / (compraMaestro.TotalBruto.GetValueOrDefault() - compraMaestro.ComprasDetalle.Sum(l => l.GastosPorte)));
                }

                // A null ComprasDetalle throws here; the error is caught and logged, and the
                // totals are left unchanged.
                foreach (var compraDetalle in compraMaestro.ComprasDetalle)
                {
                    await ValorarLineaCompraDetalle(compraMaestro, compraDetalle, factorConversionGastosPorte);
                    importeBaseImponible += compraDetalle.BaseImponible;
                    importeImpuestos += compraDetalle.Impuestos;
                    importeBruto += compraDetalle.Bruto;
                    importe += compraDetalle.Importe;
                    importeDescuento += compraDetalle.Descuentos;
                }

                compraMaestro.TotalBaseImponible = Math.Round(importeBaseImponible, 2);
                compraMaestro.TotalBruto = Math.Round(importeBruto, 2);
                compraMaestro.TotalImporte = Math.Round(importe, 2);
                compraMaestro.TotalImpuesto = Math.Round(importeImpuestos, 2);
                compraMaestro.TotalDescuento = Math.Round(importeDescuento, 2);
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), "ValorarLineasConGastosPorte", ex);
            }
            return compraMaestro;
        }

        /*
         * Calculos
         * El bruto simpre se calcula siempre a partir de la cantidad convertida y del precio de la unidad
         * Los descuentos si estan incluida en el precio entonces se calculan a partir del precio de la unidad
         * Si no estan incluidos en el precio los impuestos entonces el sistema calcula el importe de esos impuesto a partir de la cantidad convertida y el importe bruto
         * */
        public async Task<CompraDetalle> ValorarLineaCompraDetalle(CompraMaestro compraMaestro, CompraDetalle compraDetalle, decimal factorConversionGastosPorte = 0)
        {
            try
            {
                decimal descuentoUnidad = 0;
                decimal descuentoPorcentaje = 0;

                decimal precioUnidadConIVA=0;
                decimal precioUnidadGastosPorte = 0;

                // tipoImpuesto may be null: the line is then valued without tax.
                var tipoImpuesto = await _sqliteService.GetItemWithChildrenAsync<TipoImpuesto>(compraDetalle.IdTipoImpuesto);
                if (tipoImpuesto != null)
                    compraDetalle.PorcentajeImpuesto = tipoImpuesto.PorcentajeImpuesto;
                
                precioUnidadConIVA = CalcularPrecioUnidad(compraDetalle.PrecioUnidad, tipoImpuesto, compraMaestro.ImpuestosIncluidos);

                // The quantity is divided by FactorConversion when it has one, e.g. 12 units with
                // factor 6 gives 2 priced units.
                compraDetalle.Bruto = precioUnidadConIVA * (compraDetalle.FactorConversion.HasValue ? compraDetalle.Unidades / compraDetalle.FactorConversion.Value :
                                                compraDetalle.Unidades); // el bruto no cambia pues solo se calcula a partir de la cantidad convertida * el precio de la unidad en caso de tenerla

                descuentoUnidad = CalcularDescuentoUnidad(compraDetalle, compraMaestro.ImpuestosIncluidos, tipoImpuesto);
                descuentoPorcentaje = CalcularDescuentoPorcentaje(compraDetalle);

                // Both discounts must be computed before shipping is added to Bruto, so that the
                // percentage discount does not apply to shipping.
                compraDetalle.Descuentos = Math.Round(descuentoPorcentaje + descuentoUnidad, 2);

                if(compraMaestro.TotalGastosPorte > 0)
                {
                    // Per-unit shipping is the line's share of shipping with the tax taken off,
                    // e.g. 10.00 × 0.05 / 1.21 ≈ 0.4132.
                    precioUnidadGastosPorte = precioUnidadConIVA * factorConversionGastosPorte / (1 + ((tipoImpuesto?.PorcentajeImpuesto ?? 0) / 100));
                    compraDetalle.GastosPorte = CalculoGastosPorteDetalle(precioUnidadGastosPorte, compraDetalle);
                    // From here on Bruto includes shipping, so the base below also carries
                    // shipping.
                    compraDetalle.Bruto += compraDetalle.GastosPorte;

                    compraDetalle.PrecioUnidadConGastosPorte = compraDetalle.PrecioUnidad + precioUnidadGastosPorte;
                }
                else
                {
                    // Shipping removed from the header leaves none on the line or in its tax.
                    compraDetalle.GastosPorte = 0;
                    compraDetalle.PrecioUnidadConGastosPorte = compraDetalle.PrecioUnidad;
                }

                // Order matters: the tax is computed from this base and GastosPorte, so the base
                // must be set first.
                compraDetalle.BaseImponible = Math.Round(compraDetalle.Bruto - compraDetalle.Descuentos, 2);
                compraDetalle.Impuestos = CalculoImpuestos(compraDetalle, compraMaestro.ImpuestosIncluidos, tipoImpuesto, compraDetalle.GastosPorte);
                compraDetalle.Importe = compraDetalle.BaseImponible + compraDetalle.Impuestos;
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), "ValorarLineaCompraDetalle", ex);
            }
            return compraDetalle;
        }

        //*******************************************************************************
        // Calcula el precio teniendo en cuenta si los impuestos están incluidos o no
        //*******************************************************************************
        private decimal CalcularPrecioUnidad(decimal precio, TipoImpuesto tipoImpuesto, bool impuestosIncluidos)
        {
            decimal precioUni = precio;
            try
            {
                if(tipoImpuesto != null && impuestosIncluidos)
                {
                    // Rounds to 6 decimals so per-unit prices keep their precision before they are
                    // multiplied by quantities; e.g. 12.10 at 21 % gives 10.000000.
                    precioUni = Math.Round(precio / (1 + (tipoImpuesto.PorcentajeImpuesto / 100)), 6);
                }
            }
            catch (Exception ex)
            {
                GlobalValues.LOG.WriteLogErr(this.GetType().ToString(), "CalcularPrecioUnidad", ex);
            }
            return precioUni;
        }
    }
}
