/*
 * Prices document lines and documents, validates identity codes and barcode check digits, maps
 * enum values to and from Description attributes, turns Base64 text into images, builds sale QR
 * codes, and sends e-mail or files to remote services. ValorarDetalle prices one line in a fixed
 * order. It resolves the tax and surcharge rates from the account's fiscal type, strips tax from
 * the unit price when the document's prices include tax, and then fills Bruto, Descuento,
 * BaseImponible, Impuestos, Recargos and Importe, because each step reads fields set by the
 * earlier ones. ValorarDocumento then sums the priced lines into the document totals. Many public
 * methods catch their own exceptions and return a default value or their untouched input instead
 * of throwing.
 */
using Rendara.StandardEntitiesBase;
using Rendara.UtilsBase;
using Rendara.XamarinLogBase;
using Rendara.XamarinServiciosWebExtension;
using Rendara.XamarinServiciosWebExtensionBase;
using Rendara.XamarinViewModelsBase;
using Newtonsoft.Json.Linq;
using QRCoder;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.Storage.Blob;

namespace Rendara.Utils
{
    /// <summary>
    /// Holds no state apart from the log manager, so a single instance can serve every caller. The
    /// pricing methods read from and write to the entity passed in.
    /// </summary>
    public class UtilsService : IUtilsService
    {
        /// <summary>
        /// Resolved once in the constructor. Every catch block that logs depends on it, so it must
        /// be set before any calculation runs.
        /// </summary>
        protected ILogManager LogManager;

        /// <summary>
        /// GetLetter indexes this string by a remainder modulo 23, so only positions 0 to 22 are
        /// ever read. The NIF and NIE regexes repeat the same characters as their allowed final
        /// letter.
        /// </summary>
        private const string CORRESPONDENCIA = "TRWAGMYFPDXBNJZSQVHLCKET";

