using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Edicion de un articulo de un solo formato (ModoDual 'N'). Los llamadores llenan los campos;
    /// Actualizar guarda los cambios en articulo.
    /// </summary>
    public partial class ModificarArtSimple : Form
    {
        public ModificarArtSimple()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Codigo del articulo al abrir el formulario; Actualizar guarda la fila que lo tiene.
        /// </summary>
        public string Codigo = "";

        /// <summary>
        /// Como en ModificarArticuloDuo, la existencia solo se edita con el privilegio
        /// existenciaInventario.
        /// </summary>
        private void ModificarArtSimple_Load(object sender, EventArgs e)
        {
            textBoxDisponible.Enabled = FuncionesPropias.existenciaInventario;
        }

        /// <summary>
        /// Guarda el articulo como ModificarArticuloDuo: todos los campos llenos, un codigo que no
        /// tenga otro articulo, los precios sin comas, el registro de actividad y OK. El precio de
        /// venta es PrecioDetalle (de donde lo llenan los llamadores) y el formato FormatoCompra.
        /// </summary>
        private void buttonActualizar_Click(object sender, EventArgs e)
        {
            if (textBoxCodigo.Text == "" || textBoxNombre.Text == "" || textBoxPrecioCompra.Text == "" || textBoxMargenSimple.Text == ""
                || textBoxPrecioVenta.Text == "" || textBoxDisponible.Text == "" || textBoxExistenciaminima.Text == ""
                || comboBoxFormatoSimple.Text == "" || comboBoxItbis.Text == "")
            {
                MessageBox.Show("Debe llenar los campos vacios");
                return;
            }
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                conexion.Open();
                MySqlCommand existe = new MySqlCommand("SELECT COUNT(*) FROM articulo WHERE codigo = @Codigo AND codigo <> @CodigoActual", conexion);
                existe.Parameters.AddWithValue("@Codigo", textBoxCodigo.Text);
                existe.Parameters.AddWithValue("@CodigoActual", Codigo);
                if (Convert.ToInt32(existe.ExecuteScalar()) > 0)
                {
                    MessageBox.Show("Codigo no Valido");
                    return;
                }

                MySqlCommand comando = new MySqlCommand("UPDATE articulo SET Codigo = @CodigoNuevo, Nombre = @Nombre, Descripcion = @Descripcion, PrecioCompra = @PrecioCompra, Margen = @Margen, PrecioDetalle = @PrecioDetalle, precioMinimo = @PrecioMinimo, margenMinimo = @MargenMinimo, Disponibles = @Disponibles, ExistMin = @ExistMin, FormatoCompra = @FormatoCompra, Categoria = @Categoria, GrupoITBIS = @GrupoITBIS, GravadoITBIS = @GravadoITBIS, tipoArticulo = @TipoArticulo WHERE codigo = @Codigo", conexion);
                comando.Parameters.AddWithValue("@CodigoNuevo", textBoxCodigo.Text);
                comando.Parameters.AddWithValue("@Nombre", textBoxNombre.Text);
                comando.Parameters.AddWithValue("@Descripcion", textBoxDescripcion.Text);
                comando.Parameters.AddWithValue("@PrecioCompra", FuncionesPropias.QuitaCaracter(textBoxPrecioCompra.Text, ','));
                comando.Parameters.AddWithValue("@Margen", textBoxMargenSimple.Text);
                comando.Parameters.AddWithValue("@PrecioDetalle", FuncionesPropias.QuitaCaracter(textBoxPrecioVenta.Text, ','));
                comando.Parameters.AddWithValue("@PrecioMinimo", txtPrecioMinimo.Text == "" ? (object)DBNull.Value : FuncionesPropias.QuitaCaracter(txtPrecioMinimo.Text, ','));
                comando.Parameters.AddWithValue("@MargenMinimo", textMargenMinimo.Text == "" ? (object)DBNull.Value : textMargenMinimo.Text);
                comando.Parameters.AddWithValue("@Disponibles", FuncionesPropias.QuitaCaracter(textBoxDisponible.Text, ','));
                comando.Parameters.AddWithValue("@ExistMin", textBoxExistenciaminima.Text);
                comando.Parameters.AddWithValue("@FormatoCompra", comboBoxFormatoSimple.Text);
                comando.Parameters.AddWithValue("@Categoria", comboBoxCategoria.Text);
                comando.Parameters.AddWithValue("@GrupoITBIS", comboBoxItbis.Text);
                comando.Parameters.AddWithValue("@GravadoITBIS", checkBoxGravadoItbisSimple.Checked ? "Y" : "N");
                comando.Parameters.AddWithValue("@TipoArticulo", Ledcheck.Checked ? "led" : "normal");
                comando.Parameters.AddWithValue("@Codigo", Codigo);
                comando.ExecuteNonQuery();

                MySqlCommand id = new MySqlCommand("SELECT id FROM articulo WHERE codigo = @Codigo", conexion);
                id.Parameters.AddWithValue("@Codigo", textBoxCodigo.Text);
                FuncionesPropias.InsertarRegistro(Convert.ToInt32(id.ExecuteScalar()), "UPDATE", "articulo");
            }
            Codigo = textBoxCodigo.Text;
            DialogResult = DialogResult.OK;
            MessageBox.Show("Articulo actualizado");
        }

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
