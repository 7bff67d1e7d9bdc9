/*
 * Handlers and helpers for a sales-invoice form, built around the grid dataGridViewFactura. Rows
 * added to the grid are capped to the stock available, then tax and totals are recalculated.
 * Invoice numbers come from the last ID in the factura or preventa table plus a letter prefix,
 * chosen from the checkboxes and the selected receipt type. Article edits and stock changes
 * re-read the article into the shared FuncionesPropias.ds and branch on its column 17 flag: "N"
 * takes the simple path, anything else the two-format path. Credit sales are checked against the
 * client's limit before RealizarVenta is called.
 */
using MySqlConnector;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Almacen
{
    public partial class Compras : Form
    {
        /// <summary>
        /// Fills comboBoxEmpleados with the user names of employees who are not 'Cancelado' and
        /// have TieneUsuario 'Y', newest ID first, each prefixed "E-". The query result is kept in
        /// miTablaEmpleado.
        /// </summary>
        private void CargarEmpleados()
        {
            MySqlConnection MySqlConnection1 = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter MyDaEmpleado = new MySqlDataAdapter(" SELECT id,nombreUsuario FROM empleados WHERE  estado<>'Cancelado'  and TieneUsuario  = 'Y' ORDER BY  ID DESC "   , MySqlConnection1);
            miTablaEmpleado = new DataTable();
            MyDaEmpleado.Fill(miTablaEmpleado);
            for (int i = 0; i < miTablaEmpleado.Rows.Count; i++)
            {
                comboBoxEmpleados.Items.Add("E-" + miTablaEmpleado.Rows[i]["nombreUsuario"].ToString());
            }
            // Preselects the logged-in user in the same "E-" form as the list entries. This is set
            // as plain text, so it shows even when that user is not in the loaded list.
            comboBoxEmpleados.Text = "E-" + FuncionesPropias.USUARIO;
        }

        private void label14_Click(object sender, EventArgs e)
        {

        }

        private void textBoxPAdelantado_TextChanged(object sender, EventArgs e)
        {
            // Reformats the typed amount on every change.
            textBoxPAdelantado.Text = FuncionesPropias.PonerComaTextBox(textBoxPAdelantado.Text);

            // Assigning Text moves the caret back to the start, so it is put at the end again to
            // let typing continue.
            textBoxPAdelantado.SelectionStart = textBoxPAdelantado.Text.Length;
        }

        private void checkBoxPreguntarCantidad_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Caps each grid row's quantity at its available stock and recalculates that row's total.
        /// Commas are stripped before comparing, so "1,200" against "800" compares 1200 with 800.
        /// In that case the quantity becomes the formatted available value, and with a price of 5
        /// the total becomes 5 × 800 = 4000 through PonerComa. Nothing is capped for a pre-sale
        /// (preventa).
        /// </summary>
        private void ComprobarDisponibles()
        {
            if (!preventa)
            {
                try
                {
                    if (dataGridViewFactura.Rows.Count > 0)
                    {
                        for (int i = 0; i < dataGridViewFactura.Rows.Count; i++)
                        {
                            if (dataGridViewFactura.Rows.Count > 0)
                            {

                               // Any parse failure or null cell in any row jumps to the empty
                               // catch below, which also skips every later row.
                               if ((Decimal.Parse(FuncionesPropias.QuitaCaracter(dataGridViewFactura.Rows[i].Cells[ColumnCantidad].Value.ToString(), ','))) > (Decimal.Parse(FuncionesPropias.QuitaCaracter(dataGridViewFactura.Rows[i].Cells[ColumnDisponible].Value.ToString(),','))))
                                {
                                    dataGridViewFactura.Rows[i].Cells[ColumnCantidad].Value = FuncionesPropias.PonerComaTextBox(dataGridViewFactura.Rows[i].Cells[ColumnDisponible].Value.ToString());
                                    dataGridViewFactura.Rows[i].Cells[ColumnTotal].Value = FuncionesPropias.PonerComa(((Decimal.Parse(dataGridViewFactura.Rows[i].Cells[ColumnPrecio].Value.ToString())) * Decimal.Parse(FuncionesPropias.QuitaCaracter(dataGridViewFactura.Rows[i].Cells[ColumnCantidad].Value.ToString(),','))).ToString());
                                }
                            }
                        }
                    }
                }
                catch { }
            }
        }

        private void comboBoxID_MouseDown(object sender, MouseEventArgs e)
        {
            CargarCLientes();
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void dataGridViewFactura_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Sets IDFactura to the highest existing IDFactura plus one and builds NoFacturaImpresa as
        /// prefix, "-", then the number. The checks run in order and each can overwrite Texto, so
        /// the last matching one wins, and preventa overrides all of them with "P". Example: last
        /// ID 41, not preventa, chModoB unchecked, checkBoxTipoFactura checked gives "FR-42".
        /// </summary>
        private void CalcualCodFactura()
        {
            MySqlConnection MiConexion = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlCommand MiComando = new MySqlCommand();
            MiComando.CommandType = CommandType.Text;
            if (preventa)
            {
                MiComando.CommandText = "SELECT  IDFactura FROM preventa ORDER BY IDFactura DESC limit 1";
            }
            else
            {
                MiComando.CommandText = "SELECT  IDFactura FROM factura ORDER BY IDFactura DESC limit 1";
            }
            MiComando.Connection = MiConexion;
            DataSet ds = new DataSet();
            MiConexion.Open();
            // On an empty table ExecuteScalar returns null, which Convert.ToInt32 turns into 0, so
            // the first number becomes 1.
            IDFactura = System.Convert.ToInt32(MiComando.ExecuteScalar());
            MiConexion.Close();
            IDFactura += 1;
           
            String Texto = "";
            // Without B mode the prefix is "F" for cash or "FR" when checkBoxTipoFactura is
            // checked. In B mode Texto stays "" unless the receipt type matches one of the four
            // texts below, which would give a number such as "-42".
            if (chModoB.Checked == false)
            {
               if (checkBoxTipoFactura.Checked == false)
                {
                   Texto = "F";
                }
                else
                {
                    
                    Texto = "FR";
                }

            }

            // These comparisons are exact string matches, so they only apply when the ncf
            // Descripcion loaded into the combo has exactly this text.
            if (comboBoxFacturaEspeciales.Text == "CONSUMIDOR FINAL")
            {
                if (checkBoxTipoFactura.Checked == false)
                {
                    Texto = "VCO";
                }
                else
                {
                    Texto = "VCR";
                }
            }
            if (comboBoxFacturaEspeciales.Text == "FACTURA CON VALOR FISCAL")
            {
                if (checkBoxTipoFactura.Checked == false)
                {
                    Texto = "VCOF";
                }
                else
                {
                    Texto = "VCRF";
                }

            }
            if (comboBoxFacturaEspeciales.Text == "EMPRESAS GUBERNAMENTALES")
            {
                if (checkBoxTipoFactura.Checked == false)
                {
                    Texto = "VCOG";
                }
                else
                {
                    Texto = "VCRG";
                }
            }
            if (comboBoxFacturaEspeciales.Text == "FACTURA CON REGIMEN ESPECIAL")
            {
                if (checkBoxTipoFactura.Checked == false)
                {
                    Texto = "VCE";
                }
                else
                {
                    Texto = "VCRE";
                }
            }
            if (preventa)
            {
                Texto = "P";
            }

            NoFacturaImpresa = Texto + "-" + IDFactura.ToString();
        }

        private void textBoxDescuento_TextChanged(object sender, EventArgs e)
        {
            CalTotal();
        }

        /// <summary>
        /// Any text that decimal.Parse rejects, including an empty box, is replaced by "0" when
        /// focus leaves, so later arithmetic always sees a number.
        /// </summary>
        private void textBoxDescuento_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal val = decimal.Parse(textBoxDescuento.Text);
            }
            catch
            {
                textBoxDescuento.Text = "0";
            }
        }

        private void textBoxPAdelantado_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal val = decimal.Parse(textBoxPAdelantado.Text);
            }
            catch
            {
                textBoxPAdelantado.Text = "0";
            }
        }

        private void label13_Click(object sender, EventArgs e)
        {

        }

        private void checkBoxTipoImpresora_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the note editor prefilled with the current note. Only OK stores the edited text,
        /// so Cancel keeps the previous note.
        /// </summary>
        private void txtNota_Click(object sender, EventArgs e)
        {
            agregarNota agNota = new agregarNota();
            agNota.txtnota.Text = notaFactura;

            if (agNota.ShowDialog() == DialogResult.OK)
            {
                notaFactura = agNota.txtnota.Text;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {

            ImprimirFactura();
        }

        /// <summary>
        /// B mode may only be switched while the client is "Nuevo Cliente" and the grid is empty.
        /// Otherwise the box is reset to unchecked and nothing else happens. The reset raises this
        /// event again, and that second call stops at the same guards.
        /// </summary>
        private void chModoB_CheckedChanged(object sender, EventArgs e)
        {
            
            if (comboBoxID.Text != "Nuevo Cliente")
            {
                chModoB.Checked = false;
                return;
            }

           
            if (dataGridViewFactura.Rows.Count > 0)
            {
                chModoB.Checked = false;
                return;
            }
            if (InicioSecc.estado == true)
            {
                MessageBox.Show("Secuencia Redireccionada con exito", "Exito", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            if (preventa)
            {
                panel1.BackColor = Color.Crimson;
                panel2.BackColor = Color.Crimson;

            }
            // Unchecked restores normal mode: green panels and a locked receipt type. Checked
            // loads the receipt types from the ncf table, turns the panels blue and defaults to
            // "CONSUMIDOR FINAL".
            if (chModoB.Checked == false)
            {
                panel1.BackColor = Color.SeaGreen;
                panel2.BackColor = Color.SeaGreen;
              
                comboBoxFacturaEspeciales.Text = "FACTURA";
                comboBoxFacturaEspeciales.Text = "Factura";
                comboBoxFacturaEspeciales.Enabled =false;
            }


           
            else
            {
                cargarNCF();
                panel1.BackColor = Color.SteelBlue;
                panel2.BackColor = Color.SteelBlue;
              
             comboBoxFacturaEspeciales.Text = "CONSUMIDOR FINAL";
             comboBoxFacturaEspeciales.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the receipt-type list. Outside B mode the list holds only "FACTURA". In B mode
        /// it holds every Descripcion row from the ncf table. The table is read in both cases.
        /// </summary>
        private void cargarNCF()
        {
            comboBoxFacturaEspeciales.Items.Clear();
            MySqlConnection MiConexion = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter MyDa = new MySqlDataAdapter("SELECT * FROM ncf", MiConexion);
            DataSet ds = new DataSet();
            MyDa.Fill(ds);
            if (chModoB.Checked == false)
            {
                panel1.BackColor = Color.SeaGreen;
                panel2.BackColor = Color.SeaGreen;
            
                comboBoxFacturaEspeciales.Items.Add("FACTURA");
                comboBoxFacturaEspeciales.Text = "FACTURA";
                comboBoxFacturaEspeciales.Text = "Factura";
                comboBoxFacturaEspeciales.Enabled = false;
            }

            else
            {
                panel1.BackColor = Color.SteelBlue;
                panel2.BackColor = Color.SteelBlue;

                
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    comboBoxFacturaEspeciales.Items.Add(ds.Tables[0].Rows[i]["Descripcion"].ToString());
                }
                comboBoxFacturaEspeciales.Text = "CONSUMIDOR FINAL";
            }
        }

        /// <summary>
        /// Stock is capped before CalcularItbis and CalTotal run, so those run on the capped
        /// quantities. txtArticulo then shows the current row count.
        /// </summary>
        private void dataGridViewFactura_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ComprobarDisponibles();
            CalcularItbis();
            CalTotal();
            txtArticulo.Text = (dataGridViewFactura.Rows.Count.ToString() ?? "");
            comprobarDuplicados();
        }

        private void comprobarDuplicados()
        {
           
        }

        private void dataGridViewFactura_KeyUp(object sender, KeyEventArgs e)
        {
          
        }
         

        private void dataGridViewFactura_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
          
        }
      
        private void dataGridViewFactura_KeyDown(object sender, KeyEventArgs e)
        {
            
         }



        /// <summary>
        /// Marks the form as sending, then performs the sale. A credit sale (checkBoxTipoFactura
        /// checked) is refused when it would reach the client's credit limit. Guardar is cleared at
        /// the end whatever the outcome.
        /// </summary>
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            Enviar = true;
            if (checkBoxTipoFactura.Checked == true && dateTimePicker1.Value.ToString() == "")
            {
                MessageBox.Show("debe elegir una fecha limite de pago");
            }
            else
            {
                try
                {

                    if (checkBoxTipoFactura.Checked == true)
                    {
                        MySqlConnection MySqlConnection1 = new MySqlConnection(ConexionDB.obtenerConexion());
                        // Computes day, month and year differences between the chosen due date and
                        // the server's current date. The date is passed once as "year/month/day"
                        // and once as the picker's own text.
                        MySqlDataAdapter MyDaDias = new MySqlDataAdapter("SELECT DAY(@fecha) - DAY(NOW()) , MONTH(@fechaTexto) - MONTH(NOW()) , YEAR(@fecha) - YEAR(NOW())", MySqlConnection1);
                        MyDaDias.SelectCommand.Parameters.AddWithValue("@fecha", dateTimePicker1.Value.Year.ToString()+"/"+ dateTimePicker1.Value.Month.ToString() + "/" + dateTimePicker1.Value.Day.ToString());
                        MyDaDias.SelectCommand.Parameters.AddWithValue("@fechaTexto", dateTimePicker1.Value.ToString());
                        DataSet ds = new DataSet();
                        MyDaDias.Fill(ds);
                       
                        // Substring(1) drops the first character of each amount box before
                        // parsing. The sale goes ahead only when debt plus invoice total is
                        // strictly below the limit. Example: debt 1000, total 500, limit 1500
                        // gives 1500 < 1500, which is false, so the sale is refused.
                        if (((decimal.Parse(textBoxDeudaActual.Text.Substring(1))) + (decimal.Parse(textBoxToTal.Text.Substring(1)))) < decimal.Parse(textBoxMaxAcreditar.Text.Substring(1)))
                        {
                            RealizarVenta(false);
                        }
                        else
                        {
                            MessageBox.Show("Este cliente a excedido su limite de credito \n por favor pongase en contacto con el administrador");
                        }
                    }

                    else
                    {
                        RealizarVenta(false);
                    }
                    
                }

                catch (Exception ex)
                {
                    // Any exception in the block, including an amount that fails to parse, shows
                    // its message followed by the fixed date-format message.
                    MessageBox.Show(ex.Message);
                    MessageBox.Show("formato de fecha erroneo");
                }
            }
            Guardar = false;
        }

       

        /// <summary>
        /// Keeps the item counter in step with the grid after a deletion. Totals are not
        /// recalculated here.
        /// </summary>
        private void dataGridViewFactura_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            txtArticulo.Text = (dataGridViewFactura.Rows.Count.ToString() ?? "");
        }

        /// <summary>
        /// Builds and shows a one-item context menu on right-click over a data row. The row index
        /// must be 0 or more, so header clicks are ignored.
        /// </summary>
        private void dataGridViewFactura_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The edit handler works on CurrentRow, so a right-click moves the current cell to
            // the clicked row before the menu is shown.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                // A click on the row header gives a negative column index, so the first displayed
                // scrolling column is used instead to get a valid current cell.
                dataGridViewFactura.CurrentCell = dataGridViewFactura.Rows[e.RowIndex].Cells[e.ColumnIndex >= 0 ? e.ColumnIndex : dataGridViewFactura.FirstDisplayedScrollingColumnIndex];
                dataGridViewFactura.Rows[e.RowIndex].Selected = true;

                // A new menu is created on every right-click and replaces the grid's previous
                // ContextMenuStrip.
                ContextMenuStrip cm = new ContextMenuStrip();

                ToolStripMenuItem itemEdit = new ToolStripMenuItem();
                    itemEdit.Name = "editarArt";
                    itemEdit.Text = "Editar Articulo";
                    itemEdit.Click +=  opcionToolStripMenuItem_Click;

                cm.Items.Add(itemEdit);

                dataGridViewFactura.ContextMenuStrip = cm;
                    

                cm.Show(dataGridViewFactura, e.Location);
                
        }
      }

        /// <summary>
        /// Edits the article in the current grid row through one of two dialogs and copies the
        /// result back into the row. The article is re-read by ID into FuncionesPropias.ds, and its
        /// fields are then taken by column position. Column 17 equal to "N" selects the simple
        /// dialog, and any other value selects the two-format one.
        /// </summary>
        private void opcionToolStripMenuItem_Click(object sender, EventArgs e)
        {
           DataGridViewRow row = dataGridViewFactura.CurrentRow;

            ModificarArtSimple ModifcarSimple = new ModificarArtSimple();
            ModificarArticuloDuo ModificarDuo = new ModificarArticuloDuo();
            ModifcarSimple.WindowState = FormWindowState.Normal;
            ModifcarSimple.FormBorderStyle = FormBorderStyle.Fixed3D;

            ModificarDuo.WindowState = FormWindowState.Normal;
            ModificarDuo.FormBorderStyle = FormBorderStyle.Fixed3D;
            // The ID is parsed as long and written back as text, so only a numeric ID reaches the
            // SQL string; a non-numeric cell throws here.
            FuncionesPropias.MYSqlSetTabla("SELECT * FROM articulo WHERE ID =" + long.Parse(row.Cells[ColumnID].Value.ToString()).ToString());
            if (FuncionesPropias.ds.Tables[0].Rows[0][17].ToString() == "N")
            {

                // The ITBIS and category lists are loaded before the values are assigned, so that
                // the combo texts and SelectedIndex 0 have items to refer to.
                ModifcarSimple.CargarITBIS();
                ModifcarSimple.CargarCategoria();
                ModifcarSimple.Codigo = FuncionesPropias.ds.Tables[0].Rows[0][7].ToString();
                ModifcarSimple.textBoxCodigo.Text = FuncionesPropias.ds.Tables[0].Rows[0][7].ToString();
                ModifcarSimple.textBoxNombre.Text = FuncionesPropias.ds.Tables[0].Rows[0][1].ToString();
                ModifcarSimple.textBoxDescripcion.Text = FuncionesPropias.ds.Tables[0].Rows[0][2].ToString();
                ModifcarSimple.textBoxPrecioCompra.Text = FuncionesPropias.ds.Tables[0].Rows[0][4].ToString();
                ModifcarSimple.textBoxDisponible.Text = FuncionesPropias.ds.Tables[0].Rows[0][5].ToString();
                ModifcarSimple.comboBoxCategoria.SelectedIndex = 0;
                ModifcarSimple.comboBoxCategoria.Text = FuncionesPropias.ds.Tables[0].Rows[0][8].ToString();
                ModifcarSimple.textBoxExistenciaminima.Text = FuncionesPropias.ds.Tables[0].Rows[0][9].ToString();
                ModifcarSimple.textBoxMargenSimple.Text = FuncionesPropias.ds.Tables[0].Rows[0][10].ToString();
                ModifcarSimple.textBoxPrecioVenta.Text = FuncionesPropias.ds.Tables[0].Rows[0][15].ToString();
                ModifcarSimple.comboBoxFormatoSimple.Text = FuncionesPropias.ds.Tables[0].Rows[0][11].ToString();
                ModifcarSimple.comboBoxItbis.Text = FuncionesPropias.ds.Tables[0].Rows[0][19].ToString();
                ModifcarSimple.txtPrecioMinimo.Text = FuncionesPropias.ds.Tables[0].Rows[0]["precioMinimo"].ToString();
                ModifcarSimple.textMargenMinimo.Text = FuncionesPropias.ds.Tables[0].Rows[0]["margenMinimo"].ToString();

              // The ITBIS checkbox and the minimum price are set before the dialog opens.
              bool  ItbisS = false;

                // Column 18 equal to "Y" marks the article as ITBIS-taxed.
                if (FuncionesPropias.ds.Tables[0].Rows[0][18].ToString() == "Y")
                {
                    ItbisS = true;
                }
                ModifcarSimple.checkBoxGravadoItbisSimple.Checked = ItbisS;
                // With no stored minimum price, the default is the sale price minus 1. For example
                // "1,250" becomes 1250, then 1249, and is shown through PonerComaTextBox.
                if (ModifcarSimple.txtPrecioMinimo.Text == "")
                {
                    double precioM = double.Parse(FuncionesPropias.QuitaCaracter(ModifcarSimple.textBoxPrecioVenta.Text, ','));
                    precioM -= 1;
                    ModifcarSimple.txtPrecioMinimo.Text = FuncionesPropias.PonerComaTextBox(precioM.ToString());
                }

                // Only OK updates the row. The name, price, code and available stock shown in the
                // grid come from the dialog fields.
                if (ModifcarSimple.ShowDialog() == DialogResult.OK)
                {

                    dataGridViewFactura.CurrentRow.Cells["Column3"].Value = ModifcarSimple.textBoxNombre.Text;
                    dataGridViewFactura.CurrentRow.Cells["Column6"].Value = ModifcarSimple.textBoxPrecioVenta.Text;
                    dataGridViewFactura.CurrentRow.Cells["Column2"].Value = ModifcarSimple.textBoxCodigo.Text;

                    dataGridViewFactura.CurrentRow.Cells["Column4"].Value = ModifcarSimple.textBoxDisponible.Text;

                    // Queues the edited article in solicitudes_online with tipo 'articulo' and the
                    // row's Column1 value, using the form's MySqlConnection1 field.
                    MySqlCommand MiComando = new MySqlCommand();
                    MiComando.CommandText = "INSERT INTO `solicitudes_online`(`tipo`,`idregistro`)" +
                  "VALUES('articulo',@idregistro);";
                    MiComando.Parameters.AddWithValue("@idregistro", dataGridViewFactura.CurrentRow.Cells["Column1"].Value?.ToString());
                    MiComando.CommandType = CommandType.Text;
                    MiComando.Connection = MySqlConnection1;
                    MySqlConnection1.Open();
                    MiComando.ExecuteNonQuery();
                    MySqlConnection1.Close();

                    DataGridViewRow row1 = dataGridViewFactura.CurrentRow;
                    // The row total is recalculated as price × quantity, because the dialog may
                    // have changed the price.
                    row1.Cells[ColumnTotal].Value = FuncionesPropias.PonerComa(((Decimal.Parse(row1.Cells[ColumnPrecio].Value.ToString())) * Decimal.Parse(row1.Cells[ColumnCantidad].Value.ToString())).ToString());
                }
            }
            else
            {
                ModificarDuo.CargarITBIS();

                ModificarDuo.textBoxMargenDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][10].ToString();
                ModificarDuo.textBoxPrecCompraDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][4].ToString();
                ModificarDuo.Codigo = FuncionesPropias.ds.Tables[0].Rows[0][7].ToString();
                ModificarDuo.textBoxCodigoDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][7].ToString();
                ModificarDuo.textBoxNombreDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][1].ToString();
                ModificarDuo.textBoxPrecioDetallDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][15].ToString();
                ModificarDuo.textBoxDisponiblDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][5].ToString();
                ModificarDuo.textBoxExitextenMinDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][9].ToString();
                ModificarDuo.comboBoxFormatoCompDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][11].ToString();
                ModificarDuo.textBoxPrecPorMayorDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][12].ToString();
                ModificarDuo.textBoxUnidadesDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][13].ToString();
                ModificarDuo.comboBoxFormatDetalleDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][14].ToString();
                ModificarDuo.comboBoxItbisDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][19].ToString();
                ModificarDuo.comboBoxCategoria.SelectedIndex = 0;
                ModificarDuo.comboBoxCategoria.Text = FuncionesPropias.ds.Tables[0].Rows[0][8].ToString();

                // After OK the article's formats are read again to decide how its stock is shown.
                // A row sold in the detail format (FormatoDetalle, result column 1) gets the sale
                // price per unit and stock in units. Any other format gets the wholesale price and
                // stock in purchase units.
                if (ModificarDuo.ShowDialog() == DialogResult.OK)
                {

                    MySqlConnection conexion1 = new MySqlConnection(ConexionDB.obtenerConexion());
                    MySqlDataAdapter CMD = new MySqlDataAdapter("SELECT FormatoCompra,FormatoDetalle, disponibles, (disponibles * Unidades)  FROM articulo WHERE  ID = @id", conexion1);
                    CMD.SelectCommand.Parameters.AddWithValue("@id", dataGridViewFactura.CurrentRow.Cells[0].Value.ToString());
                    DataSet dsProducts = new DataSet();
                    CMD.Fill(dsProducts);
                    if (row.Cells[this.Formato].Value.ToString() == dsProducts.Tables[0].Rows[0][1].ToString())
                    {
                        // The code, name and price are copied from the dialog only when the row's
                        // name cell is empty, so existing row data is otherwise kept.
                        if (dataGridViewFactura.CurrentRow.Cells["Column3"].Value.ToString()=="")
                        {
                            dataGridViewFactura.CurrentRow.Cells["Column2"].Value = ModificarDuo.textBoxCodigoDuo.Text;
                            dataGridViewFactura.CurrentRow.Cells["Column3"].Value = ModificarDuo.textBoxNombreDuo.Text;
                            dataGridViewFactura.CurrentRow.Cells["Column6"].Value = ModificarDuo.textBoxPrecioDetallDuo.Text;
                        }
                        // Stock in units is purchase units × units per package. For example 3 × 12
                        // = 36.
                        dataGridViewFactura.CurrentRow.Cells["Column4"].Value = (double.Parse(ModificarDuo.textBoxDisponiblDuo.Text) * double.Parse(ModificarDuo.textBoxUnidadesDuo.Text));
                    }
                    else
                    {
                        if (dataGridViewFactura.CurrentRow.Cells["Column3"].Value.ToString() == "")
                        {
                            dataGridViewFactura.CurrentRow.Cells["Column2"].Value = ModificarDuo.textBoxCodigoDuo.Text;
                            dataGridViewFactura.CurrentRow.Cells["Column3"].Value = ModificarDuo.textBoxNombreDuo.Text;
                            dataGridViewFactura.CurrentRow.Cells["Column6"].Value = ModificarDuo.textBoxPrecPorMayorDuo.Text;
                        }
                        dataGridViewFactura.CurrentRow.Cells["Column4"].Value = ModificarDuo.textBoxDisponiblDuo.Text;
                    }

                    DataGridViewRow rowA = dataGridViewFactura.CurrentRow;
                    // The total is recalculated the same way as in the simple path, from the row's
                    // price and quantity.
                    rowA.Cells[ColumnTotal].Value = FuncionesPropias.PonerComa(((Decimal.Parse(rowA.Cells[ColumnPrecio].Value.ToString())) * Decimal.Parse(rowA.Cells[ColumnCantidad].Value.ToString())).ToString());
                }
                bool ItbisS = false;
                if (FuncionesPropias.ds.Tables[0].Rows[0][18].ToString() == "Y")
                {
                    ItbisS = true;
                }
                ModifcarSimple.checkBoxGravadoItbisSimple.Checked = ItbisS;
            }
        }

        private void Compras_KeyPress(object sender, KeyPressEventArgs e)
        {
            MessageBox.Show(e.KeyChar.ToString());
        }

        /// <summary>
        /// Returns a random code not handed out before by this instance. usedCodes.Add returns
        /// false for a repeated code, so the loop draws again until it gets a new one.
        /// </summary>
        public string GenerateCode()
        {
            string code;
            do
            {
                code = GenerateRandomCode();
            } while (!usedCodes.Add(code));

            return code;
        }

        /// <summary>
        /// Builds an 8-character code. Each character is drawn with random.Next(36) from the
        /// uppercase letters and digits, giving 36^8 possible codes.
        /// </summary>
        private string GenerateRandomCode()
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            char[] codeChars = new char[8];

            for (int i = 0; i < codeChars.Length; i++)
            {
                codeChars[i] = chars[random.Next(chars.Length)];
            }

            return new string(codeChars);
        }

        /// <summary>
        /// While the external-sale box is checked the send button is hidden, so btnEnviar_Click
        /// cannot be triggered from it.
        /// </summary>
        private void ckVentaExterne_CheckedChanged(object sender, EventArgs e)
        {
            if (ckVentaExterne.Checked)
            {
                btnEnviar.Visible = false;

            }

            else
            {
                btnEnviar.Visible = true;
            }
        }

        private void cbVendedor_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void editarArticuloToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lists every grid row in the stock-change dialog and, after OK, writes the new stock back
        /// into Column4 of the grid. Simple articles use the stock already in Column4. Other
        /// articles use the disponibles value from the database, which is in purchase units.
        /// </summary>
        private void btnDisponibilidad_Click(object sender, EventArgs e)
        {
            frmCambioDisponibilidad formulario = new frmCambioDisponibilidad();

            MySqlConnection MySqlConnection1 = new MySqlConnection(ConexionDB.obtenerConexion());

            for (int i = 0; i < dataGridViewFactura.Rows.Count; i++)
            {
                // This query refills the shared FuncionesPropias.ds on each pass, so the check
                // below always refers to the row being processed.
                FuncionesPropias.MYSqlSetTabla("SELECT * FROM articulo WHERE ID =" + long.Parse(dataGridViewFactura.Rows[i].Cells[ColumnID].Value.ToString()).ToString());
                if (FuncionesPropias.ds.Tables[0].Rows[0][17].ToString() == "N")
                {
                    formulario.dataGridView1.Rows.Add(new[] {
            dataGridViewFactura.Rows[i].Cells[ColumnID].Value.ToString(),
            dataGridViewFactura.Rows[i].Cells[ColumnCodigo].Value.ToString(),
            dataGridViewFactura.Rows[i].Cells[ColumnNombre].Value.ToString(),
            dataGridViewFactura.Rows[i].Cells["Column4"].Value.ToString(),
            "",
            FuncionesPropias.ds.Tables[0].Rows[0]["FormatoCompra"].ToString(),
            dataGridViewFactura.Rows[i].Cells[ColumnCantidad].Value.ToString() });
                }
                else
                {
                    MySqlDataAdapter CMD = new MySqlDataAdapter("SELECT FormatoCompra,FormatoDetalle, disponibles, (disponibles * Unidades),Unidades  FROM articulo WHERE  ID = @id", MySqlConnection1);
                    CMD.SelectCommand.Parameters.AddWithValue("@id", dataGridViewFactura.Rows[i].Cells[ColumnID].Value.ToString());
                    DataSet dsProducts = new DataSet();
                    CMD.Fill(dsProducts);
                    double existencia = Double.Parse(dsProducts.Tables[0].Rows[0]["disponibles"].ToString());
                    formulario.dataGridView1.Rows.Add(new object[] {
            dataGridViewFactura.Rows[i].Cells[ColumnID].Value.ToString(),
                        dataGridViewFactura.Rows[i].Cells[ColumnCodigo].Value.ToString(),
                        dataGridViewFactura.Rows[i].Cells[ColumnNombre].Value.ToString(),
                        existencia,
                        "",
                        dsProducts.Tables[0].Rows[0]["FormatoCompra"].ToString(),
                        dataGridViewFactura.Rows[i].Cells[ColumnCantidad].Value.ToString() });
                }
            }

            // Rows are written back by position, so the dialog grid must keep the same rows in the
            // same order as dataGridViewFactura.
            if (formulario.ShowDialog() == DialogResult.OK)

            {
                for (int i = 0; i < formulario.dataGridView1.Rows.Count; i++)

                {
                    FuncionesPropias.MYSqlSetTabla("SELECT * FROM articulo WHERE ID =" + long.Parse(formulario.dataGridView1.Rows[i].Cells["id"].Value.ToString()).ToString());
                    if (FuncionesPropias.ds.Tables[0].Rows[0][17].ToString() == "N")
                    {
                        dataGridViewFactura.Rows[i].Cells["Column4"].Value = formulario.dataGridView1.Rows[i].Cells["disponible"].Value.ToString();
                    }
                    else
                    {
                        MySqlDataAdapter CMD = new MySqlDataAdapter("SELECT FormatoCompra,FormatoDetalle, disponibles, (disponibles * Unidades),Unidades  FROM articulo WHERE  ID = @id", MySqlConnection1);
                        CMD.SelectCommand.Parameters.AddWithValue("@id", formulario.dataGridView1.Rows[i].Cells["id"].Value.ToString());
                        DataSet dsProducts = new DataSet();
                        CMD.Fill(dsProducts);
                        // A row sold in the detail format stores stock in units, so the entered
                        // purchase-unit figure is multiplied by Unidades. For example 2 × 24 = 48.
                        // Other formats store the figure unchanged.
                        if (dataGridViewFactura.Rows[i].Cells[Formato].Value.ToString() == dsProducts.Tables[0].Rows[0][1].ToString())
                        {
                            dataGridViewFactura.Rows[i].Cells["Column4"].Value = (double.Parse(formulario.dataGridView1.Rows[i].Cells["disponible"].Value.ToString()) * double.Parse(dsProducts.Tables[0].Rows[0]["Unidades"].ToString()));
                        }
                        else
                        {
                            dataGridViewFactura.Rows[i].Cells["Column4"].Value = formulario.dataGridView1.Rows[i].Cells["disponible"].Value.ToString();
                        }
                    }
                   
                }
            }
        }
    }
}
