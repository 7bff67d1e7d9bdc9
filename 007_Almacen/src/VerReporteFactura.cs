/*
 * Builds a printed sales or purchase invoice report, and a semicolon-separated export, from MySQL
 * data chosen with the filter controls on the form. A click on the view button first calls
 * parametros or parametrosCompra. These turn the NCF type, employee, client or supplier, period
 * and payment type into SQL fragments held in form fields. The print-preview dialog then calls
 * printDocument1_PrintPage or printDocument2_PrintPage, which append those fragments to their
 * query and draw the rows. The page handlers share the row cursor, vertical position and running
 * totals through fields, so each page resumes where the previous one stopped, and all of it is
 * reset after the last row. The cbTipoFactura handler swaps the party list between the usuarios
 * and proveedores tables, and the combo positions must stay aligned with the rows of the DataTable
 * that was loaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;


using System.Security.Cryptography;
using System.Text;
using System.Data;
using System.IO;





using System.Drawing.Drawing2D;


using System.Runtime.InteropServices;
using System.Net.Mail;
using MySqlConnector;



namespace Almacen
{
    public partial class VerReporteFactura : System.Windows.Forms.Form
    {
        string lineaNoFactura = "\n\n\n\n\nNo factura\n";
        string lineFechaFactura = "\n\n\n\n\nFech. factura\n";
        string lineFechaLimite = "\n\n\n\n\nFech. Vencimiento\n";
        string lineDeuda = "\n\n\n\n\nDeuda\n";
        string lineaPagado = "\n\n\n\n\nPagado\n";
        /// <summary>
        /// Vertical drawing position on the current page. The page handlers add to it for every
        /// header line and every row, and compare it with the page-break limits, so it must be zero
        /// before a new preview starts.
        /// </summary>
        int CuncurrentY = 0;




        /// <summary>
        /// Row index shared by the page handlers. Each page call first copies IniciarDesde into it,
        /// and the header is drawn only while it is 0.
        /// </summary>
        int x = 0;
        /// <summary>
        /// Extra date filter fragment written only by buscarFecha. Every query concatenates it
        /// after its WHERE clause, so it keeps whatever buscarFecha last stored, starting out
        /// empty.
        /// </summary>
        string IntervaloTiempo = "";
        /// <summary>
        /// Date filter fragment built from comboBoxPeriodo by parametros or parametrosCompra. It
        /// begins with AND so it can be appended to any WHERE clause.
        /// </summary>
        string Periodo = "";
        string Usuario = "";
        String empleados = "";
        /// <summary>
        /// Payment-type filter fragment: empty, Contado or Credito.
        /// </summary>
        String TipoFactura = "";
        Font FuenteTitulo = new Font("Times New Roman", 14);
        /// <summary>
        /// Shared string format whose Alignment is switched before each aligned draw. The header
        /// branch replaces it with a new instance at the top of the first page.
        /// </summary>
        StringFormat MIStringFormat = new StringFormat();
        /// <summary>
        /// Width of every aligned rectangle. With lm as its x origin, right-aligned text ends at x
        /// = 50 + 760 = 810.
        /// </summary>
        int pw = 760;
        float lm = 50;
        /// <summary>
        /// Scratch values reused by each measured draw: the height comes from MeasureString and the
        /// rectangle is rebuilt at the current y.
        /// </summary>
        float rowHeight = 0;
        RectangleF rctTitulo = new RectangleF();
        /// <summary>
        /// NCF filter fragment, pairing two factura.Codigo values per NCF type, or blank for all
        /// types.
        /// </summary>
        String tipoNCF = "";
        /// <summary>
        /// Index of the first row for the next page. It is set to x + 1 when a page fills, and set
        /// to 0 by parametros, parametrosCompra, button1_Click and the end of a print run.
        /// </summary>
        int IniciarDesde = 0;
        /// <summary>
        /// Running sums for the totals line, kept across all pages of one print run. Only rows
        /// whose Estado is not Cancelado are added, and the sums are zeroed before and after each
        /// run.
        /// </summary>
        decimal totalBruto = 0;
        decimal ITBIS = 0;
        decimal DESC = 0;
        decimal MontoNeto = 0;
        public System.Data.DataTable miTablaClientes = new System.Data.DataTable();
        bool FechaValida = true;
        String ubicacionExcel = "";
        /// <summary>
        /// Suppliers loaded by CargarProveedores, with the same offset of one against
        /// comboBoxUsuario items.
        /// </summary>
        public System.Data.DataTable miTablaProveedores = new System.Data.DataTable();

        public VerReporteFactura()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Fills cbNCF from the Descripcion column of the ncf table. When InicioSecc.estado is
        /// false, it leaves out any row whose description lower-cased is "factura".
        /// </summary>
        void cargarNCF()
        {

            // Clearing first lets the method be called again without duplicating entries.
            cbNCF.Items.Clear();
            MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT * FROM ncf", conn);

            DataSet consulta1 = new DataSet();
            adaptador.Fill(consulta1);


            for (int j = 0; j < consulta1.Tables[0].Rows.Count; j++)
            {
                // The empty branch is what skips the "factura" entry; every other description is
                // added.
                if (!InicioSecc.estado && consulta1.Tables[0].Rows[j]["Descripcion"].ToString().ToLower() == "factura")
                {

                }
                else
                    cbNCF.Items.Add(consulta1.Tables[0].Rows[j]["Descripcion"].ToString());
            }
        }

        /// <summary>
        /// Sets the initial filter choices. Setting SelectedIndex on cbTipoFactura and
        /// comboBoxPeriodo raises their SelectedIndexChanged handlers, which load the party list
        /// and enable the date pickers before the form is shown.
        /// </summary>
        private void VerReporte_Load(object sender, EventArgs e)
        {
            // On these DropDownList combos, setting Text selects the item with the same text.
            comboBoxPeriodo.Text = "Dia";
            comboBoxTipoFact.Text = "Todas";
            cbNCF.Text = "TODOS";



            // Runs after the NCF text is set, and clears the list before loading the descriptions
            // from the database.
            cargarNCF();



            // Index 0 is Venta, so cbTipoFactura_SelectedIndexChanged calls CargarUsuario and
            // miTablaClientes is filled before any filter is built.
            cbTipoFactura.SelectedIndex = 0;
            // Index 3 is Fecha Desde y Hasta. Its handler enables both date pickers, so the report
            // starts in date-range mode.
            comboBoxPeriodo.SelectedIndex = 3;


            if (InicioSecc.estado)
            {
                radioButtonF.Visible = true;
                radioButtonB.Visible = true;
                radioButton3.Visible = true;
            }
            else {

                radioButtonF.Checked = true;
                radioButtonF.Visible = false;
                radioButtonB.Visible = false;
                radioButton3.Visible = false;

            }


            // Lets the user type part of a client name and have it completed from the loaded
            // items. The filter builders still read SelectedIndex, so the text has to end up on a
            // list item.
            comboBoxUsuario.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBoxUsuario.AutoCompleteSource = AutoCompleteSource.ListItems;
        }




        /// <summary>
        /// Turns the sales filters into SQL fragments stored in fields, and resets the totals and
        /// the page cursor. It must run before the preview opens, because printDocument1_PrintPage
        /// only reads the stored fragments.
        /// </summary>
        void parametros()
        {
            // obtener la conexion a base de datos
            MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());

            totalBruto = 0;
            ITBIS = 0;
            DESC = 0;
            MontoNeto = 0;


            // Each NCF type maps to a pair of factura.Codigo values. For example, CONSUMIDOR FINAL
            // becomes AND (factura.Codigo = 'VCO' || factura.Codigo = 'VCR'), where || acts as a
            // logical OR in MySQL's default SQL mode.
            if (cbNCF.Text == "CONSUMIDOR FINAL")
            {
                tipoNCF = " AND  ( factura.Codigo = 'VCO'  " +
              "  ||   factura.Codigo = 'VCR' )  ";
            }

            else if (cbNCF.Text == "FACTURA CON VALOR FISCAL")
            {
                tipoNCF = " AND  ( factura.Codigo = 'VCOF'  " +
      "  ||   factura.Codigo = 'VCRF' )  ";
            }


            else if (cbNCF.Text == "EMPRESAS GUBERNAMENTALES")
            {
                tipoNCF = " AND  ( factura.Codigo = 'VCOG'  " +
      "  ||   factura.Codigo = 'VCRG' )  ";
            }


            else if (cbNCF.Text == "FACTURA CON REGIMEN ESPECIAL")
            {
                tipoNCF = " AND  ( factura.Codigo = 'VCE'  " +
      "  ||   factura.Codigo = 'VCRE' )  ";
            }


            else if (cbNCF.Text == "EXPORTACIONES")
            {
                tipoNCF = " AND  ( factura.Codigo = 'VCE'  " +
      "  ||   factura.Codigo = 'VCER' )  ";
            }





            else
            {
                tipoNCF = "   ";
            }



            // The next print run starts from row 0.
            IniciarDesde = 0;


            // imprimir 1
            if (ConfigurarImpresora.Matricial != "Virtual")
            {
                // A configured printer name of Virtual leaves the document's current printer in
                // place; any other name is applied to printDocument1.
                printDocument1.PrinterSettings.PrinterName = ConfigurarImpresora.Matricial;


            }
            // PaperSize dimensions are in hundredths of an inch, so the page is 8.27 by 11.69
            // inches.
            PaperSize psize = new PaperSize("papersize", 827, 1169);
            printDocument1.DefaultPageSettings.PaperSize = psize;



            if (comboBoxEmpleados.Text == "Todos")
            {
                empleados = "";
            }
            else
            {


                // The user name is escaped with MySqlHelper.EscapeString before it is placed in
                // the quoted literal, and the id returned by the lookup is appended as a bare
                // number.
                empleados = " AND  factura.IDEmpleado = " + FuncionesPropias.MYSQLObtenerValor("SELECT id from empleados where NombreUsuario = '" + MySqlHelper.EscapeString(comboBoxEmpleados.Text) + "'");

            }










            if (comboBoxUsuario.Text == "Todos")
            {
                Usuario = "";
            }
            else
            {
                Usuario = "  AND  factura.IDusuario=  " + miTablaClientes.Rows[comboBoxUsuario.SelectedIndex - 1]["id"].ToString() + " ";
            }


            // Dia, Mes and Año compare parts of FechaFactura with the server's NOW(), so they
            // follow the database clock. When no branch matches, Periodo keeps its previous value.
            if (comboBoxPeriodo.Text == "Dia")
            {
                Periodo = "  AND   DAY( factura.FechaFactura) = DAY(NOW())  " +
                "AND   MONTH( factura.FechaFactura) = MONTH(NOW())   " +
                "AND   YEAR( factura.FechaFactura) = YEAR(NOW())     ";
            }
            else
                if (comboBoxPeriodo.Text == "Mes")
                {
                    Periodo = "  AND   MONTH( factura.FechaFactura) = MONTH(NOW())  " +
                    "AND   YEAR( factura.FechaFactura) = YEAR(NOW())     ";
                }
                else
                    if (comboBoxPeriodo.Text == "Año")
                    {
                        Periodo = "  AND   YEAR( factura.FechaFactura) = YEAR(NOW())   ";
                    }

                    else
                        if (comboBoxPeriodo.Text == "Fecha Personalizada")
                        {
                            // Asks the server to read the typed year. A failure shows a message,
                            // but the fragments below are still built from the same text.
                            try
                            {
                                MySqlDataAdapter dataadapter;

                                dataadapter = new MySqlDataAdapter(" select YEAR('" + MySqlHelper.EscapeString(textBoxAno.Text) + "') ", conn);

                                DataSet ds = new DataSet();

                                dataadapter.Fill(ds);
                            }
                            catch
                            {
                                FechaValida = false;
                                MessageBox.Show("Fecha invalida");
                            }

                            if (comboBoxMes.Text == "Todos")
                            {
                                Periodo = " AND YEAR( factura.FechaFactura) = YEAR('" + MySqlHelper.EscapeString(textBoxAno.Text) + "-1-1') ";
                            }
                            else if (comboBoxDia.Text == "Todos")
                            {
                                // Only MONTH() of the literal is read, so its fixed year has no
                                // effect. For example, month 7 from the combo becomes
                                // MONTH('2016-7-1') = 7.
                                Periodo = "AND YEAR( factura.FechaFactura) =YEAR('" + MySqlHelper.EscapeString(textBoxAno.Text) + "-1-1') " +
                                    "AND MONTH( factura.FechaFactura) = MONTH('2016-" + comboBoxMes.Text + "-1') ";
                            }
                            else
                            {
                                // DAY() of a literal in the first month returns the chosen day
                                // number; for example, day 17 gives 17.
                                Periodo = "AND YEAR( factura.FechaFactura) =YEAR('" + MySqlHelper.EscapeString(textBoxAno.Text) + "-1-1') " +
                                    "AND MONTH( factura.FechaFactura) = MONTH('2016-" + comboBoxMes.Text + "-1') " +
                                    "AND DAY( factura.FechaFactura) = DAY('2016-1-" + comboBoxDia.Text + "') ";
                            }

                        }

                        else
                            if (comboBoxPeriodo.Text == "Fecha Desde y Hasta")
                            {
                                // CAST to DATE drops the time of day, so both ends are inclusive
                                // whole days. The yyyy/M/d format writes an unpadded month and
                                // day, and .NET replaces '/' with the current culture's date
                                // separator.
                                Periodo = "    AND         CAST(FechaFactura AS DATE)  >=   '" + dateTimePicker1.Value.ToString("yyyy/M/d") + "'  " +
                " AND   CAST(FechaFactura AS DATE)  <=   '" + dateTimePicker2.Value.ToString("yyyy/M/d") + "'      ";
                            }


            // Three separate ifs: text other than these three items leaves TipoFactura as the
            // previous run set it.
            if (comboBoxTipoFact.Text == "Todas")
            {
                TipoFactura = "";
            }
            if (comboBoxTipoFact.Text == "Contado")
            {
                TipoFactura = " AND  factura.TipoFactura = 'Contado' ";
            }

            if (comboBoxTipoFact.Text == "Credito")
            {
                TipoFactura = " AND  factura.TipoFactura = 'Credito' ";
            }



        }





        /// <summary>
        /// Purchase counterpart of parametros. It clears the NCF and employee filters, applies only
        /// the supplier, date-range and payment-type choices, and is paired with printDocument2 in
        /// button1_Click.
        /// </summary>
        void parametrosCompra()
        {
            // obtener la conexion a base de datos
            MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());

            totalBruto = 0;
            ITBIS = 0;
            DESC = 0;
            MontoNeto = 0;


            // Purchases have no NCF type filter, so the fragment is blank.
            tipoNCF = "   ";



            IniciarDesde = 0;

            // Purchases carry no employee filter, so this fragment is cleared.
            empleados = "";

            // imprimir 1
            if (ConfigurarImpresora.Matricial != "Virtual")
            {
                // Same printer rule as parametros, applied to printDocument1.
                printDocument1.PrinterSettings.PrinterName = ConfigurarImpresora.Matricial;


            }
            PaperSize psize = new PaperSize("papersize", 827, 1169);
            printDocument1.DefaultPageSettings.PaperSize = psize;



            if (comboBoxUsuario.Text == "Todos")
            {
                Usuario = "";
            }
            else
            {
                // Same offset rule as the client filter, but it reads miTablaProveedores and
                // compares proveedores.ID, which the purchase query joins.
                Usuario = "  AND  proveedores.ID =  " + miTablaProveedores.Rows[comboBoxUsuario.SelectedIndex - 1]["id"].ToString() + " ";
            }



            // Only the date-range period applies to purchases. For other choices Periodo keeps
            // whatever an earlier call stored.
            if (comboBoxPeriodo.Text == "Fecha Desde y Hasta")
            {
                Periodo = "    AND         CAST(FechaFactura AS DATE)  >=   '" + dateTimePicker1.Value.ToString("yyyy/M/d") + "'  " +
                " AND   CAST(FechaFactura AS DATE)  <=   '" + dateTimePicker2.Value.ToString("yyyy/M/d") + "'      ";
            }


            if (comboBoxTipoFact.Text == "Todas")
            {
                TipoFactura = "";
            }
            if (comboBoxTipoFact.Text == "Contado")
            {
                // The column is unqualified because the purchase query reads TipoFactura from
                // facturacompra, not from a table named factura.
                TipoFactura = " AND  TipoFactura = 'Contado' ";
            }

            if (comboBoxTipoFact.Text == "Credito")
            {
                TipoFactura = " AND  TipoFactura = 'Credito' ";
            }



        }













        /// <summary>
        /// Starts a report. It zeroes the totals and page cursor, makes sure a party item is
        /// selected, builds the filters for the chosen report type, and opens the print preview,
        /// which calls the matching PrintPage handler once per page.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            totalBruto = 0;
            ITBIS = 0;
            DESC = 0;
            MontoNeto = 0;


            IniciarDesde = 0;


            if (comboBoxUsuario.SelectedIndex == -1)
            {
                comboBoxUsuario.SelectedIndex = 0;
            }




            // obtener la conexion a base de datos
            MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());


            string consultaSql = "  SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo.', ";
            consultaSql += "  NCF,        FechaFactura AS 'Fecha' , usuarios.Nombre, usuarios.Cedula, TipoFactura ,";
            consultaSql += "Itbis,factura.descuento, " +
            "    factura.Total   FROM factura , usuarios " +
            "WHERE  factura.IDusuario  =  usuarios.id         " +
            "AND     CAST(FechaFactura AS DATE)  >=   '" + dateTimePicker1.Value.ToString("yyyy/M/d") + "'  " +
                " AND   CAST(FechaFactura AS DATE)  <=   '" + dateTimePicker2.Value.ToString("yyyy/M/d") + "'     ORDER BY";

            consultaSql += " usuarios.Nombre , Codigo,factura.IDFactura,NCF,FechaFactura,Cedula,TipoFactura,Itbis,descuento,Total";

            MySqlDataAdapter adaptador = new MySqlDataAdapter(consultaSql, conn);


            DataSet consulta = new DataSet();
            adaptador.Fill(consulta);




            bool mostrarPreview = true;


            // Index 0 of cbTipoFactura is Venta. Sales use parametros with printDocument1;
            // purchases use parametrosCompra with printDocument2.
            if (cbTipoFactura.SelectedIndex == 0)
            {
                parametros();
                printPreviewDialog1.Document = printDocument1;
            }
            else
            {
                parametrosCompra();
                printPreviewDialog1.Document = printDocument2;
            }







            if (mostrarPreview)
            {
                // The handlers add to CuncurrentY from its current value and draw the header only
                // when x is 0, so both are cleared before every preview.
                CuncurrentY = 0;
                x = 0;
                printPreviewDialog1.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                // ShowDialog renders the document, calling the PrintPage handler again and again
                // until it reports no more pages.
                printPreviewDialog1.ShowDialog();
            }
        }

        /// <summary>
        /// Draws one page of the sales report. It rebuilds and reruns the whole query on every call
        /// and starts at row IniciarDesde. The company header is drawn only when starting at row 0.
        /// When the page fills, it returns with HasMorePages set and IniciarDesde pointing at the
        /// next row.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e1)
        {

            // obtener la conexion a base de datos
            MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());



            String competenciaSelect = "";

            // F keeps invoices with a non-empty NCF, B those with an empty NCF, and the third
            // choice keeps both. All three read the same union of registered clients (ClienteNuevo
            // 'N', joined to usuarios) and walk-in clients (ClienteNuevo 'Y', name and id taken
            // from factura).
            if (radioButtonF.Checked)
            {
                // In the registered-client half, Cancelado invoices report 0 for Itbis, Total and
                // VentBruta. Rows whose Estado is Cancelado2 are dropped by the outer WHERE. The
                // result is sorted by FacturaEspeciales, then NCF.
                competenciaSelect = " SELECT * FROM (SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo.',   NCF, " +
                    "        FechaFactura  , usuarios.Nombre, usuarios.Cedula, TipoFactura ,if( factura.Estado='Cancelado', 0,factura.Itbis ) as 'Itbis'  " +
                    "   ,factura.descuento,    if( factura.Estado='Cancelado', 0, factura.Total ) as 'Total', factura.Estado, factura.IDusuario , "

            + "  factura.IDEmpleado,if( factura.Estado='Cancelado', 0, factura.VentBruta ) as 'VentBruta' , factura.Codigo,  factura.FacturaEspeciales "

            + " FROM factura , usuarios WHERE  factura.IDusuario  =  usuarios.id AND ClienteNuevo= 'N'  " +

               " union " +

               "SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo.',   NCF,        FechaFactura  , " +
                    " factura.NombreCliente, CedulaCliente, TipoFactura ,Itbis,factura.descuento,     " +
                    "factura.Total, factura.Estado, factura.IDusuario,  factura.IDEmpleado , factura.VentBruta, factura.Codigo ,  factura.FacturaEspeciales  FROM " +
                    " factura  WHERE   ClienteNuevo= 'Y') AS FACTURA  " +


                     "   WHERE  FACTURA.Estado<> 'Cancelado2'   and NCF <>'' " + (IntervaloTiempo + Periodo + Usuario + TipoFactura + empleados + tipoNCF).Replace("factura.", "FACTURA.") + " order by FacturaEspeciales, NCF  ";
            }
            else if (radioButtonB.Checked)
            {
                // The filter fragments are written against factura.; Replace rewrites them to
                // FACTURA. so they refer to the derived table's alias. Replace is case-sensitive,
                // so fragments already written with FACTURA. pass through unchanged.
                competenciaSelect = " SELECT * FROM (SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo.',   NCF,        FechaFactura  , usuarios.Nombre, usuarios.Cedula, TipoFactura ,if( factura.Estado='Cancelado', 0,factura.Itbis ) as 'Itbis'  " +
                    "   ,factura.descuento,    if( factura.Estado='Cancelado', 0, factura.Total ) as 'Total', factura.Estado, factura.IDusuario , "

            + "  factura.IDEmpleado,if( factura.Estado='Cancelado', 0, factura.VentBruta ) as 'VentBruta' , factura.Codigo,  factura.FacturaEspeciales "

            + " FROM factura , usuarios WHERE  factura.IDusuario  =  usuarios.id AND ClienteNuevo= 'N'  " +

                         " union " +

                         "SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo.',   NCF,        FechaFactura  , " +
                    " factura.NombreCliente, CedulaCliente, TipoFactura ,Itbis,factura.descuento,     " +
                    "factura.Total, factura.Estado, factura.IDusuario,  factura.IDEmpleado , factura.VentBruta, factura.Codigo ,  factura.FacturaEspeciales  FROM " +
                    " factura  WHERE   ClienteNuevo= 'Y') AS FACTURA  " +

                     "   WHERE  FACTURA.Estado<> 'Cancelado2'   and NCF ='' " + (IntervaloTiempo + Periodo + Usuario + TipoFactura + empleados + tipoNCF).Replace("factura.", "FACTURA.") + " order by FacturaEspeciales, NCF  ";
            }

            else
            {
                competenciaSelect = " SELECT * FROM (SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo.',   NCF,        FechaFactura  , usuarios.Nombre, usuarios.Cedula, TipoFactura ,   if( factura.Estado='Cancelado', 0,factura.Itbis ) as 'Itbis'     ," +
                    "factura.descuento,    if( factura.Estado='Cancelado', 0, factura.Total ) as 'Total', factura.Estado, factura.IDusuario , "

            + "  factura.IDEmpleado, if( factura.Estado='Cancelado', 0, factura.VentBruta ) as 'VentBruta' , factura.Codigo,  factura.FacturaEspeciales "

            + " FROM factura , usuarios WHERE  factura.IDusuario  =  usuarios.id AND ClienteNuevo= 'N'  " +

                         " union " +

                         "SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo.',   NCF,        FechaFactura  , " +
                    " factura.NombreCliente, CedulaCliente, TipoFactura ,Itbis,factura.descuento,     " +
                    "factura.Total, factura.Estado, factura.IDusuario,  factura.IDEmpleado , factura.VentBruta, factura.Codigo ,  factura.FacturaEspeciales  FROM " +
                    " factura  WHERE   ClienteNuevo= 'Y') AS FACTURA " +


                     "  WHERE  factura.Estado<> 'Cancelado2'  " + (IntervaloTiempo + Periodo + Usuario + TipoFactura + empleados + tipoNCF).Replace("factura.", "FACTURA.") + " order by FacturaEspeciales, NCF  ";
            }




            // Puts the final SQL into textBox1, which starts hidden.
            textBox1.Text = competenciaSelect;



            MySqlDataAdapter adaptador = new MySqlDataAdapter(competenciaSelect, conn);

            DataSet consulta = new DataSet();
            // Fill opens the connection if it is closed and closes it again when done.
            adaptador.Fill(consulta);

            Font fuenteEncabezado;
            fuenteEncabezado = new Font("Times New Roman", 10);


            System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);


            // Resumes from the row after the last one drawn on the previous page; this is 0 on the
            // first page.
            x = IniciarDesde;


            string espacios = "\n\n\n\n\n______________________________________________________________\n";





            // With no matching rows the loop never runs, so the page is blank, with no header or
            // totals, and the state is reset below.
            while (x < consulta.Tables[0].Rows.Count)
            {

                // The header block runs only when x is 0, which happens only on the first page.
                // Later pages start directly with data rows at the reset position.
                if (x == 0)
                {
                    MIStringFormat = new StringFormat();
                    MIStringFormat.Alignment = StringAlignment.Center;



                    // Reads company details from datosempresa by column position: columns 0 and 1
                    // become title lines, 2 the phone and 3 the RNC line. The table needs at least
                    // one row with four columns.
                    MySqlDataAdapter adaptador2 = new MySqlDataAdapter(" SELECT * FROM datosempresa", conn);

                    DataSet ds = new DataSet();
                    adaptador2.Fill(ds);







                    String cabecera1 = ds.Tables[0].Rows[0][0].ToString();
                    String cabecera2 = ds.Tables[0].Rows[0][1].ToString();


                    String cabecera3 = "Tel: " + ds.Tables[0].Rows[0][2].ToString();
                    String cabecera4 = "RCN: " + ds.Tables[0].Rows[0][3].ToString();


                    


                    // cabecera1

                    CuncurrentY += 40;

                    // Each header line is measured first, so its rectangle is as tall as the text,
                    // then drawn centred across the span from lm to lm + pw.
                    rowHeight = e1.Graphics.MeasureString(cabecera1, FuenteTitulo, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString(cabecera1, FuenteTitulo, Brushes.Black, rctTitulo, MIStringFormat);


                    // cabecera2

                    CuncurrentY += 20;
                    rowHeight = e1.Graphics.MeasureString(cabecera2, FuenteTitulo, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString(cabecera2, FuenteTitulo, Brushes.Black, rctTitulo, MIStringFormat);



                    // cabecera3

                    CuncurrentY += 25;
                    rowHeight = e1.Graphics.MeasureString(cabecera3, fuenteEncabezado, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString(cabecera3, fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);


                    // cabecera4

                    CuncurrentY += 20;


                    // The logo is read from logo.png, relative to the current working directory,
                    // and scaled into a 110 by 60 box near the top right. If it cannot be loaded,
                    // the error is swallowed and the page prints without it.
                    try {

                        Image myImage = Image.FromFile("logo.png");
                        e1.Graphics.DrawImage(myImage, new Rectangle(650, 10, 110, 60), new Rectangle(0, 0, myImage.Width, myImage.Height), GraphicsUnit.Pixel);




                    }

                    catch
                    {
                      
                    }






                    rowHeight = e1.Graphics.MeasureString(cabecera4, fuenteEncabezado, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString(cabecera4, fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);

                    // Leaves a gap before the report title, which is drawn left-aligned.
                    CuncurrentY += 35;

                    MIStringFormat.Alignment = StringAlignment.Near;




















                    // The subtitle follows the payment-type filter; at most one of the three ifs
                    // matches.
                    if (comboBoxTipoFact.Text == "Todas")
                    {

                        rowHeight = e1.Graphics.MeasureString("Reporte General de Ventas a Credito Y Contado ", fuenteEncabezado, pw, MIStringFormat).Height;
                        rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                        e1.Graphics.DrawString("Reporte General de Ventas a Credito Y Contado ", fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);

                    }
                    if (comboBoxTipoFact.Text == "Contado")
                    {
                        rowHeight = e1.Graphics.MeasureString("Cuadre General de Ventas a Contado ", fuenteEncabezado, pw, MIStringFormat).Height;
                        rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                        e1.Graphics.DrawString("Cuadre General de Ventas a Contado ", fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);

                    }

                    if (comboBoxTipoFact.Text == "Credito")
                    {
                        rowHeight = e1.Graphics.MeasureString("Cuadre General de Ventas a Credito", fuenteEncabezado, pw, MIStringFormat).Height;
                        rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                        e1.Graphics.DrawString("Cuadre General de Ventas a Credito", fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);

                    }




                    CuncurrentY += 20;

                    MIStringFormat.Alignment = StringAlignment.Far;







                    // The printed date comes from the database server's NOW(), not the local
                    // clock, and is turned into text with the local culture's format.
                    MySqlDataAdapter adaptador3 = new MySqlDataAdapter(" SELECT NOW()", conn);

                    DataSet ds3 = new DataSet();
                    adaptador3.Fill(ds3);


                    String fechaServer = ds3.Tables[0].Rows[0][0].ToString();


                    // Far alignment puts the date flush against the right edge of the rectangle,
                    // at x = 810.
                    rowHeight = e1.Graphics.MeasureString("Fecha: " + fechaServer, fuenteEncabezado, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString("Fecha: " + fechaServer, fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);




                    CuncurrentY += 20;
                    MIStringFormat.Alignment = StringAlignment.Near;

                    // The range line is printed only in date-range mode, and only then does it
                    // take another 20 units.
                    if (comboBoxPeriodo.Text == "Fecha Desde y Hasta")
                    {
                        rowHeight = e1.Graphics.MeasureString("Desde: " + dateTimePicker1.Value.ToString() + " Hasta " + dateTimePicker2.Value.ToString(), fuenteEncabezado, pw, MIStringFormat).Height;
                        rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                        e1.Graphics.DrawString("Desde: " + dateTimePicker1.Value.ToString() + " Hasta " + dateTimePicker2.Value.ToString(), fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);
                        CuncurrentY += 20;

                    }
                    else
                    {

                        

                    }



                  

                    // Worked position with the range line: header steps 40 + 20 + 25 + 20 + 35 +
                    // 20 + 20 + 20 + 35 put the column captions at y = 235, and the 25 added below
                    // puts the first data row at 260.
                    CuncurrentY += 35;
                    fuenteEncabezado = new Font("Times New Roman", 9);


                    // A turquoise pen 15 units wide, stroked around a 10-high rectangle across the
                    // page, gives a band behind the column captions.
                    Pen blackPen = new Pen(Color.Turquoise, 15);

                    Rectangle rectangle = new Rectangle(0,
                                                        CuncurrentY,
        1000, 10);
                      e1.Graphics.DrawRectangle(blackPen, rectangle);


                      // Caption x positions match the x used for each data column below, except
                      // MONTO NETO, which is right-aligned inside the rectangle like the row
                      // totals.
                      e1.Graphics.DrawString("FACTURA", fuenteEncabezado, Brushes.Black,
                                   30, CuncurrentY);


                      e1.Graphics.DrawString("NCF", fuenteEncabezado, Brushes.Black,
                                   105, CuncurrentY);



                      e1.Graphics.DrawString("ESTADO", fuenteEncabezado, Brushes.Black,
                                    190, CuncurrentY);


                      e1.Graphics.DrawString("FECHA", fuenteEncabezado, Brushes.Black,
                                 270, CuncurrentY);

                      e1.Graphics.DrawString("NOMBRE", fuenteEncabezado, Brushes.Black,
                                  330, CuncurrentY);

                      e1.Graphics.DrawString("RNC", fuenteEncabezado, Brushes.Black,
                     420, CuncurrentY);




                      e1.Graphics.DrawString("BRUTO", fuenteEncabezado, Brushes.Black,
     490, CuncurrentY);



                      e1.Graphics.DrawString("ITBIS", fuenteEncabezado, Brushes.Black,
580, CuncurrentY);


                      e1.Graphics.DrawString("DESC", fuenteEncabezado, Brushes.Black,
                     650, CuncurrentY);


                      MIStringFormat.Alignment = StringAlignment.Far;
                      rowHeight = e1.Graphics.MeasureString("MONTO NETO", fuenteEncabezado, pw, MIStringFormat).Height;
                      rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                      e1.Graphics.DrawString("MONTO NETO", fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);




                      CuncurrentY += 25;





                }





                //impresion de los productos
                fuenteEncabezado = new Font("Times New Roman", 9);



                // Columns 0 to 4 are read by position from the SELECT (code, NCF, date, name, id
                // number); the rest are read by name.
                e1.Graphics.DrawString(consulta.Tables[0].Rows[x][0].ToString().ToUpper(), fuenteEncabezado, Brushes.Black, 30,
                    CuncurrentY);
                e1.Graphics.DrawString(consulta.Tables[0].Rows[x][1].ToString().ToUpper(), fuenteEncabezado, Brushes.Black, 105,
                    CuncurrentY);
                // Estado is drawn in a smaller 7-point font so longer states fit before the date
                // column at x 270.
                e1.Graphics.DrawString(consulta.Tables[0].Rows[x]["Estado"].ToString().ToUpper(), new Font("Times New Roman", 7), Brushes.Black, 190,
    CuncurrentY);





                // Drops the last 14 characters of the date text and keeps the leading part. The
                // text must be at least 14 characters long, or Substring throws.
                e1.Graphics.DrawString(consulta.Tables[0].Rows[x][2].ToString().ToUpper().Substring(0, consulta.Tables[0].Rows[x][2].ToString().Length - 14), fuenteEncabezado, Brushes.Black, 270,
                    CuncurrentY);

                // Names longer than 8 characters are cut to the first 8; for example,
                // DISTRIBUIDORA prints as DISTRIBU.
                if (consulta.Tables[0].Rows[x][3].ToString().Length > 8)
                {
                    e1.Graphics.DrawString(consulta.Tables[0].Rows[x][3].ToString().ToUpper().Substring(0, 8), fuenteEncabezado, Brushes.Black, 330, CuncurrentY);
                }
                else
                {


                    e1.Graphics.DrawString(consulta.Tables[0].Rows[x][3].ToString().ToUpper(), fuenteEncabezado, Brushes.Black, 330,
                   CuncurrentY);


                }







                // Ids of 9 or more characters are cut to 9, so an 11-character id shows its first
                // 9.
                if (consulta.Tables[0].Rows[x][4].ToString().ToUpper().Length < 9)
                {
                    e1.Graphics.DrawString(consulta.Tables[0].Rows[x][4].ToString().ToUpper(), fuenteEncabezado, Brushes.Black, 420,
                       CuncurrentY);
                }
                else
                {


                    e1.Graphics.DrawString(consulta.Tables[0].Rows[x][4].ToString().ToUpper().Substring(0,9), fuenteEncabezado, Brushes.Black, 420,
                   CuncurrentY);


                }






                // Amounts go through FuncionesPropias.PonerComa before drawing, while the running
                // totals below parse the raw column text.
                e1.Graphics.DrawString(FuncionesPropias.PonerComa(consulta.Tables[0].Rows[x]["VentBruta"].ToString().ToUpper()), fuenteEncabezado, Brushes.Black, 490,
                    CuncurrentY);








                e1.Graphics.DrawString(FuncionesPropias.PonerComa(consulta.Tables[0].Rows[x]["Itbis"].ToString().ToUpper()), fuenteEncabezado, Brushes.Black,580,
     CuncurrentY);



                e1.Graphics.DrawString(FuncionesPropias.PonerComa(consulta.Tables[0].Rows[x]["descuento"].ToString().ToUpper()), fuenteEncabezado, Brushes.Black,650,
      CuncurrentY);



                MIStringFormat.Alignment = StringAlignment.Far;
                rowHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(consulta.Tables[0].Rows[x]["Total"].ToString().ToUpper()), fuenteEncabezado, pw, MIStringFormat).Height;
                rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                // The net total is right-aligned against x = 810 with the shared format, which
                // stays Far for the rest of the page.
                e1.Graphics.DrawString(FuncionesPropias.PonerComa(consulta.Tables[0].Rows[x]["Total"].ToString().ToUpper()), fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);






                // Only rows not in Cancelado are summed. The four Parse calls run in order, so a
                // value that fails to parse skips the rest of that row's additions, while the sums
                // already made stay.
                if (consulta.Tables[0].Rows[x]["Estado"].ToString() != "Cancelado")
                {

                    try
                    {
                        totalBruto += decimal.Parse(consulta.Tables[0].Rows[x]["VentBruta"].ToString().ToUpper());
                        ITBIS += decimal.Parse(consulta.Tables[0].Rows[x]["Itbis"].ToString().ToUpper());
                        DESC += decimal.Parse(consulta.Tables[0].Rows[x]["descuento"].ToString().ToUpper());
                        MontoNeto += decimal.Parse(consulta.Tables[0].Rows[x]["Total"].ToString());
                    }
                    catch
                    {

                    }
                }



                // The page-break test runs after the row is drawn. With the range line, the first
                // row is at 260 and each row adds 15, so y reaches 1100 at row 56 and the first
                // page holds 57 rows. Later pages start at 40 and hold 72 rows, since 40 + 15 × 71
                // = 1105.
                if (CuncurrentY < 1100)
                {
                    e1.HasMorePages = false;
                }
                else
                {
                    // Storing x + 1 and returning makes the next call start with the following row
                    // at y 40, without the header.
                    CuncurrentY = 40;
                    IniciarDesde = x + 1;
                    e1.HasMorePages = true;
                    return;
                }


                // After the last row, draws a rule and then the accumulated totals under their
                // columns.
                if (x == consulta.Tables[0].Rows.Count - 1)
                {



                    MySqlDataAdapter adaptador2 = new MySqlDataAdapter("  SELECT SUM(VentGravada), " +
             "SUM(VentExenta) , SUM(VentBruta) ,SUM(Itbis),SUM(Total), SUM(Descuento)  " +
             "FROM factura, usuarios WHERE  factura.IDusuario  =  usuarios.id   " + IntervaloTiempo +
                         Periodo + "   and  factura.Estado<> 'Cancelado' ", conn);










                    DataSet consulta2 = new DataSet();
                    adaptador2.Fill(consulta2);


                    rowHeight = e1.Graphics.MeasureString("_____________________________________________________________________________________________________________________", fuenteEncabezado, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString("_____________________________________________________________________________________________________________________", fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);

                    // The totals line sits 20 units below the rule.
                    CuncurrentY += 20;


                    // The totals come from the running fields, so they cover the rows of every
                    // page in this run, not only this page.
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(totalBruto.ToString()), fuenteEncabezado, Brushes.Black, 490,
                         CuncurrentY);

                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(ITBIS.ToString()), fuenteEncabezado, Brushes.Black, 580,
                         CuncurrentY);

                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(DESC.ToString()), fuenteEncabezado, Brushes.Black, 650,
                         CuncurrentY);




                    MIStringFormat.Alignment = StringAlignment.Far;
                    rowHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(MontoNeto.ToString()), fuenteEncabezado, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(MontoNeto.ToString()), fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);





                    // If the totals land at y 975 or beyond, another page is requested with
                    // IniciarDesde equal to the row count. The next call then draws no rows and
                    // only resets the state.
                    if (CuncurrentY < 975)
                    {
                        e1.HasMorePages = false;
                    }
                    else
                    {
                        IniciarDesde = x + 1;
                        CuncurrentY = 30;
                        e1.HasMorePages = true;
                        return;
                    }



                }



                // Each data row advances 15 units.
                CuncurrentY += 15;


                x++;
            }





            try
            {
            }
            catch (Exception exc)
            {
                throw new Exception("Exception Occured While Printing", exc);
            }




            // Reached once the loop ends. It clears the cursor, position and totals so the next
            // preview or print run starts at row 0 with the header.
            CuncurrentY = 0;



            x = 0;
            IniciarDesde = 0;


            // restear valores

            totalBruto = 0;
            ITBIS = 0;
            DESC = 0;
            MontoNeto = 0;
        }




        /// <summary>
        /// Enables the date pickers only for Fecha Desde y Hasta. The year, month and day inputs
        /// open for Fecha Personalizada and are otherwise cleared and locked.
        /// </summary>
        private void comboBoxPeriodo_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (comboBoxPeriodo.Text == "Fecha Desde y Hasta")
            {
                dateTimePicker1.Enabled = true;
                dateTimePicker2.Enabled = true;

            }
            else {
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
            else {
                // Clearing these texts keeps old year, month or day values from feeding the Fecha
                // Personalizada branch later.
                textBoxAno.ReadOnly = true;
                comboBoxMes.Enabled = false;
                comboBoxDia.Enabled = false;
                textBoxAno.Text = "";
                comboBoxMes.Text = "";
                comboBoxDia.Text = "";
            }
        }







        private void comboBoxUsuario_SelectedIndexChanged(object sender, EventArgs e)
        {

        }







        public void CargarUsuario()
        {
            // obtener la conexion a base de datos



            MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());

            comboBoxUsuario.Items.Clear();

            comboBoxUsuario.Items.Add("Todos");





            MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT id, nombre FROM usuarios ORDER BY  ID DESC", conn);
            miTablaClientes = new DataTable();
            adaptador.Fill(miTablaClientes);

            for (int i = 0; i < miTablaClientes.Rows.Count; i++)
            {
                comboBoxUsuario.Items.Add(miTablaClientes.Rows[i]["nombre"].ToString());
            }

            comboBoxUsuario.SelectedIndex = 0;


        }



        /// <summary>
        /// Opens the client search dialog and, on OK, writes C-, the id and the name from its
        /// current grid row into the combo text.
        /// </summary>
        private void buttonBuscarUsuario_Click(object sender, EventArgs e)
        {
            ObtenerCliente r = new ObtenerCliente();
            if (r.ShowDialog() == DialogResult.OK)
            {
                comboBoxUsuario.Text = "C-" + r.dataGridView1.CurrentRow.Cells["id"].Value.ToString() + " " + r.dataGridView1.CurrentRow.Cells["nombre"].Value.ToString();
            }
        }

        private void textBoxAno_TextChanged(object sender, EventArgs e)
        {

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxMes.Text == "Todos")
            {
                comboBoxDia.Text = "Todos";
            }
            else
            {

                try
                {
                    String agno = textBoxAno.Text;




                    MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());
                    // obtener el numero de dias del mes
                    MySqlDataAdapter adaptador5 = new MySqlDataAdapter("SELECT DAY(LAST_DAY( '" + MySqlHelper.EscapeString(textBoxAno.Text) + "-" + comboBoxMes.Text + "-1'  )) ", conn);
                    DataSet consulta5 = new DataSet();
                    adaptador5.Fill(consulta5);

                    // The server returns the day count as a single value, which is parsed into the
                    // loop bound.
                    int dias = int.Parse(consulta5.Tables[0].Rows[0][0].ToString());




                    // The day list is rebuilt from scratch so a shorter month drops the days it
                    // lacks.
                    comboBoxDia.Items.Clear();
                    comboBoxDia.Items.Add("Todos");
                    for (int i = 1; i <= dias; i++)
                    {
                        comboBoxDia.Items.Add(i.ToString());
                    }
                    comboBoxDia.Text = "Todos";


                }
                catch
                {


                    // A year that MySQL cannot read as a date makes the query or the parse fail
                    // and shows this message; the day list then keeps its previous items.
                    MessageBox.Show("Año no valido");

                }


            }
        }








        public void CargarEmpleados()
        {
            // obtener la conexion a base de datos



            MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlCommand comando = new MySqlCommand();
            comando = new MySqlCommand();
            comando.CommandType = CommandType.Text;
            comando.CommandText = "SELECT nombreUsuario FROM empleados WHERE  estado<>'Cancelado'  ORDER BY  ID DESC";
            comando.Connection = conn;

            conn.Open();
            MySqlDataReader reader = comando.ExecuteReader();


            comboBoxEmpleados.Items.Clear();

            comboBoxEmpleados.Items.Add("Todos");

            while (reader.Read())
            {
                comboBoxEmpleados.Items.Add(reader[0]);
            }


            comboBoxEmpleados.Text = "Todos";

        }





        /// <summary>
        /// Same filter building as parametros, with fragments written against the FACTURA alias.
        /// The chosen period goes into IntervaloTiempo instead of Periodo, and there is no
        /// EXPORTACIONES branch.
        /// </summary>
        void buscarFecha()
        {





            if (cbNCF.Text == "CONSUMIDOR FINAL")
            {
                tipoNCF = " AND  ( factura.Codigo = 'VCO'  " +
              "  ||   factura.Codigo = 'VCR' )  ";
            }

            else if (cbNCF.Text == "FACTURA CON VALOR FISCAL")
            {
                tipoNCF = " AND  ( factura.Codigo = 'VCOF'  " +
      "  ||   factura.Codigo = 'VCRF' )  ";
            }


            else if (cbNCF.Text == "EMPRESAS GUBERNAMENTALES")
            {
                tipoNCF = " AND  ( factura.Codigo = 'VCOG'  " +
      "  ||   factura.Codigo = 'VCRG' )  ";
            }


            else if (cbNCF.Text == "FACTURA CON REGIMEN ESPECIAL")
            {
                tipoNCF = " AND  ( factura.Codigo = 'VCE'  " +
      "  ||   factura.Codigo = 'VCRE' )  ";
            }




            else
            {
                tipoNCF = "   ";
            }



            // Resets the page cursor, as parametros does.
            IniciarDesde = 0;






            // imprimir 1
            if (ConfigurarImpresora.Matricial != "Virtual")
            {
                printDocument1.PrinterSettings.PrinterName = ConfigurarImpresora.Matricial;


            }
            PaperSize psize = new PaperSize("papersize", 827, 1169);
            printDocument1.DefaultPageSettings.PaperSize = psize;




            if (comboBoxEmpleados.Text == "Todos")
            {
                empleados = "";
            }
            else
            {


                // Same escaped user-name lookup as in parametros, already written with the FACTURA
                // alias used by the print queries.
                empleados = " AND  FACTURA.IDEmpleado = " + FuncionesPropias.MYSQLObtenerValor("SELECT id from empleados where NombreUsuario = '" + MySqlHelper.EscapeString(comboBoxEmpleados.Text) + "'");

            }










            if (comboBoxUsuario.Text == "Todos")
            {
                Usuario = "";
            }
            else
            {
                // Same offset-of-one mapping from the combo to miTablaClientes as in parametros.
                Usuario = "  AND  FACTURA.IDusuario=  " + miTablaClientes.Rows[comboBoxUsuario.SelectedIndex - 1]["id"].ToString() + " ";
            }




            // obtener la conexion a base de datos
            MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());


            string consultaSql = "  SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo.', ";
            consultaSql += "  NCF,        FechaFactura AS 'Fecha' , usuarios.Nombre, usuarios.Cedula, TipoFactura ,";
            consultaSql += "Itbis,factura.descuento, " +
            "    factura.Total   FROM factura , usuarios " +
            "WHERE  factura.IDusuario  =  usuarios.id         " +
            "AND         CAST(FechaFactura AS DATE)  >=   '" + dateTimePicker1.Value.ToString("yyyy/M/d") + "'  " +
                " AND   CAST(FechaFactura AS DATE)  <=   '" + dateTimePicker2.Value.ToString("yyyy/M/d") + "'     ORDER BY";

            consultaSql += " usuarios.Nombre , Codigo,factura.IDFactura,NCF,FechaFactura,Cedula,TipoFactura,Itbis,descuento,Total";

            MySqlDataAdapter adaptador = new MySqlDataAdapter(consultaSql, conn);




            DataSet consulta = new DataSet();
            adaptador.Fill(consulta);








            // These branches still write Periodo, using the server's NOW(); the Fecha
            // Personalizada and date-range branches below write IntervaloTiempo.
            if (comboBoxPeriodo.Text == "Dia")
            {
                Periodo = "  AND   DAY( FACTURA.FechaFactura) = DAY(NOW())  " +
                "AND   MONTH( FACTURA.FechaFactura) = MONTH(NOW())   " +
                "AND   YEAR( FACTURA.FechaFactura) = YEAR(NOW())     ";
            }
            else
                if (comboBoxPeriodo.Text == "Mes")
                {
                    Periodo = "  AND   MONTH( FACTURA.FechaFactura) = MONTH(NOW())  " +
                    "AND   YEAR( FACTURA.FechaFactura) = YEAR(NOW())     ";
                }
                else
                    if (comboBoxPeriodo.Text == "Año")
                    {
                        Periodo = "  AND   YEAR( FACTURA.FechaFactura) = YEAR(NOW())   ";
                    }


                    else
                        if (comboBoxPeriodo.Text == "Fecha Personalizada")
                        {
                            // The year is read by the server; a failure shows a message and the
                            // fragment is still built.
                            try
                            {
                                MySqlDataAdapter dataadapter = new MySqlDataAdapter(" select YEAR('" + MySqlHelper.EscapeString(textBoxAno.Text) + "') ", conn);
                                DataSet ds = new DataSet();
                                dataadapter.Fill(ds);
                            }
                            catch
                            {
                                FechaValida = false;
                                MessageBox.Show("Fecha invalida");
                            }

                            // Same year, month and day narrowing as in parametros, stored in
                            // IntervaloTiempo.
                            if (comboBoxMes.Text == "Todos")
                            {
                                IntervaloTiempo = " AND YEAR( FACTURA.FechaFactura) = YEAR('" + MySqlHelper.EscapeString(textBoxAno.Text) + "-1-1') ";
                            }
                            else if (comboBoxDia.Text == "Todos")
                            {
                                IntervaloTiempo = "AND YEAR( FACTURA.FechaFactura) =YEAR('" + MySqlHelper.EscapeString(textBoxAno.Text) + "-1-1') " +
                                    "AND MONTH( FACTURA.FechaFactura) = MONTH('2016-" + comboBoxMes.Text + "-1') ";
                            }
                            else
                            {
                                IntervaloTiempo = "AND YEAR( FACTURA.FechaFactura) =YEAR('" + MySqlHelper.EscapeString(textBoxAno.Text) + "-1-1') " +
                                    "AND MONTH( FACTURA.FechaFactura) = MONTH('2016-" + comboBoxMes.Text + "-1') " +
                                    "AND DAY( FACTURA.FechaFactura) = DAY('2016-1-" + comboBoxDia.Text + "') ";
                            }
                        }

                        else
                            if (comboBoxPeriodo.Text == "Fecha Desde y Hasta")
                            {
                                // Inclusive whole-day range, in the same yyyy/M/d format as the
                                // other date filters.
                                IntervaloTiempo = "    AND         CAST(FechaFactura AS DATE)  >=   '" + dateTimePicker1.Value.ToString("yyyy/M/d") + "'  " +
                " AND   CAST(FechaFactura AS DATE)  <=   '" + dateTimePicker2.Value.ToString("yyyy/M/d") + "'      ";
                            }














            // Same three independent payment-type checks, written with the FACTURA alias.
            if (comboBoxTipoFact.Text == "Todas")
            {
                TipoFactura = "";
            }
            if (comboBoxTipoFact.Text == "Contado")
            {
                TipoFactura = " AND  FACTURA.TipoFactura = 'Contado' ";
            }

            if (comboBoxTipoFact.Text == "Credito")
            {
                TipoFactura = " AND  FACTURA.TipoFactura = 'Credito' ";
            }

        }

        /// <summary>
        /// Releases a COM object reference through Marshal.ReleaseComObject and then forces a
        /// garbage collection in every case. A release failure is shown in a message box instead of
        /// being rethrown.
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
        /// Exports the sales report as semicolon-separated text. parametros builds the filters, the
        /// client union is queried without per-state zeroing, and cancelled rows are blanked while
        /// each line is written.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
           



                // Called outside the try block, so an error while building the filters is not
                // turned into the export message.
                parametros();

            try{




            MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());

            // This query has no F or B radio-button condition and sorts only by NCF, so it lists
            // both empty and non-empty NCF invoices.
            MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT * FROM (SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo.', NCF, FechaFactura, usuarios.Nombre, usuarios.Cedula, TipoFactura, Itbis, factura.descuento, factura.Total, factura.Estado, factura.IDusuario, factura.IDEmpleado, factura.VentBruta, factura.Codigo " +
             "FROM factura, usuarios WHERE factura.IDusuario = usuarios.id AND ClienteNuevo = 'N' " +
             "union " +
             "SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo.', NCF, FechaFactura, factura.NombreCliente, CedulaCliente, TipoFactura, Itbis, factura.descuento, factura.Total, factura.Estado, factura.IDusuario, factura.IDEmpleado, factura.VentBruta, factura.Codigo " +
             "FROM factura WHERE ClienteNuevo = 'Y') AS FACTURA WHERE factura.Estado <> 'C' " + IntervaloTiempo + Periodo + Usuario + TipoFactura + empleados + tipoNCF + " order by NCF ", conn);



            DataSet consulta = new DataSet();
            adaptador.Fill(consulta);



            // The header names nine columns, matching the nine values joined for each row below,
            // with semicolons as separators.
            StringBuilder SB = new StringBuilder();


            // algun encabezado
            SB.AppendLine( 
              "FACTURA;" +
                  "NCF;" +
                  "FECHA;" +
                  "NOMBRE;" +
                  "RNC;" +
                  "BRUTO;" +
                  "ITBIS;" +
                  "DESCUENTO;" +
                  "MONTO NETO");


            for (int x = 0; x < consulta.Tables[0].Rows.Count; x++)
            {
  


                // Rows whose Estado is Cancelado show the word Cancelado in place of the name and
                // 0 for every amount, matching the zeroed values of the printed report.
                SB.AppendLine(
      consulta.Tables[0].Rows[x]["Codigo."] + ";" +
      consulta.Tables[0].Rows[x]["NCF"] + ";" +
      consulta.Tables[0].Rows[x]["FechaFactura"] + ";" +
     ( consulta.Tables[0].Rows[x]["Estado"].ToString() == "Cancelado" ? "Cancelado" : consulta.Tables[0].Rows[x]["Nombre"].ToString()) + ";" + 
      consulta.Tables[0].Rows[x]["Cedula"] + ";" +
      FuncionesPropias.PonerComa(consulta.Tables[0].Rows[x]["Estado"].ToString() == "Cancelado" ? "0" : consulta.Tables[0].Rows[x]["VentBruta"].ToString()) + ";" +
      FuncionesPropias.PonerComa(consulta.Tables[0].Rows[x]["Estado"].ToString() == "Cancelado" ? "0" : consulta.Tables[0].Rows[x]["Itbis"].ToString()) + ";" +
      FuncionesPropias.PonerComa(consulta.Tables[0].Rows[x]["Estado"].ToString() == "Cancelado" ? "0" : consulta.Tables[0].Rows[x]["descuento"].ToString()) + ";" +
      FuncionesPropias.PonerComa(consulta.Tables[0].Rows[x]["Estado"].ToString() == "Cancelado" ? "0" : consulta.Tables[0].Rows[x]["Total"].ToString())  


                    
                    );


       }






            SaveFileDialog guardar = new SaveFileDialog();

            // The default file name carries the current month number; for example, month 3 gives
            // Reporte factura del mes 3.csv.
            guardar.FileName = "Reporte factura del mes " + System.DateTime.Now.Month.ToString()+ ".csv";
            if (guardar.ShowDialog() == DialogResult.OK)
            {
                // Appends .csv unless the chosen name already ends with it, compared without
                // regard to case.
                String rta = guardar.FileName.EndsWith(".csv", StringComparison.OrdinalIgnoreCase) ? guardar.FileName : guardar.FileName + ".csv";


                // WriteAllText replaces any existing file and writes UTF-8 without a byte order
                // mark.
                System.IO.File.WriteAllText(rta, SB.ToString());

                // Shows the full path that was written.
                MessageBox.Show(rta);
            }


            }
            catch
            {
                // Any failure in the query, row formatting or file write ends here with a single
                // generic message.
                MessageBox.Show("Error al exportar a CSV");


            }







        }

        private void radioButtonB_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonB.Checked)
            {
                cbNCF.Enabled = false;
                cbNCF.Text = "TODOS";
            }
            else
            {
                cbNCF.Enabled = true;

            }
        }




        public void CargarProveedores()
        {
            // obtener la conexion a base de datos



            MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());

            comboBoxUsuario.Items.Clear();

            comboBoxUsuario.Items.Add("Todos");





            MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT id, nombre FROM proveedores ORDER BY  ID DESC", conn);
            miTablaProveedores = new DataTable();
            adaptador.Fill(miTablaProveedores);

            for (int i = 0; i < miTablaProveedores.Rows.Count; i++)
            {
                comboBoxUsuario.Items.Add(miTablaProveedores.Rows[i]["nombre"].ToString());
            }

            comboBoxUsuario.SelectedIndex = 0;


        }

        /// <summary>
        /// Switches the form between sales and purchases. The party combo is reloaded from usuarios
        /// or proveedores, and for purchases the employee combo is cleared and disabled because
        /// parametrosCompra ignores it.
        /// </summary>
        private void cbTipoFactura_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTipoFactura.Text == "Venta")
            {
                label3.Text = "Elegir Cliente:";

                CargarUsuario();

                buttonBuscarUsuario.Visible = true;
                comboBoxEmpleados.Enabled = true;
            }
            else
            {
                CargarProveedores();

                label3.Text = "Elegir Proveedor:";
                buttonBuscarUsuario.Visible = false;
                comboBoxEmpleados.Enabled = false;
                // An index of -1 leaves the employee combo with no selection while it is disabled.
                comboBoxEmpleados.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Purchase version of the page handler. It uses the same paging, header and totals logic
        /// as printDocument1_PrintPage, but reads facturacompra joined to proveedores, and the
        /// query itself drops Cancelado rows.
        /// </summary>
        private void printDocument2_PrintPage(object sender, PrintPageEventArgs e1)
        {


            MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());




            String competenciaSelect = "";







            // Columns are aliased to the names the drawing code reads (Itbis, VentBruta, Total),
            // so both handlers share the row layout. The descuento column is a constant and is
            // neither drawn nor summed here. Rows are listed newest purchase id first.
            competenciaSelect = "SELECT CONCAT(facturacompra.codigo,'-',facturacompra. idFacrturaCompra ) as 'Codigo.',   NCF, " +
                    "        FechaFactura  , proveedores.Nombre, proveedores.RNC, TipoFactura ,   if( facturacompra.Estado='Cancelado', 0,facturacompra.CompraITBIS   ) as 'Itbis'     ," +
                    " 'o' as descuento,    if( facturacompra.Estado='Cancelado', 0, facturacompra.Total ) as 'Total', facturacompra.Estado, facturacompra.IDProveedor , 0, if( facturacompra.Estado='Cancelado', 0, facturacompra. CompraBruta  ) as 'VentBruta' , facturacompra.Codigo,  '' "

            + " FROM facturacompra , proveedores WHERE  facturacompra.IDProveedor  =  proveedores.ID  and  facturacompra.Estado<> 'Cancelado' " + IntervaloTiempo + Periodo + Usuario + TipoFactura + empleados + tipoNCF + " order by idFacrturaCompra desc  ";






            // Puts the final purchase SQL into the hidden textBox1.
            textBox1.Text = competenciaSelect;



            MySqlDataAdapter adaptador = new MySqlDataAdapter(competenciaSelect, conn);

            DataSet consulta = new DataSet();
            adaptador.Fill(consulta);

            Font fuenteEncabezado;
            fuenteEncabezado = new Font("Times New Roman", 10);


            System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);


            // Resumes from the row stored when the previous page filled; this is 0 on the first
            // page.
            x = IniciarDesde;


            string espacios = "\n\n\n\n\n______________________________________________________________\n";





            while (x < consulta.Tables[0].Rows.Count)
            {

                // As in the sales handler, the header block runs only at row 0, on the first page.
                if (x == 0)
                {
                    MIStringFormat = new StringFormat();
                    MIStringFormat.Alignment = StringAlignment.Center;



                    // Company details are read by column position from the first row of
                    // datosempresa, which needs at least four columns.
                    MySqlDataAdapter adaptador2 = new MySqlDataAdapter(" SELECT * FROM datosempresa", conn);

                    DataSet ds = new DataSet();
                    adaptador2.Fill(ds);







                    String cabecera1 = ds.Tables[0].Rows[0][0].ToString();
                    String cabecera2 = ds.Tables[0].Rows[0][1].ToString();


                    String cabecera3 = "Tel: " + ds.Tables[0].Rows[0][2].ToString();
                    String cabecera4 = "RCN: " + ds.Tables[0].Rows[0][3].ToString();




                    // cabecera1

                    CuncurrentY += 40;

                    rowHeight = e1.Graphics.MeasureString(cabecera1, FuenteTitulo, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString(cabecera1, FuenteTitulo, Brushes.Black, rctTitulo, MIStringFormat);


                    // cabecera2

                    CuncurrentY += 20;
                    rowHeight = e1.Graphics.MeasureString(cabecera2, FuenteTitulo, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString(cabecera2, FuenteTitulo, Brushes.Black, rctTitulo, MIStringFormat);



                    // cabecera3

                    CuncurrentY += 25;
                    rowHeight = e1.Graphics.MeasureString(cabecera3, fuenteEncabezado, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString(cabecera3, fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);


                    // cabecera4

                    CuncurrentY += 20;


                    // A missing or unreadable logo.png is ignored and the header prints without
                    // it.
                    try
                    {
                        Image myImage = Image.FromFile("logo.png");
                        e1.Graphics.DrawImage(myImage, new Rectangle(650, 10, 110, 60), new Rectangle(0, 0, myImage.Width, myImage.Height), GraphicsUnit.Pixel);




                    }

                    catch
                    {

                    }






                    rowHeight = e1.Graphics.MeasureString(cabecera4, fuenteEncabezado, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString(cabecera4, fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);

                    CuncurrentY += 35;

                    MIStringFormat.Alignment = StringAlignment.Near;




















                    // Subtitle chosen by the payment-type filter, worded for purchases.
                    if (comboBoxTipoFact.Text == "Todas")
                    {

                        rowHeight = e1.Graphics.MeasureString("Reporte General de Compras a Credito Y Contado ", fuenteEncabezado, pw, MIStringFormat).Height;
                        rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                        e1.Graphics.DrawString("Reporte General de Compras a Credito Y Contado ", fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);

                    }
                    if (comboBoxTipoFact.Text == "Contado")
                    {
                        rowHeight = e1.Graphics.MeasureString("Cuadre General de Compras a Contado ", fuenteEncabezado, pw, MIStringFormat).Height;
                        rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                        e1.Graphics.DrawString("Cuadre General de Compras a Contado ", fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);

                    }

                    if (comboBoxTipoFact.Text == "Credito")
                    {
                        rowHeight = e1.Graphics.MeasureString("Cuadre General de Compras a Credito", fuenteEncabezado, pw, MIStringFormat).Height;
                        rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                        e1.Graphics.DrawString("Cuadre General de Compras a Credito", fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);

                    }




                    CuncurrentY += 20;

                    MIStringFormat.Alignment = StringAlignment.Far;







                    // The printed date is the database server's NOW().
                    MySqlDataAdapter adaptador3 = new MySqlDataAdapter(" SELECT NOW()", conn);

                    DataSet ds3 = new DataSet();
                    adaptador3.Fill(ds3);


                    String fechaServer = ds3.Tables[0].Rows[0][0].ToString();


                    rowHeight = e1.Graphics.MeasureString("Fecha: " + fechaServer, fuenteEncabezado, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString("Fecha: " + fechaServer, fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);




                    CuncurrentY += 20;
                    MIStringFormat.Alignment = StringAlignment.Near;

                    if (comboBoxPeriodo.Text == "Fecha Desde y Hasta")
                    {
                        rowHeight = e1.Graphics.MeasureString("Desde: " + dateTimePicker1.Value.ToString() + " Hasta " + dateTimePicker2.Value.ToString(), fuenteEncabezado, pw, MIStringFormat).Height;
                        rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                        e1.Graphics.DrawString("Desde: " + dateTimePicker1.Value.ToString() + " Hasta " + dateTimePicker2.Value.ToString(), fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);
                        CuncurrentY += 20;

                    }
                    else
                    {



                    }




                    // The same header offsets as the sales report put the first purchase row at y
                    // 260 in date-range mode.
                    CuncurrentY += 35;
                    fuenteEncabezado = new Font("Times New Roman", 9);


                    Pen blackPen = new Pen(Color.Turquoise, 15);

                    Rectangle rectangle = new Rectangle(0,
                                                        CuncurrentY,
        1000, 10);
                    e1.Graphics.DrawRectangle(blackPen, rectangle);


                    e1.Graphics.DrawString("FACTURA", fuenteEncabezado, Brushes.Black,
                                 30, CuncurrentY);


                    e1.Graphics.DrawString("NCF", fuenteEncabezado, Brushes.Black,
                                 105, CuncurrentY);



                    // ESTADO sits at x 220 here, matching the Estado values drawn for purchase
                    // rows.
                    e1.Graphics.DrawString("ESTADO", fuenteEncabezado, Brushes.Black,
                                  220, CuncurrentY);


                    e1.Graphics.DrawString("FECHA", fuenteEncabezado, Brushes.Black,
                               270, CuncurrentY);

                    e1.Graphics.DrawString("NOMBRE", fuenteEncabezado, Brushes.Black,
                                330, CuncurrentY);

                    e1.Graphics.DrawString("RNC", fuenteEncabezado, Brushes.Black,
                   450, CuncurrentY);




                    e1.Graphics.DrawString("BRUTO", fuenteEncabezado, Brushes.Black,
    520, CuncurrentY);



                    e1.Graphics.DrawString("ITBIS", fuenteEncabezado, Brushes.Black,
630, CuncurrentY);

                    MIStringFormat.Alignment = StringAlignment.Far;
                    rowHeight = e1.Graphics.MeasureString("MONTO NETO", fuenteEncabezado, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString("MONTO NETO", fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);




                    CuncurrentY += 25;





                }





                //impresion de los productos
                fuenteEncabezado = new Font("Times New Roman", 9);



                e1.Graphics.DrawString(consulta.Tables[0].Rows[x][0].ToString().ToUpper(), fuenteEncabezado, Brushes.Black, 30,
                    CuncurrentY);
                e1.Graphics.DrawString(consulta.Tables[0].Rows[x][1].ToString().ToUpper(), fuenteEncabezado, Brushes.Black, 105,
                    CuncurrentY);
                e1.Graphics.DrawString(consulta.Tables[0].Rows[x]["Estado"].ToString().ToUpper(), new Font("Times New Roman", 7), Brushes.Black, 220,
    CuncurrentY);





                // Drops the last 14 characters of the date text; it must be at least 14 characters
                // long.
                e1.Graphics.DrawString(consulta.Tables[0].Rows[x][2].ToString().ToUpper().Substring(0, consulta.Tables[0].Rows[x][2].ToString().Length - 14), fuenteEncabezado, Brushes.Black, 270,
                    CuncurrentY);

                // Supplier names longer than 8 characters are cut to 8.
                if (consulta.Tables[0].Rows[x][3].ToString().Length > 8)
                {
                    e1.Graphics.DrawString(consulta.Tables[0].Rows[x][3].ToString().ToUpper().Substring(0, 8), fuenteEncabezado, Brushes.Black, 330, CuncurrentY);
                }
                else
                {


                    e1.Graphics.DrawString(consulta.Tables[0].Rows[x][3].ToString().ToUpper(), fuenteEncabezado, Brushes.Black, 330,
                   CuncurrentY);


                }







                // Supplier RNC values of 9 or more characters are cut to 9.
                if (consulta.Tables[0].Rows[x][4].ToString().ToUpper().Length < 9)
                {
                    e1.Graphics.DrawString(consulta.Tables[0].Rows[x][4].ToString().ToUpper(), fuenteEncabezado, Brushes.Black, 420,
                       CuncurrentY);
                }
                else
                {


                    e1.Graphics.DrawString(consulta.Tables[0].Rows[x][4].ToString().ToUpper().Substring(0, 9), fuenteEncabezado, Brushes.Black, 450,
                   CuncurrentY);


                }






                // ITBIS and gross amounts are drawn at 630 and 520, under their captions.
                e1.Graphics.DrawString(FuncionesPropias.PonerComa(consulta.Tables[0].Rows[x]["Itbis"].ToString().ToUpper()), fuenteEncabezado, Brushes.Black, 630,
     CuncurrentY);



                e1.Graphics.DrawString(FuncionesPropias.PonerComa(consulta.Tables[0].Rows[x]["VentBruta"].ToString().ToUpper()), fuenteEncabezado, Brushes.Black, 520,
  CuncurrentY);

                MIStringFormat.Alignment = StringAlignment.Far;
                // The net total is right-aligned against x = 810.
                rowHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(consulta.Tables[0].Rows[x]["Total"].ToString().ToUpper()), fuenteEncabezado, pw, MIStringFormat).Height;
                rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                e1.Graphics.DrawString(FuncionesPropias.PonerComa(consulta.Tables[0].Rows[x]["Total"].ToString().ToUpper()), fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);








                // Without a try block here, a value that fails decimal.Parse propagates out of the
                // page handler.
                if (consulta.Tables[0].Rows[x]["Estado"].ToString() != "Cancelado")
                {

                 totalBruto += decimal.Parse(consulta.Tables[0].Rows[x]["VentBruta"].ToString().ToUpper());
                        ITBIS += decimal.Parse(consulta.Tables[0].Rows[x]["Itbis"].ToString().ToUpper());
                        MontoNeto += decimal.Parse(consulta.Tables[0].Rows[x]["Total"].ToString());
                  
                }



                // Same page-break rule as the sales report: the page is full once y reaches 1100
                // after drawing a row.
                if (CuncurrentY < 1100)
                {
                    e1.HasMorePages = false;
                }
                else
                {
                    CuncurrentY = 40;
                    IniciarDesde = x + 1;
                    e1.HasMorePages = true;
                    return;
                }


                // After the last row, the rule and the running totals are drawn.
                if (x == consulta.Tables[0].Rows.Count - 1)
                {



                    MySqlDataAdapter adaptador2 = new MySqlDataAdapter("  SELECT SUM(VentGravada), " +
             "SUM(VentExenta) , SUM(VentBruta) ,SUM(Itbis),SUM(Total), SUM(Descuento)  " +
             "FROM factura, usuarios WHERE  factura.IDusuario  =  usuarios.id   " + IntervaloTiempo +
                         Periodo + "   and  factura.Estado<> 'Cancelado' ", conn);










                    DataSet consulta2 = new DataSet();
                    adaptador2.Fill(consulta2);


                    rowHeight = e1.Graphics.MeasureString("_____________________________________________________________________________________________________________________", fuenteEncabezado, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString("_____________________________________________________________________________________________________________________", fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);

                    CuncurrentY += 20;


                    // Purchase totals are drawn at 470, 560 and 630. DESC stays 0 because purchase
                    // rows never add to it.
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(totalBruto.ToString()), fuenteEncabezado, Brushes.Black, 470,
                         CuncurrentY);

                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(ITBIS.ToString()), fuenteEncabezado, Brushes.Black, 560,
                         CuncurrentY);

                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(DESC.ToString()), fuenteEncabezado, Brushes.Black, 630,
                         CuncurrentY);




                    MIStringFormat.Alignment = StringAlignment.Far;
                    rowHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(MontoNeto.ToString()), fuenteEncabezado, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString(FuncionesPropias.PonerComa(MontoNeto.ToString()), fuenteEncabezado, Brushes.Black, rctTitulo, MIStringFormat);





                    // If the totals land at y 975 or beyond, one more call is requested; it finds
                    // no rows left and only resets the state.
                    if (CuncurrentY < 975)
                    {
                        e1.HasMorePages = false;
                    }
                    else
                    {
                        IniciarDesde = x + 1;
                        CuncurrentY = 30;
                        e1.HasMorePages = true;
                        return;
                    }



                }



                // Each purchase row advances 15 units.
                CuncurrentY += 15;


                x++;
            }





            try
            {
            }
            catch (Exception exc)
            {
                throw new Exception("Exception Occured While Printing", exc);
            }




            // Clears the shared cursor, position and totals once all purchase rows are drawn, so
            // the next run starts with the header.
            CuncurrentY = 0;



            x = 0;
            IniciarDesde = 0;


            // restear valores

            totalBruto = 0;
            ITBIS = 0;
            DESC = 0;
            MontoNeto = 0;
        }
    }
}
