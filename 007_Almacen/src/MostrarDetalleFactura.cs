/*
 * Shows an invoice's lines from MySQL in a grid and prints a sale invoice, a purchase invoice or a
 * delivery note, either to a printer or to a preview. The caller sets the query with setQuerry and
 * then calls cargar, which fills the grid and recalculates the total for the selected payment
 * method. imprimir and imprimirConduce choose a PrintDocument from the printer-type checkbox and
 * the Matricial flag, then set its paper size. The wide layout is 827 units across, while the roll
 * layout's height grows with the number of detail lines. A configured printer name of "Virtual"
 * opens the preview dialog instead of printing.
 */
using System;
using System.Windows.Forms;
using MySqlConnector;
using System.Data;
using System.Drawing.Printing;

namespace Almacen
{
    public partial class MostrarDetalleFactura : Form
    {

        /// <summary>
        /// Mode flags that callers set before showing the form; FacturaCredito is read on Load and
        /// facturaCompra picks the purchase-invoice branch in imprimir.
        /// </summary>
        public bool FacturaCredito = false;
        public bool facturaCompra = false;
        public bool facturaOnline = false;
        public bool recibir = false;
        public bool preventa = false;
        public bool conduce = false;
        /// <summary>
        /// Forces the wide layout even when checkBoxTipoImpresora is unchecked; imprimirConduce
        /// sets it from its argument and imprimir clears it when done, so it lasts for one print
        /// only.
        /// </summary>
        public bool Matricial = false;

        /// <summary>
        /// Query text that cargar runs; it stays empty until setQuerry is called.
        /// </summary>
        string SqlQuerry = "";
        /// <summary>
        /// These header values are static, so every instance of this form shares them.
        /// </summary>
        public static string Nombre;
        public static string Direccion;
        public static string Telefono;
        public int idconduce ;
        public static string RNC;
        public static DateTime fechaVencimientoComprobante;
        public static string nota;
        public static int margen;
        public static int datosempresacol;
        public static string eslogan;
        public static string mostrarInformacion;
        public static string esperarVuelta;
        public string tipoFactura;
        /// <summary>
        /// Invoice id that is appended to the detail queries used to count lines for the page
        /// height; for purchase invoices it is matched against facturacompra.idFacrturaCompra.
        /// </summary>
        public int IDFactura;
        /// <summary>
        /// Print cursor positions, reset to 0 at the start of imprimir so a repeated print starts
        /// at the top.
        /// </summary>
        int CuncurrentY = 0;
        int x = 0;
        bool SaltarTitulo = false;
        bool SaltarArticulos = false;
        int IniciarDesde = 0;

        private Panel panel3;
        public DataGridView dataGridView1;
        private Label label1;
        private Panel panel2;
        public Label labelCedulaRNC;
        public Label labelTelefono;
        public Label labelDireccion;
        public Label labelNombre;
        public Panel panelArriba;
        private PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        public Label labelCodigo;
        public Button buttonCobrar;
        public Button buttonReimprimir;
        public TextBox textBoxVuelta;
        public TextBox textBoxEfectivo;
        public Label labelEfectivo;
        public Label labelVuelta;
        private PrintDocument printDocument2;
        public CheckBox checkBoxTipoImpresora;
        public TextBox textBoxTotal;
        public Label label2;
        private PrintDocument printDocument3;
        public Button btnCancelar;
        public Button btnConvertir;
        public RadioButton rbCheque;
        public RadioButton rbTransferencia;
        public RadioButton rbTarjeta;
        public RadioButton rbEfectivo;
        private PrintDocument printDocumentConduce;
        public CheckBox ckPagoPendiente;
        public TextBox textBox1;
        public Button btnNotac;
        private PrintDocument printDocument4;
        private PrintDocument printDocument5;
        private PrintDocument printDocument6;
        private PrintDocument printDocumentConducePeq;
        private System.ComponentModel.IContainer components = null;

        public MostrarDetalleFactura()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When FacturaCredito is set, DialogResult becomes OK as soon as the form loads. The
        /// convert button follows ConfiguracionEmpresa.convertirFactura, and all four payment radio
        /// buttons share one handler, so a change in any of them runs the same code.
        /// </summary>
        private void MostrarDetalleFactura_Load(object sender, EventArgs e)
        {
            if (FacturaCredito)
            {
                this.DialogResult = DialogResult.OK;
            }
            if (!ConfiguracionEmpresa.convertirFactura)
            {
                btnConvertir.Visible = false;
            }
            else
            {
                btnConvertir.Visible = true;
            }
            rbTarjeta.CheckedChanged += MetodoPago_CheckedChanged;
            rbEfectivo.CheckedChanged += MetodoPago_CheckedChanged;
            rbTransferencia.CheckedChanged += MetodoPago_CheckedChanged;
            rbCheque.CheckedChanged += MetodoPago_CheckedChanged;

        }



