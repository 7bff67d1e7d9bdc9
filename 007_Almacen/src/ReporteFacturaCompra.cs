/*
 * Builds and prints a detailed purchase-invoice report for a Windows Forms screen, reading from a
 * MySQL database. The period, invoice-type and supplier controls are turned into SQL fragments
 * kept in the fields Periodo, TipoFactura and NombreProveedor, and ConsultaFacturas joins them
 * into the invoice query. The VER button calls printDocument1_Personalizado, which runs that
 * query, looks up each invoice's lines, code, supplier and date, and appends positioned text and
 * rectangle entries to printHelpers; that list is then handed to PrintHelper.imprimir.
 * printDocument1_PrintPage draws a similar layout straight to each printed page, and
 * printDocument2_PrintPage replays printHelpers by cutting the running Y into 1000-unit pages. The
 * fields x, CuncurrentY, IniciarDesde, SaltarTodo and TotalGlobal carry progress between calls and
 * are reset after a full pass. Defining DEBUG here keeps the Debug.WriteLine call compiled in.
 */
#define DEBUG
using System;
using System.Collections.Generic;
using System.Linq;


using System.Diagnostics;

using System.Threading;

using MySqlConnector;
using System.Drawing.Printing;

using System.ComponentModel;
using System.Windows.Forms;

using System.Data;

using System.Drawing;

namespace Almacen
{
    /// <summary>
    /// The form class holds both the filter controls and the report state, so one instance builds
    /// one report at a time through shared fields.
    /// </summary>
    public class ReporteFacturaCompra : Form
    {
        /// <summary>
        /// Index into printHelpers where the next call of printDocument2_PrintPage resumes. Because
        /// it is static, every instance of the form shares it. It is set to 0 after the last page.
        /// </summary>
        private static int currentItemIndex;
        /// <summary>
        /// Number of pages printDocument2_PrintPage has already finished. Each entry's stored Y is
        /// reduced by this count times 1000 to place it on the current page. It is static and reset
        /// to 0 after the last page.
        /// </summary>
        private static int numeroPaginas;
        private Button button1;
        private PrintDialog printDialog1;
        private PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        private ComboBox comboBoxTipoFactura;
        private ComboBox comboBoxPeriodo;
        private Label label5;
        private Label label4;
        private Panel panel1;
        private Label label9;
        private ComboBox comboBoxProvedor;
        private Label label6;
        private TextBox textBoxAno;
        private ComboBox comboBoxDia;
        private ComboBox comboBoxMes;
        private Label label8;
        private Label label7;
        private Label label3;
        private RadioButton radioButton3;
        private RadioButton radioButtonB;
        private RadioButton radioButtonF;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker1;
        private Label label2;
        private Label label1;
        private PrintDocument printDocument2;
        private ProgressBar progressBar1;

        private string FacturaFechaCliente = "\n\n";
        private string FechaFactura = "\n\n";
        /// <summary>
        /// Running vertical position. printDocument1_PrintPage sets it back to 40 at each page
        /// break. printDocument1_Personalizado never resets it while building, so Y values in
        /// printHelpers keep growing across the whole report.
        /// </summary>
        private int CuncurrentY = 0;
        /// <summary>
        /// Index of the current row in the invoice query result. It is a field so that a page break
        /// in printDocument1_PrintPage can return and the next call resumes at the same invoice.
        /// </summary>
        private int x = 0;
        /// <summary>
        /// Index of the current detail line. It is a field because the page-break code after the
        /// detail loop reads the value the loop stopped at.
        /// </summary>
        private int z = 0;
        /// <summary>
        /// Detail line to resume from after a page break. The value 0 means the invoice header
        /// (supplier, date, NCF and column titles) still has to be drawn.
        /// </summary>
        private int IniciarDesde = 0;
        private string IntervaloTiempo = "";
        /// <summary>
        /// Holds an SQL condition that starts with AND, or an empty string, and is appended to the
        /// WHERE clause by ConsultaFacturas. button1_Click sets it from the period controls.
        /// </summary>
        private string Periodo = "";
        /// <summary>
        /// Invoice-type condition, either "Credito", "Contado" or empty for all types.
        /// button1_Click sets it.
        /// </summary>
        private string TipoFactura = "";
        /// <summary>
        /// Supplier condition on facturacompra.idProveedor, or empty for all suppliers.
        /// comboBoxProvedor_SelectedIndexChanged sets it.
        /// </summary>
        private string NombreProveedor = "";
        /// <summary>
        /// X positions of the detail columns. FilaFormato (450) lies left of FilaCantidad (550), so
        /// a line reads product, format, quantity, cost from left to right, with the line total
        /// right-aligned to the page width.
        /// </summary>
        private int FilaCodigoFact = 50;
        private int FilaProducto = 150;
        private int FilaCantidad = 550;
        private int FilaFormato = 450;
        private int FilaCosto = 650;
        /// <summary>
        /// Sum of column 6 (facturacompra.total) over every invoice printed. It appears in the
        /// closing summary and is reset to 0 at the end of each pass.
        /// </summary>
        private float TotalGlobal = 0;
        /// <summary>
        /// Set once the last invoice has been drawn. If the summary then needs a new page, the
        /// re-entered PrintPage skips the invoice block and draws only the summary.
        /// </summary>
        private bool SaltarTodo = false;
        /// <summary>
        /// Draw commands built by printDocument1_Personalizado, with Y coordinates measured from
        /// the top of the whole report rather than of a page. It is cleared before each build.
        /// </summary>
        private List<PrintHelper> printHelpers = new List<PrintHelper>();
        /// <summary>
        /// Extra vertical offset added by printDocument2_PrintPage. It becomes 20 once an entry
        /// falls within 10 units of the page top and is reset to 0 at each page break.
        /// </summary>
        private int aumentador = 0;
        private IContainer components = null;

        public ReporteFacturaCompra()
        {
            InitializeComponent();
        }
        private void ReporteFacturaCompra_Load(object sender, EventArgs e)
        {
            CargarEmpleados();
            comboBoxPeriodo.Text = "Dia";
            comboBoxTipoFactura.Text = "Todas";
            comboBoxProvedor.Text = "Todos";
        }

        /// <summary>
        /// Returns the invoice query. The inner join with detatallefactcompra plus GROUP BY yields
        /// one row per invoice, and only for invoices that have at least one detail line. Columns
        /// come back in this order: 0 id, 1 FechaFactura, 2 CompraGrabada, 3 CompraExenta, 4
        /// CompraBruta, 5 CompraITBIS, 6 total. Both renderers read them by these positions.
        /// </summary>
        private string ConsultaFacturas()
        {
            string filtroNCF = "";
            // radioButtonF keeps only invoices with a non-empty NCF, and radioButtonB keeps only
            // those with an empty NCF. With neither checked, filtroNCF stays empty and there is no
            // NCF condition.
            if (radioButtonF.Checked)
            {
                filtroNCF = " and NCF <> '' ";
            }
            else if (radioButtonB.Checked)
            {
                filtroNCF = " and NCF = '' ";
            }
            // Cancelled invoices are always excluded. The filter fields are pasted in as they are,
            // so each must be empty or begin with AND.
            return "SELECT idFacrturaCompra , FechaFactura, CompraGrabada, CompraExenta, CompraBruta, CompraITBIS,facturacompra.total FROM facturacompra, detatallefactcompra  WHERE facturacompra.idFacrturaCompra = detatallefactcompra.IDFactCompra  " + IntervaloTiempo + Periodo + TipoFactura + NombreProveedor + " and  estado<> 'Cancelado' " + filtroNCF + " GROUP BY facturacompra.idFacrturaCompra ,FechaFactura , CompraGrabada, CompraExenta, CompraBruta, CompraITBIS,facturacompra.total";
        }

        /// <summary>
        /// PrintPage handler that draws straight to the page. The PrintDocument calls it once per
        /// page. It reruns the invoice query on every call and continues from x and IniciarDesde.
        /// Whenever the cursor passes a threshold it sets HasMorePages, moves CuncurrentY back to
        /// 40 and returns, leaving the state for the next call. After the loop ends it resets the
        /// state so the next print job starts from the first invoice.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            MySqlConnection MySqlConnection1 = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter MySqlDataAdapter1 = new MySqlDataAdapter(ConsultaFacturas(), MySqlConnection1);
            System.Data.DataSet DataSet1 = new System.Data.DataSet();
            MySqlDataAdapter1.Fill(DataSet1);

            Font printFont = new Font("Times New Roman", 11);
            StringFormat formatoCentro = new StringFormat();
            formatoCentro.Alignment = StringAlignment.Center;
            int anchoPagina = 760;
            float margenIzquierdo = 50;
            float altoTexto = 0;
            RectangleF rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);

