using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Grupos de ITBIS (tabla itbis).
    /// </summary>
    public partial class ITBIS : Form
    {
        public ITBIS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Muestra los grupos de ITBIS y su tasa.
        /// </summary>
        public void Cargaritbis()
        {
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT Grupo, ITBIS FROM itbis", new MySqlConnection(ConexionDB.obtenerConexion()));
            DataTable tabla = new DataTable();
            da.Fill(tabla);
            dataGridView1.DataSource = tabla;
        }
    }
}
