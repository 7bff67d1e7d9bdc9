using MySqlConnector;
using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    public partial class CofigurarNCF : Form
    {
        private MySqlDataAdapter adaptador;
        private DataTable tabla;

        public CofigurarNCF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows every fiscal receipt sequence of the ncf table for editing. ID and Descripcion stay
        /// fixed: the sale looks its sequence up by Descripcion.
        /// </summary>
        public void cargar()
        {
            adaptador = new MySqlDataAdapter("SELECT * FROM ncf ORDER BY ID", new MySqlConnection(ConexionDB.obtenerConexion()));
            new MySqlCommandBuilder(adaptador);
            tabla = new DataTable();
            adaptador.Fill(tabla);
            tabla.Columns["ID"].ReadOnly = true;
            tabla.Columns["Descripcion"].ReadOnly = true;
            dataGridView1.DataSource = tabla;
        }

        /// <summary>
        /// Writes the edited sequences back to ncf. Opened as a dialog by InicioSecc, it then closes
        /// with OK.
        /// </summary>
        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            try
            {
                adaptador.Update(tabla);
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudieron guardar los NCF: " + ex.Message);
                return;
            }
            MessageBox.Show("Datos guardados");
            if (Modal)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