            // Each pass of this loop handles one invoice, or only the summary when SaltarTodo is
            // set.
            while (x < DataSet1.Tables[0].Rows.Count)
            {
                if (!SaltarTodo)
                {
                    // The company block is drawn only while x is 0, so it appears at the start of
                    // the report rather than on every page.
                    if (x == 0)
                    {
                        Font fuenteEmpresa = new Font("Times New Roman", 14);
                        formatoCentro = new StringFormat();
                        formatoCentro.Alignment = StringAlignment.Center;
                        anchoPagina = 760;
                        margenIzquierdo = 50;
                        MySqlDataAdapter adapterEmpresa = new MySqlDataAdapter(" SELECT * FROM datosempresa", MySqlConnection1);
                        System.Data.DataSet dataSetEmpresa = new System.Data.DataSet();
                        adapterEmpresa.Fill(dataSetEmpresa);
                        // Reads columns 0 to 3 of the first row of datosempresa as name, address,
                        // phone and tax id. The table must have at least one row, or Rows[0]
                        // throws.
                        string nombreEmpresa = dataSetEmpresa.Tables[0].Rows[0][0].ToString();
                        string direccionEmpresa = dataSetEmpresa.Tables[0].Rows[0][1].ToString();
                        string telefonoEmpresa = "Tel: " + dataSetEmpresa.Tables[0].Rows[0][2].ToString();
                        string rncEmpresa = "RCN: " + dataSetEmpresa.Tables[0].Rows[0][3].ToString();

                        // The header lines are spaced 40, 20, 25, 20 and 20 units apart. Each one
                        // is centred in a box 760 wide starting at x = 50.
                        CuncurrentY += 40;
                        altoTexto = e.Graphics.MeasureString(nombreEmpresa, fuenteEmpresa, anchoPagina, formatoCentro).Height;
                        rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                        e.Graphics.DrawString(nombreEmpresa, fuenteEmpresa, Brushes.Black, rectTexto, formatoCentro);
                        CuncurrentY += 20;
                        altoTexto = e.Graphics.MeasureString(direccionEmpresa, fuenteEmpresa, anchoPagina, formatoCentro).Height;
                        rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                        e.Graphics.DrawString(direccionEmpresa, fuenteEmpresa, Brushes.Black, rectTexto, formatoCentro);
                        CuncurrentY += 25;
                        altoTexto = e.Graphics.MeasureString(telefonoEmpresa, printFont, anchoPagina, formatoCentro).Height;
                        rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                        e.Graphics.DrawString(telefonoEmpresa, printFont, Brushes.Black, rectTexto, formatoCentro);
                        CuncurrentY += 20;
                        altoTexto = e.Graphics.MeasureString(rncEmpresa, printFont, anchoPagina, formatoCentro).Height;
                        rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                        e.Graphics.DrawString(rncEmpresa, printFont, Brushes.Black, rectTexto, formatoCentro);
                        CuncurrentY += 20;
                        Font fuenteTitulo = new Font("Times New Roman", 12);
                        e.Graphics.DrawString("Reporte de Factura Compra", fuenteTitulo, Brushes.Black, 10, CuncurrentY);
                        CuncurrentY += 20;
                    }

                    // Loads the detail lines of this invoice. Columns 1 to 4 hold name, quantity,
                    // format and purchase price, and column 0 repeats the invoice id.
                    string idFactura = DataSet1.Tables[0].Rows[x][0].ToString();
                    MySqlDataAdapter MySqlDataAdapter11 = new MySqlDataAdapter("SELECT detatallefactcompra.IDFactCompra, Articulonombre, detatallefactcompra.Cantidad , detatallefactcompra.P_D, ArticuloprecioCompra, ArticuloPrecioVendido,detatallefactcompra.guardadoITBIS,detatallefactcompra.itbis  FROM  detatallefactcompra WHERE   detatallefactcompra.IDFactCompra =  " + idFactura, MySqlConnection1);
                    System.Data.DataSet DataSet11 = new System.Data.DataSet();
                    MySqlDataAdapter11.Fill(DataSet11);

                    // Builds the display code as codigo + "-" + id and fetches NCF and NoFactura
                    // in the same row.
                    MySqlDataAdapter adapterCodigo = new MySqlDataAdapter(" SELECT CONCAT(facturacompra.codigo,'-',facturacompra.idFacrturaCompra) as 'Codigo', NCF, NoFactura FROM facturacompra   WHERE idFacrturaCompra =  " + idFactura, MySqlConnection1);
                    System.Data.DataSet dataSetCodigo = new System.Data.DataSet();
                    adapterCodigo.Fill(dataSetCodigo);
                    string codigoFactura = dataSetCodigo.Tables[0].Rows[0][0].ToString();

                    // Takes the invoice id from the first detail row. This depends on the invoice
                    // having at least one line, which the join in ConsultaFacturas already
                    // requires.
                    MySqlDataAdapter adapterProveedor = new MySqlDataAdapter("SELECT proveedores.nombre FROM facturacompra, proveedores  WHERE facturacompra.idProveedor = proveedores.id AND facturacompra.idFacrturaCompra = " + DataSet11.Tables[0].Rows[0][0].ToString(), MySqlConnection1);
                    System.Data.DataSet dataSetProveedor = new System.Data.DataSet();
                    adapterProveedor.Fill(dataSetProveedor);

                    StringFormat formatoEncabezado = new StringFormat();
                    int anchoEncabezado = 760;
                    float margenEncabezado = 50;

                    // When the cursor is at 1000 or lower on the page before this invoice starts,
                    // the method moves to a new page and returns without changing x. The whole
                    // invoice is then drawn from the top of the next page.
                    if (CuncurrentY < 1000)
                    {
                        e.HasMorePages = false;
                    }
                    else
                    {
                        CuncurrentY = 40;
                        e.HasMorePages = true;
                        return;
                    }

                    // The header is skipped when the page break happened in the middle of this
                    // invoice's lines, so a continued invoice shows only its remaining lines.
                    if (IniciarDesde == 0)
                    {
                        formatoEncabezado.Alignment = StringAlignment.Near;
                        string textoProveedor = "Proveedor->" + dataSetProveedor.Tables[0].Rows[0][0].ToString();
                        float altoEncabezado = e.Graphics.MeasureString(textoProveedor, printFont, anchoEncabezado, formatoEncabezado).Height;
                        RectangleF rectEncabezado = new RectangleF(margenEncabezado, CuncurrentY, anchoEncabezado, altoEncabezado);
                        e.Graphics.DrawString(textoProveedor, printFont, Brushes.Black, rectEncabezado, formatoEncabezado);

                        MySqlDataAdapter adapterFecha = new MySqlDataAdapter("SELECT FechaFactura FROM facturacompra, detatallefactcompra  WHERE facturacompra.idFacrturaCompra = detatallefactcompra.IDFactCompra  AND facturacompra.idFacrturaCompra = " + DataSet11.Tables[0].Rows[0][0].ToString(), MySqlConnection1);
                        System.Data.DataSet dataSetFecha = new System.Data.DataSet();
                        adapterFecha.Fill(dataSetFecha);

                        formatoEncabezado = new StringFormat();
                        formatoEncabezado.Alignment = StringAlignment.Far;
                        string fechaCompleta = dataSetFecha.Tables[0].Rows[0][0].ToString();
                        // Drops the last 14 characters of the date's string form. A string shorter
                        // than 14 characters makes Substring throw.
                        string textoFecha = "Fecha: " + fechaCompleta.Substring(0, fechaCompleta.Length - 14);
                        altoEncabezado = e.Graphics.MeasureString(textoFecha, printFont, anchoEncabezado, formatoEncabezado).Height;
                        rectEncabezado = new RectangleF(margenEncabezado, CuncurrentY, anchoEncabezado, altoEncabezado);
                        e.Graphics.DrawString(textoFecha, printFont, Brushes.Black, rectEncabezado, formatoEncabezado);
                        CuncurrentY += 20;

                        string textoNCF = "NCF: " + dataSetCodigo.Tables[0].Rows[0][1].ToString();
                        altoEncabezado = e.Graphics.MeasureString(textoNCF, printFont, anchoEncabezado, formatoEncabezado).Height;
                        rectEncabezado = new RectangleF(margenEncabezado, CuncurrentY, anchoEncabezado, altoEncabezado);
                        e.Graphics.DrawString(textoNCF, printFont, Brushes.Black, rectEncabezado, formatoEncabezado);
                        e.Graphics.DrawString("Factura :" + codigoFactura, printFont, Brushes.Black, 50, CuncurrentY);
                        CuncurrentY += 20;

                        string textoNoFactura = "No Factura: " + dataSetCodigo.Tables[0].Rows[0][2].ToString();
                        altoEncabezado = e.Graphics.MeasureString(textoNoFactura, printFont, anchoEncabezado, formatoEncabezado).Height;
                        rectEncabezado = new RectangleF(margenEncabezado, CuncurrentY, anchoEncabezado, altoEncabezado);
                        e.Graphics.DrawString(textoNoFactura, printFont, Brushes.Black, rectEncabezado, formatoEncabezado);
                        CuncurrentY += 35;

                        // Draws a turquoise band 15 units thick across the width, behind the
                        // column titles that follow on the same Y.
                        Pen penFranja = new Pen(Color.Turquoise, 15);
                        Rectangle franja = new Rectangle(0, CuncurrentY, 1000, 10);
                        e.Graphics.DrawRectangle(penFranja, franja);

                        // Codes that begin with "COC-" are labelled as cash purchases and all
                        // others as credit. The indexed check needs at least four characters in
                        // the code.
                        if (codigoFactura[0] == 'C' && codigoFactura[1] == 'O' && codigoFactura[2] == 'C' && codigoFactura[3] == '-')
                        {
                            e.Graphics.DrawString("C. CONTADO", printFont, Brushes.Black, FilaCodigoFact, CuncurrentY);
                        }
                        else
                        {
                            e.Graphics.DrawString("C. CREDITO", printFont, Brushes.Black, FilaCodigoFact, CuncurrentY);
                        }
                        e.Graphics.DrawString("PRODUCTO", printFont, Brushes.Black, FilaProducto, CuncurrentY);
                        e.Graphics.DrawString("CANTIDAD", printFont, Brushes.Black, FilaCantidad, CuncurrentY);
                        e.Graphics.DrawString("FORMATO", printFont, Brushes.Black, FilaFormato, CuncurrentY);
                        e.Graphics.DrawString("P.COSTO", printFont, Brushes.Black, FilaCosto, CuncurrentY);
                        // From here on formatoCentro aligns to the right. Every later use of it in
                        // this call, including the line totals, is right-aligned to x = 810 (50 +
                        // 760).
                        formatoCentro.Alignment = StringAlignment.Far;
                        altoTexto = e.Graphics.MeasureString("TOTAL", printFont, anchoPagina, formatoCentro).Height;
                        rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                        e.Graphics.DrawString("TOTAL", printFont, Brushes.Black, rectTexto, formatoCentro);
                        e.Graphics.DrawString("__________________________________________________________________________________________________________________________________________", printFont, Brushes.Black, 0, CuncurrentY);
                        CuncurrentY += 20;
                    }

                    // Continues from IniciarDesde. The break threshold for lines is 1100, lower on
                    // the page than the 1000 used for invoice headers.
                    for (z = IniciarDesde; z < DataSet11.Tables[0].Rows.Count; z++)
                    {
                        // While lines fit, IniciarDesde is kept at 0. At the break it records the
                        // line z, and the next page starts again at that same line without
                        // repeating the header.
                        if (CuncurrentY < 1100)
                        {
                            e.HasMorePages = false;
                            IniciarDesde = 0;
                        }
                        else
                        {
                            IniciarDesde = z;
                            CuncurrentY = 40;
                            e.HasMorePages = true;
                            return;
                        }
                        float precioCosto = 0;
                        float cantidad = 0;
                        FacturaFechaCliente += "\n";
                        FechaFactura += "\n";
                        e.Graphics.DrawString(DataSet11.Tables[0].Rows[z][1].ToString(), printFont, Brushes.Black, FilaProducto, CuncurrentY);
                        // float.Parse uses the current culture. A value that does not parse throws
                        // FormatException and stops the page.
                        cantidad = float.Parse(DataSet11.Tables[0].Rows[z][2].ToString());
                        e.Graphics.DrawString(DataSet11.Tables[0].Rows[z][2].ToString(), printFont, Brushes.Black, FilaCantidad, CuncurrentY);
                        e.Graphics.DrawString(DataSet11.Tables[0].Rows[z][3].ToString(), printFont, Brushes.Black, FilaFormato, CuncurrentY);
                        precioCosto = float.Parse(DataSet11.Tables[0].Rows[z][4].ToString());
                        e.Graphics.DrawString(FuncionesPropias.PonerComa(precioCosto.ToString()), printFont, Brushes.Black, FilaCosto, CuncurrentY);
                        formatoCentro.Alignment = StringAlignment.Far;
                        // The line total is price times quantity. For example, a price of 12.5 and
                        // quantity 4 gives 50, which is then formatted by PonerComa.
                        string totalLinea = FuncionesPropias.PonerComa((precioCosto * cantidad).ToString());
                        altoTexto = e.Graphics.MeasureString(totalLinea, printFont, anchoPagina, formatoCentro).Height;
                        rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                        e.Graphics.DrawString(totalLinea, printFont, Brushes.Black, rectTexto, formatoCentro);
                        CuncurrentY += 20;
                    }

                    // After the lines, a cursor at 1050 or more pushes the totals block to the
                    // next page. z then equals the line count, so IniciarDesde = z + 1 is past the
                    // end. With 3 lines, IniciarDesde becomes 4, the header is skipped, the loop
                    // runs zero times, and only the totals are drawn.
                    if (CuncurrentY < 1050)
                    {
                        e.HasMorePages = false;
                        IniciarDesde = 0;
                    }
                    else
                    {
                        IniciarDesde = z + 1;
                        CuncurrentY = 40;
                        e.HasMorePages = true;
                        return;
                    }

                    // Totals block. "Bruto" shows column 2 (CompraGrabada), ITBIS column 5, exempt
                    // column 3 and Total column 6. Each value is right-aligned next to its label
                    // at FilaCosto.
                    formatoCentro.Alignment = StringAlignment.Far;
                    e.Graphics.DrawString("_______________________________", printFont, Brushes.Black, FilaCosto, CuncurrentY);
                    CuncurrentY += 20;
                    e.Graphics.DrawString("Bruto :--->", printFont, Brushes.Black, FilaCosto, CuncurrentY);
                    string bruto = FuncionesPropias.PonerComa(DataSet1.Tables[0].Rows[x][2].ToString());
                    altoTexto = e.Graphics.MeasureString(bruto, printFont, anchoPagina, formatoCentro).Height;
                    rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                    e.Graphics.DrawString(bruto, printFont, Brushes.Black, rectTexto, formatoCentro);
                    CuncurrentY += 20;
                    string itbis = FuncionesPropias.PonerComa(DataSet1.Tables[0].Rows[x][5].ToString());
                    altoTexto = e.Graphics.MeasureString(itbis, printFont, anchoPagina, formatoCentro).Height;
                    rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                    e.Graphics.DrawString(itbis, printFont, Brushes.Black, rectTexto, formatoCentro);
                    e.Graphics.DrawString("ITBIS :--------->", printFont, Brushes.Black, FilaCosto, CuncurrentY);
                    CuncurrentY += 20;
                    e.Graphics.DrawString("Comp Ex. :--->", printFont, Brushes.Black, FilaCosto, CuncurrentY);
                    string exenta = FuncionesPropias.PonerComa(DataSet1.Tables[0].Rows[x][3].ToString());
                    altoTexto = e.Graphics.MeasureString(exenta, printFont, anchoPagina, formatoCentro).Height;
                    rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                    e.Graphics.DrawString(exenta, printFont, Brushes.Black, rectTexto, formatoCentro);
                    CuncurrentY += 20;
                    e.Graphics.DrawString("_______________________________", printFont, Brushes.Black, FilaCosto, CuncurrentY);
                    CuncurrentY += 20;
                    e.Graphics.DrawString("Total :--------->", printFont, Brushes.Black, FilaCosto, CuncurrentY);
                    string total = FuncionesPropias.PonerComa(DataSet1.Tables[0].Rows[x][6].ToString());
                    altoTexto = e.Graphics.MeasureString(total, printFont, anchoPagina, formatoCentro).Height;
                    rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                    e.Graphics.DrawString(total, printFont, Brushes.Black, rectTexto, formatoCentro);
                    // Adds this invoice's total to the grand total. A page break after this point
                    // cannot add it twice, because x moves past the invoice.
                    TotalGlobal += float.Parse(DataSet1.Tables[0].Rows[x][6].ToString());
                    // Leaves a gap of 70 units before the next invoice.
                    CuncurrentY += 70;
                }

                // After the last invoice, SaltarTodo is set before the fit test. If the summary
                // breaks to a new page, the next call skips the invoice block for this same x and
                // comes back here with CuncurrentY at 40.
                if (x == DataSet1.Tables[0].Rows.Count - 1)
                {
                    SaltarTodo = true;
                    if (CuncurrentY < 1000)
                    {
                        e.HasMorePages = false;
                    }
                    else
                    {
                        CuncurrentY = 40;
                        e.HasMorePages = true;
                        return;
                    }
                    Font fuenteResumen = new Font("Times New Roman", 17);
                    e.Graphics.DrawString("________________________________________________________________________________________________________________", fuenteResumen, Brushes.Black, 60, CuncurrentY);
                    CuncurrentY += 35;
                    e.Graphics.DrawString("RESMEN TOTAL", fuenteResumen, Brushes.Black, 60, CuncurrentY);
                    CuncurrentY += 35;
                    e.Graphics.DrawString("TOTAL ", fuenteResumen, Brushes.Black, 60, CuncurrentY);
                    CuncurrentY += 35;
                    e.Graphics.DrawString(FuncionesPropias.PonerComa(TotalGlobal.ToString()), fuenteResumen, Brushes.Black, 60, CuncurrentY);
                }
                x++;
            }
            // Resets only after every invoice and the summary have been drawn, so the next print
            // job starts at the first invoice with a zero total.
            TotalGlobal = 0;
            CuncurrentY = 0;
            x = 0;
            SaltarTodo = false;
        }

        /// <summary>
        /// Builds the same report as a list of PrintHelper entries instead of drawing it, and runs
        /// synchronously on the calling thread. No page checks are made here. Y keeps growing over
        /// the whole report, and printDocument2_PrintPage or PrintHelper divides it into pages
        /// later. The progress bar follows the invoice index.
        /// </summary>
        private void printDocument1_Personalizado()
        {
            MySqlConnection MySqlConnection1 = new MySqlConnection(ConexionDB.obtenerConexion());
            StringFormat formatoIzquierda = new StringFormat();
            StringFormat formatoDerecha = new StringFormat();
            StringFormat formatoCentro = new StringFormat();
            formatoCentro.Alignment = StringAlignment.Center;
            formatoDerecha.Alignment = StringAlignment.Far;
            formatoIzquierda.Alignment = StringAlignment.Near;

            string consulta = ConsultaFacturas();
            // Writes the full SQL text to the debug output, which is kept because DEBUG is defined
            // at the top.
            Debug.WriteLine(consulta);
            MySqlDataAdapter MySqlDataAdapter1 = new MySqlDataAdapter(consulta, MySqlConnection1);
            System.Data.DataSet DataSet1 = new System.Data.DataSet();
            MySqlDataAdapter1.Fill(DataSet1);

            Font printFont = new Font("Times New Roman", 11);
            int anchoPagina = 760;
            float margenIzquierdo = 50;
            float altoTexto = 0;
            RectangleF rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);

            progressBar1.Minimum = 0;
            // The maximum is the invoice count, and the value is set to x before each invoice, so
            // the bar stops one step short of full.
            progressBar1.Maximum = DataSet1.Tables[0].Rows.Count;
            while (x < DataSet1.Tables[0].Rows.Count)
            {
                progressBar1.Value = x;
                if (!SaltarTodo)
                {
                    if (x == 0)
                    {
                        Font fuenteEmpresa = new Font("Times New Roman", 14);
                        anchoPagina = 760;
                        margenIzquierdo = 50;
                        MySqlDataAdapter adapterEmpresa = new MySqlDataAdapter(" SELECT * FROM datosempresa", MySqlConnection1);
                        System.Data.DataSet dataSetEmpresa = new System.Data.DataSet();
                        adapterEmpresa.Fill(dataSetEmpresa);
                        string nombreEmpresa = dataSetEmpresa.Tables[0].Rows[0][0].ToString();
                        string direccionEmpresa = dataSetEmpresa.Tables[0].Rows[0][1].ToString();
                        string telefonoEmpresa = "Tel: " + dataSetEmpresa.Tables[0].Rows[0][2].ToString();
                        string rncEmpresa = "RCN: " + dataSetEmpresa.Tables[0].Rows[0][3].ToString();

                        CuncurrentY += 40;
                        // FuncionesPropias.MeasureString returns the height that is stored in each
                        // entry's layout rectangle.
                        altoTexto = FuncionesPropias.MeasureString(nombreEmpresa, fuenteEmpresa, anchoPagina, formatoCentro);
                        rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                        printHelpers.Add(new PrintHelper(nombreEmpresa, fuenteEmpresa, Brushes.Black, rectTexto, formatoCentro, 0));
                        CuncurrentY += 20;
                        altoTexto = FuncionesPropias.MeasureString(direccionEmpresa, fuenteEmpresa, anchoPagina, formatoCentro);
                        rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                        printHelpers.Add(new PrintHelper(direccionEmpresa, fuenteEmpresa, Brushes.Black, rectTexto, formatoCentro, 0));
                        CuncurrentY += 25;
                        altoTexto = FuncionesPropias.MeasureString(telefonoEmpresa, printFont, anchoPagina, formatoCentro);
                        rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                        printHelpers.Add(new PrintHelper(telefonoEmpresa, printFont, Brushes.Black, rectTexto, formatoCentro, 0));
                        CuncurrentY += 20;
                        altoTexto = FuncionesPropias.MeasureString(rncEmpresa, printFont, anchoPagina, formatoCentro);
                        rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                        printHelpers.Add(new PrintHelper(rncEmpresa, printFont, Brushes.Black, rectTexto, formatoCentro, 0));
                        CuncurrentY += 20;
                        Font fuenteTitulo = new Font("Times New Roman", 12);
                        // The report title is left-aligned at x = 10, unlike the centred company
                        // lines.
                        altoTexto = FuncionesPropias.MeasureString("Reporte de Factura Compra", fuenteTitulo, anchoPagina, formatoIzquierda);
                        rectTexto = new RectangleF(10, CuncurrentY, anchoPagina, altoTexto);
                        printHelpers.Add(new PrintHelper("Reporte de Factura Compra", fuenteTitulo, Brushes.Black, rectTexto, formatoIzquierda, 0));
                        CuncurrentY += 20;
                    }

                    string idFactura = DataSet1.Tables[0].Rows[x][0].ToString();
                    MySqlDataAdapter MySqlDataAdapter11 = new MySqlDataAdapter("SELECT detatallefactcompra.IDFactCompra, Articulonombre, detatallefactcompra.Cantidad , detatallefactcompra.P_D, ArticuloprecioCompra, ArticuloPrecioVendido,detatallefactcompra.guardadoITBIS,detatallefactcompra.itbis  FROM  detatallefactcompra WHERE   detatallefactcompra.IDFactCompra =  " + idFactura, MySqlConnection1);
                    System.Data.DataSet DataSet11 = new System.Data.DataSet();
                    MySqlDataAdapter11.Fill(DataSet11);

                    MySqlDataAdapter adapterCodigo = new MySqlDataAdapter(" SELECT CONCAT(facturacompra.codigo,'-',facturacompra.idFacrturaCompra) as 'Codigo', NCF, NoFactura FROM facturacompra   WHERE idFacrturaCompra =  " + idFactura, MySqlConnection1);
                    System.Data.DataSet dataSetCodigo = new System.Data.DataSet();
                    adapterCodigo.Fill(dataSetCodigo);
                    string codigoFactura = dataSetCodigo.Tables[0].Rows[0][0].ToString();

                    MySqlDataAdapter adapterProveedor = new MySqlDataAdapter("SELECT proveedores.nombre FROM facturacompra, proveedores  WHERE facturacompra.idProveedor = proveedores.id AND facturacompra.idFacrturaCompra = " + DataSet11.Tables[0].Rows[0][0].ToString(), MySqlConnection1);
                    System.Data.DataSet dataSetProveedor = new System.Data.DataSet();
                    adapterProveedor.Fill(dataSetProveedor);

                    int anchoEncabezado = 760;
                    float margenEncabezado = 50;

                    // This method never changes IniciarDesde, so the header is collected for every
                    // invoice whenever it enters with 0.
                    if (IniciarDesde == 0)
                    {
                        string textoProveedor = "Proveedor->" + dataSetProveedor.Tables[0].Rows[0][0].ToString();
                        float altoEncabezado = FuncionesPropias.MeasureString(textoProveedor, printFont, anchoEncabezado, formatoIzquierda);
                        RectangleF rectEncabezado = new RectangleF(margenEncabezado, CuncurrentY, anchoEncabezado, altoEncabezado);
                        printHelpers.Add(new PrintHelper(textoProveedor, printFont, Brushes.Black, rectEncabezado, formatoIzquierda, 0));

                        MySqlDataAdapter adapterFecha = new MySqlDataAdapter("SELECT FechaFactura FROM facturacompra, detatallefactcompra WHERE facturacompra.idFacrturaCompra = detatallefactcompra.IDFactCompra AND facturacompra.idFacrturaCompra = " + DataSet11.Tables[0].Rows[0][0].ToString(), MySqlConnection1);
                        System.Data.DataSet dataSetFecha = new System.Data.DataSet();
                        adapterFecha.Fill(dataSetFecha);

                        string fechaCompleta = dataSetFecha.Tables[0].Rows[0][0].ToString();
                        string textoFecha = "Fecha: " + fechaCompleta.Substring(0, fechaCompleta.Length - 14);
                        altoEncabezado = FuncionesPropias.MeasureString(textoFecha, printFont, anchoEncabezado, formatoDerecha);
                        rectEncabezado = new RectangleF(margenEncabezado, CuncurrentY, anchoEncabezado, altoEncabezado);
                        printHelpers.Add(new PrintHelper(textoFecha, printFont, Brushes.Black, rectEncabezado, formatoDerecha, 0));
                        CuncurrentY += 20;

                        string textoNCF = "NCF: " + dataSetCodigo.Tables[0].Rows[0][1].ToString();
                        altoEncabezado = FuncionesPropias.MeasureString(textoNCF, printFont, anchoEncabezado, formatoDerecha);
                        rectEncabezado = new RectangleF(margenEncabezado, CuncurrentY, anchoEncabezado, altoEncabezado);
                        printHelpers.Add(new PrintHelper(textoNCF, printFont, Brushes.Black, rectEncabezado, formatoDerecha, 0));
                        // The "Factura" code sits at x = 50 on the same row as the right-aligned
                        // NCF.
                        printHelpers.Add(new PrintHelper("Factura :" + codigoFactura, printFont, Brushes.Black, new RectangleF(50, CuncurrentY, anchoEncabezado, altoEncabezado), formatoIzquierda, 0));
                        CuncurrentY += 20;

                        string textoNoFactura = "No Factura: " + dataSetCodigo.Tables[0].Rows[0][2].ToString();
                        altoEncabezado = FuncionesPropias.MeasureString(textoNoFactura, printFont, anchoEncabezado, formatoDerecha);
                        rectEncabezado = new RectangleF(margenEncabezado, CuncurrentY, anchoEncabezado, altoEncabezado);
                        printHelpers.Add(new PrintHelper(textoNoFactura, printFont, Brushes.Black, rectEncabezado, formatoDerecha, 0));
                        CuncurrentY += 35;

                        Pen penFranja = new Pen(Color.Turquoise, 15);
                        Rectangle franja = new Rectangle(0, CuncurrentY, 1000, 10);
                        // This constructor form holds a pen and rectangle, and the page handler
                        // draws it as an outline.
                        printHelpers.Add(new PrintHelper(penFranja, franja));

                        // StartsWith returns false for codes shorter than four characters, so they
                        // are labelled credit here instead of raising an error.
                        string tipoCompra = codigoFactura.StartsWith("COC-") ? "C. CONTADO" : "C. CREDITO";
                        printHelpers.Add(new PrintHelper(tipoCompra, printFont, Brushes.Black, new RectangleF(FilaCodigoFact, CuncurrentY, anchoEncabezado, altoEncabezado), formatoIzquierda, 0));
                        printHelpers.Add(new PrintHelper("PRODUCTO", printFont, Brushes.Black, new RectangleF(FilaProducto, CuncurrentY, anchoEncabezado, altoEncabezado), formatoIzquierda, 0));
                        printHelpers.Add(new PrintHelper("CANTIDAD", printFont, Brushes.Black, new RectangleF(FilaCantidad, CuncurrentY, anchoEncabezado, altoEncabezado), formatoIzquierda, 0));
                        printHelpers.Add(new PrintHelper("FORMATO", printFont, Brushes.Black, new RectangleF(FilaFormato, CuncurrentY, anchoEncabezado, altoEncabezado), formatoIzquierda, 0));
                        printHelpers.Add(new PrintHelper("P.COSTO", printFont, Brushes.Black, new RectangleF(FilaCosto, CuncurrentY, anchoEncabezado, altoEncabezado), formatoIzquierda, 0));
                        altoTexto = FuncionesPropias.MeasureString("TOTAL", printFont, anchoPagina, formatoDerecha);
                        rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                        printHelpers.Add(new PrintHelper("TOTAL", printFont, Brushes.Black, rectTexto, formatoDerecha, 0));
                        CuncurrentY += 20;

                        Pen penLinea = new Pen(Color.Black, 1);
                        // Thin rule 4 units above the cursor, placed under the column titles.
                        Rectangle linea = new Rectangle(0, CuncurrentY - 4, 1000, 1);
                        printHelpers.Add(new PrintHelper(penLinea, linea));
                    }

                    // Collects every detail line of the invoice. No page breaks happen here; the
                    // later pagination splits them.
                    for (z = IniciarDesde; z < DataSet11.Tables[0].Rows.Count; z++)
                    {
                        float precioCosto = 0;
                        float cantidad = 0;
                        FacturaFechaCliente += "\n";
                        FechaFactura += "\n";
                        // These line entries reuse the last value of altoTexto as the rectangle
                        // height, which comes from the most recent measurement.
                        printHelpers.Add(new PrintHelper(DataSet11.Tables[0].Rows[z][1].ToString(), printFont, Brushes.Black, new RectangleF(FilaProducto, CuncurrentY, anchoPagina, altoTexto), formatoIzquierda, 0));
                        cantidad = float.Parse(DataSet11.Tables[0].Rows[z][2].ToString());
                        printHelpers.Add(new PrintHelper(DataSet11.Tables[0].Rows[z][2].ToString(), printFont, Brushes.Black, new RectangleF(FilaCantidad, CuncurrentY, anchoPagina, altoTexto), formatoIzquierda, 0));
                        printHelpers.Add(new PrintHelper(DataSet11.Tables[0].Rows[z][3].ToString(), printFont, Brushes.Black, new RectangleF(FilaFormato, CuncurrentY, anchoPagina, altoTexto), formatoIzquierda, 0));
                        precioCosto = float.Parse(DataSet11.Tables[0].Rows[z][4].ToString());
                        printHelpers.Add(new PrintHelper(FuncionesPropias.PonerComa(precioCosto.ToString()), printFont, Brushes.Black, new RectangleF(FilaCosto, CuncurrentY, anchoPagina, altoTexto), formatoIzquierda, 0));
                        string totalLinea = FuncionesPropias.PonerComa((precioCosto * cantidad).ToString());
                        altoTexto = FuncionesPropias.MeasureString(totalLinea, printFont, anchoPagina, formatoDerecha);
                        rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                        printHelpers.Add(new PrintHelper(totalLinea, printFont, Brushes.Black, rectTexto, formatoDerecha, 0));
                        CuncurrentY += 20;
                    }

                    // The totals block places labels at FilaCosto and right-aligns the values,
                    // using the same columns 2, 5, 3 and 6 as the direct renderer.
                    printHelpers.Add(new PrintHelper("_______________________________", printFont, Brushes.Black, new RectangleF(FilaCosto, CuncurrentY, anchoPagina, FuncionesPropias.MeasureString("_______________________________", printFont, anchoPagina, formatoIzquierda)), formatoIzquierda, 0));
                    CuncurrentY += 20;
                    printHelpers.Add(new PrintHelper("Bruto :--->", printFont, Brushes.Black, new RectangleF(FilaCosto, CuncurrentY, anchoPagina, FuncionesPropias.MeasureString("Bruto :--->", printFont, anchoPagina, formatoIzquierda)), formatoIzquierda, 0));
                    string bruto = FuncionesPropias.PonerComa(DataSet1.Tables[0].Rows[x][2].ToString());
                    altoTexto = FuncionesPropias.MeasureString(bruto, printFont, anchoPagina, formatoDerecha);
                    rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                    printHelpers.Add(new PrintHelper(bruto, printFont, Brushes.Black, rectTexto, formatoDerecha, 0));
                    CuncurrentY += 20;

                    string itbis = FuncionesPropias.PonerComa(DataSet1.Tables[0].Rows[x][5].ToString());
                    altoTexto = FuncionesPropias.MeasureString(itbis, printFont, anchoPagina, formatoDerecha);
                    rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                    printHelpers.Add(new PrintHelper(itbis, printFont, Brushes.Black, rectTexto, formatoDerecha, 0));
                    altoTexto = FuncionesPropias.MeasureString("ITBIS :--------->", printFont, anchoPagina, formatoIzquierda);
                    rectTexto = new RectangleF(FilaCosto, CuncurrentY, anchoPagina, altoTexto);
                    printHelpers.Add(new PrintHelper("ITBIS :--------->", printFont, Brushes.Black, rectTexto, formatoIzquierda, 0));
                    CuncurrentY += 20;

                    altoTexto = FuncionesPropias.MeasureString("Comp Ex. :--->", printFont, anchoPagina, formatoIzquierda);
                    rectTexto = new RectangleF(FilaCosto, CuncurrentY, anchoPagina, altoTexto);
                    printHelpers.Add(new PrintHelper("Comp Ex. :--->", printFont, Brushes.Black, rectTexto, formatoIzquierda, 0));
                    string exenta = FuncionesPropias.PonerComa(DataSet1.Tables[0].Rows[x][3].ToString());
                    altoTexto = FuncionesPropias.MeasureString(exenta, printFont, anchoPagina, formatoDerecha);
                    rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                    printHelpers.Add(new PrintHelper(exenta, printFont, Brushes.Black, rectTexto, formatoDerecha, 0));
                    CuncurrentY += 20;

                    altoTexto = FuncionesPropias.MeasureString("_______________________________", printFont, anchoPagina, formatoDerecha);
                    rectTexto = new RectangleF(FilaCosto, CuncurrentY, anchoPagina, altoTexto);
                    printHelpers.Add(new PrintHelper("_______________________________", printFont, Brushes.Black, rectTexto, formatoDerecha, 0));
                    CuncurrentY += 20;

                    altoTexto = FuncionesPropias.MeasureString("Total :--------->", printFont, anchoPagina, formatoDerecha);
                    rectTexto = new RectangleF(FilaCosto, CuncurrentY, anchoPagina, altoTexto);
                    printHelpers.Add(new PrintHelper("Total :--------->", printFont, Brushes.Black, rectTexto, formatoDerecha, 0));
                    // The printed value is "Total---->" followed by the invoice total, formatted
                    // by PonerComa.
                    altoTexto = FuncionesPropias.MeasureString("Total---->" + FuncionesPropias.PonerComa(DataSet1.Tables[0].Rows[x][6].ToString()), printFont, anchoPagina, formatoDerecha);
                    rectTexto = new RectangleF(margenIzquierdo, CuncurrentY, anchoPagina, altoTexto);
                    printHelpers.Add(new PrintHelper(FuncionesPropias.PonerComa("Total---->" + DataSet1.Tables[0].Rows[x][6].ToString()), printFont, Brushes.Black, rectTexto, formatoDerecha, 0));
                    // Accumulates column 6 for the summary. float.Parse throws if the text is not
                    // a number in the current culture.
                    TotalGlobal += float.Parse(DataSet1.Tables[0].Rows[x][6].ToString());
                    CuncurrentY += 70;
                }

                // The summary follows the last invoice. Here it needs no fit check, because paging
                // happens later.
                if (x == DataSet1.Tables[0].Rows.Count - 1)
                {
                    SaltarTodo = true;
                    Font fuenteResumen = new Font("Times New Roman", 17);
                    Pen penLinea = new Pen(Color.Black, 1);
                    Rectangle linea = new Rectangle(0, CuncurrentY - 4, 1000, 1);
                    printHelpers.Add(new PrintHelper(penLinea, linea));
                    CuncurrentY += 35;
                    altoTexto = FuncionesPropias.MeasureString("RESMEN TOTAL", fuenteResumen, anchoPagina, formatoIzquierda);
                    rectTexto = new RectangleF(60, CuncurrentY, anchoPagina, altoTexto);
                    printHelpers.Add(new PrintHelper("RESMEN TOTAL", fuenteResumen, Brushes.Black, rectTexto, formatoIzquierda, 0));
                    CuncurrentY += 35;
                    altoTexto = FuncionesPropias.MeasureString("TOTAL", fuenteResumen, anchoPagina, formatoIzquierda);
                    rectTexto = new RectangleF(60, CuncurrentY, anchoPagina, altoTexto);
                    printHelpers.Add(new PrintHelper("TOTAL", fuenteResumen, Brushes.Black, rectTexto, formatoIzquierda, 0));
                    CuncurrentY += 35;
                    // The grand total is turned into text here, so resetting TotalGlobal at the
                    // end of this method does not change what is printed.
                    string totalGeneral = FuncionesPropias.PonerComa(TotalGlobal.ToString());
                    altoTexto = FuncionesPropias.MeasureString(totalGeneral, fuenteResumen, anchoPagina, formatoIzquierda);
                    rectTexto = new RectangleF(60, CuncurrentY, anchoPagina, altoTexto);
                    printHelpers.Add(new PrintHelper(totalGeneral, fuenteResumen, Brushes.Black, rectTexto, formatoIzquierda, 0));
                }
                x++;
            }
            // Resets the shared state so that a later call, or the direct PrintPage renderer,
            // starts at the first invoice.
            TotalGlobal = 0;
            CuncurrentY = 0;
            x = 0;
            SaltarTodo = false;
        }

        /// <summary>
        /// Handles the VER button. It turns the period and type selections into SQL fragments,
        /// checks the year for a custom date, and then builds the entries and passes them to
        /// PrintHelper.imprimir. When a combo's text matches none of the tested values, the
        /// matching field keeps its previous value.
        /// </summary>
        private async void button1_Click(object sender, EventArgs e)
        {
            TotalGlobal = 0;

            if (comboBoxPeriodo.Text == "Fecha Desde y Hasta")
            {
                // Both bounds are inclusive, and CAST to DATE ignores the time of day. The dates
                // are written as yyyy/M/d without zero padding.
                Periodo = "   AND     CAST(FechaFactura AS DATE)  >=   '" + dateTimePicker1.Value.ToString("yyyy/M/d") + "'   AND   CAST(FechaFactura AS DATE)  <=   '" + dateTimePicker2.Value.ToString("yyyy/M/d") + "'     ";

            }
            if (comboBoxPeriodo.Text == "Dia")
            {
                // "Dia", "Mes" and "Año" compare against the database server's NOW(), so they
                // follow the server clock and not the client's.
                Periodo = "  AND   DAY(facturacompra.FechaFactura) = DAY(NOW())   AND   MONTH(facturacompra.FechaFactura) = MONTH(NOW())    AND   YEAR(facturacompra.FechaFactura) = YEAR(NOW())  ";
            }
            if (comboBoxPeriodo.Text == "Mes")
            {
                Periodo = "  AND   MONTH(facturacompra.FechaFactura) = MONTH(NOW())    AND   YEAR(facturacompra.FechaFactura) = YEAR(NOW())  ";

            }
            if (comboBoxPeriodo.Text == "Año")
            {
                Periodo = "  AND   YEAR(facturacompra.FechaFactura) = YEAR(NOW())   ";

            }


            // "Todas" clears the type filter. The other two keep only invoices whose TipoFactura
            // equals the chosen text.
            if (comboBoxTipoFactura.Text == "Credito")
            {

                TipoFactura = "  AND   facturacompra.TipoFactura='Credito'   ";
            }
            if (comboBoxTipoFactura.Text == "Contado")
            {

                TipoFactura = "  AND   facturacompra.TipoFactura='Contado'   ";
            }
            if (comboBoxTipoFactura.Text == "Todas")
            {

                TipoFactura = "";
            }

            // Cleared only when the custom year fails. It is what stops the report from being
            // built.
            bool FechaValida = true;
            if (comboBoxPeriodo.Text == "Fecha Personalizada")
            {
                int anioValido = 0;
                try
                {
                    // The year must parse as an int, and the server must accept a YEAR query on
                    // it. An exception from either step shows "Fecha invalida". Periodo is still
                    // assigned below, but nothing is printed.
                    anioValido = int.Parse(textBoxAno.Text);
                    MySqlConnection MySqlConnection1 = new MySqlConnection(ConexionDB.obtenerConexion());
                    MySqlDataAdapter MySqlDataAdapter1 = new MySqlDataAdapter(" select YEAR('" + anioValido + "-1-1')", MySqlConnection1);
                    System.Data.DataSet DataSet1 = new System.Data.DataSet();

                    MySqlDataAdapter1.Fill(DataSet1);
                }
                catch
                {
                    FechaValida = false;
                    MessageBox.Show("Fecha invalida");
                }
                if (comboBoxMes.Text == "Todos")
                {
                    Periodo = " AND YEAR(facturacompra.FechaFactura) = YEAR('" + anioValido + "-1-1')";
                }
                else
                {
                    if (comboBoxDia.Text == "Todos")
                    {
                        // The fixed year in these literals only gives MONTH and DAY something to
                        // extract. For example, month "3" and day "15" become MONTH('2016-3-1') =
                        // 3 and DAY('2016-1-15') = 15, so the filter matches the 15th of March of
                        // the chosen year.
                        Periodo = "AND YEAR(facturacompra.FechaFactura) =YEAR('" + anioValido + "-1-1') AND MONTH(facturacompra.FechaFactura) = MONTH('2016-" + comboBoxMes.Text + "-1') ";
                    }
                    else
                    {
                        Periodo = "AND YEAR(facturacompra.FechaFactura) =YEAR('" + anioValido + "-1-1') AND MONTH(facturacompra.FechaFactura) = MONTH('2016-" + comboBoxMes.Text + "-1') AND DAY(facturacompra.FechaFactura) = DAY('2016-1-" + comboBoxDia.Text + "') ";

                    }

                }

            }
            if (FechaValida)
            {
                // Clearing first is needed because printDocument1_Personalizado only appends, and
                // entries from an earlier click would otherwise be printed again.
                printHelpers.Clear();
                printDocument1_Personalizado();

                PrintHelper printHelper = new PrintHelper();
                // Paper size is 827 by 1169 in the hundredths-of-an-inch units that PaperSize
                // uses.
                PaperSize paperSize = new PaperSize("papersize", 827, 1169);

                printHelper.imprimir(printHelpers, paperSize, true);


                // These were already reset at the end of printDocument1_Personalizado; resetting
                // them here again leaves the same zero state.
                CuncurrentY = 0;
                x = 0;
            }
        }

        /// <summary>
        /// Counts from 0 to 100 with a 50 ms sleep at each step, about five seconds in all, and
        /// pushes each count to the progress bar through UpdateProgressBar.
        /// </summary>
        private void DoWork()
        {
            for (int i = 0; i <= 100; i++)
            {
                Thread.Sleep(50);
                UpdateProgressBar(i);
            }
        }

        /// <summary>
        /// Sets the bar's value on the control's own thread. Invoke blocks the calling thread until
        /// the UI thread has applied the value.
        /// </summary>
        private void UpdateProgressBar(int value)
        {
            // Verifica si el control ProgressBar está en otro subproceso
            if (progressBar1.InvokeRequired)
            {
                progressBar1.Invoke(new Action(() => progressBar1.Value = value));
            }
            else
            {
                progressBar1.Value = value;
            }
        }





        public void CargarEmpleados()
        {
            MySqlConnection myConnection2 = new MySqlConnection(ConexionDB.obtenerConexion());

            MySqlCommand myCommand2 = new MySqlCommand();
            myCommand2 = new MySqlCommand();
            myCommand2.CommandType = CommandType.Text;
            myCommand2.CommandText = "SELECT nombre FROM proveedores";

            myCommand2.Connection = myConnection2;
            myConnection2.Open();

            MySqlDataReader myReader2 = myCommand2.ExecuteReader();
            comboBoxProvedor.Items.Clear();

            comboBoxProvedor.Items.Add("Todos");
            while (myReader2.Read())
            {
                comboBoxProvedor.Items.Add("P-" + myReader2[0]);

            }
        }

        /// <summary>
        /// Converts the chosen supplier into an idProveedor condition. The name without its
        /// two-character prefix is sent as a parameter. When several suppliers share the name, the
        /// first id returned is used. When none match, Rows[0] throws.
        /// </summary>
        private void comboBoxProvedor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxProvedor.Text == "Todos")
            {

                NombreProveedor = "";

            }
            else
            {
                MySqlConnection MySqlConnection1 = new MySqlConnection(ConexionDB.obtenerConexion());
                MySqlDataAdapter MySqlDataAdapter1 = new MySqlDataAdapter("SELECT id FROM proveedores WHERE nombre = @nombre", MySqlConnection1);
                MySqlDataAdapter1.SelectCommand.Parameters.AddWithValue("@nombre", comboBoxProvedor.Text.Substring(2));
                System.Data.DataSet DataSet1 = new System.Data.DataSet();

                MySqlDataAdapter1.Fill(DataSet1);
                NombreProveedor = " AND facturacompra.idProveedor = " + DataSet1.Tables[0].Rows[0][0].ToString() + "   ";

            }
        }
        private void comboBoxMes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxMes.Text == "Todos")
            {
                comboBoxDia.Text = "Todos";
            }
            else
            {

                try
                {
                    string anio = textBoxAno.Text;
                    MySqlConnection MySqlConnectio1n = new MySqlConnection(ConexionDB.obtenerConexion());
                    MySqlDataAdapter MySqlDataAdapter1 = new MySqlDataAdapter("SELECT DAY(LAST_DAY( @fecha )) ", MySqlConnectio1n);
                    MySqlDataAdapter1.SelectCommand.Parameters.AddWithValue("@fecha", textBoxAno.Text + "-" + comboBoxMes.Text + "-1");
                    DataSet dataSet11 = new System.Data.DataSet();

                    MySqlDataAdapter1.Fill(dataSet11);

                    // LAST_DAY returns NULL for a date it cannot parse. The empty text that
                    // results fails int.Parse and is caught below.
                    int diaMaximo = int.Parse(dataSet11.Tables[0].Rows[0][0].ToString());
                    comboBoxDia.Items.Clear();
                    comboBoxDia.Items.Add("Todos");
                    for (int i = 1; i <= diaMaximo; i++)
                    {
                        comboBoxDia.Items.Add(i.ToString());
                    }
                    comboBoxDia.Text = "Todos";
                }
                catch
                {
                    MessageBox.Show("Año no valido");
                }
            }

        }

        /// <summary>
        /// Only "Fecha Desde y Hasta" enables the two date pickers, and only "Fecha Personalizada"
        /// unlocks the year, month and day controls. Every other period clears and locks them.
        /// Setting comboBoxMes.Text raises comboBoxMes_SelectedIndexChanged.
        /// </summary>
        private void comboBoxPeriodo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxPeriodo.Text == "Fecha Desde y Hasta")
            {
                dateTimePicker1.Enabled = true;
                dateTimePicker2.Enabled = true;

            }
            else
            {
                dateTimePicker1.Enabled = false;
                dateTimePicker2.Enabled = false;

            }
            if (comboBoxPeriodo.Text == "Fecha Personalizada")
            {
                textBoxAno.ReadOnly = false;
                comboBoxMes.Enabled = true;
                comboBoxDia.Enabled = true;
                comboBoxMes.Text = "Todos";
                comboBoxDia.Text = "Todos";

            }
            else
            {
                textBoxAno.ReadOnly = true;
                comboBoxMes.Enabled = false;
                comboBoxDia.Enabled = false;
                textBoxAno.Text = "";
                comboBoxMes.Text = "";
                comboBoxDia.Text = "";

            }
        }


        /// <summary>
        /// PrintPage handler that replays printHelpers. Each page covers 1000 units of the absolute
        /// Y range. An entry whose shifted Y is above 1000 ends the page, and the handler resumes
        /// from that entry on the next call. Entries with a pen are drawn as rectangles and the
        /// rest as text.
        /// </summary>
        private void printDocument2_PrintPage(object sender, PrintPageEventArgs e)
        {

            for (int i = currentItemIndex; i < printHelpers.Count; i++)
            {
                // An entry whose LayoutRectangle Y is exactly 0 goes to the rectangle branch
                // below, which draws Rect with BlackPen.
                if (printHelpers[i].LayoutRectangle.Y != 0)
                {
                    RectangleF rectangleF = printHelpers[i].LayoutRectangle;
                    // Example: an entry at Y = 1350 gives 1350 on the first page, which is above
                    // 1000, so numeroPaginas becomes 1. On the next call it gives 1350 - 1000 =
                    // 350 and is drawn there.
                    rectangleF.Y -= (numeroPaginas * 1000);

                    if (rectangleF.Y > 1000)
                    {
                        numeroPaginas++;
                        e.HasMorePages = true;
                        currentItemIndex = i;
                        aumentador = 0;
                        return;
                    }


                    // Entries within 10 units of the page top switch on a 20-unit offset, and it
                    // stays on for the rest of the page. The first line of a page is thereby
                    // pushed below the top edge.
                    if (rectangleF.Y < 10)
                    {
                        aumentador = 20;
                    }
                    rectangleF.Y += aumentador;

                    // Any exception while drawing an entry is caught, and that entry is left out
                    // without stopping the page.
                    try
                    {
                        if (printHelpers[i].BlackPen != null)
                        {
                            Rectangle recta = printHelpers[i].Rect;
                            recta.Y -= (numeroPaginas * 1000);
                            if (recta.Y < 10)
                            {
                                aumentador = 20;

                            }
                            recta.Y += aumentador;
                            e.Graphics.DrawRectangle(printHelpers[i].BlackPen, recta);
                        }
                        else
                        {
                            e.Graphics.DrawString(printHelpers[i].TextToPrint, printHelpers[i].PrintFont, printHelpers[i].PrintBrush, rectangleF, printHelpers[i].StringFormat);
                        }
                    }
                    catch
                    {

                    }


                }
                else
                {
                    // Si el Y es 0, dibujar el rectángulo en la posición actual
                    Rectangle rect = printHelpers[i].Rect;
                    // Rectangle entries are shifted and offset the same way as text entries, but
                    // they never start a new page by themselves.
                    rect.Y -= (numeroPaginas * 1000);
                    if (rect.Y < 10)
                    {
                        aumentador = 20;

                    }
                    rect.Y += aumentador;
                    e.Graphics.DrawRectangle(printHelpers[i].BlackPen, rect);
                }
            }

            // Reached only when all entries have been drawn. Resetting the statics lets the next
            // print job start at the first entry and page.
            e.HasMorePages = false;
            currentItemIndex = 0;
            numeroPaginas = 0;
        }

        /// <summary>
        /// Disposes the designer's components container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the events: the VER button's Click,
        /// SelectedIndexChanged on the period, supplier and month combos, PrintPage on both print
        /// documents, and the form's Load. The three radio buttons are created with Visible set to
        /// false. The date pickers use the custom d/M/yyyy display format.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReporteFacturaCompra));
            this.button1 = new Button();
            this.printDialog1 = new PrintDialog();
            this.printDocument1 = new PrintDocument();
            this.printPreviewDialog1 = new PrintPreviewDialog();
            this.comboBoxTipoFactura = new ComboBox();
            this.comboBoxPeriodo = new ComboBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.panel1 = new Panel();
            this.label9 = new Label();
            this.comboBoxProvedor = new ComboBox();
            this.label6 = new Label();
            this.textBoxAno = new TextBox();
            this.comboBoxDia = new ComboBox();
            this.comboBoxMes = new ComboBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label3 = new Label();
            this.radioButton3 = new RadioButton();
            this.radioButtonB = new RadioButton();
            this.radioButtonF = new RadioButton();
            this.dateTimePicker2 = new DateTimePicker();
            this.dateTimePicker1 = new DateTimePicker();
            this.label2 = new Label();
            this.label1 = new Label();
            this.printDocument2 = new PrintDocument();
            this.progressBar1 = new ProgressBar();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new Point(15, 91);
            this.button1.Margin = new Padding(4, 3, 4, 3);
            this.button1.Name = "button1";
            this.button1.Size = new Size(132, 42);
            this.button1.TabIndex = 0;
            this.button1.Text = "VER";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new Size(0, 0);
            this.printPreviewDialog1.ClientSize = new Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = (Icon)resources.GetObject("printPreviewDialog1.Icon");
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // comboBoxTipoFactura
            // 
            this.comboBoxTipoFactura.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTipoFactura.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            this.comboBoxTipoFactura.FormattingEnabled = true;
            this.comboBoxTipoFactura.Items.AddRange(new object[] {
            "Todas",
            "Contado",
            "Credito"});
            this.comboBoxTipoFactura.Location = new Point(200, 310);
            this.comboBoxTipoFactura.Margin = new Padding(4, 3, 4, 3);
            this.comboBoxTipoFactura.Name = "comboBoxTipoFactura";
            this.comboBoxTipoFactura.Size = new Size(165, 28);
            this.comboBoxTipoFactura.TabIndex = 14;
            // 
            // comboBoxPeriodo
            // 
            this.comboBoxPeriodo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPeriodo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            this.comboBoxPeriodo.FormattingEnabled = true;
            this.comboBoxPeriodo.Items.AddRange(new object[] {
            "Dia",
            "Mes",
            "Año",
            "Fecha Personalizada",
            "Fecha Desde y Hasta"});
            this.comboBoxPeriodo.Location = new Point(214, 171);
            this.comboBoxPeriodo.Margin = new Padding(4, 3, 4, 3);
            this.comboBoxPeriodo.Name = "comboBoxPeriodo";
            this.comboBoxPeriodo.Size = new Size(259, 28);
            this.comboBoxPeriodo.TabIndex = 15;
            this.comboBoxPeriodo.SelectedIndexChanged += new EventHandler(this.comboBoxPeriodo_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label5.Location = new Point(24, 313);
            this.label5.Margin = new Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(121, 24);
            this.label5.TabIndex = 11;
            this.label5.Text = "Tipo Factua";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label4.Location = new Point(38, 173);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(144, 24);
            this.label4.TabIndex = 12;
            this.label4.Text = "Elegir Periodo";
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.ControlDarkDark;
            this.panel1.Controls.Add(this.label9);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(4, 3, 4, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1267, 82);
            this.panel1.TabIndex = 21;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = DockStyle.Top;
            this.label9.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label9.ForeColor = Color.White;
            this.label9.Location = new Point(0, 0);
            this.label9.Margin = new Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(508, 31);
            this.label9.TabIndex = 12;
            this.label9.Text = "Reporte de Factura Compra Detallado";
            // 
            // comboBoxProvedor
            // 
            this.comboBoxProvedor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxProvedor.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            this.comboBoxProvedor.FormattingEnabled = true;
            this.comboBoxProvedor.Location = new Point(159, 361);
            this.comboBoxProvedor.Margin = new Padding(4, 3, 4, 3);
            this.comboBoxProvedor.Name = "comboBoxProvedor";
            this.comboBoxProvedor.Size = new Size(165, 28);
            this.comboBoxProvedor.TabIndex = 23;
            this.comboBoxProvedor.SelectedIndexChanged += new EventHandler(this.comboBoxProvedor_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label6.Location = new Point(27, 361);
            this.label6.Margin = new Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(107, 24);
            this.label6.TabIndex = 22;
            this.label6.Text = "Prveedor :";
            // 
            // textBoxAno
            // 
            this.textBoxAno.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.textBoxAno.Location = new Point(108, 222);
            this.textBoxAno.Margin = new Padding(4, 3, 4, 3);
            this.textBoxAno.Name = "textBoxAno";
            this.textBoxAno.ReadOnly = true;
            this.textBoxAno.Size = new Size(116, 26);
            this.textBoxAno.TabIndex = 40;
            // 
            // comboBoxDia
            // 
            this.comboBoxDia.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDia.Enabled = false;
            this.comboBoxDia.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            this.comboBoxDia.FormattingEnabled = true;
            this.comboBoxDia.Items.AddRange(new object[] {
            "Todos"});
            this.comboBoxDia.Location = new Point(481, 219);
            this.comboBoxDia.Margin = new Padding(4, 3, 4, 3);
            this.comboBoxDia.Name = "comboBoxDia";
            this.comboBoxDia.Size = new Size(103, 28);
            this.comboBoxDia.TabIndex = 38;
            // 
            // comboBoxMes
            // 
            this.comboBoxMes.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxMes.Enabled = false;
            this.comboBoxMes.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            this.comboBoxMes.FormattingEnabled = true;
            this.comboBoxMes.Items.AddRange(new object[] {
            "Todos",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.comboBoxMes.Location = new Point(314, 219);
            this.comboBoxMes.Margin = new Padding(4, 3, 4, 3);
            this.comboBoxMes.Name = "comboBoxMes";
            this.comboBoxMes.Size = new Size(92, 28);
            this.comboBoxMes.TabIndex = 39;
            this.comboBoxMes.SelectedIndexChanged += new EventHandler(this.comboBoxMes_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label8.Location = new Point(413, 222);
            this.label8.Margin = new Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(52, 24);
            this.label8.TabIndex = 35;
            this.label8.Text = "Dia :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label7.Location = new Point(236, 222);
            this.label7.Margin = new Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(61, 24);
            this.label7.TabIndex = 36;
            this.label7.Text = "Mes :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label3.Location = new Point(31, 219);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(60, 24);
            this.label3.TabIndex = 37;
            this.label3.Text = "Año :";
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.radioButton3.ForeColor = Color.Black;
            this.radioButton3.Location = new Point(300, 103);
            this.radioButton3.Margin = new Padding(4, 3, 4, 3);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(14, 13);
            this.radioButton3.TabIndex = 159;
            this.radioButton3.TabStop = true;
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Visible = false;
            // 
            // radioButtonB
            // 
            this.radioButtonB.AutoSize = true;
            this.radioButtonB.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.radioButtonB.ForeColor = Color.Black;
            this.radioButtonB.Location = new Point(245, 103);
            this.radioButtonB.Margin = new Padding(4, 3, 4, 3);
            this.radioButtonB.Name = "radioButtonB";
            this.radioButtonB.Size = new Size(14, 13);
            this.radioButtonB.TabIndex = 158;
            this.radioButtonB.TabStop = true;
            this.radioButtonB.UseVisualStyleBackColor = true;
            this.radioButtonB.Visible = false;
            // 
            // radioButtonF
            // 
            this.radioButtonF.AutoSize = true;
            this.radioButtonF.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.radioButtonF.ForeColor = Color.Black;
            this.radioButtonF.Location = new Point(190, 103);
            this.radioButtonF.Margin = new Padding(4, 3, 4, 3);
            this.radioButtonF.Name = "radioButtonF";
            this.radioButtonF.Size = new Size(14, 13);
            this.radioButtonF.TabIndex = 157;
            this.radioButtonF.TabStop = true;
            this.radioButtonF.UseVisualStyleBackColor = true;
            this.radioButtonF.Visible = false;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "d/M/yyyy";
            this.dateTimePicker2.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(394, 269);
            this.dateTimePicker2.Margin = new Padding(4, 3, 4, 3);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(194, 24);
            this.dateTimePicker2.TabIndex = 163;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "d/M/yyyy";
            this.dateTimePicker1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(107, 267);
            this.dateTimePicker1.Margin = new Padding(4, 3, 4, 3);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(193, 24);
            this.dateTimePicker1.TabIndex = 162;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label2.Location = new Point(315, 267);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(62, 24);
            this.label2.TabIndex = 161;
            this.label2.Text = "Hasta";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label1.Location = new Point(26, 267);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 24);
            this.label1.TabIndex = 160;
            this.label1.Text = "Desde";
            // 
            // printDocument2
            // 
            this.printDocument2.PrintPage += new PrintPageEventHandler(this.printDocument2_PrintPage);
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = DockStyle.Bottom;
            this.progressBar1.Location = new Point(0, 609);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(1267, 23);
            this.progressBar1.TabIndex = 164;
            // 
            // ReporteFacturaCompra
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1267, 632);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButtonB);
            this.Controls.Add(this.radioButtonF);
            this.Controls.Add(this.textBoxAno);
            this.Controls.Add(this.comboBoxDia);
            this.Controls.Add(this.comboBoxMes);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxProvedor);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.comboBoxTipoFactura);
            this.Controls.Add(this.comboBoxPeriodo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "ReporteFacturaCompra";
            this.Text = "ReporteFacturaCompra";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.ReporteFacturaCompra_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
