/*
 * Shows a borderless, maximized form that lists the rows of the employees table in two ways: as
 * printed pages through a PrintDocument, or as a semicolon-separated text file. The print button
 * resets the paging fields, sets the paper size and then either prints to a configured printer or
 * opens a preview. Each print or preview request raises PrintPage once per page. PrintPage
 * re-queries the database on every call and continues from the row index stored in IniciarDesde.
 * CuncurrentY, the x field and IniciarDesde carry the state from one page to the next and are
 * cleared again after the last page.
 */
using MySqlConnector;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using DataTable = System.Data.DataTable;
using DateTime = System.DateTime;
using Env = System.Environment;
using EventArgs = System.EventArgs;

namespace Almacen
{
    public partial class frmListaEmpleados : Form
    {
        /// <summary>
        /// Control and print-component fields that InitializeComponent in the designer part
        /// creates, positions and wires to the event handlers below.
        /// </summary>
        private Panel panel1;
        private Label label9;
        private Button btnExcel;
        private Button button1;
        private PrintPreviewDialog printPreviewDialog1;
        private PrintDialog printDialog1;
        private PrintDocument printDocument1;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        string lineaNoFactura = "\n\n\n\n\nNo Factura\n";
        string lineFechaFactura = "\n\n\n\n\nFech. Factura\n";
        string lineFechaLimite = "\n\n\n\n\nFech. Vencimiento\n";
        string lineDeuda = "\n\n\n\n\nDeuda\n";
        string lineaPagado = "\n\n\n\n\nPagado\n";
        string IDCliente = "\n\n";
        string NomreCliente = "\n\n\n";
        string TelefonoCliente = "\n\n\n";

        /// <summary>
        /// Vertical drawing position shared across PrintPage calls. It is 0 when a job starts, 30
        /// at the top of each continuation page, and is reset to 0 after the last row.
        /// </summary>
        int CuncurrentY = 0;
        /// <summary>
        /// Header switch for PrintPage: 0 means the company header is drawn on the current page,
        /// and 10 marks a continuation page. PrintPage declares a local float x that hides this
        /// field, so it reads and writes this one as this.x.
        /// </summary>
        int x = 0;
        int z = 0;
        string IntervaloTiempo = "";
        string Periodo = "";
        string Cliente = "";
        int FilaNOFactura = 20;
        int FilaFechFact = 140;
        int FilaFechVenc = 250;
        int FiladiasVencidos = 390;
        int FilaDeuda = 550;
        decimal TotalPagadoGlobal = 0;
        decimal TotalAdeuadoGlobal = 0;
        int FactuaActual = 0;
        bool Saltartodo = false;
        decimal Deuda = 0;
        decimal Pagado = 0;
        decimal AnteriorDeuda = 0;
        decimal AnteriorPagado = 0;
        /// <summary>
        /// Index of the first employee row to draw on the next page; 0 starts from the top.
        /// </summary>
        int IniciarDesde = 0;
        int ESTE = 0;
        int NORTE = 0;
        int SUR = 0;
        int SANTODOMINGO = 0;
        bool FechaValida = true;
        string ubicacionExcel = "";
        public frmListaEmpleados()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Draws one page of the employee list. It draws the company header on the first page only,
        /// then the title, the current server date, a column header band and as many rows from
        /// IniciarDesde as fit. It sets HasMorePages when rows remain.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e1)
        {
           


            Font fuente = new Font("Times New Roman", 14);
            Font fuente2 = new Font("Times New Roman", 9);
            StringFormat string_format = new StringFormat();
            string_format.Alignment = StringAlignment.Center;

            // Width of the centered header rectangles; starting at x = 50, the header text is
            // centered between 50 and 810.
            int ancho = 760; //tamaño maximo ancho
            float x = 50;

            float y = 0;

            RectangleF rect;
            // The data adapters open and close this connection themselves during Fill.
            MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());
            if (this.x == 0)
            {
                //Nombre de la empresa
                MySqlDataAdapter Imprimir = new MySqlDataAdapter(" SELECT * FROM datosempresa", conn);
                DataSet ImprimirConsulta = new DataSet();
                Imprimir.Fill(ImprimirConsulta);
                string nombreEmpresa = ImprimirConsulta.Tables[0].Rows[0][0].ToString();
                string direccionEmpresa = ImprimirConsulta.Tables[0].Rows[0][1].ToString();
                string telefonoEmpresa = "Tel: " + ImprimirConsulta.Tables[0].Rows[0][2].ToString();
                string rcn = "RCN: " + ImprimirConsulta.Tables[0].Rows[0][3].ToString();


                // Header positions: the name at 20, the address at 40, the phone at 65 and RCN at
                // 85. CuncurrentY then ends at 125.
                CuncurrentY += 20;
                y = e1.Graphics.MeasureString(nombreEmpresa, fuente, ancho, string_format).Height;
                rect = new RectangleF(x, CuncurrentY, ancho, y);
                e1.Graphics.DrawString(nombreEmpresa, fuente, Brushes.Black, rect, string_format);
                CuncurrentY += 20;
                y = e1.Graphics.MeasureString(direccionEmpresa, fuente, ancho, string_format).Height;
                rect = new RectangleF(x, CuncurrentY, ancho, y);
                e1.Graphics.DrawString(direccionEmpresa, fuente, Brushes.Black, rect, string_format);
                CuncurrentY += 25;
                y = e1.Graphics.MeasureString(telefonoEmpresa, fuente2, ancho, string_format).Height;
                rect = new RectangleF(x, CuncurrentY, ancho, y);
                e1.Graphics.DrawString(telefonoEmpresa, fuente2, Brushes.Black, rect, string_format);
                CuncurrentY += 20;
                y = e1.Graphics.MeasureString(rcn, fuente2, ancho, string_format).Height;
                rect = new RectangleF(x, CuncurrentY, ancho, y);
                e1.Graphics.DrawString(rcn, fuente2, Brushes.Black, rect, string_format);
                CuncurrentY += 40;
            }

