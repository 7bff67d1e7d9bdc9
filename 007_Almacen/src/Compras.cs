/*
 * Runs a sales invoice form in which products are added to a grid, re-priced and toggled between
 * retail and wholesale units, with totals and tax recalculated after each grid click. The
 * constructor only builds controls; Compras_Load does the rest, setting the look for presales,
 * calling cargarVentana for column layout, mode and permission visibility, then filling the shared
 * product search adapter and loading fiscal numbers. Clicks on the price column open a
 * CambioPrecio dialog whose result can also add a zero-price promotion row.
 * comprobarDuplicidadOferta allows only one such row per product. Clicks on the format column go
 * through ponerPorMayorDetalle.
 */
using MdiTabControl;
using MySqlConnector;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text.Json;
using System.Windows.Forms;

namespace Almacen
{
    public partial class Compras : Form
    {
        /// <summary>
        /// Form controls. dataGridViewFactura, comboBoxID, txtDias and cbVendedor are public, so
        /// code outside this class can reach them directly.
        /// </summary>
        private Label Total;
        private TextBox textBoxToTal;
        private Button buttonFacturar;
        private Label label6;
        private TextBox textBoxITBIS;
        private TextBox textBoxBuscPorNombre;
        private TextBox textBoxTelefono;
        private TextBox textBoxDireccion;
        private TextBox textBoxRNC;
        private Label label7;
        private Label label8;
        private Label label10;
        private Label label9;
        private Label label11;
        private CheckBox checkBoxTipoFactura;
        private Panel panel1;
        private Button buttonBorrar;
        private Label label13;
        private TextBox textBoxBusqueda;
        public DataGridView dataGridViewFactura;
        private Panel panel2;
        private Panel panel3;
        private Button button2;
        private TextBox textBoxMaxAcreditar;
        private TextBox textBoxDeudaActual;
        private Label label2;
        private Label label1;
        private ComboBox comboBoxFacturaEspeciales;
        private Label label4;
        private Button buttonGuardar;
        private Label label3;
        private ComboBox comboBoxImportar;
        private Label label5;
        private TextBox textBoxPAdelantado;
        private TextBox textBoxBusquedaMano;
        private CheckBox checkBoxPreguntarCantidad;
        private PrintDialog printDialog1;
        private PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        private TextBox textBoxDescuento;
        private Label label12;
        private Button buttonAplicarDescuento;
        private PrintDocument printDocument2;
        private CheckBox checkBoxTipoImpresora;
        private ComboBox comboBoxEmpleados;
        private Label label14;
        private CheckBox IMEIcheckBox;
        private DateTimePicker dateTimePicker1;
        private Button txtNota;
        private TextBox txtSubTotal;
        private Label label15;
        private CheckBox chModoB;
        private TextBox txtventaGravada;
        private Label label16;
        public ComboBox comboBoxID;
        private Label label17;
        private Label label18;
        private TextBox txtEstadoCliente;
        private Button btnEnviar;
        private Label label19;
        private TextBox txtArticulo;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem editarArticuloToolStripMenuItem;
        public TextBox txtDias;
        private Label label20;
        private CheckBox ckVentaExterne;
        private System.Windows.Forms.Timer timer1;
        private Label labEstado;
        public ComboBox cbVendedor;
        private Button btnDisponibilidad;
        private Button btnEditar;
        private NumericUpDown numericUpDown1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewButtonColumn Column9;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewButtonColumn Column5;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn SubArticulo;
        private DataGridViewTextBoxColumn IDArticuloPadre;
        private DataGridViewTextBoxColumn SubDividir;
        private DataGridViewTextBoxColumn diferenciaEditar;
        private DataGridViewTextBoxColumn editado;
        private Label lbPreventa;