        /// <summary>
        /// Removes tax and surcharge from a tax-included price, rounding to 6 decimals. For
        /// example, 12.62 with 21 and 5.2 gives 12.62 / 1.262 = 10.000000. When taxes are not
        /// included, the price comes back unchanged.
        /// </summary>
        public decimal CalcularPrecioUnidad(decimal precio, decimal porcentajeImpuesto, bool impuestosIncluidos, decimal porcentajeRecargo = 0)
        {
            decimal precioUnidad = precio;
            try
            {
                if (impuestosIncluidos)
                {
                    // Both percentages are added before dividing, because an included price
                    // carries tax and surcharge together.
                    precioUnidad = Math.Round((precio / (1 + ((porcentajeImpuesto + porcentajeRecargo) / 100))), 6, MidpointRounding.AwayFromZero);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLogErr(typeof(UtilsService).ToString(), "CalcularPrecioUnidad", ex);
            }
            return precioUnidad;
        }

        /// <summary>
        /// When prices include tax, the tax is taken as the part of the gross line total above
        /// BaseImponible, split in proportion to the two rates. Otherwise it is simply a percentage
        /// of BaseImponible. Either way, BaseImponible must already be set.
        /// </summary>
        public decimal CalculoImpuestos(IEntidadDocumentoDetalle detalle, bool impuestosIncluidos, decimal porcentajeImpuesto, decimal porcentajeRecargo)
        {
            decimal impuesto = 0;
            try
            {
                if (impuestosIncluidos)
                {
                    // The discounts are measured on the tax-included side here, using the stored
                    // gross PrecioUnidad, so that they can be compared with the gross line total.
                    var descuentoUnidad = Math.Round((detalle.Unidades * detalle.DescuentoUnidad), 2, MidpointRounding.AwayFromZero);
                    var descuentoPorcentaje = 0m;
                    if (detalle.DescuentoPorcentaje > 0)
                    {
                        descuentoPorcentaje = Math.Round((detalle.Unidades * detalle.PrecioUnidad / 100) * detalle.DescuentoPorcentaje, 2, MidpointRounding.AwayFromZero);
                    }
                    var descuentoTotal = descuentoUnidad + descuentoPorcentaje;
                    var base_impuesto = (detalle.Unidades * detalle.PrecioUnidad) - descuentoTotal;

                    // With 2 units at 12.62 and no discounts, the gross total is 25.24. With
                    // BaseImponible 20.00, the difference is 5.24, which is tax plus surcharge
                    // combined.
                    impuesto = Math.Round(base_impuesto - detalle.BaseImponible, 2, MidpointRounding.AwayFromZero);
                    if ((porcentajeImpuesto + porcentajeRecargo) > 0)
                    {
                        // The combined amount is split by rate share: 5.24 * 21 / 26.2 = 4.20.
                        // When there is no surcharge, the factor is 1 and the whole difference is
                        // tax.
                        impuesto = Math.Round(impuesto * porcentajeImpuesto / (porcentajeImpuesto + porcentajeRecargo), 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // With both rates at zero, nothing counts as tax, even if the gross total
                        // and the base differ.
                        impuesto = 0;
                    }
                }
                else
                {
                    // For example, a base of 20.00 at 21% gives 4.20.
                    impuesto = Math.Round((detalle.BaseImponible / 100) * porcentajeImpuesto, 2, MidpointRounding.AwayFromZero);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLogErr(typeof(UtilsService).ToString(), "CalculoImpuestos", ex);
            }
            return impuesto;
        }

        /// <summary>
        /// Mirrors CalculoImpuestos but returns the surcharge share. When prices include tax, it
        /// reads detalle.Impuestos, so tax must be computed and stored before this is called.
        /// </summary>
        public decimal CalculoRecargo(IEntidadDocumentoDetalle detalle, bool impuestosIncluidos, decimal porcentajeImpuesto, decimal porcentajeRecargo)
        {
            decimal recargo = 0;
            try
            {
                if (impuestosIncluidos)
                {
                    var descuentoUnidad = Math.Round((detalle.Unidades * detalle.DescuentoUnidad), 2, MidpointRounding.AwayFromZero);
                    var descuentoPorcentaje = 0m;
                    if (detalle.DescuentoPorcentaje > 0)
                    {
                        descuentoPorcentaje = Math.Round((detalle.Unidades * detalle.PrecioUnidad / 100) * detalle.DescuentoPorcentaje, 2, MidpointRounding.AwayFromZero);
                    }
                    var descuentoTotal = descuentoUnidad + descuentoPorcentaje;
                    var base_recargo = (detalle.Unidades * detalle.PrecioUnidad) - descuentoTotal;
                    if ((porcentajeImpuesto + porcentajeRecargo) > 0)
                    {
                        // This is the same combined difference as in CalculoImpuestos, for example
                        // 5.24.
                        recargo = Math.Round(base_recargo - detalle.BaseImponible, 2, MidpointRounding.AwayFromZero);
                        // The surcharge is whatever remains after the tax: 5.24 - 4.20 = 1.04.
                        // This keeps tax + surcharge equal to the gross difference to the cent.
                        recargo = recargo - detalle.Impuestos;
                    }
                    else
                    {
                        recargo = 0;
                    }
                }
                else
                {
                    // For example, a base of 20.00 at 5.2% gives 1.04.
                    recargo = Math.Round((detalle.BaseImponible / 100) * porcentajeRecargo, 2, MidpointRounding.AwayFromZero);
                }
            }
            catch (Exception ex)
            {

                LogManager.WriteLogErr(typeof(UtilsService).ToString(), "CalculoRecargo", ex);
            }
            return recargo;
        }

        /// <summary>
        /// Takes the percentage from Bruto, so Bruto must already be set. The result is not rounded
        /// here; ValorarDetalle rounds it later. For example, a Bruto of 20.00 at 10% gives 2.00.
        /// </summary>
        public decimal CalcularDescuentoPorcentaje(IEntidadDocumentoDetalle detalle)
        {
            decimal descuentoPorcentaje = 0;
            try
            {
                if (detalle.DescuentoPorcentaje > 0)
                {
                    descuentoPorcentaje = (detalle.Bruto / 100) * detalle.DescuentoPorcentaje;
                }
            }
            catch (Exception ex)
            {

                LogManager.WriteLogErr(typeof(UtilsService).ToString(), "CalcularDescuentoPorcentaje", ex);
            }
            return descuentoPorcentaje;
        }

        /// <summary>
        /// A per-unit discount entered on a tax-included price is scaled down to net. For example,
        /// 2 units * 1.262 with 26.2% gives 2 / 1.262 * 1.262 = 2.00. Without included taxes, it is
        /// units times discount. A discount of zero or less yields 0.
        /// </summary>
        public decimal CalcularDescuentoUnidad(IEntidadDocumentoDetalle detalle, bool impuestosIncluidos, decimal porcentajeImpuesto, decimal porcentajeRecargo)
        {
            decimal descuentoUnidad = 0;
            try
            {
                if (detalle.DescuentoUnidad > 0)
                {
                    if (impuestosIncluidos)
                    {
                        descuentoUnidad = (detalle.Unidades / (1 + ((porcentajeImpuesto + porcentajeRecargo) / 100))) * detalle.DescuentoUnidad;
                    }
                    else
                    {
                        descuentoUnidad = detalle.Unidades * detalle.DescuentoUnidad;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLogErr(typeof(UtilsService).ToString(), "CalcularDescuentoUnidad", ex);
            }
            return descuentoUnidad;
        }

        /// <summary>
        /// Fills the pricing fields of the same detail object it receives and returns it. If a step
        /// throws, the fields set before the failure keep their new values and the rest keep their
        /// old ones. With a null fiscal type, the line's own rates decide tax, and the surcharge is
        /// 0.
        /// </summary>
        public IEntidadDocumentoDetalle ValorarDetalle(
            IEntidadDocumento documento,
            IEntidadDocumentoDetalle detalle,
            TipoFiscalidadCuentaEnum? tipoFiscalidadCuenta = null,
            decimal? porcentajeImpuestoFijo = null,
            decimal? porcentajeRecargoFijo = null)
        {
            try
            {
                decimal descuentoUnidad = 0;
                decimal descuentoPorcentaje = 0;
                decimal precioUnidad = 0;

                // Tax and surcharge rates come from the fiscal type first. Only these resolved
                // rates drive the tax and surcharge split below.
                var porcentajeImpuestos = GetPorcentajeImpuestos(detalle, tipoFiscalidadCuenta, porcentajeImpuestoFijo);
                var porcentajeRecargo = GetPorcentajeRecargo(detalle, tipoFiscalidadCuenta, porcentajeRecargoFijo);

                #region Calculos de los documentos de detalle
                // The unit price is stripped using the line's own PorcentajeImpuesto plus the
                // resolved surcharge, not the resolved tax rate. detalle.PrecioUnidad itself is
                // left as entered.
                precioUnidad = CalcularPrecioUnidad(detalle.PrecioUnidad, detalle.PorcentajeImpuesto, documento.ImpuestosIncluidos, porcentajeRecargo);
                // Continuing the example, 10.000000 * 2 units gives a Bruto of 20.00.
                detalle.Bruto = Math.Round((precioUnidad * detalle.Unidades), 2, MidpointRounding.AwayFromZero);

                // Must run after Bruto is set, since CalcularDescuentoPorcentaje on the next line
                // reads Bruto.
                descuentoUnidad = CalcularDescuentoUnidad(detalle, documento.ImpuestosIncluidos, detalle.PorcentajeImpuesto, porcentajeRecargo);
                descuentoPorcentaje = CalcularDescuentoPorcentaje(detalle);
                detalle.Descuento = descuentoPorcentaje + descuentoUnidad;

                // Built from the unrounded discount sum. Descuento is rounded only afterwards, so
                // the base and the stored discount can differ in the last cent.
                detalle.BaseImponible = Math.Round((detalle.Bruto - detalle.Descuento), 2, MidpointRounding.AwayFromZero);
                // Impuestos must be assigned before CalculoRecargo runs, because the included-tax
                // surcharge is derived by subtracting it.
                detalle.Impuestos = CalculoImpuestos(detalle, documento.ImpuestosIncluidos, porcentajeImpuestos, porcentajeRecargo);
                detalle.Recargos = CalculoRecargo(detalle, documento.ImpuestosIncluidos, porcentajeImpuestos, porcentajeRecargo);

                // A null Recargos counts as zero. In the example: 20.00 + 4.20 + 1.04 = 25.24,
                // matching the gross total.
                detalle.Importe = detalle.BaseImponible + detalle.Impuestos + detalle.Recargos.GetValueOrDefault();
                detalle.Descuento = Math.Round(detalle.Descuento, 2, MidpointRounding.AwayFromZero);

                #endregion
            }
            catch (Exception ex)
            {
                LogManager.WriteLogErr(typeof(UtilsService).ToString(), "ValorarDetalle", ex);
            }
            return detalle;
        }

        /// <summary>
        /// Totals are summed unrounded across the lines and rounded once per total. A null or empty
        /// list sets every total to 0. The document is changed in place and also returned.
        /// </summary>
        public IEntidadDocumento ValorarDocumento(IEntidadDocumento documento, IEnumerable<IEntidadDocumentoDetalle> detalles)
        {
            try
            {
                #region Calculos del documento
                decimal total_bi = 0;
                decimal total_iva = 0;
                decimal total_bruto = 0;
                decimal total_importe = 0;
                decimal total_descuento = 0;
                decimal total_recargo = 0;
                if (detalles != null && detalles.Any())
                {
                    foreach (var item in detalles)
                    {
                        total_bi += item.BaseImponible;
                        total_iva += item.Impuestos;
                        total_bruto += item.Bruto;
                        total_importe += item.Importe;
                        total_descuento += item.Descuento;
                        total_recargo += item.Recargos.GetValueOrDefault();
                    }
                }
                documento.TotalBaseImponible = Math.Round(total_bi, 2, MidpointRounding.AwayFromZero);
                documento.TotalBruto = Math.Round(total_bruto, 2, MidpointRounding.AwayFromZero);
                documento.TotalImporte = Math.Round(total_importe, 2, MidpointRounding.AwayFromZero);
                documento.TotalImpuesto = Math.Round(total_iva, 2, MidpointRounding.AwayFromZero);
                documento.TotalDescuento = Math.Round(total_descuento, 2, MidpointRounding.AwayFromZero);
                documento.TotalRecargo = Math.Round(total_recargo, 2, MidpointRounding.AwayFromZero);
                #endregion
            }
            catch (Exception ex)
            {

                LogManager.WriteLogErr(typeof(UtilsService).ToString(), "ValorarDocumento", ex);
            }
            return documento;
        }

        /// <summary>
        /// An account marked Exento uses the fixed rate, or 0 when none is given. The listed
        /// non-taxed types force 0. Any other type, including null, falls back to the line's
        /// PorcentajeImpuesto.
        /// </summary>
        private decimal GetPorcentajeImpuestos(IEntidadDocumentoDetalle detalle, TipoFiscalidadCuentaEnum? tipoFiscalidadCuenta = null, decimal? porcentajeImpuestoFijo = null)
        {
            switch (tipoFiscalidadCuenta)
            {
                case TipoFiscalidadCuentaEnum.Exento:
                    return porcentajeImpuestoFijo.GetValueOrDefault();
                case TipoFiscalidadCuentaEnum.Empresa:
                case TipoFiscalidadCuentaEnum.NoSujeto:
                case TipoFiscalidadCuentaEnum.ExportacionNoSujetoArticulo21:
                case TipoFiscalidadCuentaEnum.ExportacionNoSujetoArticulo22:
                case TipoFiscalidadCuentaEnum.OperacionSujetoNoExento:
                case TipoFiscalidadCuentaEnum.ReglasLocalizacion:
                    return 0;
            }
            return detalle.PorcentajeImpuesto;
        }

        /// <summary>
        /// Only Exento (fixed rate, default 0) and RecargoEquivalencia (the line's rate) produce a
        /// surcharge. Every other case, including null, gives 0.
        /// </summary>
        private decimal GetPorcentajeRecargo(IEntidadDocumentoDetalle detalle, TipoFiscalidadCuentaEnum? tipoFiscalidadCuenta = null, decimal? porcentajeRecargoFijo = null)
        {
            switch (tipoFiscalidadCuenta)
            {
                case TipoFiscalidadCuentaEnum.Exento:
                    return porcentajeRecargoFijo.GetValueOrDefault();
                case TipoFiscalidadCuentaEnum.RecargoEquivalencia:
                    return detalle.PorcentajeRecargo;
            }
            return 0;
        }

        /// <summary>
        /// Fetches the log manager from the service locator, so the locator must have ILogManager
        /// registered before this class is built.
        /// </summary>
        public UtilsService()
        {
            LogManager = Locator.Instance.Resolve<ILogManager>();
        }

        /// <summary>
        /// Appends one check digit, weighting digits by 3 and 1 alternately, starting with 3 on the
        /// rightmost digit. For "123": 3*3 + 2 + 1*3 = 14, and (10 - 4) % 10 = 6, giving "1236".
        /// Any non-digit or null input makes Convert or Length throw, and the input is returned
        /// unchanged.
        /// </summary>
        public string CalcularDigitoControl(string codigoBarras)
        {
            try
            {
                int suma = 0;

                for (int i = codigoBarras.Length; i > 0; i--)
                {
                    int valorposicion = Convert.ToInt32(codigoBarras.Substring(i - 1, 1));

                    // This is the position counted from the right, 1-based. Odd positions get
                    // weight 3.
                    if ((codigoBarras.Length - i + 1) % 2 != 0)
                    {
                        suma = suma + (valorposicion * 3);
                    }
                    else
                    {
                        suma = suma + valorposicion;
                    }
                }

                // The outer % 10 turns a sum that is already a multiple of 10 into digit 0 rather
                // than 10.
                int digito = (10 - (suma % 10)) % 10;

                return codigoBarras = codigoBarras + digito.ToString();
            }
            catch (Exception)
            {
                return codigoBarras;
            }
        }

        /// <summary>
        /// A null or empty value is accepted as valid. Otherwise the stripped, upper-cased code
        /// must be exactly 9 characters: 8 digits followed by the letter that GetLetter derives
        /// from them. For example, 12345678 % 23 = 14, so "12345678Z" passes.
        /// </summary>
        public bool ValidateNif(string nif)
        {
            if (!string.IsNullOrEmpty(nif))
            {
                var DocumentoSinCaracteres = DeleteInvalidChars(nif);

                if (DocumentoSinCaracteres.Length != 9)
                {
                    return false;
                }

                // The pattern is anchored only at the end. Together with the length check of 9,
                // this leaves 8 digits plus a letter from the set.
                if (!Regex.IsMatch(DocumentoSinCaracteres, @"[0-9]{8,10}[TRWAGMYFPDXBNJZSQVHLCKET]$"))
                {
                    return false;
                }

                int dni;
                Int32.TryParse(DocumentoSinCaracteres.Substring(0, 8), out dni);
                string letra = DocumentoSinCaracteres?.LastOrDefault().ToString();

                if (letra != GetLetter(dni))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Unlike the NIF and NIE checks, a null or empty value is rejected. The 7 middle digits
        /// are summed Luhn-style into a control value. The first letter then decides whether the
        /// last character must be that value as a digit, as a letter from digitoNumIni, or either.
        /// </summary>
        public bool ValidateCif(string cif)
        {
            var ret = false;
            if (!string.IsNullOrEmpty(cif))
            {
                var DocumentoSinCaracteres = DeleteInvalidChars(cif);
                DocumentoSinCaracteres = DocumentoSinCaracteres.ToUpper();
                if (DocumentoSinCaracteres.Length != 9)
                {
                    return false;
                }


                var CifPrimeraLetra = DocumentoSinCaracteres.Substring(0, 1);
                var DigitoControl = DocumentoSinCaracteres.Substring(8, 1);
                int Digitos;
                // A parse failure leaves 0, which the next lines format as "0000000".
                Int32.TryParse(DocumentoSinCaracteres.Substring(1, 7), out Digitos);

                // Maps a control value 0 to 9 to its letter form, indexed by that value.
                string[] digitoNumIni = new string[] { "J", "A", "B", "C", "D", "E", "F", "G", "H", "I" };

                var DigitosStr = Digitos.ToString("0000000");

                int PosicionesPares = 0;
                int PosicionesImpares = 0;
                int Suma = 0;
                var DigitoVal = 0;
                for (int i = 0; i < DigitosStr.Length; i++)
                {
                    int.TryParse(DigitosStr[i].ToString(), out DigitoVal);

                    // Positions are 1-based, so i = 1, 3, 5 are the even positions and are added
                    // as is. Odd positions are doubled and then reduced to their digit sum.
                    if (((i + 1) % 2) == 0)
                    {
                        PosicionesPares += DigitoVal;
                    }
                    else
                    {
                        DigitoVal = DigitoVal * 2;
                        PosicionesImpares += SumaDigitos(DigitoVal);
                    }
                }

                Suma += (PosicionesPares + PosicionesImpares);

                // For "A58818501", the digits 5881850 give 14 from the even positions and 15 from
                // the odd ones. The total is 29, 29 % 10 = 9, and the control is 10 - 9 = 1.
                var digitoControl = Suma % 10;
                if (digitoControl != 0)
                {
                    digitoControl = 10 - digitoControl;
                }

                switch (CifPrimeraLetra)
                {
                    case "A":
                    case "B":
                    case "E":
                    case "H":
                        // These prefixes need a numeric control, so "A58818501" passes with the
                        // final "1".
                        ret = (DigitoControl == digitoControl.ToString());
                        break;
                    case "K":
                    case "P":
                    case "Q":
                    case "S":
                        // These prefixes need the letter form. A control of 1 would require "A".
                        ret = (DigitoControl == digitoNumIni[digitoControl]);
                        break;
                    default:
                        // Any other prefix accepts either form.
                        ret = (DigitoControl == digitoControl.ToString() ||
                            DigitoControl == digitoNumIni[digitoControl]);
                        break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Adds up the decimal digits of a non-negative number, so a doubled 8 (16) contributes 7.
        /// </summary>
        private int SumaDigitos(int digitos)
        {
            var DigitosStr = digitos.ToString();
            var Suma = 0;
            for (int i = 0; i < DigitosStr.Length; i++)
            {
                int DigitoVal;
                int.TryParse(DigitosStr[i].ToString(), out DigitoVal);
                Suma += DigitoVal;
            }
            return Suma;
        }

        /// <summary>
        /// A null or empty value is accepted as valid. The code must end with a prefix letter, 7
        /// digits and a check letter. The prefix adds an offset before the check, so X, Y and Z
        /// stand for 0, 10000000 and 20000000. For example, "X1234567L" passes because 1234567 % 23
        /// = 19.
        /// </summary>
        public bool ValidateNie(string nie)
        {
            if (!string.IsNullOrEmpty(nie))
            {
                var DocumentoSinCaracteres = DeleteInvalidChars(nie);

                if (DocumentoSinCaracteres.Length != 9 && DocumentoSinCaracteres.Length != 11)
                {
                    return false;
                }

                // Like the NIF pattern, this is anchored only at the end. Prefixes K, L and M pass
                // here but get no offset in the switch below.
                if (!Regex.IsMatch(DocumentoSinCaracteres, @"[K-MX-Z]\d{7}[TRWAGMYFPDXBNJZSQVHLCKET]$"))
                {
                    return false;
                }


                string primera = DocumentoSinCaracteres.FirstOrDefault().ToString();
                int numero;
                Int32.TryParse(DocumentoSinCaracteres.Substring(1, 7), out numero);
                string letra = DocumentoSinCaracteres.LastOrDefault().ToString();

                switch (primera)
                {
                    case "Y":
                        numero += 10000000;
                        break;
                    case "Z":
                        numero += 20000000;
                        break;
                    case "X":
                        break;
                }

                if (letra != GetLetter(numero))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Drops everything that is not a letter, digit or underscore, such as dashes, dots and
        /// spaces, and upper-cases the result so the letter checks can compare exact characters. A
        /// null input throws, so callers test for empty first.
        /// </summary>
        private string DeleteInvalidChars(string numero)
        {
            string patron = @"[^\w]";
            Regex r = new Regex(patron);
            return r.Replace(numero, string.Empty).ToUpper();
        }

        /// <summary>
        /// An input of 0, which is what a failed parse gives, maps to position 0.
        /// </summary>
        private string GetLetter(int numero)
        {
            int resto = numero % 23;
            return CORRESPONDENCIA[resto].ToString();
        }

        /// <summary>
        /// Finds an enum member by its Description text. A member without a Description is matched
        /// by its field name instead; a member with one is matched only by it. For MimeTypesEnum,
        /// "jpeg" therefore finds nothing, while "image/jpeg" matches whichever of the two JPEG
        /// members comes first. Non-enum T throws InvalidOperationException, and no match throws
        /// ArgumentException.
        /// </summary>
        public T GetValueFromDescription<T>(string description)
        {
            var type = typeof(T);
            if (!type.IsEnum)
            {
                throw new InvalidOperationException();
            }

            foreach (var field in type.GetFields())
            {
                if (Attribute.GetCustomAttribute(field,
                    typeof(DescriptionAttribute)) is DescriptionAttribute attribute)
                {
                    if (attribute.Description == description)
                    {
                        return (T)field.GetValue(null);
                    }
                }
                else
                {
                    if (field.Name == description)
                    {
                        return (T)field.GetValue(null);
                    }
                }
            }

            throw new ArgumentException("Not found.", nameof(description));
        }

        /// <summary>
        /// Returns the first Description on the enum member, or the member's name when it has none.
        /// A value that matches no single member, such as a combined flag value, also falls back to
        /// ToString().
        /// </summary>
        public string GetDescription(Enum e)
        {
            if (e != null)
            {
                Type type = e.GetType();
                MemberInfo[] memInfo = type.GetMember(e.ToString());
                if (memInfo != null && memInfo.Length > 0)
                {
                    object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                    if (attrs != null && attrs.Length > 0)
                        return ((DescriptionAttribute)attrs[0]).Description;
                }
            }

            return e.ToString();
        }
        /// <summary>
        /// Returns false without calling the service when there are no recipients or no sender.
        /// Otherwise it builds a MailMessage, serializes it to JSON under "mailItem" with "origen"
        /// 1, and posts it to the communication endpoint. The result is the service's answer. A
        /// malformed address or a failed call is logged and returns false.
        /// </summary>
        public async Task<bool> EnvioEmail(string body, string subject, string from, IEnumerable<string> to, string token, IEnumerable<byte[]> attachments = null)
        {
            try
            {
                string prefijoNombreArchivo = "Documento_";
                int cont = 1;

                if (to == null || !to.Any())
                {
                    return false;
                }
                if (string.IsNullOrEmpty(from)) { return false; }
                try
                {
                    var msg = new MailMessage
                    {
                        From = new MailAddress(from),
                        Body = body,
                        Subject = subject,
                    };
                    foreach (var item in to)
                    {
                        msg.To.Add(item);
                    }

                    if (attachments != null && attachments.Count() > 0)
                    {
                        foreach (var item in attachments)
                        {
                            // Attachments get sequential names Documento_1, Documento_2, and so
                            // on, with no file extension, in the order the enumerable yields them.
                            msg.Attachments.Add(new Attachment(new MemoryStream(item), $"{prefijoNombreArchivo}{cont.ToString()}"));
                            cont++;
                        }
                    }

                    var jsonInsert = new JObject
                    {
                        {
                            "mailItem", JToken.FromObject(msg)
                        },
                        {
                            "origen", JToken.FromObject(1)
                        },
                    };
                    bool result = await Locator.Instance.Resolve<IBaseWebService>().EnvioEmail("/api/v3/comunicacion/sendemail", token, jsonInsert);
                    return result;
                }
                catch (Exception ex)
                {
                    // The error is logged under the web service type's name rather than this
                    // class.
                    LogManager.WriteLog(LevelLog.ERROR, typeof(Rendara.XamarinServiciosWebExtension.BaseWebService).ToString(), "EnvioEmail", ex.Message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(LevelLog.ERROR, typeof(Rendara.XamarinServiciosWebExtension.BaseWebService).ToString(), "EnvioEmail", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Decodes Base64 text. Invalid or null input gives null instead of an exception.
        /// </summary>
        public byte[] ConvertFromStringToArrayByte(string cadena)
        {
            byte[] memoryImage = null;

            try
            {
                memoryImage = Convert.FromBase64String(cadena);
            }
            catch (Exception)
            {
            }

            return memoryImage;
        }

        /// <summary>
        /// Wraps the array without copying it into a new buffer. A null array makes the constructor
        /// throw, which is swallowed, so the result is null.
        /// </summary>
        public Stream ConvertFromArrayByteToStream(byte[] arrayByte)
        {
            Stream memoryStream = null;

            try
            {
                memoryStream = new MemoryStream(arrayByte);
            }
            catch (Exception)
            {
            }

            return memoryStream;
        }

        /// <summary>
        /// The factory captures the stream itself. The caller must keep that stream open until the
        /// image has been read.
        /// </summary>
        public ImageSource ConvertFromStreamToImageSource(Stream stream)
        {
            ImageSource imageSource = null;

            try
            {
                imageSource = ImageSource.FromStream(() => stream);
            }
            catch (Exception)
            {
            }

            return imageSource;
        }

        /// <summary>
        /// Chains decode, wrap and image creation. A null from one step is passed to the next step
        /// instead of stopping the chain.
        /// </summary>
        public ImageSource ConvertFromStringToImageSource(string cadena)
        {
            byte[] byteArray = null;
            Stream stream = null;
            ImageSource imageSource = null;

            try
            {
                byteArray = ConvertFromStringToArrayByte(cadena);
                stream = ConvertFromArrayByteToStream(byteArray);
                imageSource = ConvertFromStreamToImageSource(stream);
            }
            catch (Exception)
            {
            }

            return imageSource;
        }

        /// <summary>
        /// Any exception while wrapping or decoding the stream leaves the result null.
        /// </summary>
        public SKBitmap ConvertFromStreamToSKBitmap(Stream stream)
        {
            SKBitmap image = null;

            try
            {
                var skm = new SKManagedStream(stream);
                image = SKBitmap.Decode(skm);
            }
            catch (Exception)
            {
            }

            return image;
        }

        /// <summary>
        /// Decodes the Base64 text and passes the bytes to the byte-array overload below.
        /// </summary>
        public SKBitmap ConvertFromStringToSKBitmap(string cadena)
        {
            SKBitmap image = null;

            try
            {
                byte[] memoryImage = ConvertFromStringToArrayByte(cadena);

                return ConvertFromStringToSKBitmap(memoryImage);
            }
            catch (Exception)
            {
            }

            return image;
        }

        /// <summary>
        /// Despite its name, this overload takes raw bytes. Null from any step simply flows through
        /// to the result.
        /// </summary>
        public SKBitmap ConvertFromStringToSKBitmap(byte[] arrayByte)
        {
            SKBitmap image = null;

            try
            {
                var stream = ConvertFromArrayByteToStream(arrayByte);
                image = ConvertFromStreamToSKBitmap(stream);
            }
            catch (Exception)
            {
            }

            return image;
        }

        /// <summary>
        /// Runs the synchronous QR generation on the thread pool so callers can await it without
        /// blocking the UI thread.
        /// </summary>
        public Task<byte[]> GetQRVentaAsync(
            string nombreSuscripcion,
            string identificadorFiPuntoVenta,
            long numVenta,
            DateTime fechaVenta,
            int idVentaSerie)
        {
            #region Generación de código de barras
            return Task.Run<byte[]>(() =>
            {
                return GetQRVenta(nombreSuscripcion, identificadorFiPuntoVenta, numVenta, fechaVenta, idVentaSerie);
            });
            #endregion

        }
        /// <summary>
        /// Returns null when any required sale field is missing, leaving no text to encode.
        /// </summary>
        public byte[] GetQRVenta(string nombreSuscripcion,
            string identificadorFiPuntoVenta,
            long numVenta,
            DateTime fechaVenta,
            int idVentaSerie)
        {
            byte[] qr = null;
            var qrText = GenerateQrText(nombreSuscripcion, identificadorFiPuntoVenta, numVenta, fechaVenta, idVentaSerie);
            if (!string.IsNullOrEmpty(qrText))
            {
                qr = GenerateQr(qrText);
            }
            return qr;
        }

        /// <summary>
        /// Encodes with error-correction level L and 20 pixels per module, and returns the PNG
        /// bytes. Any failure gives null.
        /// </summary>
        private byte[] GenerateQr(string qrText)
        {
            byte[] retorno = null;
            try
            {

                QRCodeGenerator qrGenerator = new QRCodeGenerator();
                QRCodeData qrCodeData = qrGenerator.CreateQrCode(qrText, QRCodeGenerator.ECCLevel.L);
                PngByteQRCode qrcode = new PngByteQRCode(qrCodeData);
                return qrcode.GetGraphic(20);
            }
            catch (Exception)
            {
            }

            return retorno;
        }

        /// <summary>
        /// Returns null if the subscription or point of sale is empty, or if the sale number or
        /// series id is 0. The fields go in the order subscription, series, sale number, point of
        /// sale, milliseconds, not in parameter order. For example, "demo", 3, 15, "P1" and one
        /// second after 1970-01-01 give
        /// "$TICKET$demo$TICKET$3$TICKET$15$TICKET$P1$TICKET$1000$TICKET$".
        /// </summary>
        private string GenerateQrText(string nombreSuscripcion,
           string identificadorFiPuntoVenta,
           long numVenta,
           DateTime fechaVenta,
           int idVentaSerie)
        {
            if (string.IsNullOrEmpty(nombreSuscripcion)
                 ||
                 string.IsNullOrEmpty(identificadorFiPuntoVenta)
                 ||
                 numVenta == 0
                 ||
                 idVentaSerie == 0)
            {
                return null;
            }
            return $"$TICKET${nombreSuscripcion}$TICKET${idVentaSerie}$TICKET${numVenta}$TICKET${identificadorFiPuntoVenta}$TICKET${DatetimeToCurrentTimeMillis(fechaVenta)}$TICKET$";
        }

        /// <summary>
        /// Counts milliseconds since 1970-01-01 without converting between time zones: the DateTime
        /// is used as given. For example, 1970-01-02 gives 86400000, and dates before 1970 give
        /// negative values.
        /// </summary>
        private long DatetimeToCurrentTimeMillis(DateTime value)
        {
            var baseDate = new DateTime(1970, 1, 1);
            try
            {
                var diff = value - baseDate;
                return (long)diff.TotalMilliseconds;
            }
            catch
            {
                return 0;
            }

        }
        /// <summary>
        /// Looks up an application-wide resource by key. A missing key gives null.
        /// Application.Current must already exist.
        /// </summary>
        public object GetResourceValue(string keyName)
        {
            object toReturn;
            Application.Current.Resources.TryGetValue(keyName, out toReturn);
            return toReturn;
        }

        /// <summary>
        /// Returns true only when the file name has a known extension, the file is non-empty, the
        /// upload succeeds and the blob can be read back. For example, "logo.png" in module
        /// "articulos" is stored as "articulos/logo.png" with type "image/png", in the container
        /// named by the lower-cased subscription.
        /// </summary>
        public async Task<bool> SendFileToAzure(string suscripcion, byte[] file, string nombreImage, string modulo, string submodulo = null)
        {
            try
            {
                #region Guarda la foto en azure
                var extension = Path.GetExtension(nombreImage);
                if (string.IsNullOrEmpty(extension))
                {
                    return false;
                }

                // An unknown extension makes GetFormat return empty, so the upload is never
                // attempted.
                var format = GetFormat(extension);
                if (string.IsNullOrEmpty(format))
                {
                    return false;
                }

                if (file != null && file.Count() > 0)
                {
                    MemoryStream stream = new MemoryStream(file);
                    string archivo = string.Empty;
                    if (!string.IsNullOrEmpty(submodulo))
                    {
                        archivo = $"{modulo}/{submodulo}/{nombreImage}";
                    }
                    else
                    {
                        archivo = $"{modulo}/{nombreImage}";
                    }

                    // Azure container names must be lowercase, which is why the subscription is
                    // lowered in both this call and the read-back call.
                    bool envio = await AzureStorage.AzureStorage.CargarBlob(AzureStorage.AzureStorage.StorageAccount.ImagenesPRD, suscripcion.ToLower(), archivo, stream, format);

                    if (envio)
                    {
                        var blob = await AzureStorage.AzureStorage.ObtenerBlob(AzureStorage.AzureStorage.StorageAccount.ImagenesPRD, suscripcion.ToLower(), archivo);
                        if (blob != null)
                        {
                            return true;
                        }
                    }
                }

                return false;
                #endregion
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the leading dot from the extension and compares the rest, case-sensitively, with
        /// the member names of MimeTypesEnum. For example, ".png" gives "image/png", while ".PNG"
        /// matches nothing and returns an empty string.
        /// </summary>
        private string GetFormat(string extension)
        {
            try
            {
                if (!string.IsNullOrEmpty(extension))
                {
                    extension = extension.Remove(0, 1);
                    // When nothing matches, FirstOrDefault yields the zero member, bin. The check
                    // on the next line therefore compares names again, so that only a real "bin"
                    // extension is accepted.
                    var result = Enum.GetValues(typeof(MimeTypesEnum)).OfType<MimeTypesEnum>().FirstOrDefault(o => o.ToString() == extension);
                    if (result.ToString() == extension)
                    {
                        return GetDescription(result);
                    }
                    else
                    {
                        throw new ArgumentException($"Formato de extensión no reconocido");
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLogErr(typeof(UtilsService).ToString(), "CalcularPrecioUnidad", ex);
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Each member's name is a lowercase file extension, and its Description is the content type
    /// sent with uploads. GetFormat finds members by name and reads this text through
    /// GetDescription.
    /// </summary>
    public enum MimeTypesEnum
    {
        [Description("application/octet-stream")]
        bin,
        [Description("image/bmp")]
        bmp,
        [Description("application/msword")]
        doc,
        [Description("image/gif")]
        gif,
        [Description("text/html")]
        html,
        [Description("image/jpeg")]
        jpeg,
        [Description("image/jpeg")]
        jpg,
        [Description("application/pdf")]
        pdf,
        [Description("image/png")]
        png,
        [Description("application/vnd.ms-powerpoint")]
        ppt,
        [Description("image/tif")]
        tif,
        [Description("image/tiff")]
        tiff,
        [Description("text/plain")]
        txt,
        [Description("application/vnd.ms-excel")]
        xls,
        [Description("application/xml")]
        xml,
        [Description("application/zip")]
        zip
    }
}