        /// <summary>
        /// Fills a new DataSet with SqlQuerry and binds its first table to the grid. It then calls
        /// ActualizarTotalSegunPago so the total matches the payment method that is currently
        /// selected.
        /// </summary>
        public void cargar()
        {
            MySqlConnection conectar = new MySqlConnection(ConexionDB.obtenerConexion());

            MySqlDataAdapter DataAdaptador = new MySqlDataAdapter(SqlQuerry, conectar);
            DataSet Ds = new DataSet();
            DataAdaptador.Fill(Ds);
            dataGridView1.DataSource = Ds.Tables[0];
            this.ActualizarTotalSegunPago();
        }

        public void setQuerry(string SqlQuerr)
        {
            SqlQuerry = SqlQuerr;
        }

        /// <summary>
        /// Prints the delivery note. The wide layout uses a fixed 827 by 1090 page; otherwise the
        /// page height is 800 plus 55 per sale line.
        /// </summary>
        public void imprimirConduce(bool matricial)
        {
            Matricial = matricial;

            System.Drawing.Printing.PaperSize psize = new System.Drawing.Printing.PaperSize("papersize", 827, 1090);
            if (checkBoxTipoImpresora.Checked || Matricial)
            {
                printDocumentConduce.DefaultPageSettings.PaperSize = psize;
                printPreviewDialog1.Document = printDocumentConduce;

                // These two checks are separate ifs, not an if/else: if Matricial names a real
                // printer but PtoVta is "Virtual", the note is printed and the preview still
                // opens.
                if (ConfigurarImpresora.Matricial != "Virtual")
                {
                    printDocumentConduce.PrinterSettings.PrinterName = ConfigurarImpresora.Matricial;
                    printDocumentConduce.Print();
                }
                if (ConfigurarImpresora.Matricial == "Virtual" || ConfigurarImpresora.PtoVta == "Virtual")
                {
                    printPreviewDialog1.ShowDialog();
                }
            }
            else
            {
                // The sale's lines are counted to size the roll. For example, 3 lines give 800 + 3
                // × 55 = 965, at width FuncionesPropias.margen.
                MySqlConnection conectar = new MySqlConnection(ConexionDB.obtenerConexion());

                MySqlDataAdapter DataAdaptador = new MySqlDataAdapter("SELECT * FROM detatalleventa, factura where  detatalleventa.IDFactura = factura.IDFactura AND factura.IDFactura =" + IDFactura.ToString(), conectar);
                DataSet Ds = new DataSet();
                DataAdaptador.Fill(Ds);

                int altura = 800;

                altura += (Ds.Tables[0].Rows.Count) * 55;

                psize = new System.Drawing.Printing.PaperSize("papersize", FuncionesPropias.margen, altura);

                printDocumentConducePeq.DefaultPageSettings.PaperSize = psize;
                printPreviewDialog1.Document = printDocumentConducePeq;
                if (ConfigurarImpresora.PtoVta != "Virtual")
                {
                    printDocumentConducePeq.PrinterSettings.PrinterName = ConfigurarImpresora.PtoVta;
                    printDocumentConducePeq.Print();
                }
                else
                {
                    printPreviewDialog1.ShowDialog();
                }
            }
        }