            Font fuente3 = new Font("Times New Roman", 11);
            SolidBrush sbrush = new SolidBrush(Color.Black);
            DataSet ConsultarClientesDeLaFactura = new DataSet();
            // The whole employee table is fetched again on every page. The row index carried
            // between pages assumes each fetch returns the rows in the same order.
            MySqlDataAdapter Imprimir12 = new MySqlDataAdapter("SELECT * from empleados ", conn);
            Imprimir12.Fill(ConsultarClientesDeLaFactura);
            //periodo
            MySqlDataAdapter IPeriodo = new MySqlDataAdapter("SELECT NOW()", conn);
            DataSet CPeriodo = new DataSet();
            IPeriodo.Fill(CPeriodo);

            e1.Graphics.DrawString("Lista de Empleados", fuente3, Brushes.Black, 10, CuncurrentY);
            // Far alignment right-aligns the date within the 50 to 810 rectangle on the same line
            // as the title.
            string_format.Alignment = StringAlignment.Far;
            y = e1.Graphics.MeasureString("FECHA :" + CPeriodo.Tables[0].Rows[0][0].ToString(), fuente2, ancho, string_format).Height;
            rect = new RectangleF(x, CuncurrentY, ancho, y);
            e1.Graphics.DrawString("FECHA: " + CPeriodo.Tables[0].Rows[0][0].ToString(), fuente2, Brushes.Black, rect, string_format);

            CuncurrentY += 40;
            // A turquoise band with a 15-unit pen is drawn behind the column captions at the same
            // Y.
            Pen tinta = new Pen(Color.Turquoise, 15);
            Rectangle rectangle = new Rectangle(0, CuncurrentY, 1000, 10);
            e1.Graphics.DrawRectangle(tinta, rectangle);
            // Column X positions are 10, 70, 300, 500 and 660; the row cells below use the same
            // values.
            e1.Graphics.DrawString("Codigo", fuente3, Brushes.Black, 10, CuncurrentY);
            e1.Graphics.DrawString("Nombre", fuente3, Brushes.Black, 70, CuncurrentY);
            e1.Graphics.DrawString("Direccion", fuente3, Brushes.Black, 300, CuncurrentY);
            e1.Graphics.DrawString("Telefono", fuente3, Brushes.Black, 500, CuncurrentY);
            e1.Graphics.DrawString("Fecha ingreso", fuente3, Brushes.Black, 660, CuncurrentY);

