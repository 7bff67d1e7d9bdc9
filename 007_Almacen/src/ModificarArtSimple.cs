using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Edicion de un articulo de un solo formato (ModoDual 'N'). Los llamadores llenan los campos;
    /// guardar los cambios llega en un paso posterior.
    /// </summary>
    public partial class ModificarArtSimple : Form
    {
        public ModificarArtSimple()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Codigo del articulo al abrir el formulario.
        /// </summary>
        public string Codigo = "";

        /// <summary>
        /// Llena el combo de grupos de ITBIS desde la tabla itbis.
        /// </summary>
        public void CargarITBIS()
        {
            DataTable tabla = new DataTable();
            new MySqlDataAdapter("SELECT grupo FROM itbis", new MySqlConnection(ConexionDB.obtenerConexion())).Fill(tabla);
            comboBoxItbis.Items.Clear();
            foreach (DataRow fila in tabla.Rows)
            {
                comboBoxItbis.Items.Add(fila[0].ToString());
            }
        }

        /// <summary>
        /// Llena el combo de categorias: "Activo" e "Inactivo" (como en ModificarArticuloDuo) y las
        /// demas que ya usan los articulos.
        /// </summary>
        public void CargarCategoria()
        {
            DataTable tabla = new DataTable();
            new MySqlDataAdapter("SELECT DISTINCT Categoria FROM articulo WHERE Categoria <> ''", new MySqlConnection(ConexionDB.obtenerConexion())).Fill(tabla);
            comboBoxCategoria.Items.Clear();
            comboBoxCategoria.Items.AddRange(new object[] { "Activo", "Inactivo" });
            foreach (DataRow fila in tabla.Rows)
            {
                if (!comboBoxCategoria.Items.Contains(fila[0].ToString()))
                {
                    comboBoxCategoria.Items.Add(fila[0].ToString());
                }
            }
        }
    }
}