        /// <summary>
        /// Grid column positions used throughout the class. Column 9 has no named index here, and
        /// cargarVentana hides it together with the other columns from 8 to 13.
        /// </summary>
        Int32 ColumnID = 0;
        Int32 ColumnCodigo = 1;
        Int32 ColumnNombre = 2;
        Int32 ColumnDisponible = 3;
        Int32 ColumnPrecio = 4;
        Int32 ColumnCantidad = 5;
        Int32 Formato = 6;
        Int32 ColumnTotal = 7;
        /// <summary>
        /// Column 8 holds the row's pricing mode as text, "Detalle", "Pormayor" or "Unidad". The
        /// click handler branches on it even though the column is hidden.
        /// </summary>
        Int32 ColumnP_D = 8;
        Int32 GrupoITBIS = 10;
        string NoFacturaImpresa = "";
        string NCFGlobal = "";
        bool BorrarTelefobo = false;
        decimal VentaGrabada = 0;
        decimal VentaExenta = 0;
        decimal VentaBruta = 0;
        decimal Descuento = 0;
        Int32 IDFactura = 0;
        /// <summary>
        /// Public so the caller can mark the form as a presale before it loads. Compras_Load then
        /// recolors the panels and hides the send and invoice-type controls, and the click handler
        /// skips ComprobarDisponibles.
        /// </summary>
        public bool preventa = false;
        bool desdePreventa = false;
        int? id_factura_online = null;
        decimal vuelta = 0;
        decimal DeudaActual = 0;
        DateTime fechaVencimientoComprobanteOnline;
        public DataTable DTFacturaOnline = new DataTable();

        Int32 IDPreventa = 0;
        bool cargandoEditado = false;
        bool alertasCredito = true;
        public string notaFactura = "";
        decimal efectivoRecibido = 0;
        public DataTable miTablaEmpleadoVendedores = new DataTable();
        decimal ventaGravadatotal = 0;
        decimal itbistotal = 0;
        bool Guardar = false;
        /// <summary>
        /// Form-wide connection used by the product search adapter built in Compras_Load. The click
        /// handler declares local variables with the same name, so its queries use their own
        /// connections and do not use this one.
        /// </summary>
        MySqlConnection MySqlConnection1 = new MySqlConnection(ConexionDB.obtenerConexion());
        bool editar = false;
        Int32 CuncurrentY = 0;
        int x = 0;
        Boolean SaltarTitulo = false;
        Boolean SaltarArticulos = false;
        Int32 IniciarDesde = 0;
        int indexEmpleado = 0;
        DataTable miTablaEmpleado = new DataTable();
        Boolean Enviar = false;
        HashSet<string> usedCodes = new HashSet<string>();
        Random random = new Random();
        /// <summary>
        /// Filled once by GenerateCode when the form loads.
        /// </summary>
        string uniqueCode = "";
        /// <summary>
        /// Stays true while cargarVentana runs and is cleared at its end, so other code can tell
        /// the setup pass apart from later user changes.
        /// </summary>
        bool iniciando = true;
        private System.ComponentModel.IContainer components = null;







        /// <summary>
        /// The grid setup runs after InitializeComponent because InitializeComponent creates the
        /// controls it configures.
        /// </summary>
        public Compras()
        {
            InitializeComponent();
            MyDataGridViewInitializationMethod();

        }