            CuncurrentY += 20;
            decimal TotalPagado = 0;
            // Continues from the row where the previous page stopped.
            for (int i = IniciarDesde; i < ConsultarClientesDeLaFactura.Tables[0].Rows.Count; i++)
            {
                e1.Graphics.DrawString("C-" + ConsultarClientesDeLaFactura.Tables[0].Rows[i]["id"].ToString(), fuente3, Brushes.Black, 10, CuncurrentY);
                // The full name is cut to 20 characters to fit before the address column at 300.
                // Substring only runs when the length is over 20, so it cannot overrun.
                if ((ConsultarClientesDeLaFactura.Tables[0].Rows[i]["Nombre"].ToString() + " " + ConsultarClientesDeLaFactura.Tables[0].Rows[i]["Apellido"].ToString()).Length <= 20)
                {
                    e1.Graphics.DrawString(ConsultarClientesDeLaFactura.Tables[0].Rows[i]["Nombre"].ToString() + " " + ConsultarClientesDeLaFactura.Tables[0].Rows[i]["Apellido"].ToString(), fuente3, Brushes.Black, 70, CuncurrentY);
                }
                else
                {
                    e1.Graphics.DrawString((ConsultarClientesDeLaFactura.Tables[0].Rows[i]["Nombre"].ToString() + " " + ConsultarClientesDeLaFactura.Tables[0].Rows[i]["Apellido"].ToString()).Substring(0,20), fuente3, Brushes.Black, 70, CuncurrentY);
                }
                // The address gets the same 20-character cut so it stays clear of the phone column
                // at 500.
                if (ConsultarClientesDeLaFactura.Tables[0].Rows[i]["Direccion"].ToString().Length <= 20)
                {
                    e1.Graphics.DrawString(ConsultarClientesDeLaFactura.Tables[0].Rows[i]["Direccion"].ToString(), fuente3, Brushes.Black, 300, CuncurrentY);
                }
                else
                {
                    e1.Graphics.DrawString(ConsultarClientesDeLaFactura.Tables[0].Rows[i]["Direccion"].ToString().Substring(0, 20), fuente3, Brushes.Black, 300, CuncurrentY);
                }

                // Phone and entry date are drawn uncut.
                e1.Graphics.DrawString( ConsultarClientesDeLaFactura.Tables[0].Rows[i]["Telefono"].ToString(), fuente3, Brushes.Black, 500, CuncurrentY);
                e1.Graphics.DrawString(ConsultarClientesDeLaFactura.Tables[0].Rows[i]["FechaIngreso"].ToString(), fuente3, Brushes.Black, 660, CuncurrentY);
                CuncurrentY += 20;
                // Page break after the row that pushes CuncurrentY to 1100 or more. On the first
                // page rows start at 185, so rows 0 to 45 fit (row 45 ends at 1105). Continuation
                // pages start rows at 90 and hold 51 rows. If the last row is the one that
                // triggers the break, one more page is printed with only the title and column
                // captions.
                if (CuncurrentY < 1100)
                {
                    e1.HasMorePages = false;
                }
                else
                {
                    // The next page starts at 30 without the company header, because this.x is no
                    // longer 0.
                    CuncurrentY = 30;
                    this.IniciarDesde = i + 1;
                    this.x = 10;
                    e1.HasMorePages = true;
                    // Returning here ends this page; the print system raises PrintPage again for
                    // the next one.
                    return;
                }
            }
            // After the last row, the paging state is returned to its start values so a later
            // preview or print begins again with the header and row 0.
            this.x++;
            CuncurrentY = 0;
            this.x = 0;
            this.IniciarDesde = 0;
        }

        private void frmListaEmpleados_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Starts a print job. The paging fields are reset first because PrintPage relies on them
        /// to decide whether to draw the header and where to resume.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            
            IniciarDesde = 0;

            x = 0;
            
            ESTE = 0;
            NORTE = 0;
            SUR = 0;
            SANTODOMINGO = 0;

            // PaperSize is in hundredths of an inch, so 827 × 1169 is 8.27 × 11.69 inches, the
            // page height that the 1100 break in PrintPage is sized against.
            PaperSize psize = new PaperSize("papersize", 827, 1169);
            printDocument1.DefaultPageSettings.PaperSize = psize;
            // The printer name "Virtual" means "show a preview". Any other name is applied to the
            // document, and the job is sent straight to that printer.
            if (ConfigurarImpresora.Matricial != "Virtual")
            {
                printDocument1.PrinterSettings.PrinterName = ConfigurarImpresora.Matricial;
            }
            CuncurrentY = 0;
            x = 0;
            printPreviewDialog1.Document = printDocument1;
            printPreviewDialog1.WindowState = FormWindowState.Maximized;
            if (ConfigurarImpresora.Matricial != "Virtual")
            {
                printDocument1.Print();
            }
            else
            {
                printPreviewDialog1.ShowDialog();
            }
        }

        /// <summary>
        /// Writes every employee row as semicolon-separated text with a header line. The NOMBRE
        /// column holds only Nombre, while the printed list joins Nombre and Apellido.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());

                MySqlDataAdapter DatosClientes = new MySqlDataAdapter("SELECT * FROM Empleados", conn);
                DataSet DatosClientesLLenar = new DataSet();
                DatosClientes.Fill(DatosClientesLLenar);
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("CÓDIGO;NOMBRE;DIRECCION;TELEFONO;FECHA INGRESO");
                for (int i = 0; i < DatosClientesLLenar.Tables[0].Rows.Count; i++)
                {
                    string codigoCliente = DatosClientesLLenar.Tables[0].Rows[i]["id"].ToString();
                    string nombreCliente = DatosClientesLLenar.Tables[0].Rows[i]["Nombre"].ToString();
                    string DireccionCliente = DatosClientesLLenar.Tables[0].Rows[i]["Direccion"].ToString();
                    string telefonoCliente = DatosClientesLLenar.Tables[0].Rows[i]["Telefono"].ToString();
                    string Fecha = DatosClientesLLenar.Tables[0].Rows[i]["FechaIngreso"].ToString();
                    sb.AppendLine($"{codigoCliente};{nombreCliente};{DireccionCliente};{telefonoCliente};{Fecha}");
                }

                SaveFileDialog sf = new SaveFileDialog();
                sf.FileName = "Empleados clientes.csv";

                // Cancelling the dialog skips the write; the built text is discarded.
                if (sf.ShowDialog() == DialogResult.OK)
                {

                    var path = sf.FileName;
                    File.WriteAllText(path, sb.ToString());
                    MessageBox.Show(path);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + "Estás intentando exportar este documento a CSV y ha ocurrido un error.");
            }
        }

        /// <summary>
        /// Releases a COM object and then forces a garbage collection. Setting obj to null only
        /// clears this method's own parameter, not the caller's reference.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Disposes the designer's component container, when one exists, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
