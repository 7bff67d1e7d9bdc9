using MySqlConnector;
using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Ajuste de existencia: pone la cantidad contada de un articulo en articulo.Disponibles.
    /// </summary>
    public partial class AjustarProducto : Form
    {
        public AjustarProducto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Zero means no article has been found yet, and saving is refused while it stays zero.
        /// </summary>
        private int idArticulo = 0;

        /// <summary>
        /// Enter on the code shows the article and its stock.
        /// </summary>
        private void textBoxCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            // These are cleared before searching so that a failed lookup leaves no earlier article
            // for Guardar to overwrite.
            idArticulo = 0;
            textBoxNombre.Text = "";
            textBoxDisponible.Text = "";
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT ID, Nombre, Disponibles FROM articulo WHERE Codigo = @Codigo", conexion);
                adaptador.SelectCommand.Parameters.AddWithValue("@Codigo", textBoxCodigo.Text.Trim());
                DataTable tabla = new DataTable();
                adaptador.Fill(tabla);
                if (tabla.Rows.Count == 0)
                {
                    MessageBox.Show("No se encontro articulo");
                    return;
                }
                // Only the first matching row is used.
                idArticulo = Convert.ToInt32(tabla.Rows[0]["ID"]);
                textBoxNombre.Text = tabla.Rows[0]["Nombre"].ToString();
                textBoxDisponible.Text = tabla.Rows[0]["Disponibles"].ToString();
            }
            textBoxCantidad.Focus();
        }

        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            decimal cantidad;
            if (idArticulo == 0)
            {
                MessageBox.Show("Busque el articulo por su codigo");
                return;
            }
            // The count replaces Disponibles outright and is not added to the current stock.
            if (!decimal.TryParse(textBoxCantidad.Text, out cantidad))
            {
                MessageBox.Show("Escriba la nueva cantidad");
                return;
            }
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlCommand comando = new MySqlCommand("UPDATE articulo SET Disponibles = @Disponibles WHERE ID = @ID", conexion);
                comando.Parameters.AddWithValue("@Disponibles", cantidad);
                comando.Parameters.AddWithValue("@ID", idArticulo);
                conexion.Open();
                comando.ExecuteNonQuery();
            }
            // The log entry is written only after the update ran without throwing.
            FuncionesPropias.InsertarRegistro(idArticulo, "UPDATE", "articulo");
            MessageBox.Show("Existencia ajustada");
            textBoxDisponible.Text = cantidad.ToString();
            textBoxCantidad.Text = "";
        }
    }
}
