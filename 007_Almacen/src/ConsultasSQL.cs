/*
 * Runs the SQL text typed in the text box against the database from ConexionDB and reports either
 * "Completado" or the error message.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    public partial class ConsultasSQL : Form
    {
        public ConsultasSQL()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {

            try
            {
                MySqlConnector.MySqlConnection MySqlConnection1 = new MySqlConnector.MySqlConnection(ConexionDB.obtenerConexion());
                MySqlConnector.MySqlDataAdapter MySqlDataAdapter1 = new MySqlConnector.MySqlDataAdapter(this.textBox1.Text, MySqlConnection1);
                System.Data.DataSet ds = new DataSet();
                // Fill opens and closes the connection on its own; the resulting DataSet is not
                // displayed.
                MySqlDataAdapter1.Fill(ds);
                MessageBox.Show("Completado");
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }
    }
}
