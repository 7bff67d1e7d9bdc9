using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    public class frmPreventas : Form
    {
        private Panel panel4;
        private ComboBox comboBoxUsuario;
        private Label label6;
        private Label label1;
        private Panel panel5;
        private Label labelTotalFact;
        private Label label3;
        private Panel panel1;
        private DataGridView dataGridView1;
        private Label label4;
        private ComboBox comboBoxestado;
        private ComboBox cbVendedor;
        private Label label5;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker1;
        private Label label8;
        private Label label7;
        private Button buttonBuscarFecha;
        public ComboBox cbProvincia;
        private Label label2;
        private Label label10;
        public ComboBox cbRegion;
        /// <summary>
        /// Two halves joined by UNION: preventas for registered customers (ClienteNuevo = 'N')
        /// joined to usuarios, with code "P-" plus IDFactura, and preventas for new customers
        /// (ClienteNuevo = 'Y') whose region, provincia and id are blank placeholders. Wrapping
        /// them in the derived table "factura" lets Cargar append AND clauses on vendedorid,
        /// region, provincia and id to the outer WHERE. Column names come from the first SELECT,
        /// and IDFactura is column 0, which the double-click handler reads as Cells[0].
        /// </summary>
        string FilasSelecionadas = "  SELECT * FROM (SELECT IDFactura,   CONCAT('P','-',IDFactura) as 'Codigo',  preventa.FechaFactura  AS 'Fecha' , " +
                                "usuarios.Nombre, " +
            "(select concat(nombre , ' ', apellido) from empleados where empleados.id = preventa.vendedor  ) as vendedor,  preventa.Estado, FechaFactura, preventa.vendedor as vendedorid , usuarios.region, usuarios.provincia, usuarios.id " +
            " FROM preventa , usuarios WHERE  preventa.IDusuario  =  usuarios.id  and  preventa.Estado<> 'Cancelado'   AND ClienteNuevo= 'N'  " +
            "union   SELECT  IDFactura,   " +
            "CONCAT(codigo,'-',IDFactura) as 'Codigo',        preventa.FechaFactura AS 'Fecha' , NombreCliente , " +
            "(select concat(nombre , ' ', apellido) from empleados where empleados.id = preventa.vendedor  ) as vendedor ,estado,FechaFactura,preventa.vendedor as vendedorid, ' ', '  ',' ' " +
            " FROM preventa WHERE   preventa.Estado<> 'Cancelado'   AND ClienteNuevo= 'Y'  " +
            "AND preventa.codigo <>'') AS factura WHERE Estado <>'Cancelado'  ";
        /// <summary>
        /// Rows of usuarios in the same order as comboBoxUsuario items, shifted by one: row i is
        /// item i + 1.
        /// </summary>
        public DataTable miTablaClientes = new DataTable();
        public DataTable miTablaEmpleadoVendedores = new DataTable();
        private System.ComponentModel.IContainer components = null;

        public frmPreventas()
        {
            InitializeComponent();
        }

        private void buttonBuscarFecha_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both lookups must be filled here, before any search indexes them with SelectedIndex - 1.
        /// The grid stays empty until Buscar runs Cargar.
        /// </summary>
        private void frmPreventas_Load(object sender, EventArgs e)
        {
            CargarEmpleadosVendedores();
            CargarUsuario();

            // Autocomplete uses ListItems, so it only offers names already added by CargarUsuario.
            comboBoxUsuario.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBoxUsuario.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        public void CargarUsuario()
        {
            MySqlConnection miConexion = new MySqlConnection(ConexionDB.obtenerConexion());
            this.comboBoxUsuario.Items.Clear();
            comboBoxUsuario.Items.Add("Todos");

            MySqlDataAdapter miComando = new MySqlDataAdapter("SELECT id, nombre FROM usuarios ORDER BY  ID DESC", miConexion);
            miTablaClientes = new DataTable();
            // Fill opens and closes the connection by itself when it is closed, so no explicit
            // Open is needed.
            miComando.Fill(miTablaClientes);
            for (int i = 0; i < miTablaClientes.Rows.Count; i++)
            {
                comboBoxUsuario.Items.Add(miTablaClientes.Rows[i]["nombre"].ToString());

            }
            this.comboBoxUsuario.SelectedIndex = 0;
        }

        private void CargarEmpleadosVendedores()
        {
            MySqlConnection miConexion = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter miComando = new MySqlDataAdapter(" SELECT id,nombreUsuario, nombre, apellido FROM empleados WHERE  estado<>'Cancelado'   and cargo = 'Vendedor' ORDER BY  ID DESC ", miConexion);
            miTablaEmpleadoVendedores = new DataTable();
            miComando.Fill(miTablaEmpleadoVendedores);

            cbVendedor.Items.Clear();
            cbVendedor.Items.Add("Todos");
            for (int i = 0; i < miTablaEmpleadoVendedores.Rows.Count; i++)
            {
                // Display text only; the id used for filtering is looked up by position in
                // miTablaEmpleadoVendedores, not parsed from this string.
                cbVendedor.Items.Add("E-"+ miTablaEmpleadoVendedores.Rows[i]["nombre"].ToString() +" "+miTablaEmpleadoVendedores.Rows[i]["apellido"].ToString());
            }

        }

        private int obtenerVendedor()
        {
            int vendedor = 0;
            if (cbVendedor.SelectedIndex != -1)
            {
                if(cbVendedor.Items.Count >0)
                {
                    if (cbVendedor.Text != "Todos")
                    {
                        vendedor = int.Parse(miTablaEmpleadoVendedores.Rows[cbVendedor.SelectedIndex - 1]["id"].ToString());
                    }
                }
            }
            
            return vendedor;
        }

        public void Cargar()
        {
            string vendedor = "";
            string region = "";
            string provincia = "";
            string usuarios = "";
            string idUsuario = "";
            if (cbVendedor.SelectedIndex != -1)
            {
                if (cbVendedor.Text != "Todos")
                {
                    // The seller id is an int from obtenerVendedor, so it is concatenated rather
                    // than passed as a parameter.
                    vendedor = " and vendedorid  = " + obtenerVendedor().ToString();
                }
            }

            if (cbRegion.SelectedIndex != -1)
            {
                // "Todas" must match the region list exactly, including case.
                if (cbRegion.Text != "Todas")
                {
                    region = " and  region = @region ";
                }
            }

            if (cbProvincia.SelectedIndex != -1)
            {
                // The province list uses upper-case "TODAS", unlike the region list.
                if (cbProvincia.Text != "TODAS")
                {
                    provincia = " and provincia = @provincia ";
                }
            }

            // comboBoxUsuario accepts typed text, so SelectedIndex is -1 when the text matches no
            // item, and then no customer filter is applied.
            if (comboBoxUsuario.SelectedIndex != -1)
            {
                if (comboBoxUsuario.Text == "Todos")
                {
                    usuarios = "";
                }
                else
                {
                    idUsuario = miTablaClientes.Rows[comboBoxUsuario.SelectedIndex - 1]["id"].ToString();
                    usuarios = "  AND  id=  @idUsuario ";
                }
            }
            

            // Both bounds are inclusive on the date part, so the same day in both pickers returns
            // that single day. The "yyyy/M/d" format gives year, month and day without zero
            // padding.
            String TodasLasPreventas = FilasSelecionadas + " AND    CAST(FechaFactura AS DATE)  >=   '" + dateTimePicker1.Value.ToString("yyyy/M/d") + "'   AND" +
                                "   CAST(FechaFactura AS DATE)  <=   '" + dateTimePicker2.Value.ToString("yyyy/M/d") + "' " + vendedor + region + provincia + usuarios;
            try
            {
                MySqlConnection miConexion = new MySqlConnection(ConexionDB.obtenerConexion());
                MySqlDataAdapter miComando = new MySqlDataAdapter(TodasLasPreventas, miConexion);
                // All three parameters are added whether or not their clause was appended; the
                // query only refers to those whose clause is present.
                miComando.SelectCommand.Parameters.AddWithValue("@region", cbRegion.Text);
                miComando.SelectCommand.Parameters.AddWithValue("@provincia", cbProvincia.Text);
                miComando.SelectCommand.Parameters.AddWithValue("@idUsuario", idUsuario);

                DataSet PreventasBuscada = new DataSet();
                miComando.Fill(PreventasBuscada);
                   
                // The first table of the DataSet holds the UNION result.
                dataGridView1.DataSource = PreventasBuscada.Tables[0];

                // These names come from the first SELECT of the UNION. Renaming them there makes
                // these lookups throw, and the catch below swallows the error.
                dataGridView1.Columns["id"].Visible = false;
                dataGridView1.Columns["provincia"].Visible = false;
                dataGridView1.Columns["region"].Visible = false;
                dataGridView1.Columns["vendedorid"].Visible = false;

                MySqlCommand totalResultado = new MySqlCommand();
                totalResultado.CommandType = CommandType.Text;
                totalResultado.CommandText = "SELECT COUNT(TipoFactura) FROM factura WHERE TipoFactura = 'Contado'";
                totalResultado.Connection = miConexion;
                comboBoxestado.Text = "Todas";


            }
            catch (Exception)
            {

            }

        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
           

        }

        /// <summary>
        /// Fills a MostrarDetalleFactura window for the current grid row and shows it without
        /// blocking. Every query is keyed by Cells[0], the IDFactura column of the list query.
        /// Rows[0] is read without a count check, so each lookup relies on the preventa row
        /// existing.
        /// </summary>
        private void dataGridView1_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            MySqlConnection miConexion = new MySqlConnection(ConexionDB.obtenerConexion());
            MostrarDetalleFactura ventanaMostrarFactura = new MostrarDetalleFactura();
            // Both flags are set before Show so the window opens already in pre-sale mode with the
            // reprint button visible.
            ventanaMostrarFactura.preventa=true;
            ventanaMostrarFactura.buttonReimprimir.Visible=true;


            Console.WriteLine("SELECT ArticuloCodigo, ArticuloNombre, detatalle_preventa.Cantidad ,  FORMAT(Total, 2) AS Total" +
                "  from detatalle_preventa WHERE detatalle_preventa.IDFactura =" + dataGridView1.CurrentRow.Cells[0].Value.ToString());

            // Line items of the preventa go straight into the detail window's grid, with Total
            // formatted to two decimals by MySQL.
            MySqlDataAdapter miComandoDetalleFactura = new MySqlDataAdapter("SELECT ArticuloCodigo, ArticuloNombre, detatalle_preventa.Cantidad ,  FORMAT(Total, 2) AS Total" +
                "  from detatalle_preventa WHERE detatalle_preventa.IDFactura = @IDFactura", miConexion);
            miComandoDetalleFactura.SelectCommand.Parameters.AddWithValue("@IDFactura", dataGridView1.CurrentRow.Cells[0].Value.ToString());
            DataSet MostrarDetalle = new DataSet();
            miComandoDetalleFactura.Fill(MostrarDetalle);
            ventanaMostrarFactura.dataGridView1.DataSource = MostrarDetalle.Tables[0];

            // ClienteNuevo decides where the customer data lives: on the preventa row itself for
            // 'Y', or in usuarios otherwise.
            MySqlDataAdapter miComandoEsPersonalizado = new MySqlDataAdapter("SELECT ClienteNuevo,NombreCliente,CedulaCliente,TelefonoCliente,DireccionCliente " +
                  "  FROM  preventa WHERE  IDFactura = @IDFactura", miConexion);
            miComandoEsPersonalizado.SelectCommand.Parameters.AddWithValue("@IDFactura", dataGridView1.CurrentRow.Cells[0].Value.ToString());
            DataSet MostrarEsPersonalizado = new DataSet();
            miComandoEsPersonalizado.Fill(MostrarEsPersonalizado);


            if (MostrarEsPersonalizado.Tables[0].Rows[0][0].ToString() == "Y")
            {
                // For new customers the labels come from columns NombreCliente, CedulaCliente,
                // TelefonoCliente, DireccionCliente in that order, and labelCodigo is left as the
                // window set it.
                ventanaMostrarFactura.labelNombre.Text = "Nombre :" + MostrarEsPersonalizado.Tables[0].Rows[0][1].ToString();
                ventanaMostrarFactura.labelCedulaRNC.Text = "Cedula :" + MostrarEsPersonalizado.Tables[0].Rows[0][2].ToString();
                ventanaMostrarFactura.labelTelefono.Text = "Telefono :" + MostrarEsPersonalizado.Tables[0].Rows[0][3].ToString();
                ventanaMostrarFactura.labelDireccion.Text = "Direccion :" + MostrarEsPersonalizado.Tables[0].Rows[0][4].ToString();
            }
            else
            {
                // Column order here is Nombre, Cedula, Direccion, Telefono, id, unlike the branch
                // above, so the indexes below differ. The registered customer's code is shown as
                // "C-" plus usuarios.id.
                miComandoEsPersonalizado = new MySqlDataAdapter("SELECT Nombre, Cedula, Direccion, Telefono, id " +
                       "FROM usuarios, preventa WHERE usuarios.id =  preventa.IDusuario AND IDFactura = @IDFactura", miConexion);
                miComandoEsPersonalizado.SelectCommand.Parameters.AddWithValue("@IDFactura", dataGridView1.CurrentRow.Cells[0].Value.ToString());
                MostrarEsPersonalizado = new DataSet();
                miComandoEsPersonalizado.Fill(MostrarEsPersonalizado);
                ventanaMostrarFactura.labelNombre.Text = "Nombre :" + MostrarEsPersonalizado.Tables[0].Rows[0][0].ToString();
                ventanaMostrarFactura.labelCedulaRNC.Text = "Cedula :" + MostrarEsPersonalizado.Tables[0].Rows[0][1].ToString();
                ventanaMostrarFactura.labelDireccion.Text = "Direccion :" + MostrarEsPersonalizado.Tables[0].Rows[0][2].ToString();
                ventanaMostrarFactura.labelTelefono.Text = "Telefono :" + MostrarEsPersonalizado.Tables[0].Rows[0][3].ToString();
                ventanaMostrarFactura.labelCodigo.Text = "Codigo : C-" + MostrarEsPersonalizado.Tables[0].Rows[0][4].ToString();
            }
            
            miComandoEsPersonalizado = new MySqlDataAdapter("SELECT Total FROM preventa WHERE IDFactura = @IDFactura", miConexion);
            miComandoEsPersonalizado.SelectCommand.Parameters.AddWithValue("@IDFactura", dataGridView1.CurrentRow.Cells[0].Value.ToString());
            MostrarEsPersonalizado = new DataSet();
            miComandoEsPersonalizado.Fill(MostrarEsPersonalizado);

            // The stored total goes through FuncionesPropias.PonerComa before display.
            ventanaMostrarFactura.textBoxTotal.Text = "Total: " + FuncionesPropias.PonerComa(MostrarEsPersonalizado.Tables[0].Rows[0][0].ToString());

            int largoId = 0;
            // Takes the same Cells[0] value to work out how many leading prefix characters to skip
            // before parsing the numeric id.
            string miId = dataGridView1.CurrentRow.Cells[0].Value.ToString();

            // The && chains short-circuit on the first mismatched character. A value starting with
            // a digit fails every test at position 0, leaves largoId at 0 and parses whole, so
            // "15" gives 15. A leading 'P' skips two characters, so "P-15" gives 15.
            if (miId.ToUpper()[0] == 'V' && miId.ToUpper()[1] == 'C' && miId.ToUpper()[2] == 'O' && miId.ToUpper()[3] == '-') { largoId = 4; }
            else if (miId.ToUpper()[0] == 'V' && miId.ToUpper()[1] == 'C' && miId.ToUpper()[2] == 'R' && miId.ToUpper()[3] == '-') { largoId = 4; }
            else if (miId.ToUpper()[0] == 'V' && miId.ToUpper()[1] == 'C' && miId.ToUpper()[2] == 'E' && miId.ToUpper()[3] == '-') { largoId = 4; }
            else if (miId.ToUpper()[0] == 'V' && miId.ToUpper()[1] == 'C' && miId.ToUpper()[2] == 'R' && miId.ToUpper()[3] == 'E' && miId.ToUpper()[4] == '-') { largoId = 5; }
            else if (miId.ToUpper()[0] == 'V' && miId.ToUpper()[1] == 'C' && miId.ToUpper()[2] == 'O' && miId.ToUpper()[3] == 'F' && miId.ToUpper()[4] == '-') { largoId = 5; }
            else if (miId.ToUpper()[0] == 'V' && miId.ToUpper()[1] == 'C' && miId.ToUpper()[2] == 'R' && miId.ToUpper()[3] == 'F' && miId.ToUpper()[4] == '-') { largoId = 5; }
            else if (miId.ToUpper()[0] == 'V' && miId.ToUpper()[1] == 'C' && miId.ToUpper()[2] == 'O' && miId.ToUpper()[3] == 'G' && miId.ToUpper()[4] == '-') { largoId = 5; }
            else if (miId.ToUpper()[0] == 'V' && miId.ToUpper()[1] == 'C' && miId.ToUpper()[2] == 'R' && miId.ToUpper()[3] == 'G' && miId.ToUpper()[4] == '-') { largoId = 5; }
            else if (miId.ToUpper()[0] == 'C' && miId.ToUpper()[1] == 'O' && miId.ToUpper()[2] == 'C' && miId.ToUpper()[3] == '-') { largoId = 4; }
            else if (miId.ToUpper()[0] == 'C' && miId.ToUpper()[1] == 'O' && miId.ToUpper()[2] == 'C' && miId.ToUpper()[3] == 'R' && miId.ToUpper()[4] == '-') { largoId = 5; }
            else if (miId.ToUpper()[0] == 'R' && miId.ToUpper()[1] == 'I' && miId.ToUpper()[2] == '-') { largoId = 3; }
            else if (miId.ToUpper()[0] == 'R' && miId.ToUpper()[1] == 'E' && miId.ToUpper()[2] == '-') { largoId = 3; }
            else if (miId.ToUpper()[0] == 'F' && miId.ToUpper()[1] == '-') { largoId = 2; }
            else if (miId.ToUpper()[0] == 'F' && miId.ToUpper()[1] == 'R' && miId.ToUpper()[2] == '-') { largoId = 3; }
            else if (miId.ToUpper()[0] == 'P') { largoId = 2; }

            // int.Parse throws when the remaining text is not a plain integer.
            ventanaMostrarFactura.IDFactura = int.Parse(dataGridView1.CurrentRow.Cells[0].Value.ToString().Substring(largoId));
            ventanaMostrarFactura.Show();
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Only handler wired to the Buscar button; it reruns the whole search with the current
        /// filters.
        /// </summary>
        private void buttonBuscarFecha_Click_1(object sender, EventArgs e)
        {
            Cargar();
        }

        private void buttonbBuscFechaPers_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Releases designer components, then lets Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the filter panel docked at the top, the totals panel at the bottom and the
        /// read-only full-row-select grid filling the rest. Wires Load to frmPreventas_Load, the
        /// button to buttonBuscarFecha_Click_1 and grid double-click to
        /// dataGridView1_CellDoubleClick_1. The region, province and estado lists set here hold the
        /// exact "Todas"/"TODAS" strings Cargar compares against.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.panel4 = new Panel();
            this.cbProvincia = new ComboBox();
            this.label2 = new Label();
            this.label10 = new Label();
            this.cbRegion = new ComboBox();
            this.dateTimePicker2 = new DateTimePicker();
            this.dateTimePicker1 = new DateTimePicker();
            this.label8 = new Label();
            this.label7 = new Label();
            this.buttonBuscarFecha = new Button();
            this.cbVendedor = new ComboBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.comboBoxestado = new ComboBox();
            this.comboBoxUsuario = new ComboBox();
            this.label6 = new Label();
            this.label1 = new Label();
            this.panel5 = new Panel();
            this.labelTotalFact = new Label();
            this.label3 = new Label();
            this.panel1 = new Panel();
            this.dataGridView1 = new DataGridView();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = SystemColors.ControlDarkDark;
            this.panel4.Controls.Add(this.cbProvincia);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.cbRegion);
            this.panel4.Controls.Add(this.dateTimePicker2);
            this.panel4.Controls.Add(this.dateTimePicker1);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.buttonBuscarFecha);
            this.panel4.Controls.Add(this.cbVendedor);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.comboBoxestado);
            this.panel4.Controls.Add(this.comboBoxUsuario);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Location = new Point(0, 0);
            this.panel4.Margin = new Padding(4, 3, 4, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(1363, 174);
            this.panel4.TabIndex = 17;
            // 
            // cbProvincia
            // 
            this.cbProvincia.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbProvincia.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.cbProvincia.FormattingEnabled = true;
            this.cbProvincia.Items.AddRange(new object[] {
            "TODAS",
            "AZUA",
            "BAHORUCO",
            "BARAHONA",
            "DAJABON",
            "DIST. NACIONAL",
            "DUARTE",
            "EL SEYBO",
            "ELIAS PIÑA",
            "ESPAILLAT",
            "HATO MAYOR",
            "HERM. MIRABAL",
            "INDEP.",
            "LA ALTAGRACIA",
            "LA ROMANA",
            "LA VEGA",
            "M. T. SANCHEZ",
            "MON. NOUEL",
            "MONTE PTA.",
            "MONTECRISTI",
            "PEDERNALES",
            "PERAVIA",
            "PTO. PTA.",
            "SAMANA",
            "SAN CRISTOBAL",
            "SAN J. DE OCOA",
            "SAN JUAN",
            "SPM",
            "SAN. RAMIREZ",
            "SANTIAGO",
            "SANTIAGO ROD.",
            "STO. DGO.",
            "VALVERDE"});
            this.cbProvincia.Location = new Point(920, 125);
            this.cbProvincia.Margin = new Padding(4, 3, 4, 3);
            this.cbProvincia.Name = "cbProvincia";
            this.cbProvincia.Size = new Size(333, 32);
            this.cbProvincia.TabIndex = 183;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(788, 128);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(108, 24);
            this.label2.TabIndex = 182;
            this.label2.Text = "Provincia :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label10.ForeColor = Color.White;
            this.label10.Location = new Point(424, 125);
            this.label10.Margin = new Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(89, 24);
            this.label10.TabIndex = 184;
            this.label10.Text = "Region :";
            // 
            // cbRegion
            // 
            this.cbRegion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRegion.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.cbRegion.FormattingEnabled = true;
            this.cbRegion.Items.AddRange(new object[] {
            "Todas",
            "ESTE",
            "NORTE",
            "SUR",
            "SANTO DOMINGO"});
            this.cbRegion.Location = new Point(536, 125);
            this.cbRegion.Margin = new Padding(4, 3, 4, 3);
            this.cbRegion.Name = "cbRegion";
            this.cbRegion.Size = new Size(236, 32);
            this.cbRegion.TabIndex = 185;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "d/M/yyyy";
            this.dateTimePicker2.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(313, 68);
            this.dateTimePicker2.Margin = new Padding(4, 3, 4, 3);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(128, 24);
            this.dateTimePicker2.TabIndex = 153;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "d/M/yyyy";
            this.dateTimePicker1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(110, 68);
            this.dateTimePicker1.Margin = new Padding(4, 3, 4, 3);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(128, 24);
            this.dateTimePicker1.TabIndex = 152;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label8.ForeColor = Color.White;
            this.label8.Location = new Point(245, 68);
            this.label8.Margin = new Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(68, 24);
            this.label8.TabIndex = 150;
            this.label8.Text = "Hasta ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label7.ForeColor = Color.White;
            this.label7.Location = new Point(21, 68);
            this.label7.Margin = new Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(70, 24);
            this.label7.TabIndex = 151;
            this.label7.Text = "Desde";
            // 
            // buttonBuscarFecha
            // 
            this.buttonBuscarFecha.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.buttonBuscarFecha.Location = new Point(455, 68);
            this.buttonBuscarFecha.Margin = new Padding(4, 3, 4, 3);
            this.buttonBuscarFecha.Name = "buttonBuscarFecha";
            this.buttonBuscarFecha.Size = new Size(96, 37);
            this.buttonBuscarFecha.TabIndex = 149;
            this.buttonBuscarFecha.Text = "Buscar";
            this.buttonBuscarFecha.UseVisualStyleBackColor = true;
            this.buttonBuscarFecha.Click += new EventHandler(this.buttonBuscarFecha_Click_1);
            // 
            // cbVendedor
            // 
            this.cbVendedor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbVendedor.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point);
            this.cbVendedor.FormattingEnabled = true;
            this.cbVendedor.Location = new Point(161, 117);
            this.cbVendedor.Margin = new Padding(4, 3, 4, 3);
            this.cbVendedor.Name = "cbVendedor";
            this.cbVendedor.Size = new Size(250, 33);
            this.cbVendedor.TabIndex = 128;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point);
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(14, 120);
            this.label5.Margin = new Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(120, 25);
            this.label5.TabIndex = 127;
            this.label5.Text = "Vendedor:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(983, 12);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(74, 24);
            this.label4.TabIndex = 126;
            this.label4.Text = "Estado";
            this.label4.Visible = false;
            // 
            // comboBoxestado
            // 
            this.comboBoxestado.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxestado.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.comboBoxestado.FormattingEnabled = true;
            this.comboBoxestado.Items.AddRange(new object[] {
            "Todas",
            "Pago",
            "Pendiente",
            "Cancelado"});
            this.comboBoxestado.Location = new Point(1076, 12);
            this.comboBoxestado.Margin = new Padding(4, 3, 4, 3);
            this.comboBoxestado.Name = "comboBoxestado";
            this.comboBoxestado.Size = new Size(140, 32);
            this.comboBoxestado.TabIndex = 125;
            this.comboBoxestado.Visible = false;
            // 
            // comboBoxUsuario
            // 
            this.comboBoxUsuario.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point);
            this.comboBoxUsuario.FormattingEnabled = true;
            this.comboBoxUsuario.Location = new Point(656, 70);
            this.comboBoxUsuario.Margin = new Padding(4, 3, 4, 3);
            this.comboBoxUsuario.Name = "comboBoxUsuario";
            this.comboBoxUsuario.Size = new Size(427, 33);
            this.comboBoxUsuario.TabIndex = 124;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point);
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(558, 73);
            this.label6.Margin = new Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(100, 25);
            this.label6.TabIndex = 123;
            this.label6.Text = "Cliente :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI", 21.75F, FontStyle.Bold, GraphicsUnit.Point);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(2, 0);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(140, 40);
            this.label1.TabIndex = 12;
            this.label1.Text = "Preventa";
            this.label1.Visible = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = SystemColors.ControlDarkDark;
            this.panel5.Controls.Add(this.labelTotalFact);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Dock = DockStyle.Bottom;
            this.panel5.Location = new Point(0, 630);
            this.panel5.Margin = new Padding(4, 3, 4, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(1363, 62);
            this.panel5.TabIndex = 21;
            // 
            // labelTotalFact
            // 
            this.labelTotalFact.AutoSize = true;
            this.labelTotalFact.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point);
            this.labelTotalFact.ForeColor = Color.White;
            this.labelTotalFact.Location = new Point(209, 17);
            this.labelTotalFact.Margin = new Padding(4, 0, 4, 0);
            this.labelTotalFact.Name = "labelTotalFact";
            this.labelTotalFact.Size = new Size(25, 25);
            this.labelTotalFact.TabIndex = 0;
            this.labelTotalFact.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(5, 17);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(178, 25);
            this.label3.TabIndex = 0;
            this.label3.Text = "Total Facturas :";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 174);
            this.panel1.Margin = new Padding(4, 3, 4, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1363, 456);
            this.panel1.TabIndex = 23;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.White;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Margin = new Padding(4, 3, 4, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(1363, 456);
            this.dataGridView1.TabIndex = 21;
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick_1);
            // 
            // frmPreventas
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1363, 692);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "frmPreventas";
            this.Text = "frmPreventas";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frmPreventas_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
