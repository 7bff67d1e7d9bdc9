/*
 * Finishes a sale from the Compras form by reading the grid and text boxes, working out the fiscal
 * prefix, the cashier, the total and the taxed, exempt, gross and discount amounts, and then
 * writing them to MySQL. The writes run in a fixed order: stock adjustments where they apply, then
 * one header row inserted into or updated in factura or preventa, then one detail row per grid
 * line. The fields VentaGrabada, VentaExenta, VentaBruta, Descuento, IDFactura, preventa,
 * DTFacturaOnline and id_factura_online are shared with the rest of the form. They carry values
 * between these steps and into the printing and clearing calls at the end. The flags editar,
 * preventa, desdePreventa, Enviar and Guardar, together with any rows in DTFacturaOnline, decide
 * which tables and statements run.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MdiTabControl;
using MySqlConnector;
using Microsoft.VisualBasic;
using System.Data.SqlTypes;
using System.Drawing.Printing;
using System.Windows.Forms.VisualStyles;
using System.Linq.Expressions;
using System.Globalization;
namespace Almacen
{
    public partial class Compras : Form
    {
        /// <summary>
        /// tipoPago is saved on factura rows, and when it reads "tarjeta" in any letter case it
        /// raises the saved total by the card percentage. editar true updates the existing header
        /// IDFactura and rewrites its detail lines instead of inserting a new sale. Most validation
        /// failures before the stock loop show a message and return with nothing written; a few
        /// parse or lookup failures throw out of the method instead.
        /// </summary>
        private void terminarVenta(string tipoPago, bool editar)
        {
            try
            {
                // Only a new sale runs CalcualCodFactura, and any exception it raises is
                // swallowed, so the sale goes on whatever happens there.
                if (!editar)
                {
                    CalcualCodFactura();
                }
            }
            catch
            {
            }

            bool procesar = true;
            if (procesar)
            {
                // One connection serves every statement. Each block opens it just before executing
                // and closes it right after. DataAdapter.Fill opens and closes it by itself when
                // it finds it closed.
                MySqlConnection cone = new MySqlConnection(ConexionDB.obtenerConexion());

                // The credit checkbox decides three things: this text, the R-suffixed prefixes
                // below and whether the cash or the credit branch writes the header.
                string tipoFactura = "Contado";
                if (checkBoxTipoFactura.Checked)
                {
                    tipoFactura = "Credito";
                }

                string codigoCliente = comboBoxID.Text;
                // Both placeholder entries become client code 0. Any other entry has its first two
                // characters dropped, and the rest must parse as an integer when the header
                // parameters are built, or int.Parse throws there.
                if (codigoCliente == "Ninguno")
                {
                    codigoCliente = "0";
                }
                else if (codigoCliente == "Nuevo Cliente")
                {
                    codigoCliente = "0";
                }
                else
                {
                    codigoCliente = codigoCliente.Substring(2);
                }

                string NCFcabecera = "";
                // Strips commas and dollar signs from the displayed total, so "$1,250.00" becomes
                // "1250.00". This string is what the header stores as Total. The tax amounts below
                // read textBoxToTal again and do not see the card surcharge.
                string total = QuitaCaracter(QuitaCaracter(textBoxToTal.Text, ','), '$');
                try
                {
                    // The surcharge applies only when tipoPago equals "tarjeta" ignoring case and
                    // the configured percentage is above zero. If TryParse fails, total stays as
                    // the stripped text, and the empty catch keeps any other error from ending the
                    // sale.
                    if (!string.IsNullOrEmpty(tipoPago) && tipoPago.ToLower() == "tarjeta" && FuncionesPropias.porcentajeTarjeta > 0)
                    {
                        decimal totalDecimal;

                        if (decimal.TryParse(total.Replace(",", ""), NumberStyles.Any, CultureInfo.InvariantCulture, out totalDecimal))
                        {
                            totalDecimal *= (1 + FuncionesPropias.porcentajeTarjeta / 100);
                            // The raised total is written with the invariant culture, so it uses a
                            // dot as the decimal separator on any machine.
                            total = totalDecimal.ToString(CultureInfo.InvariantCulture);
                        }
                    }
                }
                catch { }

                // Validar NCF
                if (comboBoxFacturaEspeciales.Text.ToUpper() == "FACTURA")
                {
                    // Each named document type maps to a cash prefix and a credit prefix chosen by
                    // the credit checkbox; for example, CONSUMIDOR FINAL on credit gives VCR. Only
                    // this first label is compared after ToUpper, and the later labels must match
                    // the combo text exactly.
                    if (!checkBoxTipoFactura.Checked)
                    {
                        NCFcabecera = "F";
                    }
                    else
                    {
                        NCFcabecera = "FR";
                    }
                }
                else if (comboBoxFacturaEspeciales.Text == "CONSUMIDOR FINAL")
                {
                    if (!checkBoxTipoFactura.Checked)
                    {
                        NCFcabecera = "VCO";
                    }
                    else
                    {
                        NCFcabecera = "VCR";
                    }
                }
                else if (comboBoxFacturaEspeciales.Text == "FACTURA CON VALOR FISCAL")
                {
                    if (!checkBoxTipoFactura.Checked)
                    {
                        NCFcabecera = "VCOF";
                    }
                    else
                    {
                        NCFcabecera = "VCRF";
                    }
                }
                else if (comboBoxFacturaEspeciales.Text == "EMPRESAS GUBERNAMENTALES")
                {
                    if (!checkBoxTipoFactura.Checked)
                    {
                        NCFcabecera = "VCOG";
                    }
                    else
                    {
                        NCFcabecera = "VCRG";
                    }
                }
                else if (comboBoxFacturaEspeciales.Text == "FACTURA CON REGIMEN ESPECIAL")
                {
                    if (!checkBoxTipoFactura.Checked)
                    {
                        NCFcabecera = "VCE";
                    }
                    else
                    {
                        NCFcabecera = "VCRE";
                    }
                }
                else if (preventa)
                {
                    // A pre-sale gets the prefix P only when the document type is none of the five
                    // labels above, and this prefix never gets a credit suffix.
                    NCFcabecera = "P";
                }
                else
                {
                    // Any other label is looked up in the ncf table by Descripcion, and its
                    // Asignar value becomes the prefix, with R appended on credit. This lookup
                    // sits outside any try, so a label with no matching row throws at Rows[0] and
                    // the exception leaves the method.
                    MySqlDataAdapter adapter = new MySqlDataAdapter(" SELECT * FROM ncf where Descripcion = @Descripcion ", cone);
                    adapter.SelectCommand.Parameters.AddWithValue("@Descripcion", comboBoxFacturaEspeciales.Text);
                    DataSet set = new DataSet();
                    adapter.Fill(set);

                    NCFcabecera = set.Tables[0].Rows[0]["Asignar"].ToString();

                    if (checkBoxTipoFactura.Checked)
                    {
                        NCFcabecera += "R";
                    }
                }

                #region buscar id de cajero
                int id_empleado = 0;

                try
                {
                    // An online order takes the employee from the seller combo, and other sales
                    // take the id of the logged-in user's row in empleados. With no seller
                    // selected, SelectedIndex is -1 and Rows[-1] throws. That failure, like a
                    // missing user row, ends in the message and return below before anything is
                    // written.
                    if (DTFacturaOnline.Rows.Count > 0)
                    {
                        id_empleado = int.Parse(miTablaEmpleadoVendedores.Rows[cbVendedor.SelectedIndex]["id"].ToString());
                    }
                    else
                    {
                        MySqlDataAdapter datos2 = new MySqlDataAdapter("SELECT id  FROM empleados WHERE nombreUsuario = @Usuario", cone);
                        datos2.SelectCommand.Parameters.AddWithValue("@Usuario", FuncionesPropias.USUARIO);
                        DataSet set2 = new DataSet();

                        datos2.Fill(set2);

                        // The first column of the first returned row is the id. If no employee row
                        // matches, Rows[0] throws and the catch below aborts the sale.
                        id_empleado = int.Parse(set2.Tables[0].Rows[0][0].ToString());
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Eror al cargar id de empleado " + ex.Message);
                    return;
                }
                #endregion

                #region Configuracion factura
                // These are shared fields, and the exempt and gross loops add to them with +=.
                // They must be zeroed first, or the previous sale's amounts would carry into this
                // one.
                VentaGrabada = 0;
                VentaExenta = 0;
                VentaBruta = 0;
                Descuento = 0;

                // The tax amount comes from its text box with dollar signs and commas removed. A
                // non-numeric box throws here, outside any try. For cash exports the value is
                // reset to zero further down before it is saved.
                decimal ITBIS = decimal.Parse(QuitaCaracter(textBoxITBIS.Text.Replace("$", ""), ','));
                #endregion

                #region Calcular Venta Gravada
                try
                {
                    // The taxed sale is the displayed total minus the tax: $1,180.00 minus $180.00
                    // gives 1000. Any parse failure shows a message and stops the sale before
                    // anything is written.
                    VentaGrabada = FuncionesPropias.ExtraerValorMonetario(textBoxToTal.Text) - FuncionesPropias.ExtraerValorMonetario(textBoxITBIS.Text.Replace("$", ""));
                }
                catch
                {
                    MessageBox.Show("Eror al calcular la Venta Gravada");
                    return;
                }
                #endregion

                #region Calcular Venta Exenta
                try
                {
                    for (int i = 0; i < dataGridViewFactura.RowCount; i++)
                    {
                        // Cell 9 holds the per-row tax flag, which is also saved later as
                        // GravadoITBIS. Rows flagged N add their line total to the exempt amount,
                        // so rows of $200 N and $980 Y give 200. An empty cell leaves Value null,
                        // ToString throws and the catch aborts the sale.
                        if (dataGridViewFactura.Rows[i].Cells[9].Value.ToString() == "N")
                            VentaExenta += FuncionesPropias.ExtraerValorMonetario(dataGridViewFactura.Rows[i].Cells[ColumnTotal].Value.ToString());
                    }
                }
                catch
                {
                    MessageBox.Show("Eror al calcular la Venta Exenta");
                    return;
                }
                #endregion

                #region Calcular Venta Bruto
                try
                {
                    for (int i = 0; i < dataGridViewFactura.RowCount; i++)
                    {
                        VentaBruta += decimal.Parse(dataGridViewFactura.Rows[i].Cells[ColumnTotal].Value.ToString().Replace("$", ""));
                    }
                    // The value kept for VentaBruta is the total box minus the tax box, 1180 minus
                    // 180 = 1000 in the example above. An unparsable row total in the loop still
                    // throws and aborts the sale through the catch.
                    VentaBruta = FuncionesPropias.ExtraerValorMonetario(textBoxToTal.Text) - FuncionesPropias.ExtraerValorMonetario(textBoxITBIS.Text);
                }
                catch
                {
                    MessageBox.Show("Eror al calcular la Venta Bruto");
                    return;
                }
                #endregion

                #region Calcular Descuento
                try
                {
                    // The discount base is the sum of line totals minus the tax, and the
                    // percentage comes from textBoxDescuento. Rows of $500 and $680 with $180 tax
                    // and a box reading 10 give (1180 minus 180) times 0.10 = 100. An empty or
                    // non-numeric discount box fails decimal.Parse and aborts through the catch.
                    decimal SubD = 0;
                    for (int i = 0; i < dataGridViewFactura.RowCount; i++)
                    {
                        SubD += decimal.Parse(dataGridViewFactura.Rows[i].Cells[ColumnTotal].Value.ToString().Replace("$", ""));
                    }

                    SubD -= FuncionesPropias.ExtraerValorMonetario(textBoxITBIS.Text);

                    Descuento = SubD * (decimal.Parse(textBoxDescuento.Text) / 100);
                }
                catch
                {
                    MessageBox.Show("Eror al calcular el Descuento");
                    return;
                }
                #endregion

                #region datos de cliente
                string ClienteNuevo = "", NuevoCedula = "", NuevoDireccion = "", NuevoTelefono = "";

                // Client fields go to the header as empty strings with flag N, except when the
                // picker shows the Nuevo Cliente entry. In that case the typed name, ID number,
                // address and phone are sent with flag Y.
                string esNuevo = "N";
                if (comboBoxID.Text == "Nuevo Cliente")
                {
                    esNuevo = "Y";

                    ClienteNuevo = textBoxBuscPorNombre.Text;
                    NuevoCedula = textBoxRNC.Text;
                    NuevoDireccion = textBoxDireccion.Text;
                    NuevoTelefono = textBoxTelefono.Text;
                }
                #endregion

                // CalcularNCF runs only for new sales. It runs after every check above has passed
                // and before any stock or header is touched, so a result of "error" returns with
                // nothing written.
                if (!editar)
                {
                    if (CalcularNCF() == "error")
                    {
                        return;
                    }
                }

                // The stock loop reuses com for every row, clears its parameters each pass and
                // opens the connection around each statement. Each row's path depends on whether
                // its article has a wholesale price: an empty PrecioPormayor takes the plain path,
                // and otherwise the row's sale mode decides.
                MySqlCommand com = new MySqlCommand();

                for (int i = 0; i < dataGridViewFactura.RowCount; i++)
                {
                    com.CommandType = CommandType.Text;
                    com.CommandText = "SELECT PrecioPormayor FROM articulo WHERE ID = @ID";
                    com.Parameters.Clear();
                    com.Parameters.AddWithValue("@ID", dataGridViewFactura.Rows[i].Cells[ColumnID].Value.ToString());
                    com.Connection = cone;
                    cone.Open();

                    MySqlDataReader reader = com.ExecuteReader();
                    reader.Read();

                    // A NULL column comes back as DBNull, whose text is empty, so an article
                    // without a wholesale price takes the first branch. An ID with no article row
                    // makes Read return false, and the indexer then throws.
                    string PrecPorMayor = reader[0]?.ToString() ?? "";
                    cone.Close();

                    if (PrecPorMayor.Length == 0)
                    {
                        DataGridViewRow item = dataGridViewFactura.Rows[i];

                        // Pre-sales change no stock. A new sale, or a row whose editado cell reads
                        // false, subtracts the full quantity. A row marked as edited subtracts
                        // only quantity minus diferenciaEditar: quantity 5 with diferenciaEditar 3
                        // passes -2. Commas are stripped first, so "1,500" counts as 1500.
                        if (!preventa)
                        {
                            if (!editar || item.Cells["editado"].Value.ToString().ToLower() == "false")
                            {
                                FuncionesPropias.AgregarArticulosDisponibles(int.Parse(item.Cells[ColumnID].Value.ToString()), -decimal.Parse(FuncionesPropias.QuitaCaracter(item.Cells[ColumnCantidad].Value.ToString(), ',')));
                            }
                            else
                            {
                                FuncionesPropias.AgregarArticulosDisponibles(int.Parse(item.Cells[ColumnID].Value.ToString()), -(decimal.Parse(FuncionesPropias.QuitaCaracter(item.Cells[ColumnCantidad].Value.ToString(), ',')) - decimal.Parse(FuncionesPropias.QuitaCaracter(item.Cells["diferenciaEditar"].Value.ToString(), ','))));
                            }
                        }
                    }
                    else
                    {
                        DataGridViewRow item = dataGridViewFactura.Rows[i];

                        // Retail (Detalle) rows of articles with a wholesale price go through the
                        // agregarArticulosDisponiblesDetallado procedure, with the same
                        // full-or-difference rule as above. The quantity is passed as a positive
                        // number here, while AgregarArticulosDisponibles receives it negated.
                        if (item.Cells[ColumnP_D].Value.ToString() == "Detalle")
                        {
                            if (!preventa)
                            {
                                if (!editar || item.Cells["editado"].Value.ToString().ToLower() == "false")
                                {
                                    com.CommandText = "CALL agregarArticulosDisponiblesDetallado (" + int.Parse(item.Cells[ColumnID].Value.ToString()).ToString() + ", " + decimal.Parse(FuncionesPropias.QuitaCaracter(item.Cells[ColumnCantidad].Value.ToString(), ',')).ToString() + ")";
                                    com.CommandType = CommandType.Text; com.Connection = cone; cone.Open();
                                    com.ExecuteNonQuery();
                                    cone.Close();
                                }
                                else
                                {
                                    com.CommandText = "CALL agregarArticulosDisponiblesDetallado (" + int.Parse(item.Cells[ColumnID].Value.ToString()).ToString() + ", " + (decimal.Parse(FuncionesPropias.QuitaCaracter(item.Cells[ColumnCantidad].Value.ToString(), ',')) - decimal.Parse(FuncionesPropias.QuitaCaracter(item.Cells["diferenciaEditar"].Value.ToString(), ','))).ToString() + ")";
                                    com.CommandType = CommandType.Text; com.Connection = cone; cone.Open();
                                    com.ExecuteNonQuery();
                                    cone.Close();
                                }
                            }
                        }

                        // Wholesale (Pormayor) rows subtract through AgregarArticulosDisponibles,
                        // like articles without a wholesale price. A row whose P_D cell holds any
                        // other text leaves stock unchanged.
                        if (item.Cells[ColumnP_D].Value.ToString() == "Pormayor")
                        {
                            if (!preventa)
                            {
                                if (!editar || item.Cells["editado"].Value.ToString().ToLower() == "false")
                                {
                                    FuncionesPropias.AgregarArticulosDisponibles(int.Parse(item.Cells[ColumnID].Value.ToString()), -decimal.Parse(FuncionesPropias.QuitaCaracter(item.Cells[ColumnCantidad].Value.ToString(), ',')));
                                }
                                else
                                {
                                    FuncionesPropias.AgregarArticulosDisponibles(int.Parse(item.Cells[ColumnID].Value.ToString()), -(decimal.Parse(FuncionesPropias.QuitaCaracter(item.Cells[ColumnCantidad].Value.ToString(), ',')) - decimal.Parse(FuncionesPropias.QuitaCaracter(item.Cells["diferenciaEditar"].Value.ToString(), ','))));
                                }
                            }
                        }
                    }
                }

                string idVendedor = "";
                // With no seller selected, the header stores "-1" as vendedor. Otherwise it stores
                // the id from the row at the same index in miTablaEmpleadoVendedores, so that
                // table must list sellers in the combo's order.
                if (cbVendedor.SelectedIndex == -1)
                {
                    idVendedor = "-1";
                }
                else
                {
                    idVendedor = miTablaEmpleadoVendedores.Rows[cbVendedor.SelectedIndex]["id"].ToString();
                }

                #region tipo factura contado o credito
                if (!checkBoxTipoFactura.Checked)// es contado
                {
                    // In cash exports every line total counts as exempt, the taxed amount is set
                    // to that same sum and the tax to zero. Lines of $300 and $700 give
                    // VentaExenta = VentaGrabada = 1000 and ITBIS 0. Credit exports keep the
                    // amounts computed above.
                    if (comboBoxFacturaEspeciales.Text == "EXPORTACIONES")
                    {
                        VentaExenta = 0;
                        for (int i = 0; i < dataGridViewFactura.RowCount; i++)
                        {
                            VentaExenta += FuncionesPropias.ExtraerValorMonetario(dataGridViewFactura.Rows[i].Cells[ColumnTotal].Value.ToString());
                        }

                        VentaGrabada = VentaExenta;

                        ITBIS = 0;
                    }

                    if (DTFacturaOnline.Rows.Count > 0)
                    {
                        // An online order is saved to preventa with FacturaEspeciales fixed at
                        // PREVENTA, estado impreso, nothing owed and the full total paid. As in
                        // every header statement here, the IDusuario column receives the client
                        // code and IDEmpleado the cashier id. The online id and modo are read from
                        // DTFacturaOnline.
                        com = new MySqlCommand("INSERT INTO preventa (FechaFactura,IDusuario,IDEmpleado,Total,TipoFactura,FacturaEspeciales,estado,Adeudado,pagado,codigo, itbis,NCF, descuento, VentGravada, VentExenta, VentBruta,ClienteNuevo,NombreCliente,CedulaCliente,TelefonoCliente,DireccionCliente,nota,vuelta,efectivoRecibido, vendedor, id_factura_online, modo) VALUES (now(), @NCliente, @IDUsuario, @Total, @TipoFactura, 'PREVENTA', 'impreso', 0, @Total, @Codigo, @ITBIS, @NCFGlobal, @Descuento, @VentaGrabada, @VentaExenta, @VentaBruta, @ClienteNuevo, @NuevoNombre, @NuevoCedula, @NuevoTelefono, @NuevoDireccion, @notaFactura, @vuelta, @efectivoRecibido, @idVendedor, @IDFacturaOnline, @modo)", cone);
                        com.Parameters.AddWithValue("@NCliente", int.Parse(codigoCliente));
                        com.Parameters.AddWithValue("@IDUsuario", id_empleado);
                        // Total is sent as the stripped, possibly card-raised string rather than a
                        // decimal. The cash statements send Descuento as text, while the credit
                        // statements send it as a decimal.
                        com.Parameters.AddWithValue("@Total", total);
                        com.Parameters.AddWithValue("@TipoFactura", tipoFactura);
                        com.Parameters.AddWithValue("@Codigo", NCFcabecera);
                        com.Parameters.AddWithValue("@ITBIS", ITBIS);
                        com.Parameters.AddWithValue("@NCFGlobal", NCFGlobal);
                        com.Parameters.AddWithValue("@Descuento", Descuento.ToString());
                        com.Parameters.AddWithValue("@VentaGrabada", VentaGrabada);
                        com.Parameters.AddWithValue("@VentaExenta", VentaExenta);
                        com.Parameters.AddWithValue("@VentaBruta", VentaBruta);
                        com.Parameters.AddWithValue("@ClienteNuevo", esNuevo);
                        com.Parameters.AddWithValue("@NuevoNombre", ClienteNuevo);
                        com.Parameters.AddWithValue("@NuevoCedula", NuevoCedula);
                        com.Parameters.AddWithValue("@NuevoTelefono", NuevoTelefono);
                        com.Parameters.AddWithValue("@NuevoDireccion", NuevoDireccion);
                        com.Parameters.AddWithValue("@notaFactura", notaFactura);
                        com.Parameters.AddWithValue("@vuelta", vuelta);
                        com.Parameters.AddWithValue("@efectivoRecibido", efectivoRecibido);
                        com.Parameters.AddWithValue("@idVendedor", idVendedor);
                        com.Parameters.AddWithValue("@IDFacturaOnline", DTFacturaOnline.Rows[x]["IDFactura"].ToString());
                        com.Parameters.AddWithValue("@modo", DTFacturaOnline.Rows[x]["modo"].ToString());
                        cone.Open();
                        com.ExecuteNonQuery();
                        cone.Close();
                    }
                    else
                    {
                        // A cash sale is marked pago and owes nothing, and pagado receives the
                        // same value as Total.
                        string estado = "pago";

                        // The edit rewrites the header row in place, so IDFactura must already
                        // hold the invoice being edited. Its id is reused for the detail lines
                        // without reading a new one.
                        if (editar)
                        {
                            // A cash edit leaves the date, cashier, NCF and note as they were
                            // saved originally.
                            com = new MySqlCommand("UPDATE factura SET IDusuario = @NCliente, Total = @Total, TipoFactura = @TipoFactura, FacturaEspeciales = @FacturaEspeciales, estado = @stadoFactura, Adeudado = 0, pagado = @Total, codigo = @Codigo, itbis = @ITBIS, descuento = @Descuento, VentGravada = @VentaGrabada, VentExenta = @VentaExenta, VentBruta = @VentaBruta, ClienteNuevo = @ClienteNuevo, NombreCliente = @NuevoNombre, CedulaCliente = @NuevoCedula, TelefonoCliente = @NuevoTelefono, DireccionCliente = @NuevoDireccion, vuelta = @vuelta, efectivoRecibido = @efectivoRecibido, vendedor = @idVendedor WHERE IDFactura = @IDFactura", cone);
                            com.Parameters.AddWithValue("@NCliente", int.Parse(codigoCliente));
                            com.Parameters.AddWithValue("@Total", total);
                            com.Parameters.AddWithValue("@TipoFactura", tipoFactura);
                            com.Parameters.AddWithValue("@stadoFactura", estado);
                            com.Parameters.AddWithValue("@FacturaEspeciales", comboBoxFacturaEspeciales.Text);
                            com.Parameters.AddWithValue("@Codigo", NCFcabecera);
                            com.Parameters.AddWithValue("@ITBIS", ITBIS);
                            com.Parameters.AddWithValue("@Descuento", Descuento.ToString());
                            com.Parameters.AddWithValue("@VentaGrabada", VentaGrabada);
                            com.Parameters.AddWithValue("@VentaExenta", VentaExenta);
                            com.Parameters.AddWithValue("@VentaBruta", VentaBruta);
                            com.Parameters.AddWithValue("@ClienteNuevo", esNuevo);
                            com.Parameters.AddWithValue("@NuevoNombre", ClienteNuevo);
                            com.Parameters.AddWithValue("@NuevoCedula", NuevoCedula);
                            com.Parameters.AddWithValue("@NuevoTelefono", NuevoTelefono);
                            com.Parameters.AddWithValue("@NuevoDireccion", NuevoDireccion);
                            com.Parameters.AddWithValue("@vuelta", vuelta);
                            com.Parameters.AddWithValue("@efectivoRecibido", efectivoRecibido);
                            com.Parameters.AddWithValue("@idVendedor", idVendedor);
                            com.Parameters.AddWithValue("@IDFactura", IDFactura);
                            cone.Open();
                            com.ExecuteNonQuery();
                            cone.Close();
                        }
                        else if (desdePreventa)
                        {
                            // A sale converted from a pre-sale is inserted like a normal cash sale
                            // but also records id_factura_online, which is set to null at the end
                            // of this method.
                            com = new MySqlCommand("INSERT INTO factura (FechaFactura,IDusuario,IDEmpleado,Total,TipoFactura,FacturaEspeciales,estado,Adeudado,pagado,codigo, itbis,NCF, descuento, VentGravada, VentExenta, VentBruta,ClienteNuevo,NombreCliente,CedulaCliente,TelefonoCliente,DireccionCliente,nota,vuelta,efectivoRecibido, vendedor,id_factura_online,tipoPago) VALUES (now(), @NCliente, @IDUsuario, @Total, @TipoFactura, @FacturaEspeciales, @stadoFactura, 0, @Total, @Codigo, @ITBIS, @NCFGlobal, @Descuento, @VentaGrabada, @VentaExenta, @VentaBruta, @ClienteNuevo, @NuevoNombre, @NuevoCedula, @NuevoTelefono, @NuevoDireccion, @notaFactura, @vuelta, @efectivoRecibido, @idVendedor, @IDFacturaOnline, @tipoPago)", cone);
                            com.Parameters.AddWithValue("@NCliente", int.Parse(codigoCliente));
                            com.Parameters.AddWithValue("@IDUsuario", id_empleado);
                            com.Parameters.AddWithValue("@Total", total);
                            com.Parameters.AddWithValue("@TipoFactura", tipoFactura);
                            com.Parameters.AddWithValue("@FacturaEspeciales", comboBoxFacturaEspeciales.Text);
                            com.Parameters.AddWithValue("@stadoFactura", estado);
                            com.Parameters.AddWithValue("@Codigo", NCFcabecera);
                            com.Parameters.AddWithValue("@ITBIS", ITBIS);
                            com.Parameters.AddWithValue("@NCFGlobal", NCFGlobal);
                            com.Parameters.AddWithValue("@Descuento", Descuento.ToString());
                            com.Parameters.AddWithValue("@VentaGrabada", VentaGrabada);
                            com.Parameters.AddWithValue("@VentaExenta", VentaExenta);
                            com.Parameters.AddWithValue("@VentaBruta", VentaBruta);
                            com.Parameters.AddWithValue("@ClienteNuevo", esNuevo);
                            com.Parameters.AddWithValue("@NuevoNombre", ClienteNuevo);
                            com.Parameters.AddWithValue("@NuevoCedula", NuevoCedula);
                            com.Parameters.AddWithValue("@NuevoTelefono", NuevoTelefono);
                            com.Parameters.AddWithValue("@NuevoDireccion", NuevoDireccion);
                            com.Parameters.AddWithValue("@notaFactura", notaFactura);
                            com.Parameters.AddWithValue("@vuelta", vuelta);
                            com.Parameters.AddWithValue("@efectivoRecibido", efectivoRecibido);
                            com.Parameters.AddWithValue("@idVendedor", idVendedor);
                            com.Parameters.AddWithValue("@IDFacturaOnline", id_factura_online);
                            com.Parameters.AddWithValue("@tipoPago", tipoPago);
                            cone.Open();
                            com.ExecuteNonQuery();
                            cone.Close();
                        }
                        else
                        {
                            // A plain counter sale inserts the header without any online
                            // reference. The new row's id is read from com after the header
                            // branches.
                            com = new MySqlCommand("INSERT INTO factura (FechaFactura,IDusuario,IDEmpleado,Total,TipoFactura,FacturaEspeciales,estado,Adeudado,pagado,codigo, itbis,NCF, descuento, VentGravada, VentExenta, VentBruta,ClienteNuevo,NombreCliente,CedulaCliente,TelefonoCliente,DireccionCliente,nota,vuelta,efectivoRecibido, vendedor,tipoPago) VALUES (now(), @NCliente, @IDUsuario, @Total, @TipoFactura, @FacturaEspeciales, @stadoFactura, 0, @Total, @Codigo, @ITBIS, @NCFGlobal, @Descuento, @VentaGrabada, @VentaExenta, @VentaBruta, @ClienteNuevo, @NuevoNombre, @NuevoCedula, @NuevoTelefono, @NuevoDireccion, @notaFactura, @vuelta, @efectivoRecibido, @idVendedor, @tipoPago)", cone);
                            com.Parameters.AddWithValue("@NCliente", int.Parse(codigoCliente));
                            com.Parameters.AddWithValue("@IDUsuario", id_empleado);
                            com.Parameters.AddWithValue("@Total", total);
                            com.Parameters.AddWithValue("@TipoFactura", tipoFactura);
                            com.Parameters.AddWithValue("@FacturaEspeciales", comboBoxFacturaEspeciales.Text);
                            com.Parameters.AddWithValue("@stadoFactura", estado);
                            com.Parameters.AddWithValue("@Codigo", NCFcabecera);
                            com.Parameters.AddWithValue("@ITBIS", ITBIS);
                            com.Parameters.AddWithValue("@NCFGlobal", NCFGlobal);
                            com.Parameters.AddWithValue("@Descuento", Descuento.ToString());
                            com.Parameters.AddWithValue("@VentaGrabada", VentaGrabada);
                            com.Parameters.AddWithValue("@VentaExenta", VentaExenta);
                            com.Parameters.AddWithValue("@VentaBruta", VentaBruta);
                            com.Parameters.AddWithValue("@ClienteNuevo", esNuevo);
                            com.Parameters.AddWithValue("@NuevoNombre", ClienteNuevo);
                            com.Parameters.AddWithValue("@NuevoCedula", NuevoCedula);
                            com.Parameters.AddWithValue("@NuevoTelefono", NuevoTelefono);
                            com.Parameters.AddWithValue("@NuevoDireccion", NuevoDireccion);
                            com.Parameters.AddWithValue("@notaFactura", notaFactura);
                            com.Parameters.AddWithValue("@vuelta", vuelta);
                            com.Parameters.AddWithValue("@efectivoRecibido", efectivoRecibido);
                            com.Parameters.AddWithValue("@idVendedor", idVendedor);
                            com.Parameters.AddWithValue("@tipoPago", tipoPago);
                            cone.Open();
                            com.ExecuteNonQuery();
                            cone.Close();
                        }
                    }
                }
                else
                {
                    if (textBoxPAdelantado.Text == "")
                    {
                        // An empty advance box is set to "0" on the form itself, so both the parse
                        // below and the Pagado parameter see a number.
                        textBoxPAdelantado.Text = "0";
                    }

                    // The amount owed is the displayed total minus the advance: "$1180.00" minus
                    // "300" leaves 880. A non-numeric value in either box throws here.
                    decimal efectivoPendiente = decimal.Parse(textBoxToTal.Text.Replace("$", "")) - decimal.Parse(textBoxPAdelantado.Text);

                    if (DTFacturaOnline.Rows.Count > 0)
                    {
                        // Online credit orders also go to preventa, with the due date as
                        // yyyy-MM-dd, the amount owed and the advance stored as pagado.
                        com = new MySqlCommand("INSERT INTO preventa (FechaFactura,IDusuario,IDEmpleado,Total,TipoFactura,FacturaEspeciales,FechaLimitePago,estado,Adeudado,pagado,codigo,itbis,NCF,descuento,VentGravada,VentExenta,VentBruta,ClienteNuevo,NombreCliente,CedulaCliente,TelefonoCliente,DireccionCliente,nota,vuelta,efectivoRecibido,vendedor,id_factura_online,modo) VALUES (NOW(), @NCliente, @IDUsuario, @Total, @TipoFactura, 'PREVENTA', @FechaLimitePago, 'impreso', @Adeudado, @Pagado, @Codigo, @ITBIS, @NCF, @Descuento, @VentGravada, @VentExenta, @VentBruta, @ClienteNuevo, @NuevoNombre, @NuevoCedula, @NuevoTelefono, @NuevoDireccion, @Nota, @Vuelta, @EfectivoRecibido, @Vendedor, @IDFacturaOnline, @Modo)", cone);
                        com.Parameters.AddWithValue("@NCliente", int.Parse(codigoCliente));
                        com.Parameters.AddWithValue("@IDUsuario", id_empleado);
                        com.Parameters.AddWithValue("@Total", total);
                        com.Parameters.AddWithValue("@TipoFactura", tipoFactura);
                        // The due date is formatted explicitly, so the stored value does not
                        // depend on the machine's date culture.
                        com.Parameters.AddWithValue("@FechaLimitePago", dateTimePicker1.Value.ToString("yyyy-MM-dd"));
                        com.Parameters.AddWithValue("@Adeudado", efectivoPendiente);
                        com.Parameters.AddWithValue("@Pagado", FuncionesPropias.QuitaCaracter(textBoxPAdelantado.Text, ','));
                        com.Parameters.AddWithValue("@Codigo", NCFcabecera);
                        com.Parameters.AddWithValue("@ITBIS", ITBIS);
                        com.Parameters.AddWithValue("@NCF", NCFGlobal);
                        com.Parameters.AddWithValue("@Descuento", Descuento);
                        com.Parameters.AddWithValue("@VentGravada", VentaGrabada);
                        com.Parameters.AddWithValue("@VentExenta", VentaExenta);
                        com.Parameters.AddWithValue("@VentBruta", VentaBruta);
                        com.Parameters.AddWithValue("@ClienteNuevo", esNuevo);
                        com.Parameters.AddWithValue("@NuevoNombre", ClienteNuevo);
                        com.Parameters.AddWithValue("@NuevoCedula", NuevoCedula);
                        com.Parameters.AddWithValue("@NuevoTelefono", NuevoTelefono);
                        com.Parameters.AddWithValue("@NuevoDireccion", NuevoDireccion);
                        com.Parameters.AddWithValue("@Nota", notaFactura);
                        com.Parameters.AddWithValue("@Vuelta", vuelta);
                        com.Parameters.AddWithValue("@EfectivoRecibido", efectivoRecibido);
                        com.Parameters.AddWithValue("@Vendedor", idVendedor);
                        com.Parameters.AddWithValue("@IDFacturaOnline", DTFacturaOnline.Rows[x]["IDFactura"].ToString());
                        com.Parameters.AddWithValue("@Modo", DTFacturaOnline.Rows[x]["modo"].ToString());
                        cone.Open();
                        com.ExecuteNonQuery();
                        cone.Close();
                    }
                    else
                    {
                        // An unpaid credit sale is marked adeudado, whether it is new or edited.
                        string estado = "adeudado";

                        if (editar)
                        {
                            // The credit edit updates Adeudado and the due date but not pagado, so
                            // the advance first saved on the invoice stays as it was.
                            com = new MySqlCommand("UPDATE factura SET IDusuario = @NCliente, Total = @Total, TipoFactura = @TipoFactura, FacturaEspeciales = @FacturaEspeciales, FechaLimitePago = @FechaLimitePago, estado = @Estado, Adeudado = @Adeudado, codigo = @Codigo, itbis = @ITBIS, descuento = @Descuento, VentGravada = @VentGravada, VentExenta = @VentExenta, VentBruta = @VentBruta, ClienteNuevo = @ClienteNuevo, NombreCliente = @NuevoNombre, CedulaCliente = @NuevoCedula, TelefonoCliente = @NuevoTelefono, DireccionCliente = @NuevoDireccion, vuelta = @Vuelta, efectivoRecibido = @EfectivoRecibido, vendedor = @Vendedor WHERE IDFactura = @IDFactura", cone);
                            com.Parameters.AddWithValue("@NCliente", int.Parse(codigoCliente));
                            com.Parameters.AddWithValue("@Total", total);
                            com.Parameters.AddWithValue("@TipoFactura", tipoFactura);
                            com.Parameters.AddWithValue("@FacturaEspeciales", comboBoxFacturaEspeciales.Text);
                            com.Parameters.AddWithValue("@FechaLimitePago", dateTimePicker1.Value.ToString("yyyy-MM-dd"));
                            com.Parameters.AddWithValue("@Estado", estado);
                            com.Parameters.AddWithValue("@Adeudado", efectivoPendiente);
                            com.Parameters.AddWithValue("@Codigo", NCFcabecera);
                            com.Parameters.AddWithValue("@ITBIS", ITBIS);
                            com.Parameters.AddWithValue("@Descuento", Descuento);
                            com.Parameters.AddWithValue("@VentGravada", VentaGrabada);
                            com.Parameters.AddWithValue("@VentExenta", VentaExenta);
                            com.Parameters.AddWithValue("@VentBruta", VentaBruta);
                            com.Parameters.AddWithValue("@ClienteNuevo", esNuevo);
                            com.Parameters.AddWithValue("@NuevoNombre", ClienteNuevo);
                            com.Parameters.AddWithValue("@NuevoCedula", NuevoCedula);
                            com.Parameters.AddWithValue("@NuevoTelefono", NuevoTelefono);
                            com.Parameters.AddWithValue("@NuevoDireccion", NuevoDireccion);
                            com.Parameters.AddWithValue("@Vuelta", vuelta);
                            com.Parameters.AddWithValue("@EfectivoRecibido", efectivoRecibido);
                            com.Parameters.AddWithValue("@Vendedor", idVendedor);
                            com.Parameters.AddWithValue("@IDFactura", IDFactura);
                            cone.Open();
                            com.ExecuteNonQuery();
                            cone.Close();

                            // Only the credit edit records an UPDATE entry for the invoice through
                            // InsertarRegistro; the cash edit records none.
                            FuncionesPropias.InsertarRegistro(IDFactura, "UPDATE", "Factura");
                        }
                        else if (desdePreventa)
                        {
                            // This is the same as a new credit insert, with id_factura_online
                            // added so the invoice stays linked to its pre-sale.
                            com = new MySqlCommand("INSERT INTO factura (FechaFactura,IDusuario,IDEmpleado,Total,TipoFactura,FacturaEspeciales,FechaLimitePago,estado,Adeudado,pagado,codigo,itbis,NCF,descuento,VentGravada,VentExenta,VentBruta,ClienteNuevo,NombreCliente,CedulaCliente,TelefonoCliente,DireccionCliente,nota,vuelta,efectivoRecibido,vendedor,id_factura_online,tipoPago) VALUES (NOW(), @NCliente, @IDUsuario, @Total, @TipoFactura, @FacturaEspeciales, @FechaLimitePago, @Estado, @Adeudado, @Pagado, @Codigo, @ITBIS, @NCF, @Descuento, @VentGravada, @VentExenta, @VentBruta, @ClienteNuevo, @NuevoNombre, @NuevoCedula, @NuevoTelefono, @NuevoDireccion, @Nota, @Vuelta, @EfectivoRecibido, @Vendedor, @IDFacturaOnline, @TipoPago)", cone);
                            com.Parameters.AddWithValue("@NCliente", int.Parse(codigoCliente));
                            com.Parameters.AddWithValue("@IDUsuario", id_empleado);
                            com.Parameters.AddWithValue("@Total", total);
                            com.Parameters.AddWithValue("@TipoFactura", tipoFactura);
                            com.Parameters.AddWithValue("@FacturaEspeciales", comboBoxFacturaEspeciales.Text);
                            com.Parameters.AddWithValue("@FechaLimitePago", dateTimePicker1.Value.ToString("yyyy-MM-dd"));
                            com.Parameters.AddWithValue("@Estado", estado);
                            com.Parameters.AddWithValue("@Adeudado", efectivoPendiente);
                            com.Parameters.AddWithValue("@Pagado", FuncionesPropias.QuitaCaracter(textBoxPAdelantado.Text, ','));
                            com.Parameters.AddWithValue("@Codigo", NCFcabecera);
                            com.Parameters.AddWithValue("@ITBIS", ITBIS);
                            com.Parameters.AddWithValue("@NCF", NCFGlobal);
                            com.Parameters.AddWithValue("@Descuento", Descuento);
                            com.Parameters.AddWithValue("@VentGravada", VentaGrabada);
                            com.Parameters.AddWithValue("@VentExenta", VentaExenta);
                            com.Parameters.AddWithValue("@VentBruta", VentaBruta);
                            com.Parameters.AddWithValue("@ClienteNuevo", esNuevo);
                            com.Parameters.AddWithValue("@NuevoNombre", ClienteNuevo);
                            com.Parameters.AddWithValue("@NuevoCedula", NuevoCedula);
                            com.Parameters.AddWithValue("@NuevoTelefono", NuevoTelefono);
                            com.Parameters.AddWithValue("@NuevoDireccion", NuevoDireccion);
                            com.Parameters.AddWithValue("@Nota", notaFactura);
                            com.Parameters.AddWithValue("@Vuelta", vuelta);
                            com.Parameters.AddWithValue("@EfectivoRecibido", efectivoRecibido);
                            com.Parameters.AddWithValue("@Vendedor", idVendedor);
                            com.Parameters.AddWithValue("@IDFacturaOnline", id_factura_online);
                            com.Parameters.AddWithValue("@TipoPago", tipoPago);
                            cone.Open();
                            com.ExecuteNonQuery();
                            cone.Close();
                        }
                        else
                        {
                            // A plain credit sale stores the due date, the amount owed and the
                            // advance, with no online reference.
                            com = new MySqlCommand("INSERT INTO factura (FechaFactura,IDusuario,IDEmpleado,Total,TipoFactura,FacturaEspeciales,FechaLimitePago,estado,Adeudado,pagado,codigo,itbis,NCF,descuento,VentGravada,VentExenta,VentBruta,ClienteNuevo,NombreCliente,CedulaCliente,TelefonoCliente,DireccionCliente,nota,vuelta,efectivoRecibido,vendedor,tipoPago) VALUES (NOW(), @NCliente, @IDUsuario, @Total, @TipoFactura, @FacturaEspeciales, @FechaLimitePago, @Estado, @Adeudado, @Pagado, @Codigo, @ITBIS, @NCF, @Descuento, @VentGravada, @VentExenta, @VentBruta, @ClienteNuevo, @NuevoNombre, @NuevoCedula, @NuevoTelefono, @NuevoDireccion, @Nota, @Vuelta, @EfectivoRecibido, @Vendedor, @TipoPago)", cone);
                            com.Parameters.AddWithValue("@NCliente", int.Parse(codigoCliente));
                            com.Parameters.AddWithValue("@IDUsuario", id_empleado);
                            com.Parameters.AddWithValue("@Total", total);
                            com.Parameters.AddWithValue("@TipoFactura", tipoFactura);
                            com.Parameters.AddWithValue("@FacturaEspeciales", comboBoxFacturaEspeciales.Text);
                            com.Parameters.AddWithValue("@FechaLimitePago", dateTimePicker1.Value.ToString("yyyy-MM-dd"));
                            com.Parameters.AddWithValue("@Estado", estado);
                            com.Parameters.AddWithValue("@Adeudado", efectivoPendiente);
                            com.Parameters.AddWithValue("@Pagado", FuncionesPropias.QuitaCaracter(textBoxPAdelantado.Text, ','));
                            com.Parameters.AddWithValue("@Codigo", NCFcabecera);
                            com.Parameters.AddWithValue("@ITBIS", ITBIS);
                            com.Parameters.AddWithValue("@NCF", NCFGlobal);
                            com.Parameters.AddWithValue("@Descuento", Descuento);
                            com.Parameters.AddWithValue("@VentGravada", VentaGrabada);
                            com.Parameters.AddWithValue("@VentExenta", VentaExenta);
                            com.Parameters.AddWithValue("@VentBruta", VentaBruta);
                            com.Parameters.AddWithValue("@ClienteNuevo", esNuevo);
                            com.Parameters.AddWithValue("@NuevoNombre", ClienteNuevo);
                            com.Parameters.AddWithValue("@NuevoCedula", NuevoCedula);
                            com.Parameters.AddWithValue("@NuevoTelefono", NuevoTelefono);
                            com.Parameters.AddWithValue("@NuevoDireccion", NuevoDireccion);
                            com.Parameters.AddWithValue("@Nota", notaFactura);
                            com.Parameters.AddWithValue("@Vuelta", vuelta);
                            com.Parameters.AddWithValue("@EfectivoRecibido", efectivoRecibido);
                            com.Parameters.AddWithValue("@Vendedor", idVendedor);
                            com.Parameters.AddWithValue("@TipoPago", tipoPago);
                            cone.Open();
                            com.ExecuteNonQuery();
                            cone.Close();
                        }
                    }
                }
                #endregion

                #region ConsultarID_factura
                MySqlCommand sqlCommand = new MySqlCommand();

                sqlCommand.CommandType = CommandType.Text;

                if (editar)
                {
                    // On an edit, every existing detatalleventa line of the invoice is deleted, so
                    // the loop below writes the grid's lines again under the same IDFactura.
                    sqlCommand.CommandText = "delete from detatalleventa where IDFactura = " + IDFactura.ToString();
                    sqlCommand.Connection = cone;

                    cone.Open();

                    sqlCommand.ExecuteScalar();

                    cone.Close();
                }
                else
                {
                    // The new header's ID is the one generated by the insert just run on com, in
                    // preventa or in factura.
                    IDFactura = Convert.ToInt32(com.LastInsertedId);
                }
                #endregion

                #region Validar factura revivida
                if (Enviar)
                {
                    // com is reused here only after IDFactura has been read from it. The copy
                    // takes the client text boxes and the raw comboBoxID text directly, so it
                    // keeps those values even when the header blanked them because the client is
                    // not new.
                    com.Parameters.Clear();
                    com.CommandText = "INSERT INTO facturaRevibida (IDFactura, TipoFactura,NombreCliente,CedulaCliente,TelefonoCliente,DireccionCliente,CodigoCliente) VALUES (@IDFactura, @TipoFactura, @NombreCliente, @CedulaCliente, @TelefonoCliente, @DireccionCliente, @CodigoCliente)";
                    com.Parameters.AddWithValue("@IDFactura", IDFactura);
                    com.Parameters.AddWithValue("@TipoFactura", tipoFactura);
                    com.Parameters.AddWithValue("@NombreCliente", textBoxBuscPorNombre.Text);
                    com.Parameters.AddWithValue("@CedulaCliente", textBoxRNC.Text);
                    com.Parameters.AddWithValue("@TelefonoCliente", textBoxTelefono.Text);
                    com.Parameters.AddWithValue("@DireccionCliente", textBoxDireccion.Text);
                    com.Parameters.AddWithValue("@CodigoCliente", comboBoxID.Text);
                    com.CommandType = CommandType.Text;
                    com.Connection = cone;

                    cone.Open();
                    com.ExecuteNonQuery();
                    cone.Close();
                }
                #endregion

                #region cargar articulos en tabla detalle_venta y cobrar
                for (int i = 0; i < dataGridViewFactura.RowCount; i++)
                {
                    // On an edit, rows whose Column7 cell reads "0" are left out of the rewritten
                    // lines.
                    if (editar && dataGridViewFactura.Rows[i].Cells["Column7"].Value.ToString() == "0")
                    {
                        continue;
                    }

                    MySqlDataAdapter datos;
                    DataSet set = new DataSet();

                    // Units per package are read for each article. A NULL or empty value falls
                    // back to 1 below, and an ID with no article row throws at Rows[0].
                    MySqlDataAdapter datos1 = new MySqlDataAdapter("SELECT (Unidades) FROM articulo WHERE ID = @ID", cone);
                    datos1.SelectCommand.Parameters.AddWithValue("@ID", dataGridViewFactura.Rows[i].Cells[ColumnID].Value.ToString());
                    DataSet set1 = new DataSet();
                    datos1.Fill(set1);

                    if (dataGridViewFactura.Rows[i].Cells[8].Value.ToString() == "Detalle")// si vendio por detalle calcular justo
                    {
                        // Retail rows store the purchase cost per unit, precioCompra / Unidades,
                        // so 120 / 12 = 10. ifnull keeps the whole precioCompra when the division
                        // yields NULL, as with NULL Unidades. Other rows store precioCompra as it
                        // is.
                        datos = new MySqlDataAdapter("SELECT ifnull((precioCompra/Unidades),precioCompra ), precioDetalle,PrecioPormayor, ModoDual, FormatoDetalle, FormatoCompra   FROM articulo WHERE ID = @ID", cone);
                        datos.SelectCommand.Parameters.AddWithValue("@ID", dataGridViewFactura.Rows[i].Cells[ColumnID].Value.ToString());
                        datos.Fill(set);
                    }
                    else
                    {
                        datos = new MySqlDataAdapter("SELECT articulo.precioCompra, precioDetalle,PrecioPormayor, ModoDual, FormatoDetalle, FormatoCompra   FROM articulo WHERE ID = @ID", cone);
                        datos.SelectCommand.Parameters.AddWithValue("@ID", dataGridViewFactura.Rows[i].Cells[ColumnID].Value.ToString());
                        datos.Fill(set);
                    }

                    sqlCommand = new MySqlCommand();
                    sqlCommand.CommandType = CommandType.Text;

                    decimal unidades = 1;

                    if (set1.Tables[0].Rows[0][0].ToString() != "")
                    {
                        unidades = decimal.Parse(set1.Tables[0].Rows[0][0].ToString());
                    }

                    decimal PrecDetalle = 0;
                    decimal PrecPorMayor = 0;

                    string formatoDetalle = "";
                    string formatoPorMayor = "";

                    // Only articles whose ModoDual is Y carry both prices and both formats into
                    // the line. Other articles save zero prices and empty formats.
                    if (set.Tables[0].Rows[0][3].ToString() == "Y")
                    {
                        PrecDetalle = decimal.Parse(set.Tables[0].Rows[0][1].ToString());
                        PrecPorMayor = decimal.Parse(set.Tables[0].Rows[0][2].ToString());

                        formatoPorMayor = set.Tables[0].Rows[0][5].ToString();
                        formatoDetalle = set.Tables[0].Rows[0][4].ToString();
                    }

                    // Pre-sales write their lines to detatalle_preventa, and all other sales to
                    // detatalleventa. Both statements list the same columns and parameters.
                    if (preventa)
                    {
                        sqlCommand.CommandText = "INSERT INTO detatalle_preventa (IDFactura,IDArticulo,P_D,Cantidad,FacturaEspeciales,total,FechaFactura,Formato,GravadoITBIS,ITBIS,ArticuloNombre,ArticuloPrecioCompra,ArticuloPrecioVendido,ArticuloCodigo,Unidades,PrecDetalle,PrecPorMayor,FormatoDetalle,FormatoPorMayor) VALUES (@IDFactura, @IDArticulo, @P_D, @Cantidad, @FacturaEspeciales, @Total, NOW(), @Formato, @GravadoITBIS, @ITBIS, @ArticuloNombre, @ArticuloPrecioCompra, @ArticuloPrecioVendido, @ArticuloCodigo, @Unidades, @PrecDetalle, @PrecPorMayor, @FormatoDetalle, @FormatoPorMayor)";
                    }
                    else
                    {
                        sqlCommand.CommandText = "INSERT INTO detatalleventa (IDFactura,IDArticulo,P_D,Cantidad,FacturaEspeciales,total,FechaFactura,Formato,GravadoITBIS,ITBIS,ArticuloNombre,ArticuloPrecioCompra,ArticuloPrecioVendido,ArticuloCodigo,Unidades,PrecDetalle,PrecPorMayor,FormatoDetalle,FormatoPorMayor) VALUES (@IDFactura, @IDArticulo, @P_D, @Cantidad, @FacturaEspeciales, @Total, NOW(), @Formato, @GravadoITBIS, @ITBIS, @ArticuloNombre, @ArticuloPrecioCompra, @ArticuloPrecioVendido, @ArticuloCodigo, @Unidades, @PrecDetalle, @PrecPorMayor, @FormatoDetalle, @FormatoPorMayor)";
                    }

                    // Every line is keyed by the header's IDFactura. Grid cells are read by
                    // position: 2 is the name, 4 the unit price sold, 9 the tax flag and 10 the
                    // tax. Quantity and price have commas stripped, and the total also loses its
                    // dollar sign.
                    sqlCommand.Parameters.AddWithValue("@IDFactura", IDFactura);
                    sqlCommand.Parameters.AddWithValue("@IDArticulo", dataGridViewFactura.Rows[i].Cells[ColumnID].Value.ToString());
                    sqlCommand.Parameters.AddWithValue("@P_D", dataGridViewFactura.Rows[i].Cells[ColumnP_D].Value.ToString());
                    sqlCommand.Parameters.AddWithValue("@Cantidad", FuncionesPropias.QuitaCaracter(dataGridViewFactura.Rows[i].Cells[ColumnCantidad].Value.ToString(), ','));
                    sqlCommand.Parameters.AddWithValue("@FacturaEspeciales", comboBoxFacturaEspeciales.Text);
                    sqlCommand.Parameters.AddWithValue("@Total", QuitaCaracter(QuitaCaracter(dataGridViewFactura.Rows[i].Cells[ColumnTotal].Value.ToString(), ','), '$'));
                    sqlCommand.Parameters.AddWithValue("@Formato", dataGridViewFactura.Rows[i].Cells[Formato].Value.ToString());
                    sqlCommand.Parameters.AddWithValue("@GravadoITBIS", dataGridViewFactura.Rows[i].Cells[9].Value.ToString());
                    sqlCommand.Parameters.AddWithValue("@ITBIS", dataGridViewFactura.Rows[i].Cells[10].Value.ToString());
                    sqlCommand.Parameters.AddWithValue("@ArticuloNombre", dataGridViewFactura.Rows[i].Cells[2].Value.ToString());
                    // The purchase price comes from the first column of the query chosen above, so
                    // it is per unit for retail rows and whole for other rows.
                    sqlCommand.Parameters.AddWithValue("@ArticuloPrecioCompra", set.Tables[0].Rows[0][0].ToString());
                    sqlCommand.Parameters.AddWithValue("@ArticuloPrecioVendido", FuncionesPropias.QuitaCaracter(dataGridViewFactura.Rows[i].Cells[4].Value.ToString(), ','));
                    sqlCommand.Parameters.AddWithValue("@ArticuloCodigo", dataGridViewFactura.Rows[i].Cells[ColumnCodigo].Value.ToString());
                    sqlCommand.Parameters.AddWithValue("@Unidades", unidades);
                    sqlCommand.Parameters.AddWithValue("@PrecDetalle", PrecDetalle);
                    sqlCommand.Parameters.AddWithValue("@PrecPorMayor", PrecPorMayor);
                    sqlCommand.Parameters.AddWithValue("@FormatoDetalle", formatoDetalle);
                    sqlCommand.Parameters.AddWithValue("@FormatoPorMayor", formatoPorMayor);

                    // A failed line-item insert is shown in a message, and the loop goes on with
                    // the next row. The sale therefore finishes, prints and clears even when some
                    // lines were not saved. Error 1062 is MySQL's duplicate-key error: the unique
                    // index drops a repeated line, which is only written to the console.
                    try
                    {
                        sqlCommand.Connection = cone;
                        cone.Open();
                        sqlCommand.ExecuteNonQuery();
                        cone.Close();
                    }
                    catch (MySqlException ex)
                    {
                        if (ex.Number == 1062)
                        {
                            Console.WriteLine("Error: Ya existe un registro con los mismos valores únicos en la base de datos.");
                        }
                        else
                        {
                            MessageBox.Show("Error de MySQL: " + ex.Message);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error: " + ex.Message);
                    }
                    finally
                    {
                        // The finally closes the connection even when the insert threw, so the
                        // next row's Open does not find it already open.
                        cone.Close();
                    }
                }

                // The printed invoice number joins the prefix and the header id, so prefix VCO and
                // id 57 give "VCO-57".
                NoFacturaImpresa = NCFcabecera + "-" + IDFactura.ToString();

                // Printing is skipped when the sale is only being saved or sent, and Limpiar
                // clears the form in every case.
                if (!Guardar && !Enviar)
                {
                    ImprimirFactura();
                }

                Limpiar();

                // Close does not end this method. After each Close the remaining steps still run,
                // including the colour reset, the online and pre-sale handling and the field
                // resets.
                if (ckVentaExterne.Checked)
                {
                    this.Close();
                }

                if (editar)
                {
                    this.Close();
                }

                // Panel colours follow chModoB: SeaGreen when unchecked and SteelBlue when
                // checked.
                if (!chModoB.Checked)
                {
                    panel1.BackColor = Color.SeaGreen;
                    panel2.BackColor = Color.SeaGreen;
                }
                else
                {
                    panel1.BackColor = Color.SteelBlue;
                    panel2.BackColor = Color.SteelBlue;
                }

                if (DTFacturaOnline.Rows.Count > 0)
                {
                    // For an online order, subirFacturas runs after all local writes. A pre-sale
                    // also has its state updated through ActualizarEstadoPreventa using the online
                    // IDFactura, and then the form closes.
                    subirFacturas();

                    if (preventa)
                    {
                        FuncionesPropias ff = new FuncionesPropias();
                        ff.ActualizarEstadoPreventa(int.Parse(DTFacturaOnline.Rows[x]["IDFactura"].ToString()));
                    }

                    this.Close();
                }

                // Resetting these shared fields makes the next sale on this form a normal counter
                // sale, with no online rows, no online id and the pre-sale flag off. desdePreventa
                // is not reset; the form closes instead.
                DTFacturaOnline = new DataTable();

                id_factura_online = null;
                preventa = false;

                if (desdePreventa)
                {
                    this.Close();
                }
                #endregion
            }
        }

    }
}
