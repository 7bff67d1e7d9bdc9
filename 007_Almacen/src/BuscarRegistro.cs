using MySqlConnector;
using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// The search dialog of articles, suppliers and employees: it lists the rows of its query
    /// (@busqueda is the search text) and the caller reads dataGridViewArticulos.CurrentRow after OK.
    /// </summary>
    public partial class BuscarRegistro : Form
    {
        private readonly string consulta;

        public BuscarRegistro(string titulo, string consulta)
        {
            InitializeComponent();
            Text = titulo;
            this.consulta = consulta;
        }

        private void cargar()
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlDataAdapter adaptador = new MySqlDataAdapter(consulta, conexion);
                adaptador.SelectCommand.Parameters.AddWithValue("@busqueda", "%" + textBoxBusqueda.Text + "%");
                DataTable tabla = new DataTable();
                adaptador.Fill(tabla);
                dataGridViewArticulos.DataSource = tabla;
                Cargada();
            }
        }

        /// <summary>Runs each time the list has been filled.</summary>
        protected virtual void Cargada()
        {
        }

        private void BuscarRegistro_VisibleChanged(object sender, EventArgs e)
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