        /// <summary>
        /// Lays out the invoice grid, loads the client and employee lists, and sets control
        /// visibility from the working mode and the user's permissions. Compras_Load calls it
        /// before it builds the product search.
        /// </summary>
        public void cargarVentana()
        {
            textBoxBusqueda.Select();
            // Hides the ID, availability and pricing-mode columns and the last columns from 9 to
            // 13. The code still reads their values.
            dataGridViewFactura.Columns[0].Visible = false;
            dataGridViewFactura.Columns[3].Visible = false;
            dataGridViewFactura.Columns[8].Visible = false;
            dataGridViewFactura.Columns[9].Visible = false;
            dataGridViewFactura.Columns[10].Visible = false;
            dataGridViewFactura.Columns[11].Visible = false;
            dataGridViewFactura.Columns[12].Visible = false;
            dataGridViewFactura.Columns[13].Visible = false;
            // Quantity (column 5) and columns 11 to 13 are left editable. All other columns shown
            // here are read-only, so price changes have to go through the CambioPrecio dialog.
            dataGridViewFactura.Columns[0].ReadOnly = true;
            dataGridViewFactura.Columns[1].ReadOnly = true;
            dataGridViewFactura.Columns[2].ReadOnly = true;
            dataGridViewFactura.Columns[3].ReadOnly = true;
            dataGridViewFactura.Columns[4].ReadOnly = true;
            dataGridViewFactura.Columns[6].ReadOnly = true;
            dataGridViewFactura.Columns[7].ReadOnly = true;
            dataGridViewFactura.Columns[8].ReadOnly = true;
            dataGridViewFactura.Columns[9].ReadOnly = true;
            dataGridViewFactura.Columns[10].ReadOnly = true;
            CargarCLientes();
            // The special-invoice combo holds "Consumidor final" only while the employee lists
            // load, and ends on "FACTURA".
            comboBoxFacturaEspeciales.Text = "Consumidor final";
            CargarEmpleados();
            CargarEmpleadosVendedores();
            comboBoxFacturaEspeciales.Text = "FACTURA";
            // In Fill mode the weights are relative. The name column at 250 gets five times the
            // width of each column at 50.
            dataGridViewFactura.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewFactura.Columns[ColumnTotal].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewFactura.Columns[ColumnTotal].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewFactura.Columns[1].FillWeight = 50;
            dataGridViewFactura.Columns[2].FillWeight = 250;
            dataGridViewFactura.Columns[3].FillWeight = 50;
            dataGridViewFactura.Columns[4].FillWeight = 50;
            dataGridViewFactura.Columns[5].FillWeight = 50;
            dataGridViewFactura.Columns[6].FillWeight = 50;
            dataGridViewFactura.Columns[7].FillWeight = 50;
            dataGridViewFactura.Columns[8].FillWeight = 50;
            dataGridViewFactura.Columns[9].FillWeight = 50;
            dataGridViewFactura.Columns[10].FillWeight = 50;
            dataGridViewFactura.Columns[11].FillWeight = 50;
            dataGridViewFactura.Columns[12].FillWeight = 50;
            dataGridViewFactura.Columns[13].FillWeight = 50;



            // Saved weights under the key "dgc" override the defaults just set. Any error while
            // loading them is swallowed, so the defaults stay in place.
            try
            {
                CargarFillWeightsDesdeXml(dataGridViewFactura, "dgc");
            }
            catch { }
            // "Mixto" with estado false, and "ModoA", force chModoB on and hide it. "Mixto" with
            // estado true unchecks it and leaves it visible. Any other mode only hides it and does
            // not change its checked state.
            if (InicioSecc.ModoSelecionado == "Mixto")
            {
                if (InicioSecc.estado == false)
                {
                    chModoB.Checked = true;
                    chModoB.Visible = false;
                }
                else
                {
                    chModoB.Checked = false;
                }
            }
            else if (InicioSecc.ModoSelecionado == "ModoA")
            {
                chModoB.Checked = true;
                chModoB.Visible = false;
            }
            else
            {
                chModoB.Visible = false;
                chModoB.Visible = false;

            }

            // This check and the Cobrar check below both set buttonGuardar. Because Cobrar runs
            // last, it decides whether the save button ends up visible.
            if (FuncionesPropias.guardarCompra)
            {
                buttonGuardar.Visible = true;
            }
            else
            {
                buttonGuardar.Visible = false;
            }
            if (FuncionesPropias.Enviar)
            {
                btnEnviar.Visible = true;

            }
            else
            {
                btnEnviar.Visible = false;
            }

            if (FuncionesPropias.Cobrar)
            {
                buttonFacturar.Visible = true;
                buttonGuardar.Visible = true;
            }
            else
            {
                buttonFacturar.Visible = false;
                buttonGuardar.Visible = false;
            }
            // Marks the end of the setup pass.
            iniciando = false;
        }



        /// <summary>
        /// Load handler. It sets the form's look and permissions, then builds the shared product
        /// search query and loads it along with the fiscal numbers.
        /// </summary>
        private void Compras_Load(System.Object sender, System.EventArgs e)
        {
            uniqueCode = GenerateCode();
            if (!FuncionesPropias.existenciaInventario)
            {
                btnDisponibilidad.Visible = false;
            }
           

            // Presale look: crimson panels, no invoice-type checkbox, import disabled and sending
            // hidden.
            if (preventa == true)
            {
                btnEnviar.Visible = false;
                panel1.BackColor = Color.Crimson;
                panel2.BackColor = Color.Crimson;
                checkBoxTipoFactura.Visible = false;
                comboBoxImportar.Enabled = false;
                btnEnviar.Visible = false;
            }
            // cargarVentana can show btnEnviar again when the Enviar permission is set, so the
            // presale check after it hides the button once more.
            cargarVentana();

            if (preventa == true)
            {
                btnEnviar.Visible = false;
            }
            // Unless the "ArticulosSinDisponivilidad" setting is true, the search only lists
            // products with stock above zero. The LIKE '%%' patterns match every non-null code or
            // name, so the first fill loads the whole list.
            if (FuncionesPropias.LeerConfiguracion<bool>("ArticulosSinDisponivilidad")==false)
            {
                BuscarAgregarArticulo.ad = new MySqlDataAdapter(BuscarAgregarArticulo.FilaSelecionadas + "  AND disponibles>0  AND (codigo LIKE '%%'   OR  nombre LIKE '%%')", MySqlConnection1);
            }
            else
            {
                BuscarAgregarArticulo.ad = new MySqlDataAdapter(BuscarAgregarArticulo.FilaSelecionadas + "   AND (codigo LIKE '%%'   OR  nombre LIKE '%%')", MySqlConnection1);
            }
           
            // Fills the static dataset held by BuscarAgregarArticulo, using the adapter assigned
            // just above.
            BuscarAgregarArticulo.ad.Fill(BuscarAgregarArticulo.ds);
            cargarNCF();
        }

