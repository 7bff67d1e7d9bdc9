/*
 * Shows invoices from the factura table, joined to usuarios and excluding 'Cancelado', with
 * filters for state, client, seller, region, NCF presence and invoice date range, plus totals in
 * the bottom panel. The Load handler sets which NCF radio buttons are visible, fills the seller
 * list and selects the first region. cargar sets the default filters, clears the cargando flag and
 * runs the first search. cargarDatos appends SQL fragments to the base query, binds the result to
 * the grid and sums its money columns. Double-clicking a row opens MostrarDetalleFactura with that
 * invoice's lines, client and total.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MySqlConnector;
using System.Data;
using System.Diagnostics;
using System.Drawing;
namespace Almacen
{
    public class HistorialCuentasPorCobrar : Form
    {
        private Panel panel4;
        private Label labelTotalPendiente;
        private Label labelTotaPagado;
        private Label labelTotal;
        private Panel panel2;
        private Label label2;
        private DataGridView dataGridView1;
        private Button button1;
        private Label label10;
        private Label label11;
        private TextBox textBoxAno;
        private ComboBox comboBoxDia;
        private ComboBox comboBoxMes;
        private Label label9;
        private Label label4;
        private Label label5;
        private ComboBox comboBoxUsuario;
        private Label label7;
        private ComboBox comboBoxestado;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker1;
        private RadioButton radioButton3;
        private RadioButton radioButtonB;
        private RadioButton radioButtonF;
        private Label label3;
        private Label label1;
        public ComboBox cbVendedor;
        public ComboBox cbRegion;
        private Label label8;

        /// <summary>
        /// Starts true, so the SelectedIndexChanged and CheckedChanged events raised while controls
        /// are being set up (Load, cargar) do not query; cargarDatos skips both the query and the
        /// totals until cargar sets this to false.
        /// </summary>
        bool cargando = true;
        /// <summary>
        /// estado, Usuario, IntervaloTiempo and region hold SQL fragments that cargarDatos rebuilds
        /// and keeps between calls; estado keeps its previous value when comboBoxestado shows none
        /// of its four options.
        /// </summary>
        string estado = "";
        string region = "";
        string vendedor = "";
        string Usuario = "";
        string IntervaloTiempo = "";
        /// <summary>
        /// Base query. It already excludes 'Cancelado', and every filter below is
        /// appended to it, so each fragment must start with " and" or " AND".
        /// </summary>
        string FilasSelecionadas = " SELECT  CONCAT(codigo,'-',IDFactura) as 'Codigo',  FechaFactura, FechaLimitePago as  'Fecha de venc.'  , FORMAT(total, 2) AS Total , FORMAT(pagado, 2) AS Pagado,FORMAT(Adeudado, 2) AS Adeudado,factura.estado ,  DATEDIFF(FechaLimitePago,  now()) AS 'Dias restantes'   ,codigo  as codigo2 FROM factura  factura JOIN usuarios u ON factura.IDusuario = u.id   WHERE  factura.estado <> 'Cancelado'  ";
        DataTable miTablaEmpleadoVendedores = new DataTable();
        /// <summary>
        /// Same offset as the seller table: row i is comboBoxUsuario item i + 1. CargarUsuario
        /// replaces it, so combo and table stay in step only when both are filled by that method.
        /// </summary>
        public DataTable miTablaClientes = new DataTable();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; data arrives through the Load handler and through cargar.
        /// </summary>
        public HistorialCuentasPorCobrar() => this.InitializeComponent();
        /// <summary>
        /// Takes year, month and day from the database server's NOW(), not the local clock, and
        /// writes them into the hidden year, month and day controls.
        /// </summary>
        public void cargar()
        {
            MySqlConnection cn = new MySqlConnection(ConexionDB.obtenerConexion());

            var da = new MySqlDataAdapter( "SELECT YEAR (NOW()),MONTH (NOW()), DAY (NOW())",cn);
            var ds = new DataSet();
            da.Fill(ds);
            textBoxAno.Text = ds.Tables[0].Rows[0][0].ToString();
            // Setting the month raises comboBoxMes_SelectedIndexChanged, which clears and rebuilds
            // the day list, so the month has to be set before the day or the day would be lost.
            comboBoxMes.Text = ds.Tables[0].Rows[0][1].ToString();
            comboBoxDia.Text = ds.Tables[0].Rows[0][2].ToString();

            // "Pendiente" maps to the factura.estado = 'adeudado' fragment in cargarDatos.
            comboBoxestado.Text = "Pendiente";
          


            comboBoxUsuario.Text = "Todos";
            // Must clear before the call below, or cargarDatos would skip the query.
            cargando = false;
            cargarDatos();
        }

        void CargarEmpleadosVendedores()
        {
            this.cbVendedor.Items.Clear();
            MySqlConnection cn = new MySqlConnection(ConexionDB.obtenerConexion());
            var da = new MySqlDataAdapter(" SELECT id,nombreUsuario, nombre, apellido FROM empleados WHERE  estado<>'Cancelado'   and cargo = 'Vendedor' ORDER BY  ID DESC ", cn);
            // A fresh table on each call keeps row indexes aligned with the freshly added combo
            // items.
            this.miTablaEmpleadoVendedores = new DataTable();

            da.Fill(miTablaEmpleadoVendedores);
            this.cbVendedor.Items.Add("Todos");
            for (int i = 0; i < this.miTablaEmpleadoVendedores.Rows.Count; i++)
            {
                this.cbVendedor.Items.Add("E-" + this.miTablaEmpleadoVendedores.Rows[i]["nombre"].ToString() + " " + this.miTablaEmpleadoVendedores.Rows[i]["apellido"].ToString());
            }
            this.cbVendedor.SelectedIndex = 0;

        }
        /// <summary>
        /// Builds the query in this order: base, NCF fragment, estado, Usuario, IntervaloTiempo,
        /// region, vendedor. Each fragment starts with " and", so any of them can be empty.
        /// </summary>
        public void cargarDatos()
        {

            string consulta = FilasSelecionadas;

            // F keeps invoices with a non-empty NCF and B those with an empty NCF; the third radio
            // button adds nothing. When InicioSecc.estado is false the Load handler forces F.
            if (radioButtonF.Checked)
            {
                consulta += " and NCF <>'' ";
            }
            else if (radioButtonB.Checked)
            {
                consulta += "  and NCF =''";
            }
            else
            {
                //nada
            }


            if (cbRegion.Text.ToLower() == "todas")
            {
                region = "";
            }
            else
            {
                // The value is bound at the parameter line further down, which runs even when this
                // fragment is empty.
                region = " and region = @region";
            }

            string vendedor = "";
            if (cbVendedor.Text != "Todos" && cbVendedor.Items.Count > 0 && cbVendedor.SelectedIndex != -1)
            {

                vendedor = " and  factura.vendedor = " + miTablaEmpleadoVendedores.Rows[cbVendedor.SelectedIndex - 1]["id"].ToString();
            }
            MySqlConnection cn = new MySqlConnection(ConexionDB.obtenerConexion());
            bool correcto = true;
            try
            {
                // Asks the server for YEAR of the year text plus "-1-1"; if Fill throws, the user
                // sees "Fecha invalida" and correcto stays false, so the grid is not re-queried.
                // This runs even while cargando is true.
                var da2 = new MySqlDataAdapter(" select YEAR(@fecha)", cn);
                da2.SelectCommand.Parameters.AddWithValue("@fecha", textBoxAno.Text + "-1-1");
                var ds2 = new DataSet();
                da2.Fill(ds2);
            }
            catch
            {
                correcto = false;
                MessageBox.Show("Fecha invalida");
            }

            if (!cargando)
            {
                if (correcto)
                {

                    if (comboBoxestado.Text == "Todas")
                    {
                        estado = "";
                    }
                    if (comboBoxestado.Text == "Pago")
                    {
                        estado = " AND factura.estado = 'pago' ";
                    }
                    if (comboBoxestado.Text == "Pendiente")
                    {
                        estado = " AND factura.estado = 'adeudado' ";
                    }
                    if (comboBoxestado.Text == "Vencida")
                    {
                        // "Vencida" means not paid and a due date already passed: a due date 3
                        // days ago gives DATEDIFF = -3, which is below 0.
                        estado = " AND factura.estado <> 'pago' AND DATEDIFF(FechaLimitePago, now()) < 0 ";
                    }
                  

                    if (comboBoxUsuario.Text == "Todos" || comboBoxUsuario.SelectedIndex < 1)
                    {
                        Usuario = "";
                    }
                    else
                    {
                        Usuario = " AND IDusuario = " + miTablaClientes.Rows[comboBoxUsuario.SelectedIndex - 1]["id"].ToString();
                    }


              
                    // CAST drops the time of day, so both picker dates are inclusive; the pickers
                    // are formatted as year/month/day without leading zeros.
                    IntervaloTiempo = "  AND     CAST(FechaFactura AS DATE)  >=   '" + this.dateTimePicker1.Value.ToString("yyyy/M/d") + "'   AND   CAST(FechaFactura AS DATE)  <=   '" + this.dateTimePicker2.Value.ToString("yyyy/M/d") + "'  ";
                    var da = new MySqlDataAdapter(consulta + estado + Usuario +  IntervaloTiempo + region  + vendedor, cn);
                    da.SelectCommand.Parameters.AddWithValue("@region", cbRegion.Text);
               
                    var ds = new DataSet();
                    da.Fill(ds);
                    // Binding a new table replaces the grid's columns; the codigo2 column hidden
                    // below exists only after a bind.
                    dataGridView1.DataSource = ds.Tables[0];

                    Debug.WriteLine(consulta + estado + Usuario + IntervaloTiempo);
                }



                // Runs whenever cargando is false, even when correcto is false; the totals then
                // come from whatever rows the grid already holds.
                decimal total = 0;
                decimal pagado = 0;
                decimal pendiente = 0;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // The cells hold text produced by FORMAT(x, 2), so each value is parsed back
                    // from a string.
                    total += decimal.Parse(dataGridView1.Rows[i].Cells["Total"].Value.ToString());
                    pagado += decimal.Parse(dataGridView1.Rows[i].Cells["Pagado"].Value.ToString());
                    pendiente += decimal.Parse(dataGridView1.Rows[i].Cells["Adeudado"].Value.ToString());
                }

                // The label shows total minus paid, not the summed Adeudado column: rows totalling
                // 1500 with 500 paid show 1000.
                pendiente = total - pagado;

                labelTotal.Text = "Total : " + FuncionesPropias.PonerComa(total.ToString());
                labelTotaPagado.Text = "Total Pagado : " + FuncionesPropias.PonerComa(pagado.ToString());
                labelTotalPendiente.Text = "Total Pendiente : " + FuncionesPropias.PonerComa(pendiente.ToString());

                // codigo2 holds the raw codigo; it stays in the data source but is not shown.
                dataGridView1.Columns["codigo2"].Visible = false;
            }
        }

        /// <summary>
        /// When InicioSecc.estado is false, F is checked and all three radio buttons are hidden.
        /// Checking F and setting the region both call cargarDatos, but cargando is still true, so
        /// only the year check runs.
        /// </summary>
        private void HistorialCuentasPorCobrar_Load(object sender,EventArgs e)
        {
            if (InicioSecc.estado)
            {
                radioButtonF.Visible = true;
                radioButtonB.Visible = true;
                radioButton3.Visible = true;
            }
            else
            {
                radioButtonF.Checked = true;
                radioButtonF.Visible = false;
                radioButtonB.Visible = false;
                radioButton3.Visible = false;
            }
    
            // Suggestions come from the combo's own items, which CargarUsuario fills.
            this.comboBoxUsuario.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxUsuario.AutoCompleteSource = AutoCompleteSource.ListItems;

            this.CargarEmpleadosVendedores();
            this.cbRegion.SelectedIndex = 0; 
        }

        /// <summary>
        /// The first cell is CONCAT(codigo,'-',IDFactura). The prefix checks find the prefix
        /// length, and Substring removes it: "VCRF-125" gives length 5 and id 125. If no prefix
        /// matches, the length stays 0 and the whole text is parsed.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender,DataGridViewCellEventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            MySqlConnection cn = new MySqlConnection(ConexionDB.obtenerConexion());
            var mostrarDetalleFactura = new MostrarDetalleFactura();
            mostrarDetalleFactura.buttonReimprimir.Visible = true;


            int cantidadLetrasPrefijo = 0;

            string nombre = dataGridView1.CurrentRow.Cells[0].Value.ToString();

            // The 4-character prefixes cannot catch the 5-character ones: "VCO-" needs '-' at
            // position 3, where "VCOF-" has 'F'.
            if (nombre.ToUpper()[0] == 'V' && nombre.ToUpper()[1] == 'C' && nombre.ToUpper()[2] == 'O' && nombre.ToUpper()[3] == '-')
            {

                //prefijo = "VCO-" sensillo
                cantidadLetrasPrefijo = 4;
            }
            else if (nombre.ToUpper()[0] == 'V' && nombre.ToUpper()[1] == 'C' && nombre.ToUpper()[2] == 'R' && nombre.ToUpper()[3] == '-')
            {

                //prefijo = "VCR-" Credito
                cantidadLetrasPrefijo = 4;
            }
            else if (nombre.ToUpper()[0] == 'V' && nombre.ToUpper()[1] == 'C' && nombre.ToUpper()[2] == 'O' && nombre.ToUpper()[3] == 'F' && nombre.ToUpper()[4] == '-')
            {

                //prefijo = "VCOF-" sensillo fiscal
                cantidadLetrasPrefijo = 5;
            }
            else if (nombre.ToUpper()[0] == 'V' && nombre.ToUpper()[1] == 'C' && nombre.ToUpper()[2] == 'R' && nombre.ToUpper()[3] == 'F' && nombre.ToUpper()[4] == '-')
            {

                //prefijo = "VCRF-" Credito fiscal
                cantidadLetrasPrefijo = 5;
            }
            else if (nombre.ToUpper()[0] == 'V' && nombre.ToUpper()[1] == 'C' && nombre.ToUpper()[2] == 'O' && nombre.ToUpper()[3] == 'G' && nombre.ToUpper()[4] == '-')
            {

                //prefijo = "VCOG-" sensillo gubernamental
                cantidadLetrasPrefijo = 5;
            }
            else if (nombre.ToUpper()[0] == 'V' && nombre.ToUpper()[1] == 'C' && nombre.ToUpper()[2] == 'R' && nombre.ToUpper()[3] == 'G' && nombre.ToUpper()[4] == '-')
            {

                //prefijo = "VCRG-" Credito gubernamental
                cantidadLetrasPrefijo = 5;
            }
            else if (nombre.ToUpper()[0] == 'C' && nombre.ToUpper()[1] == 'O' && nombre.ToUpper()[2] == 'C' && nombre.ToUpper()[3] == '-')
            {

                //prefijo = "COC-" cotizacion
                cantidadLetrasPrefijo = 4;
            }
            else if (nombre.ToUpper()[0] == 'C' && nombre.ToUpper()[1] == 'O' && nombre.ToUpper()[2] == 'C' && nombre.ToUpper()[3] == 'R' && nombre.ToUpper()[4] == '-')
            {

                //prefijo = "COCR-" cotizacion crédito
                cantidadLetrasPrefijo = 5;
            }
            else if (nombre.ToUpper()[0] == 'R' && nombre.ToUpper()[1] == 'I' && nombre.ToUpper()[2] == '-')
            {

                //prefijo = "RI-" Remisión
                cantidadLetrasPrefijo = 3;
            }
            else if (nombre.ToUpper()[0] == 'R' && nombre.ToUpper()[1] == 'E' && nombre.ToUpper()[2] == '-')
            {

                //prefijo = "RE-"
                cantidadLetrasPrefijo = 3;
            }
            else if (nombre.ToUpper()[0] == 'F' && nombre.ToUpper()[1] == 'R' && nombre.ToUpper()[2] == '-')
            {

                //prefijo = "FR-"
                cantidadLetrasPrefijo = 3;
            }


            // The same id is parsed again below for the queries; this copy goes to the detail
            // form.
            mostrarDetalleFactura.IDFactura = int.Parse(dataGridView1.CurrentRow.Cells[0].Value.ToString().Substring(cantidadLetrasPrefijo));

            int IDFactura = int.Parse(dataGridView1.CurrentRow.Cells[0].Value.ToString().Substring(cantidadLetrasPrefijo));
         
            // The sale lines of that invoice fill the detail form's grid.
            var da = new MySqlDataAdapter("SELECT ArticuloCodigo, ArticuloNombre, detatalleVenta.Cantidad ,FORMAT(total, 2) AS total  "
               + " from detatalleventa WHERE detatalleVenta.IDFactura =" + IDFactura.ToString(), cn
            );
            


            var ds = new DataSet();
            da.Fill(ds);
            mostrarDetalleFactura.dataGridView1.DataSource = ds.Tables[0];

            // The client is found through factura.IDusuario; Rows[0] is read directly, so the
            // invoice is expected to have a matching user row.
            da = new MySqlDataAdapter("SELECT Nombre, Cedula, Direccion, Telefono, id FROM usuarios, factura WHERE usuarios.id =  factura.IDusuario AND factura.IDFactura = " + IDFactura.ToString(), cn);
            ds = new DataSet();
            da.Fill(ds);

            mostrarDetalleFactura.labelNombre.Text = "Nombre :" + ds.Tables[0].Rows[0][0].ToString();
            mostrarDetalleFactura.labelCedulaRNC.Text = "Cedula :" + ds.Tables[0].Rows[0][1].ToString();
            mostrarDetalleFactura.labelDireccion.Text = "Direccion :" + ds.Tables[0].Rows[0][2].ToString();
            mostrarDetalleFactura.labelTelefono.Text = "Telefono :" + ds.Tables[0].Rows[0][3].ToString();
            // The code label is "C-" plus the user id, the fifth selected column.
            mostrarDetalleFactura.labelCodigo.Text = "Codigo : C-" + ds.Tables[0].Rows[0][4].ToString();

            da = new MySqlDataAdapter("SELECT Total FROM factura WHERE factura.IDFactura =" + IDFactura.ToString(), cn);
            ds = new DataSet();
            da.Fill(ds);

            // The total is read in its own query and formatted by FuncionesPropias.PonerComa.
            mostrarDetalleFactura.textBoxTotal.Text = FuncionesPropias.PonerComa(ds.Tables[0].Rows[0][0].ToString());



            // Show is non-modal, so several detail windows can be open at once.
            mostrarDetalleFactura.Show();
        }


        /// <summary>
        /// The Buscar button is the only way to search after changing the date pickers with the
        /// mouse, because only their KeyDown events are handled.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            
                cargarDatos();
            
        }
 


        private void comboBoxMes_SelectedIndexChanged(object sender, EventArgs e)
        {



            if (comboBoxMes.Text == "Todos")
            {
                // Changing the day raises comboBoxDia_SelectedIndexChanged, which can reload once
                // before this handler reloads again.
                this.comboBoxDia.Text = "Todos";
            }
            else
            {

                try
                {
                    var año = this.textBoxAno.Text;
                    MySqlConnection cn = new MySqlConnection(ConexionDB.obtenerConexion());
                    var da = new MySqlDataAdapter("SELECT DAY(LAST_DAY( @fecha )) ", cn);
                    da.SelectCommand.Parameters.AddWithValue("@fecha", this.textBoxAno.Text + "-" + this.comboBoxMes.Text + "-1");
                    var ds = new DataSet();
                    da.Fill(ds);

                    var dias = int.Parse(ds.Tables[0].Rows[0][0].ToString());


                    comboBoxDia.Items.Clear();
                    comboBoxDia.Items.Add("Todos");
                    for (int i = 1; i <= dias; i++)
                    {
                        comboBoxDia.Items.Add(i.ToString());

                    }



                    this.comboBoxDia.Text = "Todos";
                }
                catch
                {
                    MessageBox.Show("Año no valido");
                }
            }

            if (!cargando)
            {
                cargarDatos();
            }
        }
        private void comboBoxDia_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Like the other filter handlers, it waits until cargando is false.
            if (!cargando)
            {
                cargarDatos();
            }
        }

        private void comboBoxestado_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!cargando)
            {
                cargarDatos();

            }
        }

        private void comboBoxUsuario_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!cargando)
            {
                cargarDatos();

            }
        }
        public void CargarUsuario()
        {
            MySqlConnection cn = new MySqlConnection(ConexionDB.obtenerConexion());
            comboBoxUsuario.Items.Clear();
            comboBoxUsuario.Items.Add("Todos");

            var da = new MySqlDataAdapter("SELECT id, nombre FROM usuarios ORDER BY  ID DESC", cn);
            miTablaClientes = new DataTable();

            da.Fill(miTablaClientes);
            for (int i = 0; i < miTablaClientes.Rows.Count; i++)
            {
                comboBoxUsuario.Items.Add(miTablaClientes.Rows[i]["nombre"].ToString());

            }
            comboBoxUsuario.SelectedIndex = 0;
        }

        /// <summary>
        /// This handler has no cargando check; cargarDatos guards itself. When one radio button is
        /// checked and another unchecked, both raise CheckedChanged, so a switch reloads twice.
        /// </summary>
        private void radioButtonB_CheckedChanged(object sender, EventArgs e)
        {
            cargarDatos();
        }

        private void radioButtonF_CheckedChanged(object sender, EventArgs e)
        {
            cargarDatos();

        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            cargarDatos();
        }

        /// <summary>
        /// Setting SelectedIndex in the Load handler also lands here; it calls cargarDatos without
        /// checking cargando.
        /// </summary>
        private void cbRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            cargarDatos();
        }

        /// <summary>
        /// The pickers reload only on Enter; changing their value alone waits for Enter or Buscar.
        /// </summary>
        private void dateTimePicker1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (!cargando)
                {
                    cargarDatos();
                }
            }
        }

        private void dateTimePicker2_KeyDown(object sender,KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter)
            {
                if (!cargando)
                {
                    cargarDatos();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the event handlers. The year, month and day controls and
        /// their labels are hidden, so the visible date filter is the two pickers.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.panel4 = new Panel();
            this.labelTotalPendiente = new Label();
            this.labelTotaPagado = new Label();
            this.labelTotal = new Label();
            this.panel2 = new Panel();
            this.label3 = new Label();
            this.label1 = new Label();
            this.cbVendedor = new ComboBox();
            this.cbRegion = new ComboBox();
            this.label8 = new Label();
            this.radioButton3 = new RadioButton();
            this.radioButtonB = new RadioButton();
            this.radioButtonF = new RadioButton();
            this.dateTimePicker2 = new DateTimePicker();
            this.dateTimePicker1 = new DateTimePicker();
            this.textBoxAno = new TextBox();
            this.comboBoxDia = new ComboBox();
            this.comboBoxMes = new ComboBox();
            this.label9 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.comboBoxUsuario = new ComboBox();
            this.label7 = new Label();
            this.comboBoxestado = new ComboBox();
            this.button1 = new Button();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label2 = new Label();
            this.dataGridView1 = new DataGridView();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = SystemColors.ControlDarkDark;
            this.panel4.Controls.Add(this.labelTotalPendiente);
            this.panel4.Controls.Add(this.labelTotaPagado);
            this.panel4.Controls.Add(this.labelTotal);
            this.panel4.Dock = DockStyle.Bottom;
            this.panel4.Location = new Point(0, 540);
            this.panel4.Margin = new Padding(4, 3, 4, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(1450, 73);
            this.panel4.TabIndex = 98;
            // 
            // labelTotalPendiente
            // 
            this.labelTotalPendiente.AutoSize = true;
            this.labelTotalPendiente.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.labelTotalPendiente.ForeColor = Color.White;
            this.labelTotalPendiente.Location = new Point(831, 24);
            this.labelTotalPendiente.Margin = new Padding(4, 0, 4, 0);
            this.labelTotalPendiente.Name = "labelTotalPendiente";
            this.labelTotalPendiente.Size = new Size(157, 24);
            this.labelTotalPendiente.TabIndex = 94;
            this.labelTotalPendiente.Text = "Total Pendiente";
            // 
            // labelTotaPagado
            // 
            this.labelTotaPagado.AutoSize = true;
            this.labelTotaPagado.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.labelTotaPagado.ForeColor = Color.White;
            this.labelTotaPagado.Location = new Point(386, 24);
            this.labelTotaPagado.Margin = new Padding(4, 0, 4, 0);
            this.labelTotaPagado.Name = "labelTotaPagado";
            this.labelTotaPagado.Size = new Size(133, 24);
            this.labelTotaPagado.TabIndex = 94;
            this.labelTotaPagado.Text = "Total Pagado";
            // 
            // labelTotal
            // 
            this.labelTotal.AccessibleRole = AccessibleRole.Clock;
            this.labelTotal.AutoSize = true;
            this.labelTotal.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.labelTotal.ForeColor = Color.White;
            this.labelTotal.Location = new Point(15, 24);
            this.labelTotal.Margin = new Padding(4, 0, 4, 0);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new Size(56, 24);
            this.labelTotal.TabIndex = 94;
            this.labelTotal.Text = "Total";
            // 
            // panel2
            // 
            this.panel2.BackColor = SystemColors.ControlDarkDark;
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cbVendedor);
            this.panel2.Controls.Add(this.cbRegion);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.radioButton3);
            this.panel2.Controls.Add(this.radioButtonB);
            this.panel2.Controls.Add(this.radioButtonF);
            this.panel2.Controls.Add(this.dateTimePicker2);
            this.panel2.Controls.Add(this.dateTimePicker1);
            this.panel2.Controls.Add(this.textBoxAno);
            this.panel2.Controls.Add(this.comboBoxDia);
            this.panel2.Controls.Add(this.comboBoxMes);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.comboBoxUsuario);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.comboBoxestado);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Margin = new Padding(4, 3, 4, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1450, 212);
            this.panel2.TabIndex = 99;
            this.panel2.Paint += new PaintEventHandler(this.panel2_Paint);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(286, 163);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(110, 25);
            this.label3.TabIndex = 166;
            this.label3.Text = "Vendedor :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(11, 163);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(85, 25);
            this.label1.TabIndex = 163;
            this.label1.Text = "Region :";
            // 
            // cbVendedor
            // 
            this.cbVendedor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbVendedor.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.cbVendedor.FormattingEnabled = true;
            this.cbVendedor.Location = new Point(401, 163);
            this.cbVendedor.Margin = new Padding(4, 3, 4, 3);
            this.cbVendedor.Name = "cbVendedor";
            this.cbVendedor.Size = new Size(259, 33);
            this.cbVendedor.TabIndex = 167;
            // 
            // cbRegion
            // 
            this.cbRegion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRegion.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.cbRegion.FormattingEnabled = true;
            this.cbRegion.Items.AddRange(new object[] {
            "Todas",
            "ESTE",
            "NORTE",
            "SUR"});
            this.cbRegion.Location = new Point(108, 163);
            this.cbRegion.Margin = new Padding(4, 3, 4, 3);
            this.cbRegion.Name = "cbRegion";
            this.cbRegion.Size = new Size(166, 33);
            this.cbRegion.TabIndex = 164;
            this.cbRegion.SelectedIndexChanged += new EventHandler(this.cbRegion_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label8.ForeColor = Color.White;
            this.label8.Location = new Point(678, 163);
            this.label8.Margin = new Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(83, 25);
            this.label8.TabIndex = 165;
            this.label8.Text = "Cliente :";
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.radioButton3.ForeColor = Color.Black;
            this.radioButton3.Location = new Point(418, 61);
            this.radioButton3.Margin = new Padding(4, 3, 4, 3);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(83, 29);
            this.radioButton3.TabIndex = 162;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Todos";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButtonB
            // 
            this.radioButtonB.AutoSize = true;
            this.radioButtonB.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.radioButtonB.ForeColor = Color.Black;
            this.radioButtonB.Location = new Point(363, 61);
            this.radioButtonB.Margin = new Padding(4, 3, 4, 3);
            this.radioButtonB.Name = "radioButtonB";
            this.radioButtonB.Size = new Size(42, 29);
            this.radioButtonB.TabIndex = 161;
            this.radioButtonB.TabStop = true;
            this.radioButtonB.Text = "B";
            this.radioButtonB.UseVisualStyleBackColor = true;
            this.radioButtonB.CheckedChanged += new EventHandler(this.radioButtonB_CheckedChanged);
            // 
            // radioButtonF
            // 
            this.radioButtonF.AutoSize = true;
            this.radioButtonF.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.radioButtonF.ForeColor = Color.Black;
            this.radioButtonF.Location = new Point(308, 61);
            this.radioButtonF.Margin = new Padding(4, 3, 4, 3);
            this.radioButtonF.Name = "radioButtonF";
            this.radioButtonF.Size = new Size(40, 29);
            this.radioButtonF.TabIndex = 160;
            this.radioButtonF.TabStop = true;
            this.radioButtonF.Text = "F";
            this.radioButtonF.UseVisualStyleBackColor = true;
            this.radioButtonF.CheckedChanged += new EventHandler(this.radioButtonF_CheckedChanged);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "d/M/yyyy";
            this.dateTimePicker2.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(428, 115);
            this.dateTimePicker2.Margin = new Padding(4, 3, 4, 3);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(194, 33);
            this.dateTimePicker2.TabIndex = 159;
            this.dateTimePicker2.KeyDown += new KeyEventHandler(this.dateTimePicker2_KeyDown);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "d/M/yyyy";
            this.dateTimePicker1.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(107, 115);
            this.dateTimePicker1.Margin = new Padding(4, 3, 4, 3);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(193, 33);
            this.dateTimePicker1.TabIndex = 158;
            this.dateTimePicker1.KeyDown += new KeyEventHandler(this.dateTimePicker1_KeyDown);
            // 
            // textBoxAno
            // 
            this.textBoxAno.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.textBoxAno.Location = new Point(504, 4);
            this.textBoxAno.Margin = new Padding(4, 3, 4, 3);
            this.textBoxAno.Name = "textBoxAno";
            this.textBoxAno.Size = new Size(97, 29);
            this.textBoxAno.TabIndex = 128;
            this.textBoxAno.Visible = false;
            // 
            // comboBoxDia
            // 
            this.comboBoxDia.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDia.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.comboBoxDia.FormattingEnabled = true;
            this.comboBoxDia.Items.AddRange(new object[] {
            "Todos"});
            this.comboBoxDia.Location = new Point(854, 5);
            this.comboBoxDia.Margin = new Padding(4, 3, 4, 3);
            this.comboBoxDia.Name = "comboBoxDia";
            this.comboBoxDia.Size = new Size(103, 32);
            this.comboBoxDia.TabIndex = 126;
            this.comboBoxDia.Visible = false;
            this.comboBoxDia.SelectedIndexChanged += new EventHandler(this.comboBoxDia_SelectedIndexChanged);
            // 
            // comboBoxMes
            // 
            this.comboBoxMes.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxMes.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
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
            this.comboBoxMes.Location = new Point(687, 6);
            this.comboBoxMes.Margin = new Padding(4, 3, 4, 3);
            this.comboBoxMes.Name = "comboBoxMes";
            this.comboBoxMes.Size = new Size(92, 32);
            this.comboBoxMes.TabIndex = 127;
            this.comboBoxMes.Visible = false;
            this.comboBoxMes.SelectedIndexChanged += new EventHandler(this.comboBoxMes_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label9.ForeColor = Color.White;
            this.label9.Location = new Point(786, 6);
            this.label9.Margin = new Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(52, 24);
            this.label9.TabIndex = 123;
            this.label9.Text = "Dia :";
            this.label9.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(609, 6);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(61, 24);
            this.label4.TabIndex = 124;
            this.label4.Text = "Mes :";
            this.label4.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(427, 5);
            this.label5.Margin = new Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(60, 24);
            this.label5.TabIndex = 125;
            this.label5.Text = "Año :";
            this.label5.Visible = false;
            // 
            // comboBoxUsuario
            // 
            this.comboBoxUsuario.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.comboBoxUsuario.FormattingEnabled = true;
            this.comboBoxUsuario.Location = new Point(783, 163);
            this.comboBoxUsuario.Margin = new Padding(4, 3, 4, 3);
            this.comboBoxUsuario.Name = "comboBoxUsuario";
            this.comboBoxUsuario.Size = new Size(423, 33);
            this.comboBoxUsuario.TabIndex = 122;
            this.comboBoxUsuario.SelectedIndexChanged += new EventHandler(this.comboBoxUsuario_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label7.ForeColor = Color.White;
            this.label7.Location = new Point(14, 60);
            this.label7.Margin = new Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(71, 25);
            this.label7.TabIndex = 121;
            this.label7.Text = "Estado";
            // 
            // comboBoxestado
            // 
            this.comboBoxestado.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxestado.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.comboBoxestado.FormattingEnabled = true;
            this.comboBoxestado.Items.AddRange(new object[] {
            "Todas",
            "Pago",
            "Pendiente",
            "Vencida"});
            this.comboBoxestado.Location = new Point(107, 60);
            this.comboBoxestado.Margin = new Padding(4, 3, 4, 3);
            this.comboBoxestado.Name = "comboBoxestado";
            this.comboBoxestado.Size = new Size(193, 33);
            this.comboBoxestado.TabIndex = 119;
            this.comboBoxestado.SelectedIndexChanged += new EventHandler(this.comboBoxestado_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.BackColor = Color.White;
            this.button1.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.button1.Location = new Point(630, 115);
            this.button1.Margin = new Padding(4, 3, 4, 3);
            this.button1.Name = "button1";
            this.button1.Size = new Size(112, 33);
            this.button1.TabIndex = 118;
            this.button1.Text = "Buscar";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label10.ForeColor = Color.White;
            this.label10.Location = new Point(334, 115);
            this.label10.Margin = new Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(67, 25);
            this.label10.TabIndex = 114;
            this.label10.Text = "Hasta ";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label11.ForeColor = Color.White;
            this.label11.Location = new Point(14, 115);
            this.label11.Margin = new Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(66, 25);
            this.label11.TabIndex = 115;
            this.label11.Text = "Desde";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Top;
            this.label2.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(0, 0);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(420, 31);
            this.label2.TabIndex = 96;
            this.label2.Text = "Historial de cuentas por Cobrar";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.GridColor = Color.White;
            this.dataGridView1.Location = new Point(0, 212);
            this.dataGridView1.Margin = new Padding(4, 3, 4, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 28;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(1450, 328);
            this.dataGridView1.TabIndex = 100;
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // HistorialCuentasPorCobrar
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1450, 613);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel4);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "HistorialCuentasPorCobrar";
            this.Text = "HistorialCuentasPorCobrar";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.HistorialCuentasPorCobrar_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
