using MySqlConnector;
using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    public partial class BuscarArticulo : Form
    {
        public BuscarArticulo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the articles whose name or code contains the search text. Column 0 is the
        /// article ID, which Principal2 reads from the selected row.
        /// </summary>
        private void cargar()
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT ID, Codigo, Nombre, Descripcion, Disponibles, PrecioDetalle FROM articulo WHERE Nombre LIKE @busqueda OR Codigo LIKE @busqueda ORDER BY Nombre", conexion);
                adaptador.SelectCommand.Parameters.AddWithValue("@busqueda", "%" + textBoxBusqueda.Text + "%");
                DataTable tabla = new DataTable();
                adaptador.Fill(tabla);
                dataGridViewArticulos.DataSource = tabla;
            }
        }

        private void BuscarArticulo_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                cargar();
            }
        }

        private void textBoxBusqueda_TextChanged(object sender, EventArgs e)
        {
            cargar();
        }

        private void dataGridViewArticulos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                buttonAceptar_Click(sender, e);
            }
        }

        /// <summary>
        /// The caller reads CurrentRow, so OK is only returned while a row is selected.
        /// </summary>
        private void buttonAceptar_Click(object sender, EventArgs e)
        {
            if (dataGridViewArticulos.CurrentRow != null)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