        /// <summary>
        /// Handles every click on a non-empty grid. Column 6 toggles wholesale or retail when
        /// VenderPormayor is on. Column 4 opens the price dialog when Descuento is on. Availability
        /// is then checked, unless this is a presale, and tax and totals are recalculated.
        /// </summary>
        private void dataGridViewFactura_CellClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {

            if (dataGridViewFactura.Rows.Count > 0)
            {
                // Formato is column 6, the unit the row is sold in.
                if (FuncionesPropias.VenderPormayor)
                {
                    if (dataGridViewFactura.CurrentCell.ColumnIndex == Formato)
                    {
                        ponerPorMayorDetalle();
                    }
                }

                // Price editing is only offered to users with the Descuento permission, and only
                // when the clicked cell is the price column.
                if (FuncionesPropias.Descuento)
                {
                    if (dataGridViewFactura.CurrentCell.ColumnIndex == 4)
                    {
                        // Retail rows. The three pricing-mode checks are separate ifs, but a row's
                        // mode text is not changed inside them, so at most one of them runs per
                        // click.
                        if (dataGridViewFactura.CurrentRow.Cells[ColumnP_D].Value.ToString() == "Detalle")
                        {
                            {
                                var withBlock = new CambioPrecio();
                                // Retail price changes are priced for a single unit, while the
                                // other two modes pass the row's quantity to the dialog.
                                withBlock.cantidad = 1;

                                // A local connection that hides the form's field of the same name.
                                // Fill opens and closes it itself.
                                MySqlConnection MySqlConnection1 = new MySqlConnection(ConexionDB.obtenerConexion());
                                MySqlDataAdapter MySqlDataAdapter1 = new MySqlDataAdapter("SELECT * FROM articulo WHERE codigo = @codigo", MySqlConnection1);
                                MySqlDataAdapter1.SelectCommand.Parameters.AddWithValue("@codigo", dataGridViewFactura.CurrentRow.Cells[ColumnCodigo].Value.ToString());
                                DataTable ds = new DataTable();
                                MySqlDataAdapter1.Fill(ds);

                                withBlock.textBoxPrecioActual.Text = dataGridViewFactura.CurrentRow.Cells[ColumnPrecio].Value.ToString();
                                // Column 15 of the product row is shown as the established price.
                                // The Unidad branch uses the same column, and the Pormayor branch
                                // uses column 12.
                                withBlock.textBoxPrecioestablecido.Text = ds.Rows[0][15].ToString();
                                withBlock.textBoxMinimopermitido.Text = ds.Rows[0]["precioMinimo"].ToString().ToString();
                                // An article sold by the unit only has no wholesale price (NULL): it stays 0.
                                withBlock.precioPorMayor = decimal.TryParse(ds.Rows[0]["PrecioPormayor"].ToString(), out decimal porMayor) ? porMayor : 0;
                                // The product's units per purchase package, passed to the dialog
                                // as a decimal.
                                withBlock.unidades = decimal.Parse(ds.Rows[0]["Unidades"].ToString());
                                // With no stored minimum, the minimum per unit is cost divided by
                                // units, raised by the margin. For example, PrecioCompra 1200,
                                // Unidades 12 and Margen 20 give 1200 / 12 × 1.2 = 120.
                                if (ds.Rows[0]["precioMinimo"].ToString().ToString().Trim() == "")
                                {
                                    withBlock.textBoxMinimopermitido.Text = ((double.Parse(ds.Rows[0]["PrecioCompra"].ToString()) / double.Parse(ds.Rows[0]["Unidades"].ToString())) * ((double.Parse(ds.Rows[0]["Margen"].ToString()) / 100) + 1)).ToString();
                                }

                                withBlock.textBoxNuevoprecio.Text = dataGridViewFactura.CurrentRow.Cells[ColumnPrecio].Value.ToString();
                                // Only an OK result changes the row: the new price is written
                                // back, and the row total becomes quantity × price.
                                if (withBlock.ShowDialog() == DialogResult.OK)
                                {
                                    dataGridViewFactura.CurrentRow.Cells[ColumnPrecio].Value = FuncionesPropias.PonerComaTextBox(withBlock.textBoxNuevoprecio.Text);
                                    dataGridViewFactura.CurrentRow.Cells[ColumnTotal].Value = FuncionesPropias.PonerComa((decimal.Parse(dataGridViewFactura.CurrentRow.Cells[ColumnCantidad].Value.ToString()) * decimal.Parse(dataGridViewFactura.CurrentRow.Cells[ColumnPrecio].Value.ToString())).ToString());

                                    // A promotion row is added only when the product's ID appears
                                    // fewer than two times in the grid, and the dialog's promotion
                                    // amount is above zero.
                                    if (comprobarDuplicidadOferta(dataGridViewFactura.CurrentRow.Cells[0].Value.ToString()) == false)
                                    {
                                        if (withBlock.txtPromocion.Text != "" && decimal.Parse(withBlock.txtPromocion.Text) > 0)
                                        {
                                            if (withBlock.txtPromocion.Text != "")
                                            {

                                                // The clone takes the row's cells, and the loop
                                                // copies every value across, so the promotion row
                                                // keeps the same ID, code, name and format.
                                                DataGridViewRow ofertaRow = (DataGridViewRow)dataGridViewFactura.CurrentRow.Clone();
                                                for (int index = 0; index < dataGridViewFactura.Columns.Count; index++)
                                                {
                                                    ofertaRow.Cells[index].Value = dataGridViewFactura.CurrentRow.Cells[index].Value;
                                                }
                                                // The promotion row is free: price 0, the promotion
                                                // amount as quantity, and a total of "$0.0". It
                                                // therefore adds no money to CalTotal.
                                                ofertaRow.Cells[4].Value = "0";
                                                ofertaRow.Cells[5].Value = withBlock.txtPromocion.Text;
                                                ofertaRow.Cells[7].Value = "$0.0";
                                                dataGridViewFactura.Rows.Add(ofertaRow);
                                            }
                                        }
                                    }
                                }

                            }
                        }

                        // Wholesale rows. Here the dialog gets the row's quantity, and
                        // checkBoxTipoFactura decides whether the minimum price is enforced.
                        if (dataGridViewFactura.CurrentRow.Cells[ColumnP_D].Value.ToString() == "Pormayor")
                        {
                            {
                                var withBlock = new CambioPrecio();
                                // The quantity is parsed from column 5, so text there that is not
                                // a number makes this branch throw.
                                withBlock.cantidad = decimal.Parse(dataGridViewFactura.CurrentRow.Cells[5].Value.ToString());
                                withBlock.PrecioMinimo = checkBoxTipoFactura.Checked;
                                MySqlConnection MySqlConnection1 = new MySqlConnection(ConexionDB.obtenerConexion());
                                MySqlDataAdapter MySqlDataAdapter1 = new MySqlDataAdapter("SELECT * FROM articulo WHERE codigo = @codigo", MySqlConnection1);
                                MySqlDataAdapter1.SelectCommand.Parameters.AddWithValue("@codigo", dataGridViewFactura.CurrentRow.Cells[ColumnCodigo].Value.ToString());
                                DataTable ds = new DataTable();
                                MySqlDataAdapter1.Fill(ds);

                                withBlock.textBoxPrecioActual.Text = dataGridViewFactura.CurrentRow.Cells[ColumnPrecio].Value.ToString();
                                // Column 12 of the product row is shown as the established
                                // wholesale price.
                                withBlock.textBoxPrecioestablecido.Text = ds.Rows[0][12].ToString();
                                withBlock.textBoxMinimopermitido.Text = ds.Rows[0]["precioMinimo"].ToString().ToString();
                                // The wholesale fallback minimum uses the whole package cost
                                // without dividing by units. PrecioCompra 1200 and Margen 20 give
                                // 1200 × 1.2 = 1440.
                                if (ds.Rows[0]["precioMinimo"].ToString().ToString().Trim() == "")
                                {
                                    withBlock.textBoxMinimopermitido.Text = (double.Parse(ds.Rows[0]["PrecioCompra"].ToString()) * ((double.Parse(ds.Rows[0]["Margen"].ToString()) / 100) + 1)).ToString();
                                }

                                withBlock.textBoxNuevoprecio.Text = dataGridViewFactura.CurrentRow.Cells[ColumnPrecio].Value.ToString();
                                if (withBlock.ShowDialog() == DialogResult.OK)
                                {
                                    dataGridViewFactura.CurrentRow.Cells[ColumnPrecio].Value = withBlock.textBoxNuevoprecio.Text;
                                    dataGridViewFactura.CurrentRow.Cells[ColumnTotal].Value = FuncionesPropias.PonerComa((decimal.Parse(dataGridViewFactura.CurrentRow.Cells[ColumnCantidad].Value.ToString()) * decimal.Parse(dataGridViewFactura.CurrentRow.Cells[ColumnPrecio].Value.ToString())).ToString());

                                    if (comprobarDuplicidadOferta(dataGridViewFactura.CurrentRow.Cells[0].Value.ToString()) == false)
                                    {
                                        if (withBlock.txtPromocion.Text != "" && decimal.Parse(withBlock.txtPromocion.Text) > 0)
                                        {
                                            if (withBlock.txtPromocion.Text != "")
                                            {

                                                DataGridViewRow ofertaRow = (DataGridViewRow)dataGridViewFactura.CurrentRow.Clone();
                                                for (int index = 0; index < dataGridViewFactura.Columns.Count; index++)
                                                {
                                                    ofertaRow.Cells[index].Value = dataGridViewFactura.CurrentRow.Cells[index].Value;
                                                }
                                                ofertaRow.Cells[4].Value = "0";
                                                ofertaRow.Cells[5].Value = withBlock.txtPromocion.Text;
                                                ofertaRow.Cells[7].Value = "$0.0";
                                                dataGridViewFactura.Rows.Add(ofertaRow);
                                            }
                                        }
                                    }
                                }

                            }
                        }

                        // Rows sold by the unit. The query runs through an explicit command and
                        // connection, opened and closed around the fill.
                        if (dataGridViewFactura.CurrentRow.Cells[ColumnP_D].Value.ToString() == "Unidad")
                        {
                            {
                                var withBlock = new CambioPrecio();
                                withBlock.cantidad = decimal.Parse(dataGridViewFactura.CurrentRow.Cells[5].Value.ToString());
                                withBlock.PrecioMinimo = checkBoxTipoFactura.Checked;

                                MySqlConnection MySqlConnection1 = new MySqlConnection(ConexionDB.obtenerConexion());
                                MySqlCommand MySqlCommand1 = new MySqlCommand();
                                MySqlCommand1.CommandType = CommandType.Text;
                                MySqlCommand1.CommandText = "SELECT * FROM articulo WHERE codigo = @codigo";
                                MySqlCommand1.Parameters.AddWithValue("@codigo", dataGridViewFactura.CurrentRow.Cells[ColumnCodigo].Value.ToString());
                                MySqlCommand1.Connection = MySqlConnection1;
                                MySqlConnection1.Open();
                                MySqlDataAdapter MySqlDataAdapter1 = new MySqlDataAdapter(MySqlCommand1);
                                DataTable dt = new DataTable();
                                MySqlDataAdapter1.Fill(dt);
                                MySqlConnection1.Close();

                                withBlock.textBoxPrecioActual.Text = dataGridViewFactura.CurrentRow.Cells[ColumnPrecio].Value.ToString();
                                withBlock.textBoxPrecioestablecido.Text = dt.Rows[0][15].ToString();
                                // Unlike the other two branches, a blank precioMinimo gets no
                                // computed fallback here, so the dialog receives the blank text as
                                // it is.
                                withBlock.textBoxMinimopermitido.Text = dt.Rows[0]["precioMinimo"].ToString().ToString();
                                withBlock.textBoxNuevoprecio.Text = dataGridViewFactura.CurrentRow.Cells[ColumnPrecio].Value.ToString();
                                if (withBlock.ShowDialog() == DialogResult.OK)
                                {
                                    dataGridViewFactura.CurrentRow.Cells[ColumnPrecio].Value = withBlock.textBoxNuevoprecio.Text;
                                    dataGridViewFactura.CurrentRow.Cells[ColumnTotal].Value = FuncionesPropias.PonerComa((decimal.Parse(dataGridViewFactura.CurrentRow.Cells[ColumnCantidad].Value.ToString()) * decimal.Parse(dataGridViewFactura.CurrentRow.Cells[ColumnPrecio].Value.ToString())).ToString());

                                    if (comprobarDuplicidadOferta(dataGridViewFactura.CurrentRow.Cells[0].Value.ToString()) == false)
                                    {
                                        if (withBlock.txtPromocion.Text != "" && decimal.Parse(withBlock.txtPromocion.Text) > 0)
                                        {
                                            if (withBlock.txtPromocion.Text != "")
                                            {

                                                DataGridViewRow ofertaRow = (DataGridViewRow)dataGridViewFactura.CurrentRow.Clone();
                                                for (int index = 0; index < dataGridViewFactura.Columns.Count; index++)
                                                {
                                                    ofertaRow.Cells[index].Value = dataGridViewFactura.CurrentRow.Cells[index].Value;
                                                }
                                                ofertaRow.Cells[4].Value = "0";
                                                ofertaRow.Cells[5].Value = withBlock.txtPromocion.Text;
                                                ofertaRow.Cells[7].Value = "$0.0";
                                                dataGridViewFactura.Rows.Add(ofertaRow);
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
                // Presales skip the stock check. Regular sales check availability after every
                // click, including clicks that change nothing.
                if (preventa == false)
                {
                    ComprobarDisponibles();
                }

                // Tax runs before the total on each click, so CalTotal works with tax values from
                // this same click.
                CalcularItbis();
                CalTotal();
            }
        }

        /// <summary>
        /// Switches the current row between retail and wholesale by comparing its format with the
        /// product's stored formats. It changes nothing when the product has no wholesale price.
        /// </summary>
        private void ponerPorMayorDetalle()
        {
            DataGridViewRow DR = dataGridViewFactura.CurrentRow;

            MySqlConnection MySqlConnection1 = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlCommand MySqlCommand1 = new MySqlCommand();
            MySqlCommand1.CommandType = CommandType.Text;
            MySqlCommand1.CommandText = "SELECT PrecioPormayor FROM articulo WHERE ID = @id";
            MySqlCommand1.Parameters.AddWithValue("@id", DR.Cells[ColumnID].Value.ToString());
            MySqlCommand1.Connection = MySqlConnection1;
            MySqlConnection1.Open();
            MySqlDataReader MySqlDataReader1 = MySqlCommand1.ExecuteReader();
            MySqlDataReader1.Read();
            // Appending "" makes the text empty when the column is NULL, which the length check
            // below treats as having no wholesale price.
            string v = MySqlDataReader1[0].ToString() + "";
            MySqlConnection1.Close();

            // The connection was closed after the first read and is reused, so the fill below
            // opens it again.
            if (v.Length > 0)
            {
                // Columns in order: purchase format, retail format, stock in packages, and stock
                // in single units (packages × Unidades).
                MySqlDataAdapter MySqlDataAdapter1 = new MySqlDataAdapter("SELECT FormatoCompra,FormatoDetalle, disponibles, (disponibles * Unidades)  FROM articulo WHERE  ID = @id", MySqlConnection1);
                MySqlDataAdapter1.SelectCommand.Parameters.AddWithValue("@id", dataGridViewFactura.CurrentRow.Cells[0].Value.ToString());
                DataSet ds = new DataSet();
                MySqlDataAdapter1.Fill(ds);

                // A row shown in the retail format switches to wholesale, and any other format
                // switches to retail. Each click on the format column therefore flips the row.
                if (DR.Cells[Formato].Value.ToString() == ds.Tables[0].Rows[0][1].ToString())
                {
                    MySqlCommand1 = new MySqlCommand();
                    MySqlCommand1.CommandType = CommandType.Text;
                    MySqlCommand1.CommandText = "SELECT PrecioPormayor FROM articulo WHERE ID = @id";
                    MySqlCommand1.Parameters.AddWithValue("@id", DR.Cells[ColumnID].Value.ToString());
                    MySqlCommand1.Connection = MySqlConnection1;
                    MySqlConnection1.Open();
                    MySqlDataReader1 = MySqlCommand1.ExecuteReader();
                    MySqlDataReader1.Read();
                    decimal Por = decimal.Parse(MySqlDataReader1[0].ToString());

                    // In wholesale the availability is shown in packages, which is column 2.
                    DR.Cells[ColumnDisponible].Value = ds.Tables[0].Rows[0][2].ToString();
                    // The total is computed from the price just written, before the price is
                    // formatted again. The price cell keeps the PonerComa text without its first
                    // character, while the total keeps the full PonerComa text.
                    DR.Cells[ColumnPrecio].Value = FuncionesPropias.PonerComa(decimal.Parse(MySqlDataReader1[0].ToString()).ToString()).Substring(1);
                    DR.Cells[ColumnTotal].Value = FuncionesPropias.PonerComa((decimal.Parse(DR.Cells[ColumnPrecio].Value.ToString()) * decimal.Parse(DR.Cells[ColumnCantidad].Value.ToString())).ToString());
                    DR.Cells[ColumnPrecio].Value = FuncionesPropias.PonerComa(Por.ToString()).Substring(1);
                    // The row takes the purchase format and is marked "Pormayor", which the price
                    // dialog branch checks later.
                    DR.Cells[Formato].Value = ds.Tables[0].Rows[0][0].ToString();
                    DR.Cells[ColumnP_D].Value = "Pormayor";
                    MySqlConnection1.Close();
                }
                else
                {
                    MySqlCommand1 = new MySqlCommand();
                    MySqlCommand1.CommandType = CommandType.Text;
                    MySqlCommand1.CommandText = "SELECT precioDetalle FROM articulo WHERE ID = @id";
                    MySqlCommand1.Parameters.AddWithValue("@id", DR.Cells[ColumnID].Value.ToString());
                    MySqlCommand1.Connection = MySqlConnection1;
                    MySqlConnection1.Open();
                    MySqlDataReader1 = MySqlCommand1.ExecuteReader();
                    MySqlDataReader1.Read();
                    decimal Det = decimal.Parse(MySqlDataReader1[0].ToString());

                    // In retail the availability is shown in single units. For example, 3 packages
                    // of 12 units show as 36.
                    DR.Cells[ColumnDisponible].Value = ds.Tables[0].Rows[0][3].ToString();
                    // The price is first stored as a plain decimal so the total can parse it, and
                    // only after that is it replaced with the formatted text.
                    DR.Cells[ColumnPrecio].Value = decimal.Parse(MySqlDataReader1[0].ToString());
                    DR.Cells[ColumnTotal].Value = FuncionesPropias.PonerComa((decimal.Parse(DR.Cells[ColumnPrecio].Value.ToString()) * decimal.Parse(DR.Cells[ColumnCantidad].Value.ToString())).ToString());
                    DR.Cells[ColumnPrecio].Value = FuncionesPropias.PonerComa(Det.ToString()).Substring(1);
                    DR.Cells[Formato].Value = ds.Tables[0].Rows[0][1].ToString();
                    DR.Cells[ColumnP_D].Value = "Detalle";

                    MySqlConnection1.Close();
                }
            }
        }

        /// <summary>
        /// Counts grid rows whose ID cell equals id and returns true once a second match is found.
        /// For example, a product with one promotion row already has two rows with its ID, so a new
        /// promotion is refused.
        /// </summary>
        bool comprobarDuplicidadOferta(string id)
        {
            bool duplicado = false;
            int encontradoIgual = 0;
            for (int index = 0; index < dataGridViewFactura.Rows.Count; index++)
            {
                if (dataGridViewFactura.Rows[index].Cells[0].Value.ToString() == id)
                {
                    encontradoIgual++;
                    // The message is shown only at the second match, so three or more matching
                    // rows still show it only once.
                    if (encontradoIgual == 2)
                    {
                        MessageBox.Show("Este artículo ya cuenta con una promoción");
                        duplicado = true;
                    }
                }
            }

            return duplicado;
        }

        /// <summary>
        /// Reports whether the text parses as a double, using the current culture's number format.
        /// </summary>
        bool IsNumeric(string text)
        {
            double test;
            return double.TryParse(text, out test);
        }
    }
}
