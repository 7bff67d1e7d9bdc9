/*
 * Appends a check digit to a numeric barcode string, using the alternating 3 and 1 weighting of
 * EAN and UPC codes.
 */
using System;
using Almacen.Resources;
using Xamarin.Forms;

namespace Almacen.ViewModels.Producto
{
    public class CodigoBarrasConDigitoControl
    {
        public CodigoBarrasConDigitoControl()
        {
        }

        public string CalcularDigitoControl(string codigoBarras)
        {
            try
            {
                int totalSuma = 0;
                // Walks from the last character leftward: positions 1, 3, 5 from the right weigh 3
                // and the others weigh 1. For "12345" the sum is 5·3+4+3·3+2+1·3 = 33, so the
                // digit is (10-3)%10 = 7, giving "123457".
                for (int i = codigoBarras.Length; i > 0; i--)
                {
                    int digito = Convert.ToInt32(codigoBarras.Substring(i - 1, 1));
                    if (((codigoBarras.Length - i) + 1) % 2 != 0)
                    {
                        totalSuma += digito * 3;
                    }
                    else
                    {
                        totalSuma += digito;
                    }
                }
                int controlDigit = (10 - (totalSuma % 10)) % 10;
                return codigoBarras += controlDigit.ToString();
            }
            catch (Exception)
            {
                // A non-digit character or null input lands here, and the input comes back without
                // a digit.
                return codigoBarras;
            }
        }
    }    
}
