using MySqlConnector;
using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    public partial class BuscarEmpleado : Form
    {
        public BuscarEmpleado()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the employees whose name or surname contains the search text. The columns keep
        /// the order of empleados, because Principal2 reads the selected row by position (0 id to
        /// 16 Estado) and by the name "app". The pass column stays hidden.
        /// </summary>
        private void cargar()
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT * FROM empleados WHERE Nombre LIKE @busqueda OR Apellido LIKE @busqueda", conexion);
                adaptador.SelectCommand.Parameters.AddWithValue("@busqueda", "%" + textBoxBusqueda.Text + "%");
                DataTable tabla = new DataTable();
                adaptador.Fill(tabla);
                dataGridViewArticulos.DataSource = tabla;
                dataGridViewArticulos.Columns["pass"].Visible = false;
            }
        }

        private void BuscarEmpleado_VisibleChanged(object sender, EventArgs e)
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
