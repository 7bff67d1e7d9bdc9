using MySqlConnector;
using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    public partial class BuscarProvedor : Form
    {
        public BuscarProvedor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the suppliers whose name or code contains the search text. Principal2 reads
        /// the column "ID" and cells 1 to 5 (codigo, nombre, RNC, direccion, telefono) by position.
        /// </summary>
        private void cargar()
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT id AS ID, codigo, nombre, RNC, direccion, telefono FROM proveedores WHERE nombre LIKE @busqueda OR codigo LIKE @busqueda ORDER BY nombre", conexion);
                adaptador.SelectCommand.Parameters.AddWithValue("@busqueda", "%" + textBoxBusqueda.Text + "%");
                DataTable tabla = new DataTable();
                adaptador.Fill(tabla);
                dataGridViewArticulos.DataSource = tabla;
            }
        }

        private void BuscarProvedor_VisibleChanged(object sender, EventArgs e)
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
