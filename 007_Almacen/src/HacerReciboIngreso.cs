using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Net.Http;
using System.Net.Sockets;
using System.Windows.Forms;
using MySqlConnector;
using System.Drawing.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Almacen
{
    public partial class HacerReciboIngreso : Form
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox comboBoxIDCliente;
        public System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox comboBoxIDFactura;
        public System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox textBox2;
        /// <summary>
        /// Vendor rows in query order. Row i matches cbVendedor item i, which realizarAbono relies
        /// on to turn the selected vendor into an employee id.
        /// </summary>
        public System.Data.DataTable miTablaEmpleadoVendedores = new DataTable();
        public System.Data.DataTable miTablaClientes = new DataTable();
        /// <summary>
        /// Rebuilt by realizarAbono on every call to query the invoice's remaining balance
        /// (Adeudado - pagado) into dsDeudaAnterior.
        /// </summary>
        MySqlDataAdapter adDeudaAnterior = new MySqlDataAdapter();
        DataSet dsDeudaAnterior = new DataSet();
        /// <summary>
        /// Becomes true after the first realizarAbono call, so later calls for other grid rows skip
        /// inserting another abonos header and share the first one.
        /// </summary>
        private bool abonoRealizado = false;

        /// <summary>
        /// Code of the grid row currently being processed by realizarAbono, read from the "Codigo."
        /// cell.
        /// </summary>
        private string Codigo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxNombre;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.ComboBox comboBoxTipoPago;
        private System.Windows.Forms.Label label10;
        private System.Drawing.Printing.PrintDocument printDocumentPeq;
        private System.Drawing.Printing.PrintDocument printDocument2;
        private System.Windows.Forms.Label wer;
        private int CuncurrentY = 0;
        MySqlDataAdapter adRecibos = new MySqlDataAdapter();
        System.Data.DataTable dsRecibos = new DataTable();
        /// <summary>
        /// Length of the recognised prefix of Codigo, including its dash, as worked out in
        /// realizarAbono. For example, "VCO-12" gives 4, "COCR-7" gives 5 and "F-3" gives 2. It
        /// stays 0 when no prefix matches.
        /// </summary>
        private int Quitar = 0;
        public System.Windows.Forms.ComboBox textBoxNombreBanco;
        public System.Windows.Forms.TextBox textBoxNoCheque;
        private System.Windows.Forms.TextBox txtTotalAbonado;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.CheckBox checkBoxTipoImpresora;
        public System.Windows.Forms.ComboBox cbVendedor;
        private System.Windows.Forms.CheckBox checkTodos;
        private System.DateTime dateDesde;
        private System.DateTime dateHasta;
        private System.Windows.Forms.Button btnCobrar;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxPendiente;
        private System.Windows.Forms.TextBox textBoxpPagado;
        private System.Windows.Forms.TextBox textBoxAdeudado;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox checkbPagarTodo;
        private System.Windows.Forms.Button btmGuardar;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.Button btnDistribuir;
        private System.Windows.Forms.TextBox txtDistribuir;
        private System.Windows.Forms.CheckBox chSoloVencida;
        public System.Windows.Forms.Button buttonBuscarFactura;
        public System.Windows.Forms.Button buttonBuscar;
        private string modo = "T";
        private TextBox txtTelefono;
        private Label label11;
        private string telefonocliente = "";
        private string rncCliente = "";
        private string direccionCliente = "";
        private string telefonoCliente = "";
        private decimal totalPendiente = 0;
        private bool SaltarTitulo = false;
        private int IniciarDesde = 0;
        private System.ComponentModel.IContainer components = null;

        public HacerReciboIngreso()
        {
            InitializeComponent();
            // Routes editing-control events of dataGridView1 to the handler named
            // dataGridView2_EditingControlShowing.
            dataGridView1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridView2_EditingControlShowing);
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Fills cbVendedor with employees whose cargo is 'Vendedor' and whose estado is not
        /// 'Cancelado', highest id first. Items are appended without clearing, so index i lines up
        /// with table row i only when the combo starts empty.
        /// </summary>
        private void CargarEmpleadosVendedores()
        {
            MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter da = new MySqlDataAdapter(" SELECT id,nombreUsuario, nombre, apellido FROM empleados WHERE  estado<>'Cancelado'   and cargo = 'Vendedor' ORDER BY  ID DESC ", conexion);
            miTablaEmpleadoVendedores = new DataTable();
            da.Fill(miTablaEmpleadoVendedores);
            for (int i = 0; i < miTablaEmpleadoVendedores.Rows.Count; i++)
            {
                // The "E-" label holds only the name and surname. The employee id is recovered
                // later from the table row at the same index, not parsed from this text.
                cbVendedor.Items.Add("E-" + miTablaEmpleadoVendedores.Rows[i]["nombre"].ToString() + " " + miTablaEmpleadoVendedores.Rows[i]["apellido"].ToString());
            }
        }

        private void EstadoCuenta_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the client list, loads the vendors, and enables the payment-type combo, in that
        /// order.
        /// </summary>
        public void CargarComboClienteo()
        {


            MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion());
            comboBoxIDCliente.Items.Clear();
            comboBoxIDCliente.Items.Add("Todos");


            // Con esta consulta se cargaran solo los clintes que tienen una factura de credito en estado adeudado   
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT id, nombre FROM usuarios, factura   where factura.IDusuario = usuarios.id and factura.TipoFactura = 'credito' and factura.Estado = 'adeudado' group by usuarios.id ORDER BY  ID ASC", conexion);
            // The GROUP BY gives one row per client even when a client has several unpaid credit
            // invoices, so each client appears once in the combo.
            miTablaClientes = new DataTable();
            da.Fill(miTablaClientes);
            for (int i = 0; i < miTablaClientes.Rows.Count; i++)
            {
                comboBoxIDCliente.Items.Add("C-" + miTablaClientes.Rows[i]["id"].ToString() + " " + miTablaClientes.Rows[i]["nombre"].ToString());
            }
            comboBoxIDCliente.SelectedIndex = 0;
            // Loading vendors after the clients keeps cbVendedor filled before any payment can use
            // its index.
            CargarEmpleadosVendedores();
            comboBoxTipoPago.Enabled = true;
        }

        private void labelNombreCliente_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Refreshes the data for the current client selection and decides whether charging is
        /// allowed.
        /// </summary>
        public void BuscarCliente() 
        {
            // comboBoxTipoPago being enabled acts as the signal that loading has finished
            // (CargarComboClienteo enables it last). Before that point, no search is run.
            if (comboBoxTipoPago.Enabled)
            {
                BuscarDatos();
            }
            if (comboBoxIDCliente.Text == "Todos")
            {
                btnCobrar.Enabled = false;
            }
            else
            {
                btnCobrar.Enabled = true;
            }
           
            // Runs on every selection, whether or not BuscarDatos ran.
            FechaAtrasada();
        }
        private void comboBoxIDCliente_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The totals are emptied before the new search so figures from the previous client are
            // not shown with the new one.
            textBoxAdeudado.Text = "";
            textBoxPendiente.Text = "";
            textBoxpPagado.Text = "";
           
            textBoxNombre.Text = "";
            BuscarCliente();
        }

        private void comboBoxIDFactura_SelectedIndexChanged(object sender, EventArgs e)
        {
               // Runs on every change of the selected invoice.
               BuscarPorFactura();
        }

       

        private void buttonAbonar_Click(object sender, EventArgs e)
        {
            // The warning appears only when both the client and the invoice text are empty. If
            // either has text, the else branch is taken.
            if (comboBoxIDCliente.Text == "" && comboBoxIDFactura.Text == "")
            {
                MessageBox.Show("Debe selecionar un usuario y una factura");
            }
            else
            {
                try
                {

                }
                catch
                {
                    MessageBox.Show("abono incorrecto");
                }

            }

        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void textBoxAbono_TextChanged(object sender, EventArgs e)
        {
          
        }

        private void CalcularDeuda()
        {
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            // Opens the client picker modally. Nothing changes unless the user confirms with OK.
            ObtenerCliente busca = new ObtenerCliente();
            DialogResult resultado = busca.ShowDialog();
            if (resultado == DialogResult.OK)
            {
                // The text uses the same "C-id nombre" format as the combo items. This lets it
                // match the corresponding entry, whose index then locates the client in
                // miTablaClientes.
                comboBoxIDCliente.Text = "C-" + busca.dataGridView1.CurrentRow.Cells["id"].Value.ToString() + " " + busca.dataGridView1.CurrentRow.Cells["nombre"].Value.ToString();
                comboBoxIDCliente.Text = "C-" + busca.dataGridView1.CurrentRow.Cells["id"].Value.ToString() + " " + busca.dataGridView1.CurrentRow.Cells["nombre"].Value.ToString();
                // Contact details are kept in fields for later use. Only the identity of the
                // client goes into the combo.
                telefonoCliente = busca.dataGridView1.CurrentRow.Cells["Telefono"].Value.ToString();
                direccionCliente = busca.dataGridView1.CurrentRow.Cells["Direccion"].Value.ToString();
                rncCliente = busca.dataGridView1.CurrentRow.Cells["Cedula"].Value.ToString();
            }
        }

        private void buttonBuscarFactura_Click(object sender, EventArgs e)
        {
            buscarPorFactura();
        }
        /// <summary>
        /// Opens the picker of invoices still to be collected for the selected client and copies
        /// the chosen invoice code into comboBoxIDFactura.
        /// </summary>
        public void buscarPorFactura() 
        {
            if (comboBoxIDCliente.Text == "" || comboBoxIDCliente.SelectedIndex < 1)
            {
                MessageBox.Show("seleciona un cliente");
            }
            else
            {
                ObtenerFacturaPorCobrar busca = new ObtenerFacturaPorCobrar();
                // The client id comes from the row one below the combo index. For example, combo
                // index 3 reads table row 2.
                busca.SetCliente(miTablaClientes.Rows[comboBoxIDCliente.SelectedIndex - 1]["id"].ToString());
                busca.cargar();
                DialogResult resultado = busca.ShowDialog();
                if (resultado == DialogResult.OK)
                {
                    // The first cell of the chosen row is used as the invoice identifier.
                    comboBoxIDFactura.Text = busca.dataGridView1.CurrentRow.Cells[0].Value.ToString();
                }
            }
        }
        /// <summary>
        /// Applies the Abono entered in grid row index to its invoice. It expects the "Abono",
        /// "Pendiente", "Adeudado", "pagado" and "Codigo." cells to hold numeric text (or a code
        /// for the last one). It also expects a real client to be selected, because it reads
        /// miTablaClientes[SelectedIndex - 1].
        /// </summary>
        private void realizarAbono(string Codigo, int index)
        {
            MySqlConnection conexion;
            if (abonoRealizado != true)
            {
                MySqlConnection conexion1 = new MySqlConnection(ConexionDB.obtenerConexion());
                MySqlCommand comando1 = new MySqlCommand();
                float suma = 0;
                float suma1 = 0;
                // Adds up the payments of all grid rows, not just the current one, because the
                // single abonos header records the whole receipt. For example, abonos of 200 and
                // 300 give 500.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells["Abono"].Value.ToString() != "0")
                    {
                        suma = suma + float.Parse(dataGridView1.Rows[i].Cells["Abono"].Value.ToString());
                    }
                }
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    suma1 = suma1 + float.Parse(dataGridView1.Rows[i].Cells["Pendiente"].Value.ToString());
                }
                suma1 = suma1 - suma;
                string vendedor = "";

                // With no vendor selected the header stores -1. Otherwise the id comes from the
                // vendor row at the same index as the combo.
                if (cbVendedor.SelectedIndex == -1)
                {
                    vendedor = "-1";
                }
                else
                {
                    vendedor = miTablaEmpleadoVendedores.Rows[cbVendedor.SelectedIndex]["id"].ToString();
                }

                string fecha = DateTime.Now.ToString("yyyy-MM-dd");
                string idusuario = miTablaClientes.Rows[comboBoxIDCliente.SelectedIndex - 1]["id"].ToString();
                // The previous balance is the pending total shown on screen, stripped of thousands
                // commas and the dollar sign so the database receives a plain number.
                string totalbalanceanterim = textBoxPendiente.Text.Replace(",", "").Replace("$", "");
                string totalabonado = suma.ToString() ;
                // New balance = shown pending total - sum of abonos. For example, "$1,500.00"
                // pending and 500 paid gives 1500 - 500 = 1000.
                string totalbalanceactual = (float.Parse(FuncionesPropias.QuitaCaracter(textBoxPendiente.Text, ',').Replace(",", "").Replace("$", "")) - float.Parse(FuncionesPropias.QuitaCaracter(totalabonado, ',').Replace(",", "").Replace("$", ""))).ToString();
                string vendedor1 = vendedor.ToString();

                // If an online payment is loaded in Principal2.DTPagoOnline, its first row's id is
                // attached to the header. Otherwise the column is NULL.
                int? idPago = null;
                if (Principal2.DTPagoOnline != null && Principal2.DTPagoOnline.Rows.Count > 0)
                {
                    idPago = int.Parse(Principal2.DTPagoOnline.Rows[0]["idpago_online"].ToString());
                }
                
                // Each empty text value is sent as DBNull instead of an empty string. The employee
                // and payment method are sent as they are.
                string queryInsert = "INSERT INTO abonos (fecha, IDUsuraio, TotalBalanceAnt, TotalAbonadoAhora, TotalBalanceActual, vendedor,id_pago_online,IDEmpleado,metodopago ) VALUES (@Fecha, @IDUsuraio, @TotalBalanceAnterior, @TotalAbonadoAhora, @TotalBalanceActual, @Vendedor, @id_pago_online, @IDEmpleado, @metodopago)";
                using (MySqlCommand cmd = new MySqlCommand(queryInsert, conexion1))
                {
                    cmd.Parameters.AddWithValue("@Fecha", string.IsNullOrEmpty(fecha) ? (object)DBNull.Value : fecha);
                    cmd.Parameters.AddWithValue("@IDUsuraio", string.IsNullOrEmpty(idusuario) ? (object)DBNull.Value : idusuario);
                    cmd.Parameters.AddWithValue("@TotalBalanceAnterior", string.IsNullOrEmpty(totalbalanceanterim) ? (object)DBNull.Value : totalbalanceanterim);
                    cmd.Parameters.AddWithValue("@TotalAbonadoAhora", string.IsNullOrEmpty(totalabonado) ? (object)DBNull.Value : totalabonado);
                    cmd.Parameters.AddWithValue("@TotalBalanceActual", string.IsNullOrEmpty(totalbalanceactual) ? (object)DBNull.Value : totalbalanceactual);
                    cmd.Parameters.AddWithValue("@Vendedor", string.IsNullOrEmpty(vendedor1) ? (object)DBNull.Value : vendedor1);
                    cmd.Parameters.AddWithValue("@IDEmpleado", FuncionesPropias.IDusuaruio);
                    cmd.Parameters.AddWithValue("@id_pago_online", idPago.HasValue ? (object)idPago.Value : DBNull.Value);
                    cmd.Parameters.AddWithValue("@metodopago", comboBoxTipoPago.Text);
                    conexion1.Open();
                    cmd.ExecuteNonQuery();
                    conexion1.Close();
                }

                try
                {
                    MySqlCommand insertarRecoibo = new MySqlCommand();
                    insertarRecoibo.CommandType = CommandType.Text;
                    insertarRecoibo.CommandText = "SELECT  idabonos FROM abonos ORDER BY idabonos DESC limit 1";
                    insertarRecoibo.Connection = conexion1;
                    DataSet dsAlcuenta = new DataSet();
                    conexion1.Open();
                    int ultimoAbono = Convert.ToInt32(insertarRecoibo.ExecuteScalar());
                    conexion1.Close();
                }
                catch
                {

                }
            }
            // Set whether or not the header was inserted on this call, so every later call for
            // this form instance skips the header block.
            abonoRealizado = true;

            //En este boton se actualiza la tabla factua seleccionada por el usuaio para realizarle un asbono
            conexion = new MySqlConnection(ConexionDB.obtenerConexion());
            // Remaining balance of this row's invoice, looked up by the digits taken from its
            // code.
            adDeudaAnterior = new MySqlDataAdapter("SELECT (Adeudado-pagado) FROM factura where idFactura = @IDFactura", conexion);
            adDeudaAnterior.SelectCommand.Parameters.AddWithValue("@IDFactura", FuncionesPropias.ExtraerNumeros(dataGridView1.Rows[index].Cells["Codigo."].Value.ToString()));
            dsDeudaAnterior = new DataSet();
            adDeudaAnterior.Fill(dsDeudaAnterior);

            // Only the exact text "0" is treated as settled. A value such as "0.00" falls through
            // to the comparisons below.
            if (dataGridView1.Rows[index].Cells["Pendiente"].Value.ToString() == "0")
            {
                MessageBox.Show("la deuda esta saldada");
            }
            else
            {
                // Full payment: the abono equals the pending amount when both are parsed as
                // doubles. For example, Pendiente 300 and Abono 300 takes this path.
                if (double.Parse(dataGridView1.Rows[index].Cells["Abono"].Value.ToString()) == double.Parse(dataGridView1.Rows[index].Cells["Pendiente"].Value.ToString()))
                {
                    MySqlConnection conexion3 = new MySqlConnection(ConexionDB.obtenerConexion());
                    MySqlCommand primero = new MySqlCommand();
                    Quitar = 0;
                    Codigo = dataGridView1.Rows[index].Cells["Codigo."].Value.ToString();
                    // Prefixes are tested in order, and each must end in '-'. For example,
                    // "VCRE-15" fails the "VCR-" test at position 3 (an 'E' rather than '-') and
                    // then matches the five-character test, so Quitar becomes 5. A code that
                    // starts with one of these letter runs but is shorter than the positions being
                    // checked throws IndexOutOfRangeException, and so does an empty code.
                    if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'O' && Codigo.ToUpper()[3] == '-')
                    {
                        Quitar = 4;
                    }
                    else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'R' && Codigo.ToUpper()[3] == '-')
                    {
                        Quitar = 4;
                    }
                    else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'E' && Codigo.ToUpper()[3] == '-')
                    {
                        Quitar = 4;
                    }
                    else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'R' && Codigo.ToUpper()[3] == 'E' && Codigo.ToUpper()[4] == '-')
                    {
                        Quitar = 5;

                    }
                    else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'O' && Codigo.ToUpper()[3] == 'F' && Codigo.ToUpper()[4] == '-')
                    {
                        Quitar = 5;

                    }
                    else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'R' && Codigo.ToUpper()[3] == 'F' && Codigo.ToUpper()[4] == '-')
                    {
                        Quitar = 5;

                    }
                    else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'O' && Codigo.ToUpper()[3] == 'G' && Codigo.ToUpper()[4] == '-')
                    {
                        Quitar = 5;


                    }
                    else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'R' && Codigo.ToUpper()[3] == 'G' && Codigo.ToUpper()[4] == '-')
                    {
                        Quitar = 5;


                    }
                    else if (Codigo.ToUpper()[0] == 'C' && Codigo.ToUpper()[1] == 'O' && Codigo.ToUpper()[2] == 'C' && Codigo.ToUpper()[3] == '-')
                    {
                        Quitar = 4;
                    }
                    else if (Codigo.ToUpper()[0] == 'C' && Codigo.ToUpper()[1] == 'O' && Codigo.ToUpper()[2] == 'C' && Codigo.ToUpper()[3] == 'R' && Codigo.ToUpper()[4] == '-')
                    {
                        Quitar = 5;

                    }
                    else if (Codigo.ToUpper()[0] == 'R' && Codigo.ToUpper()[1] == 'I' && Codigo.ToUpper()[2] == '-')
                    {
                        Quitar = 3;
                    }
                    else if (Codigo.ToUpper()[0] == 'R' && Codigo.ToUpper()[1] == 'E' && Codigo.ToUpper()[2] == '-')
                    {
                        Quitar = 3;
                    }
                    else if (Codigo.ToUpper()[0] == 'F' && Codigo.ToUpper()[1] == '-')
                    {
                        Quitar = 2;
                    }
                    else if (Codigo.ToUpper()[0] == 'F' && Codigo.ToUpper()[1] == 'R' && Codigo.ToUpper()[2] == '-')
                    {
                        Quitar = 3;
                    }

                    // Marks the invoice as 'pago' and sets pagado to the row's Adeudado (commas
                    // removed), so Adeudado - pagado becomes zero for it.
                    primero.CommandText = "UPDATE factura SET estado='pago' , pagado = @Pagado WHERE IDFactura = @IDFactura";
                    primero.Parameters.AddWithValue("@Pagado", QuitaCaracter(dataGridView1.Rows[index].Cells["Adeudado"].Value.ToString(), ','));
                    primero.Parameters.AddWithValue("@IDFactura", FuncionesPropias.ExtraerNumeros(dataGridView1.Rows[index].Cells["Codigo."].Value.ToString()));
                    // The last SQL text executed is shown in textBox1.
                    textBox1.Text = primero.CommandText;
                    primero.CommandType = CommandType.Text;
                    primero.Connection = conexion3;
                    conexion3.Open();
                    primero.ExecuteNonQuery();
                    conexion3.Close();

                    MySqlConnection conexion1 = new MySqlConnection(ConexionDB.obtenerConexion());
                    MySqlCommand comando1 = new MySqlCommand();
                    comando1 = new MySqlCommand();
                    comando1.CommandText = "UPDATE factura SET estado='pago' , pagado = @Pagado WHERE IDFactura = @IDFactura";
                    comando1.Parameters.AddWithValue("@Pagado", QuitaCaracter(dataGridView1.Rows[index].Cells["Adeudado"].Value.ToString(), ','));
                    comando1.Parameters.AddWithValue("@IDFactura", FuncionesPropias.ExtraerNumeros(dataGridView1.Rows[index].Cells["Codigo."].Value.ToString()));
                    textBox1.Text = comando1.CommandText;
                    comando1.CommandType = CommandType.Text;
                    comando1.Connection = conexion1;
                    conexion1.Open();
                    comando1.ExecuteNonQuery();
                    conexion1.Close();

                    MySqlConnection conexion2 = new MySqlConnection(ConexionDB.obtenerConexion());
                    MySqlCommand comando = new MySqlCommand();
                    comando = new MySqlCommand();
                    // Writes the history line with Codigo 'RI', Estado 'Normal' and an empty nota.
                    // ndocumento reuses the cheque number. idabonos is taken from the newest
                    // abonos row, which is the header inserted above as long as no other abonos
                    // insert happened in between.
                    comando.CommandText = "INSERT INTO historialabonos (Fecha,Importe,IDUsuraio,IDFactura,Codigo,Estado,CodFactura, NoCheque, NombreBanco, nota,ndocumento,metodopago, MontoPend,Acreditado,balance,idabonos) VALUES(NOW(), @Importe, @IDUsuraio, @IDFactura,'RI','Normal', @CodFactura, @NoCheque, @NombreBanco, '', @NoCheque, @MetodoPago, @MontoPend, @Acreditado, @Balance, (SELECT idabonos FROM abonos order by idabonos desc limit 1) )";
                    comando.Parameters.AddWithValue("@Importe", FuncionesPropias.QuitaCaracter(QuitaCaracter(dataGridView1.Rows[index].Cells["Abono"].Value.ToString(),','),','));
                    comando.Parameters.AddWithValue("@IDUsuraio", miTablaClientes.Rows[comboBoxIDCliente.SelectedIndex - 1]["id"].ToString());
                    comando.Parameters.AddWithValue("@IDFactura", FuncionesPropias.ExtraerNumeros(dataGridView1.Rows[index].Cells["Codigo."].Value.ToString()));
                    comando.Parameters.AddWithValue("@MontoPend", FuncionesPropias.QuitaCaracter(dataGridView1.Rows[index].Cells["Pendiente"].Value.ToString(), ','));
                    comando.Parameters.AddWithValue("@Acreditado", FuncionesPropias.QuitaCaracter(dataGridView1.Rows[index].Cells["Adeudado"].Value.ToString(),','));
                    // Balance after this payment = Pendiente - Abono, which is 0 in this branch
                    // (for example, 300 - 300).
                    comando.Parameters.AddWithValue("@Balance", (float.Parse(dataGridView1.Rows[index].Cells["Pendiente"].Value.ToString()) - float.Parse(dataGridView1.Rows[index].Cells["Abono"].Value.ToString())).ToString());
                    comando.Parameters.AddWithValue("@CodFactura", dataGridView1.Rows[index].Cells["Codigo."].Value.ToString());
                    comando.Parameters.AddWithValue("@NoCheque", textBoxNoCheque.Text);
                    comando.Parameters.AddWithValue("@NombreBanco", textBoxNombreBanco.Text);
                    comando.Parameters.AddWithValue("@MetodoPago", comboBoxTipoPago.Text);
                    comando.CommandType = CommandType.Text;
                    comando.Connection = conexion2;
                    conexion2.Open();
                    comando.ExecuteNonQuery();
                    conexion2.Close();
                    MessageBox.Show("Deuda Saldada");

                }

                //inicio de restar a el abono creado si el abono es inferior a la factura
                if (double.Parse(dataGridView1.Rows[index].Cells["Abono"].Value.ToString()) < double.Parse(dataGridView1.Rows[index].Cells["Pendiente"].Value.ToString()))
                {
                    Quitar = 0;
                    Codigo = dataGridView1.Rows[index].Cells["Codigo."].Value.ToString();
                    if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'O' && Codigo.ToUpper()[3] == '-')
                    {
                        Quitar = 4;
                    }
                    else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'R' && Codigo.ToUpper()[3] == '-')
                    {
                        Quitar = 4;
                    }
                    else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'E' && Codigo.ToUpper()[3] == '-')
                    {
                        Quitar = 4;
                    }
                    else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'R' && Codigo.ToUpper()[3] == 'E' && Codigo.ToUpper()[4] == '-')
                    {
                        Quitar = 5;

                    }
                    else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'O' && Codigo.ToUpper()[3] == 'F' && Codigo.ToUpper()[4] == '-')
                    {
                        Quitar = 5;

                    }
                    else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'R' && Codigo.ToUpper()[3] == 'F' && Codigo.ToUpper()[4] == '-')
                    {
                        Quitar = 5;

                    }
                    else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'O' && Codigo.ToUpper()[3] == 'G' && Codigo.ToUpper()[4] == '-')
                    {
                        Quitar = 5;


                    }
                    else if (Codigo.ToUpper()[0] == 'V' && Codigo.ToUpper()[1] == 'C' && Codigo.ToUpper()[2] == 'R' && Codigo.ToUpper()[3] == 'G' && Codigo.ToUpper()[4] == '-')
                    {
                        Quitar = 5;


                    }
                    else if (Codigo.ToUpper()[0] == 'C' && Codigo.ToUpper()[1] == 'O' && Codigo.ToUpper()[2] == 'C' && Codigo.ToUpper()[3] == '-')
                    {
                        Quitar = 4;
                    }
                    else if (Codigo.ToUpper()[0] == 'C' && Codigo.ToUpper()[1] == 'O' && Codigo.ToUpper()[2] == 'C' && Codigo.ToUpper()[3] == 'R' && Codigo.ToUpper()[4] == '-')
                    {
                        Quitar = 5;

                    }
                    else if (Codigo.ToUpper()[0] == 'R' && Codigo.ToUpper()[1] == 'I' && Codigo.ToUpper()[2] == '-')
                    {
                        Quitar = 3;
                    }
                    else if (Codigo.ToUpper()[0] == 'R' && Codigo.ToUpper()[1] == 'E' && Codigo.ToUpper()[2] == '-')
                    {
                        Quitar = 3;
                    }
                    else if (Codigo.ToUpper()[0] == 'F' && Codigo.ToUpper()[1] == '-')
                    {
                        Quitar = 2;
                    }
                    else if (Codigo.ToUpper()[0] == 'F' && Codigo.ToUpper()[1] == 'R' && Codigo.ToUpper()[2] == '-')
                    {
                        Quitar = 3;
                    }


                    MySqlConnection conexion1 = new MySqlConnection(ConexionDB.obtenerConexion());
                    MySqlCommand comando1 = new MySqlCommand();
                    // Same history layout as the full-payment case. The row's Pendiente and
                    // Adeudado are recorded as MontoPend and Acreditado.
                    comando1.CommandText = "INSERT INTO historialabonos  (Fecha,Importe,IDUsuraio,IDFactura,Codigo,Estado,CodFactura, NoCheque, NombreBanco,nota,ndocumento,metodopago, MontoPend,Acreditado,balance,idabonos) VALUES(NOW(), @Importe, @IDUsuraio, @IDFactura,'RI','Normal', @CodFactura, @NoCheque, @NombreBanco, '', @NoCheque, @MetodoPago , @MontoPend, @Acreditado, @Balance, (SELECT idabonos FROM abonos order by idabonos desc limit 1) )";
                    comando1.Parameters.AddWithValue("@Importe", FuncionesPropias.QuitaCaracter(FuncionesPropias.QuitaCaracter(dataGridView1.Rows[index].Cells["Abono"].Value.ToString(),','),','));
                    comando1.Parameters.AddWithValue("@IDUsuraio", miTablaClientes.Rows[comboBoxIDCliente.SelectedIndex - 1]["id"].ToString());
                    comando1.Parameters.AddWithValue("@IDFactura", FuncionesPropias.ExtraerNumeros(dataGridView1.Rows[index].Cells["Codigo."].Value.ToString()));
                    comando1.Parameters.AddWithValue("@MontoPend", FuncionesPropias.QuitaCaracter(dataGridView1.Rows[index].Cells["Pendiente"].Value.ToString(), ','));
                    comando1.Parameters.AddWithValue("@Acreditado", FuncionesPropias.QuitaCaracter(dataGridView1.Rows[index].Cells["Adeudado"].Value.ToString(),','));
                    // For example, Pendiente 500 - Abono 200 is stored as balance 300.
                    comando1.Parameters.AddWithValue("@Balance", FuncionesPropias.QuitaCaracter((float.Parse(dataGridView1.Rows[index].Cells["Pendiente"].Value.ToString()) - float.Parse(dataGridView1.Rows[index].Cells["Abono"].Value.ToString())).ToString(),','));
                    comando1.Parameters.AddWithValue("@CodFactura", dataGridView1.Rows[index].Cells["Codigo."].Value.ToString());
                    comando1.Parameters.AddWithValue("@NoCheque", textBoxNoCheque.Text);
                    comando1.Parameters.AddWithValue("@NombreBanco", textBoxNombreBanco.Text);
                    comando1.Parameters.AddWithValue("@MetodoPago", comboBoxTipoPago.Text);
                    textBox1.Text = comando1.CommandText;
                    comando1.CommandType = CommandType.Text;
                    comando1.Connection = conexion1;
                    conexion1.Open();
                    comando1.ExecuteNonQuery();
                    conexion1.Close();

                    // New paid amount = previously paid + this abono. For example, pagado 100 +
                    // Abono 200 gives 300, so Adeudado - pagado shrinks by exactly the abono.
                    double nueva = (double.Parse(dataGridView1.Rows[index].Cells["pagado"].Value.ToString()) + double.Parse(dataGridView1.Rows[index].Cells["Abono"].Value.ToString()));

                    MySqlConnection conexion12 = new MySqlConnection(ConexionDB.obtenerConexion());
                    MySqlCommand comando12 = new MySqlCommand();
                    comando12.CommandText = "UPDATE factura SET pagado = @Pagado WHERE IDFactura = @IDFactura";
                    comando12.Parameters.AddWithValue("@Pagado", nueva);
                    comando12.Parameters.AddWithValue("@IDFactura", FuncionesPropias.ExtraerNumeros(dataGridView1.Rows[index].Cells["Codigo."].Value.ToString()));
                    comando12.CommandType = CommandType.Text;
                    comando12.Connection = conexion12;
                    conexion12.Open();
                    comando12.ExecuteNonQuery();
                    conexion12.Close();
                    // Only this partial path clears the cheque number. After a full payment the
                    // number stays for the next row processed.
                    textBoxNoCheque.Text = "";
                }

                // FIN DE RESTAR A EL ABONO CREADO EN LA TABLA HISTORIAL

                if (double.Parse(dataGridView1.Rows[index].Cells["Abono"].Value.ToString()) > double.Parse(dataGridView1.Rows[index].Cells["Pendiente"].Value.ToString()))
                {
                    MessageBox.Show("la deuda actual es de :" + dataGridView1.Rows[index].Cells["Pendiente"].Value.ToString());
                }
            }
            // Runs at the end of every call, including when the row was already settled or
            // overpaid.
            txtDistribuir.Text = "";
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {

        }
    }
}
