using MySqlConnector;
using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    public partial class Cotizacion : Form
    {
        public Cotizacion()
        {
            InitializeComponent();
            // Start on the first price type so the combo always holds one. buttonAgregar_Click
            // uses the wholesale price only when the text is exactly "Pormayor"; any other entry
            // gives the retail price.
            comboBoxP_D.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the client combo as Compras does: "Ninguno", "Nuevo Cliente", then every client
        /// that is not inactive as "C-" + id, newest first.
        /// </summary>
        public void CargarCLientes()
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlCommand comando = new MySqlCommand("SELECT ID FROM usuarios WHERE estado <> 'Inactivo' ORDER BY ID DESC", conexion);
                conexion.Open();
                MySqlDataReader lector = comando.ExecuteReader();
                comboBoxID.Items.Clear();
                comboBoxID.Items.Add("Ninguno");
                comboBoxID.Items.Add("Nuevo Cliente");
                while (lector.Read())
                {
                    comboBoxID.Items.Add("C-" + lector[0]);
                }
                comboBoxID.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// A registered client ("C-" + id) fills the client fields from usuarios; "Nuevo Cliente"
        /// leaves them to be typed and "Ninguno" empties them.
        /// </summary>
        private void comboBoxID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clear the fields first, so switching away from a registered client, or picking an id
            // with no row, never leaves the previous client's data behind.
            textBoxNombre.Text = "";
            textBoxRNC.Text = "";
            textBoxDireccion.Text = "";
            textBoxTelefono.Text = "";
            if (!comboBoxID.Text.StartsWith("C-"))
            {
                return;
            }
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT Nombre, Cedula, Direccion, Telefono FROM usuarios WHERE id = @id", conexion);
                // Strip the "C-" prefix, so "C-15" queries id 15.
                adaptador.SelectCommand.Parameters.AddWithValue("@id", comboBoxID.Text.Substring(2));
                DataTable tabla = new DataTable();
                adaptador.Fill(tabla);
                if (tabla.Rows.Count > 0)
                {
                    textBoxNombre.Text = tabla.Rows[0]["Nombre"].ToString();
                    textBoxRNC.Text = tabla.Rows[0]["Cedula"].ToString();
                    textBoxDireccion.Text = tabla.Rows[0]["Direccion"].ToString();
                    textBoxTelefono.Text = tabla.Rows[0]["Telefono"].ToString();
                }
            }
        }

        private void textBoxCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the code box works like pressing Agregar.
                buttonAgregar_Click(sender, e);
            }
        }

        /// <summary>
        /// Adds the article of textBoxCodigo; an empty or unknown code opens the article picker.
        /// The price is the retail one ("Detalle") or, for "Pormayor", the wholesale one when the
        /// article has it. The same join with itbis as InsertarCotizacion, so what is quoted can be
        /// brought into a sale.
        /// </summary>
        private void buttonAgregar_Click(object sender, EventArgs e)
        {
            decimal cantidad;
            // Reject zero, negative and non-numeric amounts. Fractions such as 1.5 pass, and
            // parsing follows the current culture.
            if (!decimal.TryParse(textBoxCantidad.Text, out cantidad) || cantidad <= 0)
            {
                MessageBox.Show("Cantidad invalida");
                return;
            }
            DataTable articulo = BuscarArticulo("articulo.Codigo = @valor", textBoxCodigo.Text.Trim());
            if (articulo.Rows.Count == 0)
            {
                BuscarAgregarArticulo buscar = new BuscarAgregarArticulo();
                buscar.cotizacion = true;
                buscar.setLimite(false);
                buscar.textBoxBusqueda.Text = textBoxCodigo.Text.Trim();
                // A cancelled picker, or one with no current row, adds nothing.
                if (buscar.ShowDialog() != DialogResult.OK || buscar.dataGridViewArticulos.CurrentRow == null)
                {
                    return;
                }
                // Look the chosen article up again by ID, so the row has the same columns as a
                // lookup by code.
                articulo = BuscarArticulo("articulo.ID = @valor", buscar.dataGridViewArticulos.CurrentRow.Cells[0].Value.ToString());
                if (articulo.Rows.Count == 0)
                {
                    return;
                }
            }
            DataRow a = articulo.Rows[0];
            string P_D = "Detalle";
            // A null retail price counts as 0.
            decimal precio = a["PrecioDetalle"] == DBNull.Value ? 0 : Convert.ToDecimal(a["PrecioDetalle"]);
            // P_D records which price was really used, so a missing wholesale price saves the line
            // as "Detalle".
            if (comboBoxP_D.Text == "Pormayor" && a["PrecioPormayor"] != DBNull.Value)
            {
                P_D = "Pormayor";
                precio = Convert.ToDecimal(a["PrecioPormayor"]);
            }
            // Values are placed by position and must follow the grid's column order. CalcularTotal
            // and buttonGuardar_Click read them back by name. Line total example: 2.5 × 100 = 250.
            dataGridViewCotizacion.Rows.Add(a["ID"], a["Codigo"], a["Nombre"], cantidad, P_D, precio, a["GravadoITBIS"], a["ITBIS"], precio * cantidad);
            textBoxCodigo.Text = "";
            textBoxCantidad.Text = "1";
            CalcularTotal();
        }

        private DataTable BuscarArticulo(string condicion, string valor)
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                // Through the join, an article whose GrupoITBIS has no itbis row is never found
                // and cannot be quoted.
                MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT articulo.ID, articulo.Codigo, articulo.Nombre, articulo.PrecioDetalle, articulo.PrecioPormayor, articulo.GravadoITBIS, itbis.ITBIS FROM articulo, itbis WHERE itbis.Grupo = articulo.GrupoITBIS AND " + condicion, conexion);
                adaptador.SelectCommand.Parameters.AddWithValue("@valor", valor);
                DataTable tabla = new DataTable();
                adaptador.Fill(tabla);
                return tabla;
            }
        }

        private void buttonQuitar_Click(object sender, EventArgs e)
        {
            if (dataGridViewCotizacion.CurrentRow != null)
            {
                dataGridViewCotizacion.Rows.Remove(dataGridViewCotizacion.CurrentRow);
                CalcularTotal();
            }
        }

        /// <summary>
        /// Prices include ITBIS, as in the sale: a taxed line of 118 at 18 holds 18 of ITBIS.
        /// </summary>
        private void CalcularTotal()
        {
            decimal total = 0;
            decimal itbis = 0;
            foreach (DataGridViewRow fila in dataGridViewCotizacion.Rows)
            {
                decimal linea = Convert.ToDecimal(fila.Cells["ColumnTotal"].Value);
                total += linea;
                // Only "y", in either case, is taxed. Any other value adds to the total but not to
                // the ITBIS.
                if (fila.Cells["ColumnGravado"].Value.ToString().ToLower() == "y")
                {
                    // Worked example: a line of 59 at rate 18 is 59 × 100 / 118 = 50 net, so it
                    // holds 9 of ITBIS.
                    itbis += linea - linea * 100 / (100 + Convert.ToDecimal(fila.Cells["ColumnTasa"].Value));
                }
            }
            // Only the displayed sums are rounded, and the lines are added unrounded. Math.Round
            // rounds halves to even, so 0.125 shows as 0.12.
            textBoxITBIS.Text = Math.Round(itbis, 2).ToString();
            textBoxTotal.Text = Math.Round(total, 2).ToString();
        }

        /// <summary>
        /// Saves the quote into cotizacion and its lines into detallecotizacion (read back by
        /// InsertarCotizacion as CTC-n) and empties the screen for the next one.
        /// </summary>
        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            if (dataGridViewCotizacion.Rows.Count == 0)
            {
                MessageBox.Show("Agregue articulos a la cotizacion");
                return;
            }
            // Only a new client needs a typed name. "Ninguno" may be saved with empty client
            // fields.
            if (comboBoxID.Text == "Nuevo Cliente" && textBoxNombre.Text.Trim() == "")
            {
                MessageBox.Show("Escriba el nombre del cliente");
                return;
            }
            // "Ninguno" and "Nuevo Cliente" store IDCliente 0.
            int idCliente = comboBoxID.Text.StartsWith("C-") ? int.Parse(comboBoxID.Text.Substring(2)) : 0;
            long idCotizacion;
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                conexion.Open();
                MySqlCommand comando = new MySqlCommand("INSERT INTO cotizacion (IDCliente, TipoCliente, nombreCliente, RNCCliente, DireccionCliente, TelefonoCliente, ITBIS, IDEmpleado) VALUES (@IDCliente, @TipoCliente, @nombreCliente, @RNCCliente, @DireccionCliente, @TelefonoCliente, @ITBIS, @IDEmpleado)", conexion);
                comando.Parameters.AddWithValue("@IDCliente", idCliente);
                // A registered client is stored as "Registrado"; otherwise the combo text itself
                // is stored.
                comando.Parameters.AddWithValue("@TipoCliente", comboBoxID.Text.StartsWith("C-") ? "Registrado" : comboBoxID.Text);
                comando.Parameters.AddWithValue("@nombreCliente", textBoxNombre.Text);
                comando.Parameters.AddWithValue("@RNCCliente", textBoxRNC.Text);
                comando.Parameters.AddWithValue("@DireccionCliente", textBoxDireccion.Text);
                comando.Parameters.AddWithValue("@TelefonoCliente", textBoxTelefono.Text);
                // The stored ITBIS is the rounded text CalcularTotal last showed.
                comando.Parameters.AddWithValue("@ITBIS", textBoxITBIS.Text);
                comando.Parameters.AddWithValue("@IDEmpleado", FuncionesPropias.IDusuaruio);
                comando.ExecuteNonQuery();
                // Read the header id before comando is replaced, because every line is tied to it.
                idCotizacion = comando.LastInsertedId;
                foreach (DataGridViewRow fila in dataGridViewCotizacion.Rows)
                {
                    comando = new MySqlCommand("INSERT INTO detallecotizacion (IDCotizacion, IDArticulo, Cantidad, P_D, precio) VALUES (@IDCotizacion, @IDArticulo, @Cantidad, @P_D, @precio)", conexion);
                    comando.Parameters.AddWithValue("@IDCotizacion", idCotizacion);
                    comando.Parameters.AddWithValue("@IDArticulo", fila.Cells["ColumnID"].Value);
                    comando.Parameters.AddWithValue("@Cantidad", fila.Cells["ColumnCantidad"].Value);
                    comando.Parameters.AddWithValue("@P_D", fila.Cells["ColumnP_D"].Value);
                    // This stores the unit price chosen when the line was added, not the article's
                    // current price.
                    comando.Parameters.AddWithValue("@precio", fila.Cells["ColumnPrecio"].Value);
                    comando.ExecuteNonQuery();
                }
            }
            MessageBox.Show("Cotizacion guardada: CTC-" + idCotizacion);
            dataGridViewCotizacion.Rows.Clear();
            CalcularTotal();
            // Selecting "Nuevo Cliente" empties the client fields through
            // comboBoxID_SelectedIndexChanged.
            comboBoxID.SelectedIndex = 1;
        }
    }
}