        /// <summary>
        /// First checks that the printer chosen by the checkbox is available and returns without
        /// printing if the check fails on both tries. It then picks the document by invoice kind
        /// (purchase or sale) and by layout (wide or roll).
        /// </summary>
        public void imprimir(int cantidad = 1, bool matricial = true)
        {
            if (this.checkBoxTipoImpresora.Checked)
            {
                if (!FuncionesPropias.comprobarImpresora("Matricial"))
                {
                    if (!FuncionesPropias.comprobarImpresora("Matricial"))
                    {
                        return;
                    }
                }
            }
            else
            {

                if (!FuncionesPropias.comprobarImpresora("PtoVta"))
                {
                    if (!FuncionesPropias.comprobarImpresora("PtoVta"))
                    {
                        return;
                    }
                }
            }

            // Reset before any document prints so the page handlers start drawing from the origin.
            CuncurrentY = 0;
            x = 0;

            // Purchase invoices use printDocument3 on a fixed wide page, or printDocument6 on a
            // roll sized from the detatallefactcompra rows.
            if (facturaCompra)
            {
                if (this.checkBoxTipoImpresora.Checked || Matricial)
                {


                    System.Drawing.Printing.PaperSize psize = new System.Drawing.Printing.PaperSize("papersize", 827, 1090);
                    printDocument3.DefaultPageSettings.PaperSize = psize;
                    printPreviewDialog1.Document = printDocument3;

                    if (ConfigurarImpresora.Matricial != "Virtual")
                    {
                        printDocument3.PrinterSettings.PrinterName = ConfigurarImpresora.Matricial;
                        printDocument3.Print();
                    }
                    else
                    {
                        printPreviewDialog1.ShowDialog();
                    }
                }
                else
                {
                    MySqlConnection conectar = new MySqlConnection(ConexionDB.obtenerConexion());

                    // A roll page is 800 plus 55 per purchase line; 2 lines give 910.
                    MySqlDataAdapter DataAdaptador = new MySqlDataAdapter("SELECT * FROM detatallefactcompra, facturacompra where  detatallefactcompra.IDFactCompra = facturacompra.idFacrturaCompra AND facturacompra.idFacrturaCompra =" + IDFactura.ToString(), conectar);
                    DataSet Ds = new DataSet();
                    DataAdaptador.Fill(Ds);

                    int altura = 800;

                    altura += (Ds.Tables[0].Rows.Count) * 55;

                    System.Drawing.Printing.PaperSize psize = new System.Drawing.Printing.PaperSize("papersize", FuncionesPropias.margen, altura);

                    this.printDocument6.DefaultPageSettings.PaperSize = psize;
                    this.printPreviewDialog1.Document = this.printDocument6;

                    if (ConfigurarImpresora.PtoVta != "Virtual")
                    {
                        this.printDocument6.PrinterSettings.PrinterName = ConfigurarImpresora.PtoVta;
                        this.printDocument6.Print();
                    }
                    else
                    {
                        printPreviewDialog1.ShowDialog();
                    }
                }
            }
            else
            {

                // A wide sale invoice is 827 across and 500 plus 20 per line tall; 10 lines give
                // 700.
                if (this.checkBoxTipoImpresora.Checked || Matricial)
                {
                    int tamaño = 500;
                    MySqlConnection conectar = new MySqlConnection(ConexionDB.obtenerConexion());

                    // This query only counts the lines for the page height; it does not fill the
                    // grid.
                    MySqlDataAdapter DataAdaptador = new MySqlDataAdapter("SELECT * FROM detatalleventa, factura where  detatalleventa.IDFactura = factura.IDFactura AND factura.IDFactura =" + IDFactura.ToString(), conectar);
                    DataSet Ds = new DataSet();
                    DataAdaptador.Fill(Ds);

                    tamaño += (Ds.Tables[0].Rows.Count) * 20;
                    System.Drawing.Printing.PaperSize psize = new System.Drawing.Printing.PaperSize("papersize", 827, tamaño);


                    this.printDocument1.DefaultPageSettings.PaperSize = psize;
                    this.printPreviewDialog1.Document = this.printDocument1;

                    // On the wide layout, any printer name other than "Virtual" prints directly
                    // and "Virtual" only opens the preview.
                    if (ConfigurarImpresora.Matricial != "Virtual")
                    {
                        this.printDocument1.PrinterSettings.PrinterName = ConfigurarImpresora.Matricial;
                        this.printDocument1.Print();
                    }
                    else
                    {
                        printPreviewDialog1.ShowDialog();
                    }

                }
                else
                {
                    // A roll sale invoice uses printDocument2, 800 plus 55 per line tall; 4 lines
                    // give 1020, at width FuncionesPropias.margen.
                    MySqlConnection conectar = new MySqlConnection(ConexionDB.obtenerConexion());
                    MySqlDataAdapter DataAdaptador = new MySqlDataAdapter("SELECT * FROM detatalleventa, factura where  detatalleventa.IDFactura = factura.IDFactura AND factura.IDFactura =" + IDFactura.ToString(), conectar);
                    DataSet Ds = new DataSet();
                    DataAdaptador.Fill(Ds);

                    int altura = 800;

                    altura += (Ds.Tables[0].Rows.Count) * 55;

                    System.Drawing.Printing.PaperSize psize = new System.Drawing.Printing.PaperSize("papersize", FuncionesPropias.margen, altura);

                    this.printDocument2.DefaultPageSettings.PaperSize = psize;
                    this.printPreviewDialog1.Document = this.printDocument2;

                    // Only PtoVta decides here: a real name prints directly, "Virtual" opens the
                    // preview.
                    if (ConfigurarImpresora.PtoVta != "Virtual")
                    {
                        this.printDocument2.PrinterSettings.PrinterName = ConfigurarImpresora.PtoVta;
                        this.printDocument2.Print();
                    }
                    else
                    {
                        printPreviewDialog1.ShowDialog();
                    }
                }
            }
            // Cleared so that the next call goes back to following the checkbox unless a caller
            // sets Matricial again.
            Matricial = false;
        }

        /// <summary>
        /// Reprints one copy using the current checkbox state, then closes the form, whether the
        /// print ran or the printer check returned early.
        /// </summary>
        private void buttonReimprimir_Click(object sender, EventArgs e)
        {
            imprimir(1, checkBoxTipoImpresora.Checked);
            this.Close();
        }
    }
}
