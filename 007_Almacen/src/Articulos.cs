using MySqlConnector;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    public partial class Articulos : Form
    {
        public Articulos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the items of combo with the first column of every row the query returns.
        /// </summary>
        private void LlenarCombo(ComboBox combo, string consulta)
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlCommand comando = new MySqlCommand(consulta, conexion);
                conexion.Open();
                MySqlDataReader lector = comando.ExecuteReader();
                combo.Items.Clear();
                while (lector.Read())
                {
                    combo.Items.Add(lector[0].ToString());
                }
            }
        }

        public void CargarCategoria()
        {
            LlenarCombo(comboBoxCategoria, "SELECT DISTINCT Categoria FROM articulo WHERE Categoria IS NOT NULL AND Categoria <> '' ORDER BY Categoria");
        }

        public void CargarITBIS()
        {
            LlenarCombo(comboBoxItbis, "SELECT Grupo FROM itbis");
        }

        public void CargarFormato()
        {
            LlenarCombo(comboBoxFormatoCompra, "SELECT Nombre FROM formato");
            LlenarCombo(comboBoxFormatoDetalle, "SELECT Nombre FROM formato");
        }

        /// <summary>
        /// Lists the articles a new one can hang from as a sub-article (articulo.IDArticuloPadre),
        /// showing the name and keeping the ID as the value.
        /// </summary>
        public void CargarSubProductos()
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT ID, Nombre FROM articulo ORDER BY Nombre", conexion);
                DataTable tabla = new DataTable();
                adaptador.Fill(tabla);
                comboBoxSubProducto.DisplayMember = "Nombre";
                comboBoxSubProducto.ValueMember = "ID";
                comboBoxSubProducto.DataSource = tabla;
            }
        }
    }
}
