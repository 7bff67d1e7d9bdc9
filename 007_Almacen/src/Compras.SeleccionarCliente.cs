/*
 * Handles the customer, credit and totals part of the `Compras` form. `CargarCLientes` fills
 * `comboBoxID` with two fixed entries and one "C-" entry per client. Picking an entry, or choosing
 * one through the `ObtenerCliente` picker, loads that client's data, current debt and an overdue
 * colour from the database. `checkBoxTipoFactura` switches the sale between cash and credit, using
 * the `Pago_Adelantado` dialog for the advance payment and due date. Editing the invoice grid
 * recomputes ITBIS and then the totals, in that order, because `CalTotal` reads what
 * `CalcularItbis` stores. Static helpers check whether a `preventa` row exists or matches given
 * values, and the save button blocks an online invoice that already has a preventa.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    public partial class Compras : Form
    {
        /// <summary>
        /// Counts `preventa` rows with this `IDFactura` and returns true for one or more. The
        /// caller must pass an already open connection, since the method never opens it.
        /// </summary>
        public static bool ExisteFactura(MySqlConnection connection, int idFactura)
        {
            string query = "SELECT COUNT(*) FROM preventa WHERE IDFactura = @idFactura";
            MySqlCommand command = new MySqlCommand(query, connection);
            command.Parameters.AddWithValue("@idFactura", idFactura);
            int count = Convert.ToInt32(command.ExecuteScalar());
            return count > 0;
        }

        /// <summary>
        /// Loads the `preventa` row for `idFactura` and compares each argument with the column at a
        /// fixed ordinal, 1 through 26, so the parameter order must follow the table's column
        /// order. Returns false when no row exists. The connection must already be open.
        /// </summary>
        public static bool SonFacturasIguales(MySqlConnection connection, int idFactura, DateTime? fechaFactura, int? idUsuario, int? idEmpleado, double? total, string tipoFactura, string facturaEspeciales, DateTime? fechaLimitePago, string estado, double? adeudado, double? pagado, string codigo, double? itbis, string ncf, double? descuento, double? ventGravada, double? ventExenta, double? ventBruta, string clienteNuevo, string nombreCliente, string cedulaCliente, string telefonoCliente, string direccionCliente, string nota, double? efectivoRecibido, double? vuelta, int? vendedor)
        {
            string query = "SELECT * FROM preventa WHERE IDFactura = @idFactura";
            MySqlCommand command = new MySqlCommand(query, connection);
            command.Parameters.AddWithValue("@idFactura", idFactura);
            MySqlDataReader reader = command.ExecuteReader();

            if (reader.Read())
            {
                // The comparisons are joined with &&, so evaluation stops at the first mismatch.
                // The date uses Equals on the nullable value directly, and every other field goes
                // through NullableEquals.
                bool sonIguales =
                    fechaFactura.Equals(reader.GetDateTime(1)) &&
                    NullableEquals(idUsuario, reader.GetInt32(2)) &&
                    NullableEquals(idEmpleado, reader.GetInt32(3)) &&
                    NullableEquals(total, reader.GetDouble(4)) &&
                    NullableEquals(tipoFactura, reader.GetString(5)) &&
                    NullableEquals(facturaEspeciales, reader.GetString(6)) &&
                    NullableEquals(fechaLimitePago, reader.GetDateTime(7)) &&
                    NullableEquals(estado, reader.GetString(8)) &&
                    NullableEquals(adeudado, reader.GetDouble(9)) &&
                    NullableEquals(pagado, reader.GetDouble(10)) &&
                    NullableEquals(codigo, reader.GetString(11)) &&
                    NullableEquals(itbis, reader.GetDouble(12)) &&
                    NullableEquals(ncf, reader.GetString(13)) &&
                    NullableEquals(descuento, reader.GetDouble(14)) &&
                    NullableEquals(ventGravada, reader.GetDouble(15)) &&
                    NullableEquals(ventExenta, reader.GetDouble(16)) &&
                    NullableEquals(ventBruta, reader.GetDouble(17)) &&
                    NullableEquals(clienteNuevo, reader.GetString(18)) &&
                    NullableEquals(nombreCliente, reader.GetString(19)) &&
                    NullableEquals(cedulaCliente, reader.GetString(20)) &&
                    NullableEquals(telefonoCliente, reader.GetString(21)) &&
                    NullableEquals(direccionCliente, reader.GetString(22)) &&
                    NullableEquals(nota, reader.GetString(23)) &&
                    NullableEquals(efectivoRecibido, reader.GetDouble(24)) &&
                    NullableEquals(vuelta, reader.GetDouble(25)) &&
                    NullableEquals(vendedor, reader.GetInt32(26));

                // The reader is closed on both paths before returning, because a MySQL connection
                // allows only one open reader and later commands on the same connection would fail
                // otherwise.
                reader.Close();
                return sonIguales;
            }
            else
            {
                reader.Close();
                return false;
            }
        }

        private void textBoxCantidad_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets `DeudaActual`, then handles the selected entry in three independent blocks: a
        /// real client ("C-&lt;id&gt;"), "Ninguno", and "Nuevo Cliente".
        /// </summary>
        private void comboBoxID_SelectedIndexChanged(object sender, EventArgs e)
        {
            DeudaActual = 0;
            // A credit sale needs a real client. Unchecking here raises
            // `checkBoxTipoFactura_CheckedChanged`, which then runs its unchecked path.
            if (checkBoxTipoFactura.Checked)
            {
                if (comboBoxID.Text == "Ninguno" || comboBoxID.Text == "Nuevo Cliente")
                {
                    MessageBox.Show(" Debe selecionar un usuraio o crear uno");
                    checkBoxTipoFactura.Checked = false;
                }
            }
            // Substring(2) strips the "C-" prefix added by `CargarCLientes`, e.g. "C-15" gives 15.
            // int.Parse guarantees that only digits are concatenated into the SQL text.
            if (comboBoxID.Text != "Ninguno" && comboBoxID.Text != "Nuevo Cliente")
            {
                MySqlConnection connec = new MySqlConnection(ConexionDB.obtenerConexion());

                MySqlCommand comando0 = new MySqlCommand();
                comando0.CommandType = CommandType.Text;
                comando0.CommandText = @"SELECT Cedula, Direccion, Maximo_Acreditar, Nomb_de_Contacto, Nombre, Tel_del_Contacto, Telefono, Tipo_de_NCF, id, (select concat(nombre , ' ', apellido ) from empleados where empleados.id = usuarios.vendedor)as vendedor FROM usuarios WHERE id =" + int.Parse(comboBoxID.Text.Substring(2));
                comando0.Connection = connec;
                connec.Open();
                MySqlDataAdapter da0 = new MySqlDataAdapter(comando0);

                DataTable tabla = new DataTable();
                da0.Fill(tabla);
                // Ordinals follow the SELECT list: 0 Cedula, 1 Direccion, 2 Maximo_Acreditar, 4
                // Nombre, 6 Telefono, 7 Tipo_de_NCF. Rows[0] assumes the id exists in `usuarios`.
                textBoxBuscPorNombre.Text = tabla.Rows[0][4].ToString();
                textBoxRNC.Text = tabla.Rows[0][0].ToString();
                textBoxDireccion.Text = tabla.Rows[0][1].ToString();
                textBoxTelefono.Text = tabla.Rows[0][6].ToString();
                textBoxMaxAcreditar.Text = PonerComas(tabla.Rows[0][2].ToString());
                comboBoxFacturaEspeciales.Text = tabla.Rows[0][7].ToString();
                comboBoxFacturaEspeciales.Enabled = false;
                // Clearing the selection first lets the "E-" + name text stand, which has the same
                // format as the items built by `CargarEmpleadosVendedores`.
                cbVendedor.SelectedIndex = -1;
                cbVendedor.Text = "E-" + tabla.Rows[0]["vendedor"].ToString();

                // With `chModoB` checked, the client's own NCF type is kept. Otherwise "FACTURA"
                // is used. In both branches the combo stays disabled from the earlier step.
                if (chModoB.Checked)
                {
                    comboBoxFacturaEspeciales.Text = tabla.Rows[0][7].ToString();
                    comboBoxFacturaEspeciales.Enabled = false;
                }
                else
                {
                    comboBoxFacturaEspeciales.Text = "FACTURA";
                }

                // The connection is closed here. The adapter below opens and closes it by itself
                // during Fill because it receives the connection closed.
                connec.Close();

                textBoxBuscPorNombre.ReadOnly = true;
                textBoxRNC.ReadOnly = true;
                textBoxDireccion.ReadOnly = true;
                textBoxTelefono.ReadOnly = true;
                textBoxMaxAcreditar.ReadOnly = true;
                textBoxDeudaActual.ReadOnly = true;
                textBoxBuscPorNombre.BackColor = Color.White;
                textBoxRNC.BackColor = Color.White;
                textBoxDireccion.BackColor = Color.White;
                textBoxTelefono.BackColor = Color.White;

                // Adds Total - pagado over the client's invoices whose estado is 'adeudado'. With
                // no such invoices, SUM still returns one row holding NULL, whose text is "", so
                // the field shows "$0.00".
                MySqlDataAdapter ad = new MySqlDataAdapter("SELECT  SUM(Total - pagado) FROM factura WHERE estado='adeudado'    AND  IDusuario = @idUsuario", connec);
                ad.SelectCommand.Parameters.AddWithValue("@idUsuario", comboBoxID.Text.Substring(2));
                DataSet ds = new DataSet();
                ad.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0][0].ToString() != "")
                    {
                        try
                        {
                            // If parsing fails, `DeudaActual` keeps the 0 set at the start of the
                            // handler.
                            DeudaActual = decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
                            textBoxDeudaActual.Text = FuncionesPropias.PonerComa(DeudaActual.ToString());
                        }
                        catch
                        { }
                    }
                    else
                    {
                        textBoxDeudaActual.Text = "$" + "0.00";
                    }
                }
                else
                {
                    textBoxDeudaActual.Text = "0";
                }
                // Colours the overdue indicator from the age of the client's oldest unpaid
                // invoice.
                if (comboBoxID.SelectedIndex != -1)
                {
                    obtenerEstadoCliente(int.Parse(comboBoxID.Text.Substring(2)));
                }
            }

            // "Ninguno" means no client, so the fields are emptied, locked and greyed.
            if (comboBoxID.Text == "Ninguno")
            {
                textBoxBuscPorNombre.Text = "";
                textBoxRNC.Text = "";
                textBoxDireccion.Text = "";
                textBoxTelefono.Text = "";
                textBoxMaxAcreditar.Text = "";
                textBoxDeudaActual.Text = "";
                textBoxBuscPorNombre.ReadOnly = true;
                textBoxRNC.ReadOnly = true;
                textBoxDireccion.ReadOnly = true;
                textBoxTelefono.ReadOnly = true;
                textBoxBuscPorNombre.BackColor = Color.LightGray;
                textBoxRNC.BackColor = Color.LightGray;
                textBoxDireccion.BackColor = Color.LightGray;
                textBoxTelefono.BackColor = Color.LightGray;
            }
            // "Nuevo Cliente" empties the fields but unlocks them with a white background so the
            // new client's data can be typed in.
            if (comboBoxID.Text == "Nuevo Cliente")
            {
                textBoxBuscPorNombre.Text = "";
                textBoxRNC.Text = "";
                textBoxDireccion.Text = "";
                textBoxTelefono.Text = "";
                textBoxMaxAcreditar.Text = "";
                textBoxDeudaActual.Text = "";
                textBoxBuscPorNombre.BackColor = Color.White;
                textBoxRNC.BackColor = Color.White;
                textBoxDireccion.BackColor = Color.White;
                textBoxTelefono.BackColor = Color.White;

                textBoxBuscPorNombre.ReadOnly = false;
                textBoxRNC.ReadOnly = false;
                textBoxDireccion.ReadOnly = false;
                textBoxTelefono.ReadOnly = false;
            }
        }

        /// <summary>
        /// Loads the FechaFactura of each 'adeudado' invoice for the client and keeps the largest
        /// age in whole days. From that age it colours `txtEstadoCliente`: 60 or more is Red, 31–59
        /// is Salmon, 15–29 is Coral, and any other value is Lime with the indicator and `label18`
        /// hidden. Example: a 45-day-old invoice gives Salmon, and no unpaid invoices gives 0,
        /// which hides the indicator.
        /// </summary>
        private void obtenerEstadoCliente(int id)
        {
            MySqlConnection connec = new MySqlConnection(ConexionDB.obtenerConexion());
            string query = "SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo', factura.FechaFactura FROM factura, usuarios WHERE  factura.IDusuario = usuarios.id    AND   factura.Estado='adeudado'    AND factura.IDusuario = " + id.ToString();
            MySqlDataAdapter ad = new MySqlDataAdapter(query, connec);
            DataTable d = new DataTable();
            ad.Fill(d);

            int maximoTiempo = 0;
            for (int i = 0; i < d.Rows.Count; i++)
            {
                // The date goes through a string and DateTime.Parse, so it depends on the current
                // culture. TimeSpan.Days drops partial days.
                DateTime fechaFactura = DateTime.Parse(d.Rows[i]["FechaFactura"].ToString());
                TimeSpan span = DateTime.Now - fechaFactura;
                if (span.Days > maximoTiempo)
                {
                    maximoTiempo = span.Days;
                }
            }
            if (maximoTiempo >= 60)
            {
                txtEstadoCliente.BackColor = Color.Red;
                txtEstadoCliente.Visible = true;
                label18.Visible = true;
            }
            else if (maximoTiempo >= 31 && maximoTiempo < 60)
            {
                txtEstadoCliente.BackColor = Color.Salmon;
                txtEstadoCliente.Visible = true;
                label18.Visible = true;
            }
            else if (maximoTiempo >= 15 && maximoTiempo < 30)
            {
                txtEstadoCliente.BackColor = Color.Coral;
                txtEstadoCliente.Visible = true;
                label18.Visible = true;
            }
            else
            {
                txtEstadoCliente.BackColor = Color.Lime;
                txtEstadoCliente.Visible = false;
                label18.Visible = false;
            }
        }

        private void comboBoxBuscar_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Runs only while `alertasCredito` is true. If `FuncionesPropias.VenderACredito` is false,
        /// any check is undone with a message. Setting Checked to false re-enters this handler,
        /// which then only takes the unchecked branch.
        /// </summary>
        private void checkBoxTipoFactura_CheckedChanged(object sender, EventArgs e)
        {
            if (alertasCredito)
            {
                if (FuncionesPropias.VenderACredito)
                {
                    if (checkBoxTipoFactura.Checked)
                    {
                        if (comboBoxID.Text == "Ninguno" || comboBoxID.Text == "Nuevo Cliente")
                        {
                            MessageBox.Show(" Debe selecionar un usuraio");
                            checkBoxTipoFactura.Checked = false;
                        }
                        else
                        {

                            // Yes opens `Pago_Adelantado` to enter an advance amount and a number
                            // of days. No opens it with the amount box disabled, so only the days
                            // are taken.
                            DialogResult result = MessageBox.Show("Desea realizar un pago por adelantado", "Abonar a Cuenta", MessageBoxButtons.YesNo);
                            if (result == DialogResult.Yes)
                            {
                                Pago_Adelantado ABONO = new Pago_Adelantado();

                                if (ABONO.ShowDialog() == DialogResult.OK)
                                {
                                    try
                                    {
                                        // The parsed value serves only to validate the amount. If
                                        // parsing throws, the catch shows a message and neither
                                        // the amount nor the days are copied.
                                        decimal valor = decimal.Parse(ABONO.textBox1.Text.Replace('.', ','));

                                        textBoxPAdelantado.Text = ABONO.textBox1.Text;
                                        txtDias.Text = ABONO.txtDias.Text;

                                        DateTime MyDateTime = DateTime.Now;
                                        // The due date is today plus the entered days, e.g. 30
                                        // gives today + 30 days in `dateTimePicker1`. A
                                        // non-numeric days value lands in the same catch.
                                        MyDateTime = MyDateTime.AddDays(int.Parse(txtDias.Text));
                                        dateTimePicker1.Value = MyDateTime;
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Cantidad no validad");
                                    }
                                }
                            }

                            if (result == DialogResult.No)
                            {
                                Pago_Adelantado ABONO = new Pago_Adelantado();
                                ABONO.textBox1.Enabled = false;
                                ABONO.textBox1.ReadOnly = true;
                                if (ABONO.ShowDialog() == DialogResult.OK)
                                {
                                    try
                                    {
                                        // In the No path the amount may be left empty, and then
                                        // `textBoxPAdelantado` keeps its current value.
                                        if (ABONO.textBox1.Text != "")
                                        {
                                            decimal valor = decimal.Parse(ABONO.textBox1.Text.Replace('.', ','));
                                            textBoxPAdelantado.Text = ABONO.textBox1.Text;
                                        }
                                        txtDias.Text = ABONO.txtDias.Text;

                                        DateTime MyDateTime = DateTime.Now;
                                        MyDateTime = MyDateTime.AddDays(int.Parse(txtDias.Text));
                                        dateTimePicker1.Value = MyDateTime;
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Cantidad no validad");
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        btnEnviar.Visible = true;
                    }

                    // Checked is read again because the earlier steps may have cleared it. Credit
                    // enables the due date and the advance field. Cash resets the date to now and
                    // the advance to "0".
                    if (checkBoxTipoFactura.Checked)
                    {
                        dateTimePicker1.Enabled = true;
                        textBoxPAdelantado.ReadOnly = false;
                    }
                    else
                    {
                        dateTimePicker1.Value = DateTime.Now;
                        checkBoxTipoImpresora.Enabled = true;
                        dateTimePicker1.Enabled = false;
                        textBoxPAdelantado.ReadOnly = true;
                        textBoxPAdelantado.Text = "0";
                    }
                }
                else
                {
                    if (checkBoxTipoFactura.Checked)
                    {
                        MessageBox.Show("No tiene permitido vender a Credito");
                    }
                    checkBoxTipoFactura.Checked = false;
                }
            }
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {
        }
        /// <summary>
        /// Loads employees whose cargo is 'Vendedor' and whose estado is not 'Cancelado', highest
        /// id first, into `miTablaEmpleadoVendedores`. Each one is added to `cbVendedor` as
        /// "E-nombre apellido", the same text the client handlers assign, so a client's vendor
        /// matches an item.
        /// </summary>
        private void CargarEmpleadosVendedores()
        {
            MySqlConnection connec = new MySqlConnection(ConexionDB.obtenerConexion());

            MySqlDataAdapter adaptador = new MySqlDataAdapter(
                " SELECT id,nombreUsuario, nombre, apellido FROM empleados WHERE  estado<>'Cancelado'   and cargo = 'Vendedor' ORDER BY  ID DESC ", connec);
            miTablaEmpleadoVendedores = new DataTable();
            adaptador.Fill(miTablaEmpleadoVendedores);
            for (int i = 0; i < miTablaEmpleadoVendedores.Rows.Count; i++)
            {
                cbVendedor.Items.Add("E-" + miTablaEmpleadoVendedores.Rows[i]["nombre"].ToString() + " " + miTablaEmpleadoVendedores.Rows[i]["apellido"].ToString());
            }
        }

        /// <summary>
        /// Reloads the client list, then opens the `ObtenerCliente` picker. On OK, the chosen row's
        /// `ColumnID` cell, minus its two-character prefix, selects the client. The method fills
        /// name, RNC, address, phone, credit limit and vendor, writes the picked cell 0 into
        /// `comboBoxID`, and refreshes the overdue indicator.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            CargarCLientes();
            ObtenerCliente OBjC = new ObtenerCliente();
            if (OBjC.ShowDialog() == DialogResult.OK)
            {
                MySqlConnection connec = new MySqlConnection(ConexionDB.obtenerConexion());
                MySqlCommand comando0 = new MySqlCommand();
                comando0.CommandType = CommandType.Text;
                comando0.CommandText = @"SELECT Cedula, Direccion, Maximo_Acreditar, Nomb_de_Contacto, Nombre, Tel_del_Contacto, Telefono, Tipo_de_NCF, id, (select concat(nombre , ' ', apellido ) from empleados where empleados.id = usuarios.vendedor)as vendedor FROM usuarios WHERE id =" + int.Parse(OBjC.dataGridView1.CurrentRow.Cells[ColumnID].Value.ToString().Substring(2));
                comando0.Connection = connec;
                connec.Open();
                MySqlDataAdapter da0 = new MySqlDataAdapter(comando0);

                DataTable tabla = new DataTable();
                da0.Fill(tabla);
                textBoxBuscPorNombre.Text = tabla.Rows[0][4].ToString();
                textBoxRNC.Text = tabla.Rows[0][0].ToString();
                textBoxDireccion.Text = tabla.Rows[0][1].ToString();
                textBoxTelefono.Text = tabla.Rows[0][6].ToString();
                textBoxMaxAcreditar.Text = tabla.Rows[0][2].ToString();
                connec.Close();
                cbVendedor.SelectedIndex = -1;
                cbVendedor.Text = "E-" + tabla.Rows[0]["vendedor"].ToString();
                comboBoxID.Text = OBjC.dataGridView1.CurrentRow.Cells[0].Value.ToString();

                obtenerEstadoCliente(int.Parse(OBjC.dataGridView1.CurrentRow.Cells[ColumnID].Value.ToString().Substring(2)));
            }
        }

        private void textBoxToTal_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Moves focus to `textBoxBusquedaMano` and drops rows whose first cell is empty.
        /// Availability, ITBIS and totals are then recomputed in that order, since `CalTotal` uses
        /// the `itbistotal` and `textBoxITBIS` values that `CalcularItbis` sets. Finally the row
        /// count goes to `txtArticulo` and duplicates are checked.
        /// </summary>
        private void dataGridViewFactura_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            textBoxBusquedaMano.Select();

            for (int i = 0; i < dataGridViewFactura.Rows.Count; i++)
            {
                if (dataGridViewFactura.Rows[i].Cells[0].Value.ToString() == "")
                    dataGridViewFactura.Rows.Remove(dataGridViewFactura.Rows[i]);
            }

            ComprobarDisponibles();
            CalcularItbis();
            CalTotal();

            txtArticulo.Text = dataGridViewFactura.Rows.Count.ToString() ?? "";

            comprobarDuplicados();
        }

        /// <summary>
        /// Adds up the monetary `ColumnTotal` of every row into a gross amount. The taxable sale is
        /// gross minus `itbistotal`. A percentage discount then applies only to the pre-tax part:
        /// total = (gross − ITBIS) × (1 − d/100) + ITBIS. Example: gross 1180, ITBIS 180, discount
        /// 10 gives 1000 × 0.9 + 180 = 1080, with a subtotal of 900.
        /// </summary>
        private void CalTotal()
        {
            ventaGravadatotal = 0;
            try
            {
                decimal sumaBrutaDecimal = 0;
                for (int i = 0; i < dataGridViewFactura.RowCount; i++)
                {
                    try
                    {
                        // A row whose cell is null or can't be converted throws into the inner
                        // catch and adds nothing to the sum.
                        if (dataGridViewFactura.Rows[i].Cells[ColumnTotal].Value.ToString()[0] == '$' && dataGridViewFactura.Rows[i].Cells[ColumnTotal].Value.ToString() is not null && dataGridViewFactura.Rows[i].Cells[ColumnTotal].Value.ToString() != "")
                        {
                            sumaBrutaDecimal += FuncionesPropias.ExtraerValorMonetario(dataGridViewFactura.Rows[i].Cells[ColumnTotal].Value.ToString());
                        }
                        else
                        {
                            sumaBrutaDecimal += FuncionesPropias.ExtraerValorMonetario(dataGridViewFactura.Rows[i].Cells[ColumnTotal].Value.ToString());
                        }
                    }
                    catch { }
                }

                textBoxToTal.Text = sumaBrutaDecimal.ToString();

                textBoxToTal.Text = PonerComas(textBoxToTal.Text);

                ventaGravadatotal = sumaBrutaDecimal - itbistotal;
                txtventaGravada.Text = ventaGravadatotal.ToString("C");

                txtSubTotal.Text = (sumaBrutaDecimal - itbistotal).ToString("C");
            }
            catch
            { }
            // `textBoxDescuento` is read as a percentage. Empty or non-numeric text leaves it at
            // 0, so the total equals the gross.
            decimal descuentoMonetario = 0;
            try
            {
                descuentoMonetario = decimal.Parse(textBoxDescuento.Text);
            }
            catch
            { }
            // The currency-formatted texts pass through `FuncionesPropias.ExtraerNumeros` before
            // decimal.Parse because `PonerComas` has added currency formatting to them.
            textBoxToTal.Text = ((decimal.Parse(FuncionesPropias.ExtraerNumeros(textBoxToTal.Text)) - decimal.Parse(FuncionesPropias.ExtraerNumeros(textBoxITBIS.Text))) * (1 - descuentoMonetario / 100.00m) + decimal.Parse(FuncionesPropias.ExtraerNumeros(textBoxITBIS.Text))).ToString();
            textBoxToTal.Text = FuncionesPropias.PonerComa(textBoxToTal.Text);
            txtSubTotal.Text = ((decimal.Parse(FuncionesPropias.ExtraerNumeros(textBoxToTal.Text)) - decimal.Parse(FuncionesPropias.ExtraerNumeros(textBoxITBIS.Text)))).ToString("C");
        }

        /// <summary>
        /// Rebuilds `comboBoxID` with "Ninguno", "Nuevo Cliente" and then "C-&lt;ID&gt;" for each
        /// client whose estado is not 'Inactivo', highest ID first. Items.Clear resets the
        /// selection, so selecting index 1 ("Nuevo Cliente") afterwards raises SelectedIndexChanged
        /// and clears the client fields.
        /// </summary>
        public void CargarCLientes()
        {
            MySqlConnection connec = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlCommand command10 = new MySqlCommand();
            command10.CommandType = CommandType.Text;
            command10.CommandText = @"SELECT ID FROM usuarios WHERE  estado <> 'Inactivo' ORDER BY  ID DESC";
            command10.Connection = connec;
            connec.Open();

            MySqlDataReader reader10 = command10.ExecuteReader();

            comboBoxID.Items.Clear();
            comboBoxID.Items.Add("Ninguno");
            comboBoxID.Items.Add("Nuevo Cliente");

            while (reader10.Read())
            {
                comboBoxID.Items.Add("C-" + reader10[0]);
            }
            reader10.Close();
            connec.Close();

            comboBoxID.SelectedIndex = 1;
        }

        /// <summary>
        /// Parses the text as a double and formats it as current-culture currency with two
        /// decimals, e.g. "1234.5" becomes "$1,234.50" under en-US. Non-numeric input throws.
        /// </summary>
        private string PonerComas(string texto)
        {
            texto = Double.Parse(texto).ToString("C2");
            return texto;
        }

        /// <summary>
        /// For each row whose cell 9 is "y", extracts the tax already included in the line total as
        /// |total × 100 / (100 + rate) − total|. Example: total 118 at rate 18 gives 118 / 118 ×
        /// 100 = 100, and |100 − 118| = 18. The sum goes to `itbistotal` and to `textBoxITBIS`. An
        /// error shows its message with " 01" and leaves `itbistotal` unchanged.
        /// </summary>
        private void CalcularItbis()
        {
            try
            {
                decimal itbis = 0;
                for (int i = 0; i < dataGridViewFactura.RowCount; i++)
                {
                    if (dataGridViewFactura.Rows[i].Cells[9].Value.ToString().ToLower() == "y")
                    {
                        decimal porciento = decimal.Parse(dataGridViewFactura.Rows[i].Cells[GrupoITBIS].Value.ToString());
                        porciento += 100;
                        decimal tempItbis = FuncionesPropias.ExtraerValorMonetario(dataGridViewFactura.Rows[i].Cells[ColumnTotal].Value.ToString()) / porciento;
                        tempItbis *= 100;
                        tempItbis -= FuncionesPropias.ExtraerValorMonetario(dataGridViewFactura.Rows[i].Cells[ColumnTotal].Value.ToString());
                        itbis += Math.Abs(tempItbis);
                    }
                }

                itbistotal = itbis;
                textBoxITBIS.Text = itbis.ToString();
                textBoxITBIS.Text = PonerComas(textBoxITBIS.Text);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message + " 01"); }
        }
        /// <summary>
        /// Without a client, only "CONSUMIDOR FINAL" or "FACTURA" is accepted, and any other NCF
        /// type is replaced.
        /// </summary>
        private void comboBoxFacturaEspeciales_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxID.Text == "Ninguno" && comboBoxFacturaEspeciales.Text != "CONSUMIDOR FINAL" && comboBoxFacturaEspeciales.Text != "FACTURA")
            {
                MessageBox.Show(" Debe selecionar un usuraio");
                comboBoxFacturaEspeciales.Text = "Consumidor final";
            }
        }

        private void buttonAgregarArticulo_Click(object sender, EventArgs e)
        {
            AgrearPorCodigo();
        }

        /// <summary>
        /// When an online invoice is loaded, looks for a `preventa` with that `id_factura_online`.
        /// If one exists, the save stops with a message. Otherwise `botonGuardar` runs.
        /// </summary>
        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            MySqlConnection connec = new MySqlConnection(ConexionDB.obtenerConexion());

            if (DTFacturaOnline.Rows.Count > 0)
            {
                MySqlDataAdapter apre = new MySqlDataAdapter(" SELECT* FROM preventa where id_factura_online = @idFacturaOnline", connec);
                apre.SelectCommand.Parameters.AddWithValue("@idFacturaOnline", DTFacturaOnline.Rows[0]["IDFactura"].ToString());
                DataTable dtPre = new DataTable();
                apre.Fill(dtPre);
                if (dtPre.Rows.Count > 0)
                {
                    MessageBox.Show("Esta preventa ya fue impresa");
                    return;
                }
            }
            botonGuardar();
        }
    }
}
