/*
 * Shows income receipts in a grid and prints them. The rows come from abonos joined to usuarios,
 * with cancelled receipts left out. The grid is filled two ways: cargarDatos filters by the year
 * box and the month and day combos, and buscar filters by the two date pickers, the user and the
 * seller. Double-clicking a row puts its numeric id in idabonos, and ImprimirFactura then prints
 * or previews a full-page or a narrow receipt, depending on checkBoxTipoImpresora. Both receipt
 * layouts query the receipt again and move the shared CuncurrentY cursor down as they draw. The
 * report button previews a paged listing of the grid rows with totals, and the export button
 * writes the grid to a semicolon-separated CSV file.
 */
using MdiTabControl;
using MySqlConnector;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Almacen
{
    public partial class HistorialIngresos : Form
    {

        /// <summary>
        /// Stays true until cargar has put the server's current date into the year, month and day
        /// controls. The period, month and day handlers check it and skip querying while it is set,
        /// so their change events during setup do not run half-built filters.
        /// </summary>
        bool cargando = true;

        /// <summary>
        /// Concatenated right after the base query in cargarDatos. While it is empty it adds no
        /// condition.
        /// </summary>
        string estado = "";
        /// <summary>
        /// Holds the user filter fragment, either empty or " AND IDUsuraio = &lt;id&gt;". Both
        /// cargarDatos and buscar rebuild it before each query.
        /// </summary>
        string Usuario = "";
        /// <summary>
        /// Holds the seller filter fragment used only by buscar. It is rewritten only when
        /// cbVendedor has a selection; otherwise it keeps the value from the previous search, which
        /// starts out empty.
        /// </summary>
        string idEmpleado = "";
        string IntervaloTiempo = "";


        /// <summary>
        /// Base grid query. It ends in a WHERE condition, so every filter appended to it must start
        /// with AND. The code column is the receipt id prefixed with "RI-", and Importe is
        /// formatted as text with two decimals and thousand separators, e.g. 1234.5 becomes
        /// "1,234.50". The report reads these five columns by position 0 to 4, and the double-click
        /// handler strips the "RI-" prefix from column 0.
        /// </summary>
        string filasSelecionadas = "SELECT CONCAT('RI-', idabonos) as 'Codigo', usuarios.Nombre,Fecha, FORMAT(abonos.TotalAbonadoAhora, 2) AS Importe  , abonos.estado  FROM abonos, usuarios WHERE abonos.IDUsuraio  =  usuarios.id AND abonos.estado<> 'Cancelado'  ";
        public DataTable miTablaClientes = new DataTable();
        /// <summary>
        /// Vertical drawing position shared by both receipt page handlers. Each handler sets it at
        /// the start of a page and adds fixed steps after each line. ImprimirFactura sets it back
        /// to 0 when it is done.
        /// </summary>
        int CuncurrentY = 0;

        /// <summary>
        /// Numeric id of the receipt to print, without the "RI-" prefix. Both receipt page handlers
        /// splice it into their abonos query.
        /// </summary>
        public string idabonos = "";
        public DataTable miTablaEmpleadoVendedores = new DataTable();

        /// <summary>
        /// Index of the first grid row still to print on the next report page. It is 0 when a
        /// report starts.
        /// </summary>
        int filaReporte = 0;
        /// <summary>
        /// Running sum of parsed amounts, carried from one report page to the next so the final
        /// page can show the grand total.
        /// </summary>
        decimal sumaReporte = 0;
        /// <summary>
        /// Count of rows printed on earlier report pages. Together with sumaReporte, it gives the
        /// summary and average on the last page.
        /// </summary>
        int registrosReporte = 0;

        public HistorialIngresos()
        {
            InitializeComponent();
        }



        private void comboBoxPeriodo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the change that happens during loading. After that, a new period reapplies
            // the date filter at once.
            if (cargando == true) { return; }
            cargarDatos();
        }

        /// <summary>
        /// Uses the database server's clock rather than the local one to fill the year box and the
        /// month and day combos. It then clears the loading flag and does the first load.
        /// </summary>
        public void cargar()
        {
            MySqlConnection ConexionBD = new MySqlConnection(ConexionDB.obtenerConexion());
            // One query returns a single row with columns 0, 1 and 2 holding year, month and day.
            MySqlDataAdapter MyDA = new MySqlDataAdapter("SELECT YEAR (NOW()),MONTH (NOW()), DAY (NOW())", ConexionBD);
            DataSet migrilla = new DataSet();
            MyDA.Fill(migrilla);
            textBoxAno.Text = migrilla.Tables[0].Rows[0][0].ToString();
            // The month must be set before the day. Setting it fires
            // comboBoxMes_SelectedIndexChanged, which rebuilds the day list for that month. The
            // day combo is a DropDownList, so a day text that is not in the list would not be
            // selected.
            comboBoxMes.Text = migrilla.Tables[0].Rows[0][1].ToString();
            comboBoxDia.Text = migrilla.Tables[0].Rows[0][2].ToString();
            comboBoxUsuario.Text = "Todos";
            // Cleared only after the controls are set, so the month and day change events above
            // return without querying. The explicit cargarDatos call below does the single first
            // load.
            cargando = false;

            cargarDatos();
        }

        /// <summary>
        /// Reloads the grid from the base query plus the user and date fragments. It first asks
        /// MySQL to evaluate the typed year. If that query throws, it shows a message and changes
        /// nothing. It also does nothing while loading, and when the user text matches no listed
        /// user.
        /// </summary>
        public void cargarDatos()
        {
            MySqlConnection ConexionBD = new MySqlConnection(ConexionDB.obtenerConexion());
            bool CorrectAno = true;
            try
            {
                // Only checks whether MySQL accepts the year text inside a date expression. The
                // result is not read.
                MySqlDataAdapter MyDA2 = new MySqlDataAdapter(" select YEAR(CONCAT(@ano, '-1-1'))", ConexionBD);
                MyDA2.SelectCommand.Parameters.AddWithValue("@ano", textBoxAno.Text);
                DataSet migrilla2 = new DataSet();
                MyDA2.Fill(migrilla2);
            }
            catch
            {
                CorrectAno = false;
                MessageBox.Show("Fecha invalida");
            }

            // This check comes after the year test, so an invalid year can still raise the message
            // while the form is loading.
            if (cargando == true) { return; }
            if (CorrectAno == false) { return; }


            if (comboBoxUsuario.Text == "Todos")
            {
                Usuario = "";
            }
            else
            {
                if (comboBoxUsuario.SelectedIndex < 1) { return; }
                Usuario = " AND IDUsuraio = " + miTablaClientes.Rows[comboBoxUsuario.SelectedIndex - 1]["id"].ToString();
            }

            // Each period adds a filter on top of the base query: "Año", or a month of "Todos",
            // matches the year only, "Dia" with a specific day matches year, month and day, and
            // anything else (including "Mes") matches year and month.
            if (comboBoxPeriodo.Text == "Año" || comboBoxMes.Text == "Todos")
            {
                // The year is passed only through the @ano parameter and turned into a date on the
                // server. For example, "2024" gives YEAR('2024-1-1') = 2024.
                IntervaloTiempo = " AND YEAR(Fecha) = YEAR(CONCAT(@ano, '-1-1')) ";
            }
            else
                 if (comboBoxPeriodo.Text == "Dia" && comboBoxDia.Text != "Todos")
            {
                // The fixed year in the literals only serves to build a valid date from which
                // MONTH and DAY are taken. January is used for the day so that any day from 1 to
                // 31 forms a date. For example, year 2024, month "3" and day "15" filter on YEAR =
                // 2024, MONTH = 3 and DAY = 15.
                IntervaloTiempo = " AND YEAR(Fecha) =YEAR(CONCAT(@ano, '-1-1')) AND MONTH(Fecha) = MONTH('2016-" + comboBoxMes.Text + "-1') AND DAY(Fecha) = DAY('2016-1-" + comboBoxDia.Text + "') ";

            }
            else
            {
                // Month-level filter. For example, month "11" adds MONTH(Fecha) =
                // MONTH('2016-11-1'), which is 11, to the year test.
                IntervaloTiempo = " AND YEAR(Fecha) =YEAR(CONCAT(@ano, '-1-1'))  AND MONTH(Fecha) = MONTH('2016-" + comboBoxMes.Text + "-1') ";

            }


            // Copies the full query text into the hidden textBox1.
            textBox1.Text = filasSelecionadas + estado + Usuario + IntervaloTiempo;
            MySqlDataAdapter MyDA = new MySqlDataAdapter(filasSelecionadas + estado + Usuario + IntervaloTiempo, ConexionBD);
            // The base query and the user fragment have no parameters. @ano appears only in
            // IntervaloTiempo, and every branch above includes it.
            MyDA.SelectCommand.Parameters.AddWithValue("@ano", textBoxAno.Text);
            DataSet migrilla = new DataSet();
            MyDA.Fill(migrilla);
            // Replaces the grid contents with a new table on every call.
            dataGridView1.DataSource = migrilla.Tables[0];

        }
        private void buttonBuscarFecha_Click(object sender, EventArgs e)
        {
            buscar();
        }

        /// <summary>
        /// Date-range search. It combines the user, the seller and the two date pickers, and leaves
        /// out the year, month and day controls used by cargarDatos. Any exception, including a
        /// failed lookup, is shown in a message box and the grid keeps its previous rows.
        /// </summary>
        private void buscar()
        {

            try
            {
                // A blank user box means no filter has been chosen yet, so no query runs.
                if (comboBoxUsuario.Text == "")
                { return; }

                if (comboBoxUsuario.Text == "Todos")
                {
                    Usuario = "";
                }
                else
                {
                    // Uses the same index - 1 mapping as cargarDatos. If the typed text matches no
                    // item, SelectedIndex is -1 or 0, the row lookup throws, and the catch below
                    // shows the message.
                    Usuario = " AND IDUsuraio = " + miTablaClientes.Rows[comboBoxUsuario.SelectedIndex - 1]["id"].ToString() + "";
                }

                MySqlConnection ConexionBD = new MySqlConnection(ConexionDB.obtenerConexion());
                // With no seller selected, idEmpleado keeps the fragment from the last search.
                if (cbVendedor.SelectedIndex != -1)
                {
                    if (cbVendedor.Text == "Todos")
                    {
                        idEmpleado = "";
                    }
                    else
                    {
                        // Row index is the combo index minus one. For example, the third item
                        // (index 2) is seller row 1.
                        int idVendedor = int.Parse(miTablaEmpleadoVendedores.Rows[cbVendedor.SelectedIndex - 1]["id"].ToString());

                        // Filters on the abonos.vendedor column, which is compared with the
                        // employee id.
                        idEmpleado = " AND abonos.vendedor = " + idVendedor.ToString();
                    }

                }

                // Both ends of the range are inclusive, and dates are compared after casting to
                // DATE. For example, pickers set to 5 and 9 March 2024 give >= '2024/3/5' and <=
                // '2024/3/9', which returns receipts from all five days. The user fragment is
                // appended twice with the same condition, so the result is the same as appending
                // it once.
                MySqlDataAdapter miData = new MySqlDataAdapter(filasSelecionadas + Usuario + idEmpleado + "        AND     CAST(fecha AS DATE)  >=   '" + dateTimePicker1.Value.ToString("yyyy/M/d") + "'   AND   CAST(fecha AS DATE)  <=   '" + dateTimePicker2.Value.ToString("yyyy/M/d") + "'  " + Usuario, ConexionBD);
                DataSet dsListadoConfigurarProductos = new DataSet();

                miData.Fill(dsListadoConfigurarProductos);

                dataGridView1.DataSource = dsListadoConfigurarProductos.Tables[0];

                // Writes the same query text to the debug output.
                Debug.WriteLine(filasSelecionadas + Usuario + idEmpleado + "        AND     CAST(fecha AS DATE)  >=   '" + dateTimePicker1.Value.ToString("yyyy/M/d") + "'   AND   CAST(fecha AS DATE)  <=   '" + dateTimePicker2.Value.ToString("yyyy/M/d") + "'  " + Usuario);
            }
            catch (Exception f)
            {
                // Reports any failure from this method, including a bad combo index or a database
                // error.
                MessageBox.Show(f.Message, "error");
            }
        }

        private void HistorialIngresos_Load(object sender, EventArgs e)
        {
            // The seller combo is filled before any search can read it.
            CargarEmpleadosVendedores();
            // Selecting "Dia" here fires comboBoxPeriodo_SelectedIndexChanged, which returns while
            // cargando is still true.
            comboBoxPeriodo.Text = "Dia";
            // Configurar el combobox de usuarios para autocompletado
            comboBoxUsuario.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBoxUsuario.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        /// <summary>
        /// Counts rows in historialabonos, optionally narrowed by the clause passed in s2, and
        /// writes the count to labelTotalFact. An empty s2 counts the whole table.
        /// </summary>
        private void CalularTotales(string s2 = "")
        {
            MySqlConnection ConexionBD = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter MyDA = new MySqlDataAdapter("  SELECT COUNT(*) FROM historialabonos  " + s2, ConexionBD);
            DataSet migrilla = new DataSet();
            MyDA.Fill(migrilla);
            labelTotalFact.Text = migrilla.Tables[0].Rows[0][0].ToString();
        }


        /// <summary>
        /// Rebuilds the day list so that it only offers days that exist in the chosen month of the
        /// typed year. It then reloads the grid unless the form is still loading.
        /// </summary>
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
                    string anoText = textBoxAno.Text;
                    MySqlConnection ConexionBD = new MySqlConnection(ConexionDB.obtenerConexion());
                    // LAST_DAY gives the last date of the month. For example, year 2024 and month
                    // "2" give 2024-02-29, so DAY returns 29.
                    MySqlDataAdapter MyDA1 = new MySqlDataAdapter("SELECT DAY(LAST_DAY( CONCAT(@ano, '-" + comboBoxMes.Text + "-1')  )) ", ConexionBD);
                    MyDA1.SelectCommand.Parameters.AddWithValue("@ano", textBoxAno.Text);
                    DataSet migrilla1 = new DataSet();
                    MyDA1.Fill(migrilla1);



                    int limiteDias = int.Parse(migrilla1.Tables[0].Rows[0][0].ToString());
                    comboBoxDia.Items.Clear();
                    comboBoxDia.Items.Add("Todos");
                    for (int y = 1; y <= limiteDias; y++)
                    {
                        comboBoxDia.Items.Add(y.ToString());
                    }

                    comboBoxDia.Text = "Todos";
                }
                catch
                {
                    // If the query or the parse fails, the day list keeps its previous items.
                    MessageBox.Show("Año no valido");
                }

            }
            if (cargando == true) { return; }
            cargarDatos();
        }

        private void comboBoxDia_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips queries while cargar is still setting the controls.
            if (cargando == true) { return; }

            cargarDatos();
        }
        private void comboBoxUsuario_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a user runs the date-range search, not the year/month/day load.
            buscar();
        }

        public void CargarUsuario()
        {

            MySqlConnection ConexionBD = new MySqlConnection(ConexionDB.obtenerConexion());

            comboBoxUsuario.Items.Clear();
            comboBoxUsuario.Items.Add("Todos");

            MySqlDataAdapter myData = new MySqlDataAdapter("SELECT id, nombre FROM usuarios ORDER BY  ID DESC", ConexionBD);


            // A new table is built on each call, so stale rows cannot shift the index mapping.
            miTablaClientes = new DataTable();
            myData.Fill(miTablaClientes);
            for (int i = 0; i < miTablaClientes.Rows.Count; i++)
            {
                comboBoxUsuario.Items.Add(miTablaClientes.Rows[i]["nombre"].ToString());
            }

            comboBoxUsuario.SelectedIndex = 0;
        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {

        }

        private void buttonbBuscFechaPers_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Draws the full-page receipt for idabonos. It uses a fixed 760-unit width from x = 0.
        /// Each query uses its own adapter; Fill opens and closes the connection as needed.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e1)
        {
            MySqlConnection ConexionBD = new MySqlConnection(ConexionDB.obtenerConexion());
            // Starts the cursor at 10. The header lines then land at about y = 30, 50, 75 and 95,
            // and the body starts at 135.
            CuncurrentY = 10;

            Font printFont = new Font("Times New Roman", 14);
            Font printFont2 = new Font("Times New Roman", 11);
            Font pBoldFont = new Font("Times New Roman", 11, FontStyle.Bold);

            SolidBrush drawBrush = new SolidBrush(Color.Black);
            StringFormat centrar = new StringFormat();
            centrar.Alignment = StringAlignment.Center;



            int anchoImpresion = 760;
            float inicioXimpresion = 0;


            MySqlDataAdapter MyDA = new MySqlDataAdapter(" SELECT * FROM datosempresa", ConexionBD);
            DataSet DatosEmpresa = new DataSet();
            MyDA.Fill(DatosEmpresa);

            // idabonos must be a bare number, because it is spliced directly into the WHERE
            // clause.
            MySqlDataAdapter Mda2 = new MySqlDataAdapter(" SELECT * FROM abonos where idabonos  =  " + idabonos.ToString(), ConexionBD);
            DataSet t = new DataSet();
            Mda2.Fill(t);


            // Row 0 of the detail set is read for the date, the payment method, the user and the
            // note. A receipt with no historialabonos rows therefore throws in this handler.
            MySqlDataAdapter MdaDetalleAbono = new MySqlDataAdapter("SELECT * FROM historialabonos  where idabonos  = " + t.Tables[0].Rows[0]["idabonos"].ToString(), ConexionBD);
            DataSet DetalleAbono = new DataSet();
            MdaDetalleAbono.Fill(DetalleAbono);



            // Company data is read by column position: 0 name, 1 address, 2 phone, 3 tax id.
            string Nombre = DatosEmpresa.Tables[0].Rows[0][0].ToString();

            string Direccion = DatosEmpresa.Tables[0].Rows[0][1].ToString();

            string Telefono = "Tel: " + DatosEmpresa.Tables[0].Rows[0][2].ToString();

            string RNC = "RCN: " + DatosEmpresa.Tables[0].Rows[0][3].ToString();

            CuncurrentY = CuncurrentY + 20;
            float strodumH2;
            strodumH2 = e1.Graphics.MeasureString(Nombre, printFont, anchoImpresion, centrar).Height;
            RectangleF rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString(Nombre, printFont, Brushes.Black, rectangleDe95H2, centrar);


            CuncurrentY = CuncurrentY + 20;
            strodumH2 = e1.Graphics.MeasureString(Direccion, printFont, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString(Direccion, printFont, Brushes.Black, rectangleDe95H2, centrar);



            CuncurrentY = CuncurrentY + 25;
            strodumH2 = e1.Graphics.MeasureString(Telefono, printFont2, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString(Telefono, printFont2, Brushes.Black, rectangleDe95H2, centrar);

            CuncurrentY = CuncurrentY + 20;
            strodumH2 = e1.Graphics.MeasureString(RNC, printFont2, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString(RNC, printFont2, Brushes.Black, rectangleDe95H2, centrar);


            CuncurrentY = CuncurrentY + 40;

            try
            {
                // The logo is loaded from the working directory. Any failure is swallowed, so the
                // receipt prints without the logo. It is placed at the top right, in a 110 × 60
                // box at (650, 10), scaled from the whole bitmap.
                Bitmap bmp = new Bitmap("logo.png");

                e1.Graphics.DrawImage(bmp, new Rectangle(650, 10, 110, 60), new Rectangle(0, 0,
           bmp.Width, bmp.Height), GraphicsUnit.Pixel);
            }
            catch
            {

            }

            // The shared StringFormat is switched to right alignment here and is never set back in
            // this method. Every later rectangle-based DrawString on this page is therefore
            // right-aligned, including those that still say centrar.
            centrar.Alignment = StringAlignment.Far;
            strodumH2 = e1.Graphics.MeasureString("FECHA: " + DetalleAbono.Tables[0].Rows[0]["Fecha"].ToString(), printFont2, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString("FECHA: " + DetalleAbono.Tables[0].Rows[0]["Fecha"].ToString(), printFont2, Brushes.Black, rectangleDe95H2, centrar);

            // Drawn on the same line as the date: the title at the left, the date at the right
            // edge.
            e1.Graphics.DrawString("RECIBO DE INGRESO POR FACTURA A CREDITO", pBoldFont, Brushes.Black, 50, CuncurrentY);
            CuncurrentY = CuncurrentY + 20;

            // Cheque, transfer and deposit payments print the bank name and document number. Every
            // other method prints only the method and the credit-note id prefixed with "NT-".
            if ("Cheque" == DetalleAbono.Tables[0].Rows[0]["metodopago"].ToString() || "Transferencia" == DetalleAbono.Tables[0].Rows[0]["metodopago"].ToString() || "Deposito" == DetalleAbono.Tables[0].Rows[0]["metodopago"].ToString())
            {



                strodumH2 = e1.Graphics.MeasureString("Tipo de pago: " + DetalleAbono.Tables[0].Rows[0]["metodopago"].ToString(), pBoldFont, anchoImpresion, centrar).Height;
                rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
                e1.Graphics.DrawString("Tipo de pago: " + DetalleAbono.Tables[0].Rows[0]["metodopago"].ToString(), pBoldFont, Brushes.Black, rectangleDe95H2, centrar);
                CuncurrentY = CuncurrentY + 20;


                strodumH2 = e1.Graphics.MeasureString("Nombre Banco: " + DetalleAbono.Tables[0].Rows[0]["NombreBanco"].ToString(), pBoldFont, anchoImpresion, centrar).Height;
                rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
                e1.Graphics.DrawString("Nombre Banco: " + DetalleAbono.Tables[0].Rows[0]["NombreBanco"].ToString(), pBoldFont, Brushes.Black, rectangleDe95H2, centrar);
                CuncurrentY = CuncurrentY + 20;

                strodumH2 = e1.Graphics.MeasureString("No Doc: " + DetalleAbono.Tables[0].Rows[0]["ndocumento"].ToString(), pBoldFont, anchoImpresion, centrar).Height;
                rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
                e1.Graphics.DrawString("No Doc: " + DetalleAbono.Tables[0].Rows[0]["ndocumento"].ToString(), pBoldFont, Brushes.Black, rectangleDe95H2, centrar);
                CuncurrentY = CuncurrentY + 20;
            }
            else
            {


                strodumH2 = e1.Graphics.MeasureString("Tipo de pago: " + DetalleAbono.Tables[0].Rows[0]["metodopago"].ToString(), pBoldFont, anchoImpresion, centrar).Height;
                rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
                e1.Graphics.DrawString("Tipo de pago: " + DetalleAbono.Tables[0].Rows[0]["metodopago"].ToString(), pBoldFont, Brushes.Black, rectangleDe95H2, centrar);
                CuncurrentY = CuncurrentY + 20;
                strodumH2 = e1.Graphics.MeasureString("NT-" + DetalleAbono.Tables[0].Rows[0]["idnotacredito"].ToString(), pBoldFont, anchoImpresion, centrar).Height;
                rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
                // This branch does not advance the cursor after the NT- line, so the RI- code
                // below shares that line at the left.
                e1.Graphics.DrawString("NT-" + DetalleAbono.Tables[0].Rows[0]["idnotacredito"].ToString(), pBoldFont, Brushes.Black, rectangleDe95H2, centrar);
            }


            e1.Graphics.DrawString("RI-" + t.Tables[0].Rows[0]["idabonos"].ToString(), pBoldFont, Brushes.Black, 50, CuncurrentY);
            CuncurrentY = CuncurrentY + 20;


            // Cancelled receipts get a large red "Cancelado" stamp with 30 units of space above it
            // and 40 below.
            if (t.Tables[0].Rows[0]["Estado"].ToString() == "Cancelado")
            {
                CuncurrentY = CuncurrentY + 30;
                e1.Graphics.DrawString("Cancelado ", new Font("Times New Roman", 35), Brushes.Red, 50, CuncurrentY);
                CuncurrentY = CuncurrentY + 40;
            }





            e1.Graphics.DrawString("-----------------------------------------------------------------------------------------------------------------------------------------------------------------------------", printFont2, Brushes.Black, 0, CuncurrentY);
            CuncurrentY = CuncurrentY + 15;

            // The customer is looked up by the IDUsuraio of the first detail row. Columns are then
            // read by position in the order of this SELECT: id, phone, name, tax id, address.
            MySqlDataAdapter myxys = new MySqlDataAdapter(" SELECT id , Telefono , Nombre,Cedula, Direccion  FROM usuarios WHERE id =" + DetalleAbono.Tables[0].Rows[0]["IDUsuraio"].ToString() + "", ConexionBD);
            DataSet tedd = new DataSet();
            myxys.Fill(tedd);


            e1.Graphics.DrawString("Codigo: " + tedd.Tables[0].Rows[0][0].ToString(), printFont2, Brushes.Black, 50, CuncurrentY);

            strodumH2 = e1.Graphics.MeasureString("Telefono: " + tedd.Tables[0].Rows[0][1].ToString(), printFont2, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString("Telefono: " + tedd.Tables[0].Rows[0][1].ToString(), printFont2, Brushes.Black, rectangleDe95H2, centrar);
            CuncurrentY = CuncurrentY + 20;

            e1.Graphics.DrawString("Nombre: " + tedd.Tables[0].Rows[0][2].ToString(), printFont2, Brushes.Black, 50, CuncurrentY);

            strodumH2 = e1.Graphics.MeasureString("Cedula o RNC: " + tedd.Tables[0].Rows[0][3].ToString(), printFont2, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString("Cedula o RNC: " + tedd.Tables[0].Rows[0][3].ToString(), printFont2, Brushes.Black, rectangleDe95H2, centrar);
            CuncurrentY = CuncurrentY + 20;

            e1.Graphics.DrawString("Direccion: " + tedd.Tables[0].Rows[0][4].ToString(), printFont2, Brushes.Black, 50, CuncurrentY);
            CuncurrentY = CuncurrentY + 20;



            // Column x positions are 50, 160, 300 and 450. The detail rows below use the same
            // positions, and the fifth column sits at the right edge because of the right
            // alignment set earlier.
            e1.Graphics.DrawString("Documento", pBoldFont, Brushes.Black, 50, CuncurrentY);
            e1.Graphics.DrawString("Monto factura", pBoldFont, Brushes.Black, 160, CuncurrentY);
            e1.Graphics.DrawString("Monto Pend", pBoldFont, Brushes.Black, 300, CuncurrentY);
            e1.Graphics.DrawString("Abonado ahora", pBoldFont, Brushes.Black, 450, CuncurrentY);


            strodumH2 = e1.Graphics.MeasureString("Pendiente en Factura", pBoldFont, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString("Pendiente en Factura", pBoldFont, Brushes.Black, rectangleDe95H2, centrar);


            // Only 5 units down, so the dashed line sits just under the headings.
            CuncurrentY = CuncurrentY + 5;

            e1.Graphics.DrawString("-------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------", printFont2, Brushes.Black, 50, CuncurrentY);

            CuncurrentY = CuncurrentY + 20;

            // One 20-unit line per detail row. The columns show invoice code, Acreditado,
            // MontoPend, Importe and balance, and amounts pass through FuncionesPropias.PonerComa.
            for (int i = 0; i < DetalleAbono.Tables[0].Rows.Count; i++)
            {
                e1.Graphics.DrawString(DetalleAbono.Tables[0].Rows[i]["CodFactura"].ToString(), printFont2, Brushes.Black, 50, CuncurrentY);

                e1.Graphics.DrawString(FuncionesPropias.PonerComa(DetalleAbono.Tables[0].Rows[i]["Acreditado"].ToString()), printFont2, Brushes.Black, 160, CuncurrentY);
                e1.Graphics.DrawString(FuncionesPropias.PonerComa(DetalleAbono.Tables[0].Rows[i]["MontoPend"].ToString()), printFont2, Brushes.Black, 300, CuncurrentY);
                e1.Graphics.DrawString(FuncionesPropias.PonerComa(DetalleAbono.Tables[0].Rows[i]["Importe"].ToString()), printFont2, Brushes.Black, 450, CuncurrentY);

                strodumH2 = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(DetalleAbono.Tables[0].Rows[i]["balance"].ToString()), printFont2, anchoImpresion, centrar).Height;
                rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
                e1.Graphics.DrawString(FuncionesPropias.PonerComa(DetalleAbono.Tables[0].Rows[i]["balance"].ToString()), printFont2, Brushes.Black, rectangleDe95H2, centrar);
                CuncurrentY = CuncurrentY + 20;
            }
            e1.Graphics.DrawString("======================================================================================================================================================", printFont2, Brushes.Black, 0, CuncurrentY);
            CuncurrentY = CuncurrentY + 20;

            // The totals come from the abonos row itself, not from sums of the detail lines.
            strodumH2 = e1.Graphics.MeasureString("Total Balance Ant.: " + FuncionesPropias.PonerComa(t.Tables[0].Rows[0]["TotalBalanceAnt"].ToString()) + "", pBoldFont, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString("Total Balance Ant.: " + FuncionesPropias.PonerComa(t.Tables[0].Rows[0]["TotalBalanceAnt"].ToString()) + "", pBoldFont, Brushes.Black, rectangleDe95H2, centrar);
            CuncurrentY = CuncurrentY + 20;

            strodumH2 = e1.Graphics.MeasureString("Total Abonado Ahora: " + FuncionesPropias.PonerComa(t.Tables[0].Rows[0]["TotalAbonadoAhora"].ToString()), pBoldFont, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString("Total Abonado Ahora: " + FuncionesPropias.PonerComa(t.Tables[0].Rows[0]["TotalAbonadoAhora"].ToString()), pBoldFont, Brushes.Black, rectangleDe95H2, centrar);
            CuncurrentY = CuncurrentY + 20;

            strodumH2 = e1.Graphics.MeasureString("=====================================", printFont2, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString("=====================================", printFont2, Brushes.Black, rectangleDe95H2, centrar);
            CuncurrentY = CuncurrentY + 20;



            strodumH2 = e1.Graphics.MeasureString("Total Balance Actual: " + FuncionesPropias.PonerComa(t.Tables[0].Rows[0]["TotalBalanceActual"].ToString()), pBoldFont, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString("Total Balance Actual: " + FuncionesPropias.PonerComa(t.Tables[0].Rows[0]["TotalBalanceActual"].ToString()), pBoldFont, Brushes.Black, rectangleDe95H2, centrar);




            // Moves the cursor back up 25 units, so the signature underline at x = 120 sits beside
            // the Total Balance Actual line rather than below it.
            CuncurrentY = CuncurrentY - 25;

            e1.Graphics.DrawString("__________________________________", pBoldFont, Brushes.Black, 120, CuncurrentY);
            CuncurrentY = CuncurrentY + 25;
            e1.Graphics.DrawString("Firma Autorizada", pBoldFont, Brushes.Black, 190, CuncurrentY);
            CuncurrentY = CuncurrentY + 40;




            // The embedded \n splits the closing note into two lines at the same x.
            e1.Graphics.DrawString("NOTA: RECUERDE AL SALDAR UNA FACTURA DEBE PROCURAR SU ORIGINAL \n NOS COMPLACE SERVIRLE. GRACIAS POR PREFERIRNOS "
                , printFont2, Brushes.Black, 50, CuncurrentY);
            CuncurrentY = CuncurrentY + 30;
            // An extra note from the first detail row is printed only when it is not empty, 40
            // units further down.
            if (DetalleAbono.Tables[0].Rows[0]["nota"].ToString().Length > 0)
            {
                CuncurrentY = CuncurrentY + 20;
                CuncurrentY = CuncurrentY + 20;
                e1.Graphics.DrawString("Nota: " + DetalleAbono.Tables[0].Rows[0]["nota"].ToString(), pBoldFont, Brushes.Black, 50, CuncurrentY);
            }
            CuncurrentY = CuncurrentY + 20;


            // The footer shows the value of FuncionesPropias.USUARIO.
            e1.Graphics.DrawString("ATENDIDO POR :" + FuncionesPropias.USUARIO, pBoldFont, Brushes.Black, 50, CuncurrentY);
        }

        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Desea Reimprimir?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Codes look like "RI-125", so Substring(3) leaves "125" for the receipt queries.
                idabonos = dataGridView1.CurrentRow.Cells[0].Value.ToString().Substring(3);
                ImprimirFactura();
            }


        }


        /// <summary>
        /// Sends the receipt for idabonos to a printer or a preview. The checkbox chooses the
        /// layout. The printer name configured for that layout decides between showing a maximized
        /// preview ("Virtual") and printing directly.
        /// </summary>
        public void ImprimirFactura()
        {
            if (ConfigurarImpresora.Matricial != "Virtual")
            {

            }

            PaperSize psize;

            if (checkBoxTipoImpresora.Checked == true)
            {
                // PaperSize takes hundredths of an inch, so this page is 8.27 by 11.69 inches.
                psize = new PaperSize("papersize", 827, 1169);
                printPreviewDialog1.Document = printDocument1;
                printDocument1.DefaultPageSettings.PaperSize = psize;


                if (ConfigurarImpresora.Matricial == "Virtual")
                {
                    printPreviewDialog1.WindowState = FormWindowState.Maximized;
                    printPreviewDialog1.ShowDialog();
                }
                else
                {
                    // Printing goes straight to the configured printer name, with no dialog.
                    printDocument1.PrinterSettings.PrinterName = ConfigurarImpresora.Matricial;
                    printDocument1.Print();
                }
            }
            else
            {
                // The narrow layout is 4.2 inches wide. Its 10-unit margins and OriginAtMargins
                // shift the drawing origin to the margin corner.
                psize = new PaperSize("papersize", 420, 1169);
                printPreviewDialog1.Document = printDocument2;
                printDocument2.DefaultPageSettings.PaperSize = psize;
                printDocument2.DefaultPageSettings.Margins = new Margins(10, 10, 10, 10);
                printDocument2.OriginAtMargins = true;


                if (ConfigurarImpresora.PtoVta == "Virtual")
                {
                    printPreviewDialog1.WindowState = FormWindowState.Maximized;
                    printPreviewDialog1.ShowDialog();
                }
                else
                {
                    printDocument2.PrinterSettings.PrinterName = ConfigurarImpresora.PtoVta;
                    printDocument2.Print();
                }
            }
            // Resets the shared cursor after the preview closes or the print call returns.
            CuncurrentY = 0;
        }


        /// <summary>
        /// Draws the narrow receipt. Width and left edge come from the page margins, and
        /// left-aligned text is drawn at x = predeterminado (0). It runs the same abonos and detail
        /// queries as the full-page layout and has the same requirement of at least one detail row.
        /// </summary>
        private void printDocument2_PrintPage(object sender, PrintPageEventArgs e1)
        {

            int predeterminado = 0;

            CuncurrentY = e1.MarginBounds.Top;
            Font printFont = new Font("Times New Roman", 14);
            Font printFont2 = new Font("Times New Roman", 11);
            SolidBrush drawBrush = new SolidBrush(Color.Black);
            StringFormat centrar = new StringFormat();
            centrar.Alignment = StringAlignment.Center;

            Int32 anchoImpresion = e1.MarginBounds.Width;
            float inicioXimpresion = e1.MarginBounds.Left;


            MySqlConnection ConexionBD = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter MyDA = new MySqlDataAdapter(" SELECT * FROM datosempresa", ConexionBD);
            DataSet DatosEmpresa = new DataSet();
            MyDA.Fill(DatosEmpresa);

            // The printed date is the server's current date, formatted yyyy/MM/dd, not the
            // receipt's own date.
            MySqlDataAdapter Mda1a = new MySqlDataAdapter(" SELECT NOW()", ConexionBD);
            DataSet FechaActual = new DataSet();
            Mda1a.Fill(FechaActual);

            MySqlDataAdapter Mda2 = new MySqlDataAdapter(" SELECT * FROM abonos where idabonos  =  " + idabonos.ToString(), ConexionBD);
            DataSet dsPrincipal = new DataSet();
            Mda2.Fill(dsPrincipal);


            MySqlDataAdapter MdaDe = new MySqlDataAdapter("SELECT * FROM historialabonos  where idabonos  = " + dsPrincipal.Tables[0].Rows[0]["idabonos"].ToString(), ConexionBD);
            DataSet DsDetalleAbono = new DataSet();
            MdaDe.Fill(DsDetalleAbono);


            string Nombre = DatosEmpresa.Tables[0].Rows[0][0].ToString();

            string Direccion = DatosEmpresa.Tables[0].Rows[0][1].ToString();

            string Telefono = "Tel: " + DatosEmpresa.Tables[0].Rows[0][2].ToString();
            string Eslogan = DatosEmpresa.Tables[0].Rows[0]["eslogan"].ToString();

            CuncurrentY = CuncurrentY + 20;
            float strodumH2;
            strodumH2 = e1.Graphics.MeasureString(Nombre, printFont, anchoImpresion, centrar).Height;
            RectangleF rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString(Nombre, printFont, Brushes.Black, rectangleDe95H2, centrar);
            // Adds 25 units below names of 17 or more characters, leaving room for a second line
            // if the centered name wraps within the narrow width.
            if (Nombre.Length >= 17)
            {
                CuncurrentY = CuncurrentY + 25;
            }


            CuncurrentY = CuncurrentY + 40;
            strodumH2 = e1.Graphics.MeasureString(Direccion, printFont2, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString(Direccion, printFont2, Brushes.Black, rectangleDe95H2, centrar);

            if (Eslogan.Length > 0)
            {
                CuncurrentY = CuncurrentY + 20;
                strodumH2 = e1.Graphics.MeasureString(Eslogan, printFont2, anchoImpresion, centrar).Height;
                rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
                e1.Graphics.DrawString(Eslogan, printFont2, Brushes.Black, rectangleDe95H2, centrar);
            }

            CuncurrentY = CuncurrentY + 20;
            strodumH2 = e1.Graphics.MeasureString(Telefono, printFont2, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString(Telefono, printFont2, Brushes.Black, rectangleDe95H2, centrar);

            CuncurrentY = CuncurrentY + 20;
            // From here the shared StringFormat is left-aligned for the date and payment lines.
            centrar.Alignment = StringAlignment.Near;
            strodumH2 = e1.Graphics.MeasureString("FECHA: " + DateTime.Parse(FechaActual.Tables[0].Rows[0][0].ToString()).ToString("yyyy/MM/dd"), printFont2, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString("FECHA: " + DateTime.Parse(FechaActual.Tables[0].Rows[0][0].ToString()).ToString("yyyy/MM/dd"), printFont2, Brushes.Black, rectangleDe95H2, centrar);

         
            CuncurrentY = CuncurrentY + 30;

            if ("Cheque" == DsDetalleAbono.Tables[0].Rows[0]["metodopago"].ToString() || "Transferencia" == DsDetalleAbono.Tables[0].Rows[0]["metodopago"].ToString() || "Deposito" == DsDetalleAbono.Tables[0].Rows[0]["metodopago"].ToString())
            {
                strodumH2 = e1.Graphics.MeasureString("Tipo de pago: " + DsDetalleAbono.Tables[0].Rows[0]["metodopago"].ToString(), printFont2, anchoImpresion, centrar).Height;
                rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
                e1.Graphics.DrawString("Tipo de pago: " + DsDetalleAbono.Tables[0].Rows[0]["metodopago"].ToString(), printFont2, Brushes.Black, rectangleDe95H2, centrar);
                CuncurrentY = CuncurrentY + 20;

                strodumH2 = e1.Graphics.MeasureString("Nombre Banco: " + DsDetalleAbono.Tables[0].Rows[0]["NombreBanco"].ToString(), printFont2, anchoImpresion, centrar).Height;
                rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
                e1.Graphics.DrawString("Nombre Banco: " + DsDetalleAbono.Tables[0].Rows[0]["NombreBanco"].ToString(), printFont2, Brushes.Black, rectangleDe95H2, centrar);
                CuncurrentY = CuncurrentY + 20;

                strodumH2 = e1.Graphics.MeasureString("No Doc: " + DsDetalleAbono.Tables[0].Rows[0]["ndocumento"].ToString(), printFont2, anchoImpresion, centrar).Height;
                rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
                e1.Graphics.DrawString("No Doc: " + DsDetalleAbono.Tables[0].Rows[0]["ndocumento"].ToString(), printFont2, Brushes.Black, rectangleDe95H2, centrar);
                CuncurrentY = CuncurrentY + 20;
            }
            else
            {
                strodumH2 = e1.Graphics.MeasureString("Tipo de pago: " + DsDetalleAbono.Tables[0].Rows[0]["metodopago"].ToString(), printFont2, anchoImpresion, centrar).Height;
                rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
                e1.Graphics.DrawString("Tipo de pago: " + DsDetalleAbono.Tables[0].Rows[0]["metodopago"].ToString(), printFont2, Brushes.Black, rectangleDe95H2, centrar);
                CuncurrentY = CuncurrentY + 20;
            }


            // Drawn at x = 0 using the point overload, so the page margin is the only offset
            // applied.
            e1.Graphics.DrawString("RECIBO DE INGRESO POR VENTA", printFont2, Brushes.Black, predeterminado, CuncurrentY);
            CuncurrentY = CuncurrentY + 20;

            e1.Graphics.DrawString("---------------------------------------------", printFont2, Brushes.Black, 0, CuncurrentY);


            CuncurrentY = CuncurrentY + 20;

            MySqlDataAdapter myxys = new MySqlDataAdapter(" SELECT id , Telefono , Nombre,Cedula, Direccion  FROM usuarios WHERE id =" + DsDetalleAbono.Tables[0].Rows[0]["IDUsuraio"].ToString() + "", ConexionBD);
            DataSet tedd = new DataSet();
            myxys.Fill(tedd);


            e1.Graphics.DrawString("Codigo: " + tedd.Tables[0].Rows[0][0].ToString(), printFont2, Brushes.Black, predeterminado, CuncurrentY);

            CuncurrentY = CuncurrentY + 20;

            e1.Graphics.DrawString("Telefono: " + tedd.Tables[0].Rows[0][1].ToString(), printFont2, Brushes.Black, predeterminado, CuncurrentY);

            CuncurrentY = CuncurrentY + 20;

            // The limit includes the 8-character "Nombre: " prefix. Only the first 12 characters
            // of a longer name are printed.
            if (("Nombre: " + tedd.Tables[0].Rows[0][2].ToString()).ToString().Length < 20)
            {
                e1.Graphics.DrawString("Nombre: " + tedd.Tables[0].Rows[0][2].ToString(), printFont2, Brushes.Black, predeterminado, CuncurrentY);
            }
            else
            {
                e1.Graphics.DrawString(("Nombre: " + tedd.Tables[0].Rows[0][2].ToString()).ToString().Substring(0, 20), printFont2, Brushes.Black, predeterminado, CuncurrentY);
            }
            CuncurrentY = CuncurrentY + 20;




            e1.Graphics.DrawString("Cedula o RNC: " + tedd.Tables[0].Rows[0][3].ToString(), printFont2, Brushes.Black, predeterminado, CuncurrentY);

            CuncurrentY = CuncurrentY + 20;
            e1.Graphics.DrawString("Direccion: " + tedd.Tables[0].Rows[0][4].ToString(), printFont2, Brushes.Black, predeterminado, CuncurrentY);
            CuncurrentY = CuncurrentY + 20;



            CuncurrentY = CuncurrentY + 20;

            e1.Graphics.DrawString("Facturado", printFont2, Brushes.Black, 0, CuncurrentY);
            e1.Graphics.DrawString("Pend", printFont2, Brushes.Black, 190, CuncurrentY);
            // Right alignment puts the Acreditado heading at the right edge, lined up with the
            // per-row amounts drawn below it.
            centrar.Alignment = StringAlignment.Far;
            strodumH2 = e1.Graphics.MeasureString("Acreditado", printFont2, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString("Acreditado", printFont2, Brushes.Black, rectangleDe95H2, centrar);



            CuncurrentY = CuncurrentY + 20;

            e1.Graphics.DrawString("---------------------------------------------", printFont2, Brushes.Black, predeterminado, CuncurrentY);

            // Each detail row uses four 20-unit lines: the document code, then Importe at x = 0,
            // MontoPend at x = 190 and Acreditado right-aligned, then an underline, then the
            // balance. For example, three rows take 240 units.
            for (int i = 0; i < DsDetalleAbono.Tables[0].Rows.Count; i++)
            {

                CuncurrentY = CuncurrentY + 20;
                e1.Graphics.DrawString("Documento " + DsDetalleAbono.Tables[0].Rows[i]["CodFactura"].ToString(), printFont2, Brushes.Black, predeterminado, CuncurrentY);
                CuncurrentY = CuncurrentY + 20;

                e1.Graphics.DrawString(FuncionesPropias.PonerComa(DsDetalleAbono.Tables[0].Rows[i]["Importe"].ToString()), printFont2, Brushes.Black, 0, CuncurrentY);
                e1.Graphics.DrawString(FuncionesPropias.PonerComa(DsDetalleAbono.Tables[0].Rows[i]["MontoPend"].ToString()), printFont2, Brushes.Black, 190, CuncurrentY);

                centrar.Alignment = StringAlignment.Far;
                strodumH2 = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(DsDetalleAbono.Tables[0].Rows[i]["Acreditado"].ToString()), printFont2, anchoImpresion, centrar).Height;
                rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
                e1.Graphics.DrawString(FuncionesPropias.PonerComa(DsDetalleAbono.Tables[0].Rows[i]["Acreditado"].ToString()), printFont2, Brushes.Black, rectangleDe95H2, centrar);

                CuncurrentY = CuncurrentY + 20;

                centrar.Alignment = StringAlignment.Far;
                strodumH2 = e1.Graphics.MeasureString("_____________________________", printFont2, anchoImpresion, centrar).Height;
                rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
                e1.Graphics.DrawString("_____________________________", printFont2, Brushes.Black, rectangleDe95H2, centrar);
                CuncurrentY = CuncurrentY + 20;
                centrar.Alignment = StringAlignment.Far;
                strodumH2 = e1.Graphics.MeasureString("Balance-->" + FuncionesPropias.PonerComa(DsDetalleAbono.Tables[0].Rows[i]["balance"].ToString()), printFont2, anchoImpresion, centrar).Height;
                rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
                e1.Graphics.DrawString("Balance-->" + FuncionesPropias.PonerComa(DsDetalleAbono.Tables[0].Rows[i]["balance"].ToString()), printFont2, Brushes.Black, rectangleDe95H2, centrar);

                CuncurrentY = CuncurrentY + 20;
            }





            CuncurrentY = CuncurrentY + 20;
            e1.Graphics.DrawString("---------------------------------------------", printFont2, Brushes.Black, 0, CuncurrentY);

            CuncurrentY = CuncurrentY + 40;
            MySqlDataAdapter t = new MySqlDataAdapter("SELECT SUM( factura.Total - Factura.pagado) FROM factura,  usuarios WHERE  factura.TipoFactura='Credito' AND  factura.IDusuario = usuarios.id  AND  factura.Estado<>'Cancelado'  AND usuarios.id =" + DsDetalleAbono.Tables[0].Rows[0]["IDUsuraio"].ToString() + "", ConexionBD);
            DataSet migrilla = new DataSet();
            t.Fill(migrilla);


            centrar.Alignment = StringAlignment.Far;
            strodumH2 = e1.Graphics.MeasureString("Total Balance Ant. : " + FuncionesPropias.PonerComa(dsPrincipal.Tables[0].Rows[0]["TotalBalanceAnt"].ToString()), printFont2, anchoImpresion, centrar).Height;
            // Shifting the rectangle 20 units left makes the right-aligned totals end 20 units
            // short of the right margin.
            rectangleDe95H2 = new RectangleF(inicioXimpresion - 20, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString("Total Balance Ant. : " + FuncionesPropias.PonerComa(dsPrincipal.Tables[0].Rows[0]["TotalBalanceAnt"].ToString()), printFont2, Brushes.Black, rectangleDe95H2, centrar);

            CuncurrentY = CuncurrentY + 20;
            centrar.Alignment = StringAlignment.Far;
            strodumH2 = e1.Graphics.MeasureString("Total Abonado Ahora: " + FuncionesPropias.PonerComa(dsPrincipal.Tables[0].Rows[0]["TotalAbonadoAhora"].ToString()), printFont2, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion - 20, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString("Total Abonado Ahora: " + FuncionesPropias.PonerComa(dsPrincipal.Tables[0].Rows[0]["TotalAbonadoAhora"].ToString()), printFont2, Brushes.Black, rectangleDe95H2, centrar);

            CuncurrentY = CuncurrentY + 20;

            strodumH2 = e1.Graphics.MeasureString("---------------------------------------------", printFont2, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString("---------------------------------------------", printFont2, Brushes.Black, rectangleDe95H2, centrar);


            CuncurrentY = CuncurrentY + 25;


            centrar.Alignment = StringAlignment.Far;
            strodumH2 = e1.Graphics.MeasureString("Total Balance Actual: " + FuncionesPropias.PonerComa(dsPrincipal.Tables[0].Rows[0]["TotalBalanceActual"].ToString()), printFont2, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion - 20, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString("Total Balance Actual: " + FuncionesPropias.PonerComa(dsPrincipal.Tables[0].Rows[0]["TotalBalanceActual"].ToString()), printFont2, Brushes.Black, rectangleDe95H2, centrar);

            // Back to centered for the separator and the signature caption.
            centrar.Alignment = StringAlignment.Center;

            CuncurrentY = CuncurrentY + 25;
            strodumH2 = e1.Graphics.MeasureString("---------------------------------------------", printFont2, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString("---------------------------------------------", printFont2, Brushes.Black, rectangleDe95H2, centrar);

            CuncurrentY = CuncurrentY + 25;

            strodumH2 = e1.Graphics.MeasureString("Firma Autorizada", printFont2, anchoImpresion, centrar).Height;
            rectangleDe95H2 = new RectangleF(inicioXimpresion, CuncurrentY, anchoImpresion, strodumH2);
            e1.Graphics.DrawString("Firma Autorizada", printFont2, Brushes.Black, rectangleDe95H2, centrar);

            CuncurrentY = CuncurrentY + 50;
            e1.Graphics.DrawString("ATENDIDO POR :" + FuncionesPropias.USUARIO, printFont2, Brushes.Black, 0, CuncurrentY);

            // A small mark is drawn 150 units below the footer, so the printed area extends that
            // far past the last text.
            CuncurrentY = CuncurrentY + 150;


            e1.Graphics.DrawString("....", printFont2, Brushes.Black, predeterminado, CuncurrentY);

        }
        /// <summary>
        /// Returns s with every occurrence of Caracter removed, a comma by default. For example,
        /// "1,234.50" becomes "1234.50", and an empty string returns empty.
        /// </summary>
        string QuitaCaracter(string s, char Caracter = ',')
        {
            string newstring = "";
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != Caracter)
                {
                    newstring = newstring + s[i].ToString();
                }
            }
            return newstring;
        }

        private void comboBoxUsuario_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the user box runs the date-range search with whatever is typed. Text that
            // matches no item makes buscar report an error.
            if (e.KeyCode == Keys.Enter)
            {
                buscar();
            }
        }

        private void cbVendedor_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        void CargarEmpleadosVendedores()
        {
            MySqlConnection ConexionBD = new MySqlConnection(ConexionDB.obtenerConexion());

            MySqlDataAdapter miData = new MySqlDataAdapter(" SELECT id,nombreUsuario, nombre, apellido FROM empleados WHERE  estado<>'Cancelado'   and cargo = 'Vendedor' ORDER BY  ID DESC ", ConexionBD);


            miTablaEmpleadoVendedores = new DataTable();
            miData.Fill(miTablaEmpleadoVendedores);
            cbVendedor.Items.Add("Todos");


            for (int i = 0; i < miTablaEmpleadoVendedores.Rows.Count; i++)
            {
                cbVendedor.Items.Add("E-" + miTablaEmpleadoVendedores.Rows[i]["nombre"].ToString() + " " + miTablaEmpleadoVendedores.Rows[i]["apellido"].ToString());
            }

        }

        private void btnReporte_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the preview setup is reported here, not passed to the caller.
                ImprimirReporteHistorial();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al imprimir reporte: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes the grid's current rows to a UTF-8 CSV, one line per row, with fields separated
        /// by semicolons and no quoting. Encoding.UTF8 puts a byte-order mark before the text.
        /// Nothing is written if the dialog is cancelled.
        /// </summary>
        private void btnExportarExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // Crear contenido para Excel
                StringBuilder excelContent = new StringBuilder();

                // Encabezados
                excelContent.AppendLine("CODIGO;CLIENTE;FECHA;IMPORTE;ESTADO");

                // Datos del DataGridView
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    // Rows whose code cell is null are skipped. The other cells fall back to empty
                    // strings when null.
                    if (row.Cells["codigo"].Value != null)
                    {
                        string codigo = row.Cells["codigo"].Value.ToString();
                        string cliente = row.Cells["nombre"].Value?.ToString() ?? "";
                        string fecha = row.Cells["fecha"].Value?.ToString() ?? "";
                        string importe = row.Cells["importe"].Value?.ToString() ?? "";
                        string estado = row.Cells["estado"].Value?.ToString() ?? "";

                        excelContent.AppendLine($"{codigo};{cliente};{fecha};{importe};{estado}");
                    }
                }

                // Guardar archivo
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Filter = "Archivos CSV (*.csv)|*.csv";
                // The suggested file name ends with today's local date in yyyyMMdd form.
                saveDialog.FileName = "HistorialIngresos_" + DateTime.Now.ToString("yyyyMMdd") + ".csv";

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    System.IO.File.WriteAllText(saveDialog.FileName, excelContent.ToString(), Encoding.UTF8);
                    MessageBox.Show("Archivo exportado exitosamente a: " + saveDialog.FileName, "Exportación Completada", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al exportar a Excel: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A new PrintDocument with the report handler is created on every call. The preview dialog
        /// renders pages by calling printDocumentReporte_PrintPage repeatedly for as long as it
        /// sets HasMorePages.
        /// </summary>
        private void ImprimirReporteHistorial()
        {
            try
            {
                PrintDocument printDoc = new PrintDocument();
                printDoc.PrintPage += new PrintPageEventHandler(printDocumentReporte_PrintPage);

                PrintPreviewDialog previewDialog = new PrintPreviewDialog();
                previewDialog.Document = printDoc;
                previewDialog.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al configurar impresión: " + ex.Message);
            }
        }

        /// <summary>
        /// Renders one page of the grid report. Every page repeats the company header, the filter
        /// description and the column headings, then continues from row filaReporte. When the page
        /// fills, it saves the position and the running totals in the report fields and asks for
        /// another page. The last page prints the summary and resets those fields.
        /// </summary>
        private void printDocumentReporte_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                Font fontTitulo = new Font("Times New Roman", 14, FontStyle.Bold);
                Font fontSubtitulo = new Font("Arial", 12, FontStyle.Bold);
                Font fontNormal = new Font("Times New Roman", 9);
                Font fontPequeno = new Font("Arial", 8);

                float yPos = 10;
                float leftMargin = 50;
                // Right edge of the table, taken from the page width. For example, a page 850
                // units wide gives 800, and the Estado column then starts at 720.
                float rightMargin = e.PageBounds.Width - 50;
                int anchoImpresion = 760;
                float inicioXimpresion = 0;

                StringFormat centrar = new StringFormat();
                centrar.Alignment = StringAlignment.Center;

                // Obtener datos de la empresa
                MySqlConnection ConexionBD = new MySqlConnection(ConexionDB.obtenerConexion());
                MySqlDataAdapter MyDA = new MySqlDataAdapter(" SELECT * FROM datosempresa", ConexionBD);
                DataSet DatosEmpresa = new DataSet();
                MyDA.Fill(DatosEmpresa);

                string Nombre = DatosEmpresa.Tables[0].Rows[0][0].ToString();
                string Direccion = DatosEmpresa.Tables[0].Rows[0][1].ToString();
                string Telefono = "Tel: " + DatosEmpresa.Tables[0].Rows[0][2].ToString();
                string RNC = "RNC: " + DatosEmpresa.Tables[0].Rows[0][3].ToString();

                // Encabezado de la empresa
                yPos += 20;
                float anchoTexto = 0;
                // This value is a measured height despite the variable name. It is the height of
                // the centered text wrapped at 760 units.
                anchoTexto = g.MeasureString(Nombre, fontTitulo, anchoImpresion, centrar).Height;
                RectangleF rectangleNombre = new RectangleF(inicioXimpresion, yPos, anchoImpresion, anchoTexto);
                g.DrawString(Nombre, fontTitulo, Brushes.Black, rectangleNombre, centrar);

                yPos += 20;
                anchoTexto = g.MeasureString(Direccion, fontTitulo, anchoImpresion, centrar).Height;
                RectangleF rectangleDireccion = new RectangleF(inicioXimpresion, yPos, anchoImpresion, anchoTexto);
                g.DrawString(Direccion, fontTitulo, Brushes.Black, rectangleDireccion, centrar);

                yPos += 25;
                anchoTexto = g.MeasureString(Telefono, fontNormal, anchoImpresion, centrar).Height;
                RectangleF rectangleTelefono = new RectangleF(inicioXimpresion, yPos, anchoImpresion, anchoTexto);
                g.DrawString(Telefono, fontNormal, Brushes.Black, rectangleTelefono, centrar);

                yPos += 20;
                anchoTexto = g.MeasureString(RNC, fontNormal, anchoImpresion, centrar).Height;
                RectangleF rectangleRNC = new RectangleF(inicioXimpresion, yPos, anchoImpresion, anchoTexto);
                g.DrawString(RNC, fontNormal, Brushes.Black, rectangleRNC, centrar);

                yPos += 40;

                // Título del reporte
                string titulo = "REPORTE DE HISTORIAL DE INGRESOS";
                anchoTexto = g.MeasureString(titulo, fontSubtitulo, anchoImpresion, centrar).Height;
                RectangleF rectangleTitulo = new RectangleF(inicioXimpresion, yPos, anchoImpresion, anchoTexto);
                g.DrawString(titulo, fontSubtitulo, Brushes.Black, rectangleTitulo, centrar);

                yPos += 30;

                ConexionBD.Close();

                // Información del reporte (alineada a la izquierda)
                centrar.Alignment = StringAlignment.Near;

                // Uses the local machine's clock, not the database server's.
                string fechaReporte = "Fecha del Reporte: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                g.DrawString(fechaReporte, fontNormal, Brushes.Black, leftMargin, yPos);

                yPos += 20;
                string periodo = "Período: ";
                // The period line shows the selected period and month. A combo with no selection
                // adds nothing.
                if (comboBoxPeriodo.SelectedItem != null)
                {
                    periodo += comboBoxPeriodo.SelectedItem.ToString();
                }
                if (comboBoxMes.SelectedItem != null)
                {
                    periodo += " - " + comboBoxMes.SelectedItem.ToString();
                }
                g.DrawString(periodo, fontNormal, Brushes.Black, leftMargin, yPos);

                yPos += 15;
                // The Desde/Hasta range always shows the date pickers' values, whichever search
                // filled the grid.
                string fechaDesde = "Desde: " + dateTimePicker1.Value.ToString("dd/MM/yyyy") +
                                  " Hasta: " + dateTimePicker2.Value.ToString("dd/MM/yyyy");
                g.DrawString(fechaDesde, fontNormal, Brushes.Black, leftMargin, yPos);

                yPos += 25;
                g.DrawString("-----------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------",
                           fontNormal, Brushes.Black, 0, yPos);

                yPos += 15;

                // Posiciones de columnas
                float colCodigo = leftMargin;
                // Column x positions are 50, 150, 370 and 500 for code, client, date and amount,
                // with Estado anchored 80 units left of the right edge.
                float colCliente = leftMargin + 100;
                float colFecha = leftMargin + 320;
                float colImporte = leftMargin + 450;
                float colEstado = rightMargin - 80; // Alinear a la derecha con margen

                // Encabezados de tabla
                g.DrawString("Código", fontSubtitulo, Brushes.Black, colCodigo, yPos);
                g.DrawString("Cliente", fontSubtitulo, Brushes.Black, colCliente, yPos);
                g.DrawString("Fecha", fontSubtitulo, Brushes.Black, colFecha, yPos);
                g.DrawString("Importe", fontSubtitulo, Brushes.Black, colImporte, yPos);
                g.DrawString("Estado", fontSubtitulo, Brushes.Black, colEstado, yPos);

                yPos += 25;
                g.DrawLine(Pens.Black, leftMargin, yPos, rightMargin, yPos);
                yPos += 10;

                // Datos de los pagos
                decimal sumaTotal = sumaReporte;
                // Starts from the totals saved by earlier pages; both are 0 on the first page.
                int totalRegistros = registrosReporte;

                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    // Rows already printed on earlier pages are skipped by index, so each page
                    // continues where the last one stopped.
                    if (row.IsNewRow || row.Index < filaReporte) continue;

                    // Verificar si necesitamos nueva página
                    if (yPos > e.PageBounds.Height - 100)
                    {
                        // The overflowing row is saved as the first row of the next page, along
                        // with the totals so far. For example, on a page 1100 units high the break
                        // comes once yPos passes 1000.
                        filaReporte = row.Index;
                        sumaReporte = sumaTotal;
                        registrosReporte = totalRegistros;
                        e.HasMorePages = true;
                        return;
                    }

                    // Datos de la fila
                    string codigo = row.Cells[0]?.Value?.ToString() ?? "";
                    // Cells are read by position in the base query's column order.
                    string cliente = row.Cells[1]?.Value?.ToString() ?? "";
                    string fecha = row.Cells[2]?.Value?.ToString() ?? "";
                    string importe = row.Cells[3]?.Value?.ToString() ?? "0";
                    string estado = row.Cells[4]?.Value?.ToString() ?? "";

                    // Truncar texto si es muy largo
                    if (codigo.Length > 12) codigo = codigo.Substring(0, 9) + "...";
                    // Long values are cut so their length stays within the limit including the
                    // "...". For example, a 30-character client name becomes its first 22
                    // characters plus "...", 25 in all.
                    if (cliente.Length > 25) cliente = cliente.Substring(0, 22) + "...";
                    if (fecha.Length > 12) fecha = fecha.Substring(0, 9) + "...";
                    if (estado.Length > 12) estado = estado.Substring(0, 9) + "...";

                    g.DrawString(codigo, fontPequeno, Brushes.Black, colCodigo, yPos);
                    g.DrawString(cliente, fontPequeno, Brushes.Black, colCliente, yPos);
                    g.DrawString(fecha, fontPequeno, Brushes.Black, colFecha, yPos);

                    g.DrawString(importe, fontPequeno, Brushes.Black, colImporte, yPos);

                    g.DrawString(estado, fontPequeno, Brushes.Black, colEstado, yPos);

                    // Sumar importe
                    if (decimal.TryParse(importe.Replace("$", "").Replace(",", ""), out decimal impPago))
                    {
                        // Amounts are formatted with thousand separators, so "$" and "," are
                        // removed before parsing. For example, "1,234.50" adds 1234.50. A value
                        // that fails to parse adds nothing but is still counted as a record.
                        sumaTotal += impPago;
                    }
                    totalRegistros++;

                    // Each data row takes 15 units.
                    yPos += 15;
                }

                // Línea final y totales
                yPos += 20;
                // The summary runs after the last row, so it appears on the final page only.
                g.DrawLine(Pens.Black, leftMargin, yPos, rightMargin, yPos);
                yPos += 15;

                g.DrawString("RESUMEN DE INGRESOS", fontSubtitulo, Brushes.Black, leftMargin, yPos);
                yPos += 20;
                g.DrawString("Total de Registros: " + totalRegistros.ToString(), fontNormal, Brushes.Black, leftMargin, yPos);

                yPos += 15;
                g.DrawString("Monto Total: $" + sumaTotal.ToString("N2"), fontNormal, Brushes.Black, leftMargin, yPos);

                yPos += 15;
                // Guards against dividing by zero when the grid is empty. For example, 3 records
                // totalling 300.00 give an average of 100.00.
                g.DrawString("Promedio por Ingreso: $" + (totalRegistros > 0 ? (sumaTotal / totalRegistros).ToString("N2") : "0.00"), fontNormal, Brushes.Black, leftMargin, yPos);

                // Resets the paging state so the next rendering, such as printing from the
                // preview, starts again at row 0 with zero totals.
                filaReporte = 0;
                sumaReporte = 0;
                registrosReporte = 0;
            }
            catch (Exception ex)
            {
                // An exception partway through leaves the paging fields as they were when it
                // happened.
                MessageBox.Show("Error al generar reporte: " + ex.Message);
            }
        }
    }
}
