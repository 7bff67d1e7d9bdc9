using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Un elemento de un reporte ya armado: un texto en un rectangulo o un rectangulo dibujado con
    /// una pluma. Las posiciones Y son absolutas y siguen creciendo pasada la primera pagina;
    /// imprimir reparte la lista en paginas.
    /// </summary>
    public class PrintHelper
    {
        public string TextToPrint { get; set; }
        public Font PrintFont { get; set; }
        public Brush PrintBrush { get; set; }
        public RectangleF LayoutRectangle { get; set; }
        public StringFormat StringFormat { get; set; }
        public Pen BlackPen { get; set; }
        public Rectangle Rect { get; set; }

        /// <summary>
        /// Margen superior, en centesimas de pulgada, de las paginas que siguen a la primera.
        /// </summary>
        private const int MargenSuperior = 50;

        public PrintHelper()
        {
        }

        public PrintHelper(string textToPrint, Font printFont, Brush printBrush, RectangleF layoutRectangle, StringFormat stringFormat, int pagina)
        {
            TextToPrint = textToPrint;
            PrintFont = printFont;
            PrintBrush = printBrush;
            LayoutRectangle = layoutRectangle;
            StringFormat = stringFormat;
        }

        public PrintHelper(Pen blackPen, Rectangle rect)
        {
            BlackPen = blackPen;
            Rect = rect;
        }

        /// <summary>
        /// Imprime los elementos en papel del tamano dado, en la impresora Laser (laser true) o en la
        /// Matricial. Como en el resto del programa, la impresora "Virtual" muestra la vista previa.
        /// Cada pagina toma la franja de alto (papel - 2 margenes); un elemento que cae mas abajo
        /// pasa a la pagina siguiente.
        /// </summary>
        public void imprimir(List<PrintHelper> elementos, PaperSize papel, bool laser)
        {
            string impresora = laser ? ConfigurarImpresora.Laser : ConfigurarImpresora.Matricial;
            int altoPagina = papel.Height - 2 * MargenSuperior;
            int indice = 0;
            int pagina = 0;
            PrintDocument documento = new PrintDocument();
            documento.DefaultPageSettings.PaperSize = papel;
            documento.BeginPrint += (s, e) => { indice = 0; pagina = 0; };
            documento.PrintPage += (s, e) =>
            {
                int desplazamiento = pagina * altoPagina - (pagina > 0 ? MargenSuperior : 0);
                for (; indice < elementos.Count; indice++)
                {
                    PrintHelper elemento = elementos[indice];
                    float y = (elemento.BlackPen != null ? elemento.Rect.Y : elemento.LayoutRectangle.Y) - pagina * altoPagina;
                    if (y > altoPagina)
                    {
                        pagina++;
                        e.HasMorePages = true;
                        return;
                    }
                    if (elemento.BlackPen != null)
                    {
                        Rectangle rect = elemento.Rect;
                        rect.Y -= desplazamiento;
                        e.Graphics.DrawRectangle(elemento.BlackPen, rect);
                    }
                    else
                    {
                        RectangleF rect = elemento.LayoutRectangle;
                        rect.Y -= desplazamiento;
                        e.Graphics.DrawString(elemento.TextToPrint, elemento.PrintFont, elemento.PrintBrush, rect, elemento.StringFormat);
                    }
                }
                e.HasMorePages = false;
            };
            if (impresora != "Virtual")
            {
                documento.PrinterSettings.PrinterName = impresora;
                documento.Print();
            }
            else
            {
                PrintPreviewDialog vistaPrevia = new PrintPreviewDialog();
                vistaPrevia.Document = documento;
                vistaPrevia.WindowState = FormWindowState.Maximized;
                vistaPrevia.ShowDialog();
            }
        }
    }
}
