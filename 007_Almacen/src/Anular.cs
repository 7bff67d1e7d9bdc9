/*
 * Voids stored documents from a borderless Windows Forms screen. The user types a code made of a
 * type prefix, a dash and a number, and buscar picks a search method from that prefix. The search
 * loads the document's rows into the grid and sets DocumentoEncontrado and TipoDocumento. The
 * Anular button then asks for a reason through MotivoAnulacion and calls the matching Anular
 * method with the number cut from CodigoDocumento by Quitar. Each Anular method marks the record
 * 'Cancelado' in MySQL, and several also adjust stock or paid balances from the grid rows or
 * linked records. All of them clear the shared fields and the grid afterwards, so a new search
 * must run before the next void.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Holds the search state between the Buscar step and the Anular step in the private fields
    /// below. Every database call opens and closes its own MySqlConnection built from
    /// ConexionDB.obtenerConexion().
    /// </summary>
    public class Anular : Form
    {
        /// <summary>
        /// Input for the document code, such as "VCO-120" or "RI-7". Enter in this box runs the
        /// same search as the Buscar button.
        /// </summary>
        private TextBox textBoxAnular;

        private Label label1;

        private Button buttonAnular;

        private DataGridView dataGridView1;

        private Button buttonBuscar;

        private Panel panel1;

        private Label label2;

        /// <summary>
        /// Shows a readable name for the prefix that buscar matched. Nothing resets it after a
        /// void, so it keeps the last matched kind.
        /// </summary>
        private Label labelTipo;

        /// <summary>
        /// Reason typed in the MotivoAnulacion dialog. It is set just before an Anular method runs
        /// and is read by Insertarhistorialanulado when it writes the log row.
        /// </summary>
        private string Motivo = "";

        /// <summary>
        /// True only after a search method has loaded the document (most of them require at least
        /// one grid row). buscar resets it at the start of each parse, every Anular method resets
        /// it after voiding, and the button does nothing while it is false.
        /// </summary>
        private bool DocumentoEncontrado = false;

        /// <summary>
        /// Selects which Anular method the button calls. The values are "FacturaVenta",
        /// "FacturaCompra", "ReciboIngreso", "ReciboEgreso", "Reporte Vendedor" and "NOTA DE
        /// CREDITO". It is set by the search methods, except for NT-, which buscar sets itself.
        /// </summary>
        private string TipoDocumento = "";

        /// <summary>
        /// Length of the matched prefix including its dash, for example 5 for "VCOF-" and 2 for
        /// "F-". The button uses it to cut the numeric id out of CodigoDocumento.
        /// </summary>
        private int Quitar = 0;

        /// <summary>
        /// Upper-cased copy of the full code typed at the last search. It is sliced with Quitar for
        /// the id, and it is stored whole in historialanulado.codigoDocumento.
        /// </summary>
        private string CodigoDocumento = "";

        /// <summary>
        /// Invoice id linked to the credit note found by voidBuscarNotaCreito. AnularNotaCredito
        /// parses it with int.Parse, so it must be filled by an NT- search first.
        /// </summary>
        private string IDFactura = "";

        /// <summary>
        /// Designer container disposed in Dispose. No component is added to it in
        /// InitializeComponent.
        /// </summary>
        private IContainer components = null;

        public Anular()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs only when a search has found a document. An OK with a reason voids it. An empty
        /// reason shows a warning whether the dialog was accepted or cancelled. A cancel with a
        /// reason reports that nothing was voided.
        /// </summary>
        private void buttonAnular_Click(object sender, EventArgs e)
        {
            if (!DocumentoEncontrado || TipoDocumento == "")
            {
            }
            else
            {
                // Modal dialog whose public textBoxMotivo is read after ShowDialog returns, both
                // for the check and for Motivo.
                MotivoAnulacion motivoAnulacion = new MotivoAnulacion();
                // Both conditions are needed. An OK with an empty reason falls to the next branch
                // and shows "Debe especificar un motivo" without voiding.
                if (motivoAnulacion.ShowDialog() == DialogResult.OK && motivoAnulacion.textBoxMotivo.Text != "")
                {
                    // The id is cut with Quitar from the code the search saved, so editing the
                    // text box after the search does not change which document is voided.
                    Motivo = motivoAnulacion.textBoxMotivo.Text;
                    // TipoDocumento holds a single value, so at most one of these six branches
                    // runs. An unknown value runs none, but the text box is still cleared.
                    if (DocumentoEncontrado && TipoDocumento == "FacturaVenta")
                    {
                        AnularFacturaVenta(CodigoDocumento.Substring(Quitar));
                    }
                    if (DocumentoEncontrado && TipoDocumento == "FacturaCompra")
                    {
                        AnularFacturaCompra(CodigoDocumento.Substring(Quitar));
                    }
                    if (DocumentoEncontrado && TipoDocumento == "ReciboIngreso")
                    {
                        AnularReciboIngreso(CodigoDocumento.Substring(Quitar));
                    }
                    if (DocumentoEncontrado && TipoDocumento == "ReciboEgreso")
                    {
                        AnularReciboEgreso(CodigoDocumento.Substring(Quitar));
                    }
                    if (DocumentoEncontrado && TipoDocumento == "Reporte Vendedor")
                    {
                        AnularReporteVendedor(CodigoDocumento.Substring(Quitar));
                    }
                    if (DocumentoEncontrado && TipoDocumento == "NOTA DE CREDITO")
                    {
                        AnularNotaCredito(CodigoDocumento.Substring(Quitar));
                    }
                    // Only the text box is cleared here. Grid and flags are reset inside each
                    // Anular method, and labelTipo keeps its text.
                    textBoxAnular.Text = "";
                }
                else if (motivoAnulacion.textBoxMotivo.Text == "")
                {
                    MessageBox.Show("Debe especificar un motivo");
                }
                else if (motivoAnulacion.DialogResult == DialogResult.Cancel)
                {
                    // Reached only when the dialog was cancelled with a non-empty reason. Any
                    // other non-OK result with text shows nothing.
                    MessageBox.Show("No se pudo anular");
                }
            }
        }

        private void Anular_Load(object sender, EventArgs e)
        {
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            buscar();
        }

        /// <summary>
        /// Parses the prefix of textBoxAnular and sends the rest of the text to one search method.
        /// The match compares upper-cased characters position by position. A text shorter than the
        /// characters being compared throws IndexOutOfRangeException, which the catch turns into
        /// "Documento invalido". An empty box takes the same path.
        /// </summary>
        private void buscar()
        {
            // Codes containing "vcof" or "vcrf" in any case ask for confirmation first. Answering
            // No returns before CodigoDocumento or the flags change, so any previously found
            // document stays loaded.
            if (textBoxAnular.Text.ToLower().Contains("vcof") || textBoxAnular.Text.ToLower().Contains("vcrf"))
            {
                if (DialogResult.Yes == MessageBox.Show("Las facturas fiscales no deben cancelarse, se hace una nota de credito.\n Desea continuar?", "", MessageBoxButtons.YesNo))
                {
                }
                else
                {
                    return;
                }
            }

            if (textBoxAnular.Text.ToLower().Contains("vcof") || textBoxAnular.Text.ToLower().Contains("vcrf"))
            {
                if (DialogResult.Yes == MessageBox.Show("Las facturas fiscales no deben cancelarse, se hace una nota de credito.\n Desea continuar?", "", MessageBoxButtons.YesNo))
                {
                }
                else
                {
                    return;
                }
            }

            if (textBoxAnular.Text.ToLower().Contains("VCR") || textBoxAnular.Text.ToLower().Contains("vcrf"))
            {
                if (DialogResult.Yes == MessageBox.Show("Las facturas fiscales no deben cancelarse, se hace una nota de credito.\n Desea continuar?", "", MessageBoxButtons.YesNo))
                {
                }
                else
                {
                    return;
                }
            }

            // CodigoDocumento is saved in upper case before the prefix is checked. A code that
            // fails to match still replaces it, but DocumentoEncontrado is also cleared below, so
            // the button ignores it.
            CodigoDocumento = textBoxAnular.Text.ToUpper();
            try
            {
                DocumentoEncontrado = false;
                // Quitar is zeroed here and set after each search call. The search methods never
                // read it; only the later slice in buttonAnular_Click does.
                Quitar = 0;
                // The four-character "VCO-" test cannot match "VCOF-..." because position 3 is
                // then 'F', not '-'. The longer fiscal and government prefixes are therefore
                // reached further down the chain. Example: "VCOF-125" fails the VCO- and VCR-
                // tests, matches the third branch, searches "125" and sets Quitar to 5.
                if (textBoxAnular.Text.ToUpper()[0] == 'V' && textBoxAnular.Text.ToUpper()[1] == 'C' && textBoxAnular.Text.ToUpper()[2] == 'O' && textBoxAnular.Text.ToUpper()[3] == '-')
                {
                    labelTipo.Text = "Factura Consumidor final a Contado";
                    // The id passed on is a Substring of the original text, not the upper-cased
                    // copy. Only the prefix letters are compared case-insensitively.
                    voidBuscarFacturaVenta(textBoxAnular.Text.Substring(4));
                    Quitar = 4;
                }
                else if (textBoxAnular.Text.ToUpper()[0] == 'V' && textBoxAnular.Text.ToUpper()[1] == 'C' && textBoxAnular.Text.ToUpper()[2] == 'R' && textBoxAnular.Text.ToUpper()[3] == '-')
                {
                    labelTipo.Text = "Factura Consumidor final a Credito";
                    voidBuscarFacturaVenta(textBoxAnular.Text.Substring(4));
                    Quitar = 4;
                }
                else if (textBoxAnular.Text.ToUpper()[0] == 'V' && textBoxAnular.Text.ToUpper()[1] == 'C' && textBoxAnular.Text.ToUpper()[2] == 'O' && textBoxAnular.Text.ToUpper()[3] == 'F' && textBoxAnular.Text.ToUpper()[4] == '-')
                {
                    labelTipo.Text = "Factura con Valor Fisacal  a Contado";
                    voidBuscarFacturaVenta(textBoxAnular.Text.Substring(5));
                    Quitar = 5;
                }
                else if (textBoxAnular.Text.ToUpper()[0] == 'V' && textBoxAnular.Text.ToUpper()[1] == 'C' && textBoxAnular.Text.ToUpper()[2] == 'R' && textBoxAnular.Text.ToUpper()[3] == 'F' && textBoxAnular.Text.ToUpper()[4] == '-')
                {
                    labelTipo.Text = "Factura con Valor Fisacal  a Credito";
                    voidBuscarFacturaVenta(textBoxAnular.Text.Substring(5));
                    Quitar = 5;
                }
                else if (textBoxAnular.Text.ToUpper()[0] == 'V' && textBoxAnular.Text.ToUpper()[1] == 'C' && textBoxAnular.Text.ToUpper()[2] == 'O' && textBoxAnular.Text.ToUpper()[3] == 'G' && textBoxAnular.Text.ToUpper()[4] == '-')
                {
                    labelTipo.Text = "Factura Gubernamental a Contado";
                    voidBuscarFacturaVenta(textBoxAnular.Text.Substring(5));
                    Quitar = 5;
                }
                else if (textBoxAnular.Text.ToUpper()[0] == 'V' && textBoxAnular.Text.ToUpper()[1] == 'C' && textBoxAnular.Text.ToUpper()[2] == 'R' && textBoxAnular.Text.ToUpper()[3] == 'G' && textBoxAnular.Text.ToUpper()[4] == '-')
                {
                    labelTipo.Text = "Factura Gubernamental a Credito";
                    voidBuscarFacturaVenta(textBoxAnular.Text.Substring(5));
                    Quitar = 5;
                }
                else if (textBoxAnular.Text.ToUpper()[0] == 'C' && textBoxAnular.Text.ToUpper()[1] == 'O' && textBoxAnular.Text.ToUpper()[2] == 'C' && textBoxAnular.Text.ToUpper()[3] == '-')
                {
                    labelTipo.Text = "Factura Compra  a Contado";
                    voidBuscarFacturaCompra(textBoxAnular.Text.Substring(4));
                    Quitar = 4;
                }
                else if (textBoxAnular.Text.ToUpper()[0] == 'C' && textBoxAnular.Text.ToUpper()[1] == 'O' && textBoxAnular.Text.ToUpper()[2] == 'C' && textBoxAnular.Text.ToUpper()[3] == 'R' && textBoxAnular.Text.ToUpper()[4] == '-')
                {
                    labelTipo.Text = "Factura Compra  a Credito";
                    voidBuscarFacturaCompra(textBoxAnular.Text.Substring(5));
                    Quitar = 5;
                }
                else if (textBoxAnular.Text.ToUpper()[0] == 'R' && textBoxAnular.Text.ToUpper()[1] == 'I' && textBoxAnular.Text.ToUpper()[2] == '-')
                {
                    labelTipo.Text = "Recibo de Ingreso";
                    voidBuscarReciboIngreso(textBoxAnular.Text.Substring(3));
                    Quitar = 3;
                }
                else if (textBoxAnular.Text.ToUpper()[0] == 'R' && textBoxAnular.Text.ToUpper()[1] == 'E' && textBoxAnular.Text.ToUpper()[2] == '-')
                {
                    labelTipo.Text = "Recibo de Egreso";
                    voidBuscarReciboEgreso(textBoxAnular.Text.Substring(3));
                    Quitar = 3;
                }
                else if (textBoxAnular.Text.ToUpper()[0] == 'F' && textBoxAnular.Text.ToUpper()[1] == 'R' && textBoxAnular.Text.ToUpper()[2] == '-')
                {
                    labelTipo.Text = "FACTURA";
                    voidBuscarFacturaVenta(textBoxAnular.Text.Substring(3));
                    Quitar = 3;
                }
                else if (textBoxAnular.Text.ToUpper()[0] == 'F' && textBoxAnular.Text.ToUpper()[1] == '-')
                {
                    labelTipo.Text = "FACTURA";
                    voidBuscarFacturaVenta(textBoxAnular.Text.Substring(2));
                    Quitar = 2;
                }
                else if (textBoxAnular.Text.ToUpper()[0] == 'R' && textBoxAnular.Text.ToUpper()[1] == 'P' && textBoxAnular.Text.ToUpper()[2] == '-')
                {
                    labelTipo.Text = "Reporte Vendedor";
                    BuscarReporteVendedor(textBoxAnular.Text.Substring(3));
                    Quitar = 3;
                }
                else if (textBoxAnular.Text.ToUpper()[0] == 'V' && textBoxAnular.Text.ToUpper()[1] == 'C' && textBoxAnular.Text.ToUpper()[2] == 'E' && textBoxAnular.Text.ToUpper()[3] == '-')
                {
                    labelTipo.Text = "FACTURA";
                    voidBuscarFacturaVenta(textBoxAnular.Text.Substring(4));
                    Quitar = 4;
                }
                else if (textBoxAnular.Text.ToUpper()[0] == 'N' && textBoxAnular.Text.ToUpper()[1] == 'T' && textBoxAnular.Text.ToUpper()[2] == '-')
                {
                    labelTipo.Text = "NOTA DE CREDITO";
                    // Credit notes are the only case where buscar sets TipoDocumento itself.
                    // voidBuscarNotaCreito clears it again if the note is already cancelled.
                    TipoDocumento = "NOTA DE CREDITO";
                    voidBuscarNotaCreito(textBoxAnular.Text.Substring(3));
                    Quitar = 3;
                }
                else
                {
                    // Unmatched prefixes reach this message with DocumentoEncontrado already
                    // false.
                    MessageBox.Show("Documento invalida");
                }
            }
            catch
            {
                MessageBox.Show("Documento invalido");
            }
        }

        private void textBoxAnular_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cancels a sales invoice and returns its items to stock. The invoice row is set to
        /// 'Cancelado' and a 'factura' request is queued in solicitudes_online. The void is logged,
        /// and agregarArticulosDisponibles is called once per grid row with a positive amount. Each
        /// statement opens and closes the connection on its own. If one throws, the statements
        /// before it stay applied.
        /// </summary>
        private void AnularFacturaVenta(string ID)
        {
            MySqlConnection mySqlConnection = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlCommand mySqlCommand = new MySqlCommand();
            mySqlCommand = new MySqlCommand();
            mySqlCommand.CommandText = "UPDATE factura SET estado = 'Cancelado'  WHERE  IDFactura  = @ID";
            mySqlCommand.Parameters.AddWithValue("@ID", ID);
            mySqlCommand.CommandType = CommandType.Text;
            mySqlCommand.Connection = mySqlConnection;
            mySqlConnection.Open();
            mySqlCommand.ExecuteNonQuery();
            mySqlConnection.Close();

            // The same command object is reused, so the @ID parameter added above is still
            // attached and fills idregistro.
            mySqlCommand.CommandText = "INSERT INTO `solicitudes_online`(`tipo`,`idregistro`)VALUES('factura',@ID);";
            mySqlCommand.CommandType = CommandType.Text;
            mySqlCommand.Connection = mySqlConnection;
            mySqlConnection.Open();
            mySqlCommand.ExecuteNonQuery();
            mySqlConnection.Close();


            Insertarhistorialanulado();
            // The grid here holds the columns from voidBuscarFacturaVenta: index 2 is Cantidad, 4
            // is the article ID and 5 is P_D. The row count comes from the grid, so the grid must
            // not be cleared before this loop.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // When column 5 reads "Detalle", the quantity is divided by the article's Unidades
                // before being added back. For example, 6 with Unidades 12 returns 0.5. Otherwise,
                // the quantity is added back as is.
                if (dataGridView1.Rows[i].Cells[5].Value.ToString() == "Detalle")
                {
                    MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter("SELECT Unidades FROM articulo WHERE ID = " + dataGridView1.Rows[i].Cells[4].Value.ToString(), mySqlConnection);
                    DataSet dataSet = new DataSet();
                    mySqlDataAdapter.Fill(dataSet);
                    float num = float.Parse(dataGridView1.Rows[i].Cells[2].Value.ToString()) / float.Parse(dataSet.Tables[0].Rows[0][0].ToString());
                    mySqlCommand = new MySqlCommand();
                    mySqlCommand.CommandText = "CALL agregarArticulosDisponibles (" + dataGridView1.Rows[i].Cells[4].Value.ToString() + "," + num + ")";
                    mySqlCommand.CommandType = CommandType.Text;
                    mySqlCommand.Connection = mySqlConnection;
                    mySqlConnection.Open();
                    mySqlCommand.ExecuteNonQuery();
                    mySqlConnection.Close();
                }
                else
                {
                    mySqlCommand = new MySqlCommand();
                    mySqlCommand.CommandText = "CALL agregarArticulosDisponibles (" + dataGridView1.Rows[i].Cells[4].Value.ToString() + "," + dataGridView1.Rows[i].Cells[2].Value.ToString() + ")";
                    mySqlCommand.CommandType = CommandType.Text;
                    mySqlCommand.Connection = mySqlConnection;
                    mySqlConnection.Open();
                    mySqlCommand.ExecuteNonQuery();
                    mySqlConnection.Close();
                }
            }
            // These resets are what force a fresh search before the next void, because the button
            // checks DocumentoEncontrado and TipoDocumento.
            MessageBox.Show("Documento Anulado");
            TipoDocumento = "";
            DocumentoEncontrado = false;
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
        }

        /// <summary>
        /// Cancels a purchase invoice and takes its items back out of stock. The amount passed to
        /// agregarArticulosDisponibles is negated by the "-" placed before it in the SQL text. No
        /// solicitudes_online row is written for purchases.
        /// </summary>
        private void AnularFacturaCompra(string ID)
        {
            MySqlConnection mySqlConnection = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlCommand mySqlCommand = new MySqlCommand();
            mySqlCommand = new MySqlCommand();
            mySqlCommand.CommandText = "UPDATE facturacompra SET estado = 'Cancelado' WHERE idFacrturaCompra = @ID";
            mySqlCommand.Parameters.AddWithValue("@ID", ID);
            mySqlCommand.CommandType = CommandType.Text;
            mySqlCommand.Connection = mySqlConnection;
            mySqlConnection.Open();
            mySqlCommand.ExecuteNonQuery();
            mySqlConnection.Close();

            Insertarhistorialanulado();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Column 5 here is DetatalleFactCompra.formato from voidBuscarFacturaCompra. A
                // value of "Detalle" means the quantity is converted with Unidades.
                if (dataGridView1.Rows[i].Cells[5].Value.ToString() == "Detalle")
                {
                    MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter("SELECT Unidades FROM articulo WHERE ID = " + dataGridView1.Rows[i].Cells[4].Value.ToString(), mySqlConnection);
                    DataSet dataSet = new DataSet();
                    mySqlDataAdapter.Fill(dataSet);
                    // Quantity is divided by the article's Unidades. For example, 24 with Unidades
                    // = 12 gives 2, taken out of stock.
                    float num = float.Parse(dataGridView1.Rows[i].Cells[2].Value.ToString()) / float.Parse(dataSet.Tables[0].Rows[0][0].ToString());
                    mySqlCommand = new MySqlCommand();
                    mySqlCommand.CommandText = "CALL agregarArticulosDisponibles (" + dataGridView1.Rows[i].Cells[4].Value.ToString() + ",-" + num + ")";
                    mySqlCommand.CommandType = CommandType.Text;
                    mySqlCommand.Connection = mySqlConnection;
                    mySqlConnection.Open();
                    mySqlCommand.ExecuteNonQuery();
                    mySqlConnection.Close();
                }
                else
                {
                    mySqlCommand = new MySqlCommand();
                    // Undivided branch: the raw Cantidad cell is prefixed with "-". A quantity of
                    // 10 becomes "CALL agregarArticulosDisponibles (id,-10)".
                    mySqlCommand.CommandText = "CALL agregarArticulosDisponibles (" + dataGridView1.Rows[i].Cells[4].Value.ToString() + ",-" + dataGridView1.Rows[i].Cells[2].Value.ToString() + ")";
                    mySqlCommand.CommandType = CommandType.Text;
                    mySqlCommand.Connection = mySqlConnection;
                    mySqlConnection.Open();
                    mySqlCommand.ExecuteNonQuery();
                    mySqlConnection.Close();
                }
            }
            MessageBox.Show("Documento Anulado");
            TipoDocumento = "";
            DocumentoEncontrado = false;
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
        }

        /// <summary>
        /// Voids a credit note by reversing its effects. The note is set to 'Cancelado', and its
        /// total, taxable, exempt, gross and ITBIS amounts are added back onto the linked invoice,
        /// with Adeudado increased by the total. Each grid line's quantity is restored on
        /// detatalleventa and removed from stock again. IDFactura must have been filled by
        /// voidBuscarNotaCreito.
        /// </summary>
        private void AnularNotaCredito(string ID)
        {
            MySqlConnection mySqlConnection = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlCommand mySqlCommand = new MySqlCommand();

            mySqlCommand = new MySqlCommand();
            mySqlCommand.CommandText = "UPDATE notacredito SET estado = 'Cancelado' WHERE id = @ID";
            mySqlCommand.Parameters.AddWithValue("@ID", ID);
            mySqlCommand.CommandType = CommandType.Text;
            mySqlCommand.Connection = mySqlConnection;
            mySqlConnection.Open();
            mySqlCommand.ExecuteNonQuery();
            mySqlConnection.Close();

            // Every column is incremented, not overwritten. For example, an invoice Total of 1000
            // and a note total of 200 gives 1200, and Adeudado rises by the same 200.
            string updateQuery = @"
                            UPDATE factura 
                            SET 
                                VentGravada =VentGravada+ @VentaGrabada, 
                                Total = Total + @Total, 
                                VentExenta =VentExenta+  @VentaExenta, 
                                VentBruta = VentBruta+ @VentaBruta, 
                                ITBIS =ITBIS + @ITBIS,
                                Adeudado =Adeudado + @Total
                         
                            WHERE IDFactura = @IDFactura";
            // Rows[0] assumes the note exists. Each amount is parsed with decimal.Parse, so a null
            // column fails here before the invoice is touched.
            MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter("select * from notacredito where id  = @ID", mySqlConnection);
            mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@ID", ID);
            DataSet dataSet = new DataSet();
            mySqlDataAdapter.Fill(dataSet);


            Decimal Total = decimal.Parse(dataSet.Tables[0].Rows[0]["total"].ToString());
            Decimal VentaGrabada =decimal.Parse(dataSet.Tables[0].Rows[0]["VentGravada"].ToString());
            Decimal VentaExenta = decimal.Parse(dataSet.Tables[0].Rows[0]["VentExenta"].ToString());
            Decimal VentaBruta = decimal.Parse(dataSet.Tables[0].Rows[0]["VentBruta"].ToString());
            Decimal ITBIS = decimal.Parse(dataSet.Tables[0].Rows[0]["ITBIS"].ToString());
          


            using (var updateConnection = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                // The command still carries the @ID parameter from the first UPDATE. The new
                // parameters are added alongside it, and only the names used in updateQuery
                // matter.
                mySqlCommand.CommandText = updateQuery;
                mySqlCommand.Connection = updateConnection;

                mySqlCommand.Parameters.AddWithValue("@Total", Total);
                mySqlCommand.Parameters.AddWithValue("@VentaGrabada", VentaGrabada);
                mySqlCommand.Parameters.AddWithValue("@VentaExenta", VentaExenta);
                mySqlCommand.Parameters.AddWithValue("@VentaBruta", VentaBruta);
                mySqlCommand.Parameters.AddWithValue("@ITBIS", ITBIS);
                mySqlCommand.Parameters.AddWithValue("@IDFactura", int.Parse(IDFactura));


                // A MySqlException on the invoice update is only written to the console. The
                // method then goes on to log the void and adjust the lines and stock.
                try
                {
                    updateConnection.Open();
                    mySqlCommand.ExecuteNonQuery();
                    updateConnection.Close();
                }
                catch (MySqlException ex)
                {
                    Console.WriteLine("Error al actualizar la factura: " + ex.Message);
                }
            }

            Insertarhistorialanulado();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Each UPDATE runs through the adapter's Fill, which executes the statement and
                // fills an empty DataSet. The grid cells are read by name (cantidad, codigo,
                // formato, FormatoDetalle, ID), so they must be columns of the credit-note search
                // result.
                mySqlDataAdapter = new MySqlDataAdapter("update detatalleventa set  cantidad = cantidad + " +  dataGridView1.Rows[i].Cells["cantidad"].Value.ToString() + " where   IDFactura = " + IDFactura + " AND  ArticuloCodigo = @codigo ", mySqlConnection);
                mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@codigo", dataGridView1.Rows[i].Cells["codigo"].Value.ToString());
                dataSet = new DataSet();
                mySqlDataAdapter.Fill(dataSet);

                // After the quantity is raised, the line total is recomputed as Cantidad *
                // ArticuloPrecioVendido. For example, 3 + 2 restored at price 50 gives 250.
                mySqlDataAdapter = new MySqlDataAdapter("update detatalleventa set  total = Cantidad * ArticuloPrecioVendido where ArticuloCodigo = @codigo  AND IDFactura = " + IDFactura, mySqlConnection);
                mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@codigo", dataGridView1.Rows[i].Cells["codigo"].Value.ToString());
                dataSet = new DataSet();
                mySqlDataAdapter.Fill(dataSet);


                // When the row's formato equals its FormatoDetalle, the quantity is divided by
                // Unidades before being taken out of stock. Otherwise, the raw quantity is
                // subtracted.
                if (dataGridView1.Rows[i].Cells["formato"].Value.ToString() == dataGridView1.Rows[i].Cells["FormatoDetalle"].Value.ToString())
                {
                    mySqlDataAdapter = new MySqlDataAdapter("SELECT Unidades FROM articulo WHERE ID = " + dataGridView1.Rows[i].Cells["ID"].Value.ToString(), mySqlConnection);
                    dataSet = new DataSet();
                    mySqlDataAdapter.Fill(dataSet);
                    float num = float.Parse(dataGridView1.Rows[i].Cells["cantidad"].Value.ToString()) / float.Parse(dataSet.Tables[0].Rows[0][0].ToString());
                    mySqlCommand = new MySqlCommand();
                    mySqlCommand.CommandText = "CALL agregarArticulosDisponibles (" + dataGridView1.Rows[i].Cells["ID"].Value.ToString() + ",-" + num + ")";
                    mySqlCommand.CommandType = CommandType.Text;
                    mySqlCommand.Connection = mySqlConnection;
                    mySqlConnection.Open();
                    mySqlCommand.ExecuteNonQuery();
                    mySqlConnection.Close();
                }
                else
                {
                    mySqlCommand = new MySqlCommand();
                    mySqlCommand.CommandText = "CALL agregarArticulosDisponibles (" + dataGridView1.Rows[i].Cells["ID"].Value.ToString() + ",-" + dataGridView1.Rows[i].Cells["cantidad"].Value.ToString() + ")";
                    mySqlCommand.CommandType = CommandType.Text;
                    mySqlCommand.Connection = mySqlConnection;
                    mySqlConnection.Open();
                    mySqlCommand.ExecuteNonQuery();
                    mySqlConnection.Close();
                }

            }
            MessageBox.Show("Documento Anulado");
            TipoDocumento = "";
            DocumentoEncontrado = false;
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
        }

        /// <summary>
        /// Voids an income receipt (abono). The abono is set to 'Cancelado' and an 'abono' request
        /// is queued. Then, for each historialabonos row of that abono, the row is cancelled, the
        /// void is logged, the row's Importe is taken off the invoice's pagado, the invoice is set
        /// to 'adeudado' and a 'factura' request is queued. The history rows are read before any
        /// update.
        /// </summary>
        private void AnularReciboIngreso(string ID)
        {
            MySqlConnection mySqlConnection = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlCommand mySqlCommand = new MySqlCommand();
            MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(" SELECT * FROM abonos where idabonos  =  @ID", mySqlConnection);
            mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@ID", ID);
            DataSet dataSet = new DataSet();
            mySqlDataAdapter.Fill(dataSet);

            MySqlDataAdapter mySqlDataAdapter2 = new MySqlDataAdapter("SELECT * FROM historialabonos  where idabonos  = @ID", mySqlConnection);
            mySqlDataAdapter2.SelectCommand.Parameters.AddWithValue("@ID", ID);
            DataSet dataSet2 = new DataSet();
            mySqlDataAdapter2.Fill(dataSet2);

            

            mySqlCommand = new MySqlCommand();
            mySqlCommand.CommandText = "UPDATE abonos SET estado = 'Cancelado' WHERE idabonos = @ID";
            mySqlCommand.Parameters.AddWithValue("@ID", ID);
            mySqlCommand.CommandType = CommandType.Text;
            mySqlCommand.Connection = mySqlConnection;
            mySqlConnection.Open();
            mySqlCommand.ExecuteNonQuery();
            mySqlConnection.Close();

            mySqlCommand.CommandText = "INSERT INTO `solicitudes_online`(`tipo`,`idregistro`)VALUES('abono',@ID);";
            mySqlCommand.CommandType = CommandType.Text;
            mySqlCommand.Connection = mySqlConnection;
            mySqlConnection.Open();
            mySqlCommand.ExecuteNonQuery();
            mySqlConnection.Close();


            // The log entry is written inside this loop, once per payment row. An abono with no
            // history rows is cancelled without any historialanulado entry and no invoice changes.
            for (int i = 0; i < dataSet2.Tables[0].Rows.Count; i++)
            {
                mySqlCommand = new MySqlCommand();
                mySqlCommand.CommandText = "UPDATE historialabonos SET estado = 'Cancelado' WHERE historialabonos.ID =" + dataSet2.Tables[0].Rows[i]["ID"].ToString();
                mySqlCommand.CommandType = CommandType.Text;
                mySqlCommand.Connection = mySqlConnection;
                mySqlConnection.Open();
                mySqlCommand.ExecuteNonQuery();
                mySqlConnection.Close();


                Insertarhistorialanulado();
                float num = 0f;
                MySqlDataAdapter mySqlDataAdapter3 = new MySqlDataAdapter("select factura.Estado,  factura.pagado,Importe,factura.IDFactura  from factura, HistorialAbonos where factura.IDFactura = historialabonos.IDFactura and   historialabonos.ID =" + dataSet2.Tables[0].Rows[i]["ID"].ToString(), mySqlConnection);
                DataSet dataSet4 = new DataSet();
                mySqlDataAdapter3.Fill(dataSet4);
                // Column 1 is factura.pagado and column 2 is Importe. For example, pagado 500 with
                // a payment of 200 leaves 300. Rows[0] assumes the payment joins to an invoice.
                num = float.Parse(dataSet4.Tables[0].Rows[0][1].ToString());
                num -= float.Parse(dataSet4.Tables[0].Rows[0][2].ToString());
            
                mySqlCommand = new MySqlCommand();
                // The state is set to 'adeudado' whatever the new paid amount is, even when other
                // payments still cover the invoice.
                mySqlCommand.CommandText = "UPDATE factura SET pagado = " + num + ", estado ='adeudado' WHERE IDFactura =" + dataSet4.Tables[0].Rows[0][3];
                mySqlCommand.CommandType = CommandType.Text;
                mySqlCommand.Connection = mySqlConnection;
                mySqlConnection.Open();
                mySqlCommand.ExecuteNonQuery();
                mySqlConnection.Close();


                mySqlCommand.CommandText = "INSERT INTO `solicitudes_online`(`tipo`,`idregistro`)VALUES('factura',@ID);";
                // This command is new, so the @ID parameter is added here: the invoice just updated.
                mySqlCommand.Parameters.AddWithValue("@ID", dataSet4.Tables[0].Rows[0][3]);
                mySqlCommand.CommandType = CommandType.Text;
                mySqlCommand.Connection = mySqlConnection;
                mySqlConnection.Open();
                mySqlCommand.ExecuteNonQuery();
                mySqlConnection.Close();
            }

            
            MessageBox.Show("Documento Anulado");
            TipoDocumento = "";
            DocumentoEncontrado = false;
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
        }

        /// <summary>
        /// Voids an expense receipt, which is one historialabonoscuentaporpagar row. The row is
        /// cancelled and logged, its Importe is subtracted from the purchase invoice's pagado, and
        /// that invoice is moved back to 'pendiente'.
        /// </summary>
        private void AnularReciboEgreso(string ID)
        {
            MySqlConnection mySqlConnection = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlCommand mySqlCommand = new MySqlCommand();

            mySqlCommand = new MySqlCommand();
            mySqlCommand.CommandText = "UPDATE historialabonoscuentaporpagar SET estado = 'Cancelado' WHERE historialabonoscuentaporpagar.id = @ID";
            mySqlCommand.Parameters.AddWithValue("@ID", ID);
            mySqlCommand.CommandType = CommandType.Text;
            mySqlCommand.Connection = mySqlConnection;
            mySqlConnection.Open();
            mySqlCommand.ExecuteNonQuery();
            mySqlConnection.Close();

            Insertarhistorialanulado();
            float num = 0f;
            MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter("  select facturacompra.estado,  facturacompra.pagado,Importe,facturacompra.idFacrturaCompra  from facturaCompra, historialabonoscuentaporpagar where facturacompra.idFacrturaCompra = historialabonoscuentaporpagar.IDFactura and   historialabonoscuentaporpagar.ID = @ID", mySqlConnection);
            mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@ID", ID);
            DataSet dataSet = new DataSet();
            mySqlDataAdapter.Fill(dataSet);
            // Column 1 is facturacompra.pagado, column 2 the payment's Importe and column 3 the
            // invoice id. For example, 800 paid minus 300 gives 500.
            num = float.Parse(dataSet.Tables[0].Rows[0][1].ToString());
            num -= float.Parse(dataSet.Tables[0].Rows[0][2].ToString());
            mySqlCommand = new MySqlCommand();
            mySqlCommand.CommandText = "UPDATE facturacompra SET pagado = " + num + " WHERE idFacrturaCompra =" + dataSet.Tables[0].Rows[0][3];
            mySqlCommand.CommandType = CommandType.Text;
            mySqlCommand.Connection = mySqlConnection;
            mySqlConnection.Open();
            mySqlCommand.ExecuteNonQuery();
            mySqlConnection.Close();


            mySqlCommand = new MySqlCommand();
            // The estado<>'Cancelado' condition keeps a purchase invoice that was itself voided
            // from being reopened as 'pendiente'.
            mySqlCommand.CommandText = "UPDATE facturacompra SET estado ='pendiente' WHERE idFacrturaCompra =" + dataSet.Tables[0].Rows[0][3] +" and estado<>'Cancelado'   ";
            mySqlCommand.CommandType = CommandType.Text;
            mySqlCommand.Connection = mySqlConnection;
            mySqlConnection.Open();
            mySqlCommand.ExecuteNonQuery();
            mySqlConnection.Close();

            MessageBox.Show("Documento Anulado");
            TipoDocumento = "";
            DocumentoEncontrado = false;
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
        }

        /// <summary>
        /// Seller reports only have their estado changed. Unlike the other void methods, this one
        /// does not call Insertarhistorialanulado and adjusts no stock.
        /// </summary>
        private void AnularReporteVendedor(string ID)
        {
            MySqlConnection mySqlConnection = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlCommand mySqlCommand = new MySqlCommand();
            mySqlCommand = new MySqlCommand();
            mySqlCommand.CommandText = "Update reporte_vendedores set estado = 'Cancelado' where reporte_vendedores.idreporte_vendedores = @ID";
            mySqlCommand.Parameters.AddWithValue("@ID", ID);
            mySqlCommand.CommandType = CommandType.Text;
            mySqlCommand.Connection = mySqlConnection;
            mySqlConnection.Open();
            mySqlCommand.ExecuteNonQuery();
            mySqlConnection.Close();
            MessageBox.Show("Documento Anulado");
            TipoDocumento = "";
            DocumentoEncontrado = false;
            dataGridView1.DataSource = null;
            dataGridView1.Rows.Clear();
        }

        /// <summary>
        /// Loads a seller report joined to its detail rows, which gives one grid row per detail
        /// line, with the code rebuilt as "RP-" plus the id. The flags are set whatever the row
        /// count is, unlike the other searches, which need at least one row.
        /// </summary>
        private void BuscarReporteVendedor(string id)
        {
            MySqlConnection conn = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter misDatos = new MySqlDataAdapter("SELECT  concat('RP-',reporte_vendedores.idreporte_vendedores) as codigo ,  fecha, porcentajeComision, totalCobradoComision, totalFacturaEmitidas , totalCobrado, (select nombre from empleados where empleados.id = reporte_vendedores.idEmpleado)  as empleado FROM  reporte_vendedores, detalle_reporte_vendedores where reporte_vendedores.idreporte_vendedores = detalle_reporte_vendedores.idreporte_vendedores and  reporte_vendedores.idreporte_vendedores  = @ID", conn);
            misDatos.SelectCommand.Parameters.AddWithValue("@ID", id);
           
            DataSet ds = new DataSet();

            misDatos.Fill(ds);
            dataGridView1.DataSource = ds.Tables[0];
            DocumentoEncontrado = true;
            TipoDocumento = "Reporte Vendedor";
        }

        /// <summary>
        /// Looks up a credit note. A cancelled note clears the flags. Otherwise the linked invoice
        /// id is saved in IDFactura and the note's lines, joined to articulo, are shown with
        /// totalArtNota = cantidad * precio. If the note does not exist, Rows[0] throws, and buscar
        /// reports "Documento invalido".
        /// </summary>
        private void voidBuscarNotaCreito(string ID)
        {
            IDFactura = "";
            DataSet dataSet = new DataSet();
            MySqlConnection mySqlConnection = new MySqlConnection(ConexionDB.obtenerConexion());

            MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(" SELECT * FROM notacredito  WHERE  ID = @ID", mySqlConnection);
            mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@ID", ID);
            mySqlDataAdapter.Fill(dataSet);
            if (dataSet.Tables[0].Rows[0]["estado"].ToString() == "Cancelado")
            {
                MessageBox.Show("la factura ya esta anulada");
                DocumentoEncontrado = false;
                TipoDocumento = "";
            }
            else
            {
                IDFactura = dataSet.Tables[0].Rows[0]["IDFactura"].ToString();
                dataSet = new DataSet();
                mySqlDataAdapter = new MySqlDataAdapter("    SELECT *,detallenotacredito.cantidad *  detallenotacredito.precio as totalArtNota  FROM detallenotacredito , articulo where detallenotacredito.codigo = articulo.codigo    and     idNotaCredito = @ID", mySqlConnection);
                mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@ID", ID);
                mySqlDataAdapter.Fill(dataSet);
                dataGridView1.DataSource = dataSet.Tables[0];
                DocumentoEncontrado = true;
            }
        }

        /// <summary>
        /// Finds a sales invoice that can be voided. Three checks run in order: whether it is
        /// already 'Cancelado', whether it has any non-cancelled payments in historialabonos, and
        /// finally its detail lines for the grid. Only a non-empty line list sets
        /// DocumentoEncontrado and "FacturaVenta".
        /// </summary>
        private void voidBuscarFacturaVenta(string ID)
        {
            MySqlConnection mySqlConnection = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(" SELECT * FROM factura WHERE  estado='Cancelado' AND  IDFactura = @ID", mySqlConnection);
            mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@ID", ID);
            DataSet dataSet = new DataSet();
            mySqlDataAdapter.Fill(dataSet);
            // A match here means the invoice is already cancelled. Nothing is loaded, and the
            // flags stay as buscar reset them.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                MessageBox.Show("la factura ya esta anulada");
            }
            else
            {
                int num = 0;
                try
                {
                    // The connection opened for the count stays open, and the adapter below then
                    // runs on the already open connection.
                    mySqlConnection.Open();
                    using (MySqlCommand cmd = new MySqlCommand("SELECT count(*) FROM historialabonos , factura where factura.IDFactura = historialabonos.IDFactura and historialabonos.Estado <> 'Cancelado' and factura.IDFactura = @ID", mySqlConnection))
                    {
                        cmd.Parameters.AddWithValue("@ID", ID);
                        num = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Ocurrió un error: " + ex.Message);
                }
                if (num > 0)
                {
                    MessageBox.Show("Esta factura tiene abonos no se puede Cancelar", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                try
                {
                    // Column order matters to AnularFacturaVenta: Codigo, nombre, Cantidad,
                    // formatted total, ID, P_D. The void method reads Cantidad at index 2, ID at 4
                    // and P_D at 5.
                    mySqlDataAdapter = new MySqlDataAdapter("SELECT articulo.Codigo, articulo.nombre, detatalleventa.Cantidad ,   FORMAT(Total, 2) AS Tota,articulo.ID,detatalleventa.P_D   from articulo, detatalleventa WHERE articulo.ID = detatalleventa.IDArticulo AND detatalleventa.IDFactura = @ID", mySqlConnection);
                    mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@ID", ID);
                    DataSet dataSet2 = new DataSet();
                    mySqlDataAdapter.Fill(dataSet2);
                    dataGridView1.DataSource = dataSet2.Tables[0];
                    if (dataGridView1.RowCount > 0)
                    {
                        DocumentoEncontrado = true;
                        TipoDocumento = "FacturaVenta";
                    }
                }
                catch (Exception ex2)
                {
                    MessageBox.Show("Valor invalido "+ ex2.Message);
                }
            }
        }

        /// <summary>
        /// Same pattern as the sales search, but without the payment check. It rejects an already
        /// cancelled purchase invoice, then loads its lines with formato at index 5 for
        /// AnularFacturaCompra.
        /// </summary>
        private void voidBuscarFacturaCompra(string ID)
        {
            MySqlConnection mySqlConnection = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(" SELECT * FROM facturacompra WHERE  estado='Cancelado' AND  idFacrturaCompra = @ID", mySqlConnection);
            mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@ID", ID);
            DataSet dataSet = new DataSet();
            mySqlDataAdapter.Fill(dataSet);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                MessageBox.Show("la factura ya esta anulada");
                return;
            }
            try
            {
                mySqlDataAdapter = new MySqlDataAdapter("SELECT articulo.Codigo, articulo.nombre, DetatalleFactCompra.Cantidad ,   FORMAT(Total, 2) AS Total,   articulo.ID, DetatalleFactCompra.formato  from articulo, DetatalleFactCompra WHERE articulo.ID = DetatalleFactCompra.IDArticulo AND DetatalleFactCompra.IDFactCompra = @ID", mySqlConnection);
                mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@ID", ID);
                DataSet dataSet2 = new DataSet();
                mySqlDataAdapter.Fill(dataSet2);
                dataGridView1.DataSource = dataSet2.Tables[0];
                if (dataGridView1.RowCount > 0)
                {
                    DocumentoEncontrado = true;
                    TipoDocumento = "FacturaCompra";
                }
            }
            catch
            {
                MessageBox.Show("Valor invalido");
            }
        }

        /// <summary>
        /// Loads an income receipt after checking that it is not already cancelled. A single row is
        /// shown with the "RI-" code, the user's name, the date and the formatted amount. A result
        /// with no rows, for example a receipt whose IDUsuraio matches no user, leaves the flags
        /// unset.
        /// </summary>
        private void voidBuscarReciboIngreso(string ID)
        {
            MySqlConnection mySqlConnection = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter("SELECT * FROM abonos WHERE  estado='Cancelado' AND  idabonos= @ID", mySqlConnection);
            mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@ID", ID);
            DataSet dataSet = new DataSet();
            mySqlDataAdapter.Fill(dataSet);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                MessageBox.Show("la factura ya esta anulada");
                return;
            }
            try
            {
                mySqlDataAdapter = new MySqlDataAdapter("SELECT CONCAT('RI-', idabonos) as 'Codigo', usuarios.Nombre,Fecha, FORMAT(abonos.TotalAbonadoAhora, 2) AS Importe    FROM abonos, usuarios WHERE abonos.IDUsuraio = usuarios.id AND abonos.estado <> 'Cancelado' and idabonos= @ID", mySqlConnection);
                mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@ID", ID);
                DataSet dataSet2 = new DataSet();
                mySqlDataAdapter.Fill(dataSet2);
                dataGridView1.DataSource = dataSet2.Tables[0];
                if (dataGridView1.RowCount > 0)
                {
                    DocumentoEncontrado = true;
                    TipoDocumento = "ReciboIngreso";
                }
            }
            catch
            {
                MessageBox.Show("Valor invalido");
            }
        }

        /// <summary>
        /// Loads one expense payment row after checking it is not cancelled. The code column is
        /// built as historialabonoscuentaporpagar.codigo plus "-" plus its ID.
        /// </summary>
        private void voidBuscarReciboEgreso(string ID)
        {
            MySqlConnection mySqlConnection = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(" SELECT * FROM historialabonoscuentaporpagar WHERE  estado='Cancelado' AND  historialabonoscuentaporpagar.ID = @ID", mySqlConnection);
            mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@ID", ID);
            DataSet dataSet = new DataSet();
            mySqlDataAdapter.Fill(dataSet);
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                MessageBox.Show("la factura ya esta anulada");
                return;
            }
            try
            {
                mySqlDataAdapter = new MySqlDataAdapter("SELECT CONCAT(historialabonoscuentaporpagar.codigo,'-',historialabonoscuentaporpagar.ID) as 'Codigo', historialabonoscuentaporpagar.Fecha, FORMAT(historialabonoscuentaporpagar.Importe, 2) AS Importe   FROM historialabonoscuentaporpagar  WHERE   historialabonoscuentaporpagar.ID =  @ID", mySqlConnection);
                mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@ID", ID);
                DataSet dataSet2 = new DataSet();
                mySqlDataAdapter.Fill(dataSet2);
                dataGridView1.DataSource = dataSet2.Tables[0];
                if (dataGridView1.RowCount > 0)
                {
                    DocumentoEncontrado = true;
                    TipoDocumento = "ReciboEgreso";
                }
            }
            catch
            {
                MessageBox.Show("Valor invalido");
            }
        }

        private void textBoxAnular_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Enter in the code box runs the same search as the Buscar button.
        /// </summary>
        private void textBoxAnular_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                buscar();
            }
        }

        /// <summary>
        /// Writes one historialanulado row using CodigoDocumento, the current Motivo and NOW(). The
        /// user id is looked up by matching FuncionesPropias.USUARIO against
        /// empleados.nombreUsuario. If no employee matches, Rows[0] throws before the insert, after
        /// the calling void method has already applied its first updates.
        /// </summary>
        private void Insertarhistorialanulado()
        {
            MySqlConnection mySqlConnection = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter("SELECT id FROM empleados WHERE nombreUsuario = @usuario", mySqlConnection);
            mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@usuario", FuncionesPropias.USUARIO);
            DataSet dataSet = new DataSet();
            mySqlDataAdapter.Fill(dataSet);
            int num = int.Parse(dataSet.Tables[0].Rows[0][0].ToString());
            MySqlCommand mySqlCommand = new MySqlCommand();
            mySqlCommand.CommandText = "INSERT into historialanulado (codigoDocumento, fecha, usuario,Motivo) VALUES (@codigoDocumento,NOW()," + num + ",@motivo)";
            mySqlCommand.Parameters.AddWithValue("@codigoDocumento", CodigoDocumento);
            mySqlCommand.Parameters.AddWithValue("@motivo", Motivo);
            mySqlCommand.CommandType = CommandType.Text;
            mySqlCommand.Connection = mySqlConnection;
            mySqlConnection.Open();
            mySqlCommand.ExecuteNonQuery();
            mySqlConnection.Close();
        }

        /// <summary>
        /// Standard designer disposal: the components container is released only on an explicit
        /// dispose, then the base Form is disposed.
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
        /// Designer layout: code box, search button, a read-only full-row-select grid, the void
        /// button and a header panel on a borderless maximized form. It wires the KeyDown,
        /// KeyPress, TextChanged, button Click and Load handlers, and only KeyDown and the two
        /// Click handlers have bodies.
        /// </summary>
        private void InitializeComponent()
        {
            textBoxAnular = new TextBox();
            label1 = new Label();
            buttonAnular = new Button();
            dataGridView1 = new DataGridView();
            buttonBuscar = new Button();
            panel1 = new Panel();
            label2 = new Label();
            labelTipo = new Label();
            ((ISupportInitialize)dataGridView1).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // textBoxAnular
            // 
            textBoxAnular.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            textBoxAnular.Location = new Point(205, 80);
            textBoxAnular.Margin = new Padding(4, 3, 4, 3);
            textBoxAnular.Name = "textBoxAnular";
            textBoxAnular.Size = new Size(576, 29);
            textBoxAnular.TabIndex = 0;
            textBoxAnular.TextChanged += new EventHandler(textBoxAnular_TextChanged);
            textBoxAnular.KeyDown += new KeyEventHandler(textBoxAnular_KeyDown);
            textBoxAnular.KeyPress += new KeyPressEventHandler(textBoxAnular_KeyPress);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label1.Location = new Point(16, 80);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(156, 24);
            label1.TabIndex = 1;
            label1.Text = "No. Documento";
            // 
            // buttonAnular
            // 
            buttonAnular.BackColor = SystemColors.Window;
            buttonAnular.FlatStyle = FlatStyle.Flat;
            buttonAnular.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            buttonAnular.Location = new Point(737, 438);
            buttonAnular.Margin = new Padding(4, 3, 4, 3);
            buttonAnular.Name = "buttonAnular";
            buttonAnular.Size = new Size(188, 37);
            buttonAnular.TabIndex = 2;
            buttonAnular.Text = "Anular";
            buttonAnular.UseVisualStyleBackColor = false;
            buttonAnular.Click += new EventHandler(buttonAnular_Click);
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.BackgroundColor = Color.White;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new Point(35, 194);
            dataGridView1.Margin = new Padding(4, 3, 4, 3);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(890, 238);
            dataGridView1.TabIndex = 3;
            // 
            // buttonBuscar
            // 
            buttonBuscar.BackColor = SystemColors.Window;
            buttonBuscar.FlatStyle = FlatStyle.Flat;
            buttonBuscar.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            buttonBuscar.Location = new Point(789, 76);
            buttonBuscar.Margin = new Padding(4, 3, 4, 3);
            buttonBuscar.Name = "buttonBuscar";
            buttonBuscar.Size = new Size(107, 37);
            buttonBuscar.TabIndex = 4;
            buttonBuscar.Text = "Buscar";
            buttonBuscar.UseVisualStyleBackColor = false;
            buttonBuscar.Click += new EventHandler(buttonBuscar_Click);
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.ControlDarkDark;
            panel1.Controls.Add(label2);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(4, 3, 4, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(968, 59);
            panel1.TabIndex = 14;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Dock = DockStyle.Top;
            label2.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point);
            label2.ForeColor = Color.White;
            label2.Location = new Point(0, 0);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(254, 31);
            label2.TabIndex = 12;
            label2.Text = "Anular Documento";
            // 
            // labelTipo
            // 
            labelTipo.AutoSize = true;
            labelTipo.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point);
            labelTipo.Location = new Point(29, 135);
            labelTipo.Margin = new Padding(4, 0, 4, 0);
            labelTipo.Name = "labelTipo";
            labelTipo.Size = new Size(136, 29);
            labelTipo.TabIndex = 1;
            labelTipo.Text = "Documento";
            // 
            // Anular
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(968, 518);
            Controls.Add(panel1);
            Controls.Add(buttonBuscar);
            Controls.Add(dataGridView1);
            Controls.Add(buttonAnular);
            Controls.Add(labelTipo);
            Controls.Add(label1);
            Controls.Add(textBoxAnular);
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(4, 3, 4, 3);
            Name = "Anular";
            Text = "Anular";
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(Anular_Load);
            ((ISupportInitialize)dataGridView1).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
