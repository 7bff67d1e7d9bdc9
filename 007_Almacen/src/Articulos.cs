using MySqlConnector;
using System;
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
                // Items are cleared only once the query has run, so a failing query keeps the
                // previous list.
                combo.Items.Clear();
                while (lector.Read())
                {
                    combo.Items.Add(lector[0].ToString());
                }
            }
        }

        public void CargarCategoria()
        {
            // Only categories already used by some article are offered, and the combo also accepts
            // a newly typed one.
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
        /// showing the name and keeping the ID as the value; the first, empty choice is none.
        /// </summary>
        public void CargarSubProductos()
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT ID, Nombre FROM articulo ORDER BY Nombre", conexion);
                DataTable tabla = new DataTable();
                adaptador.Fill(tabla);
                // The empty row's ID is DBNull. Choosing it leaves SelectedValue not an int, which
                // the save reads as no parent.
                DataRow ninguno = tabla.NewRow();
                ninguno["Nombre"] = "";
                // Inserting at index 0 makes the empty choice the first item in the list.
                tabla.Rows.InsertAt(ninguno, 0);
                comboBoxSubProducto.DisplayMember = "Nombre";
                comboBoxSubProducto.ValueMember = "ID";
                comboBoxSubProducto.DataSource = tabla;
            }
        }

        /// <summary>
        /// Reads an optional number: empty is 0, anything else must be a number.
        /// </summary>
        private static bool Numero(TextBox caja, out decimal valor)
        {
            // This is set first because TryParse is skipped for empty text. For example, "" gives
            // true and 0, while "abc" gives false.
            valor = 0;
            return caja.Text.Trim() == "" || decimal.TryParse(caja.Text, out valor);
        }

        /// <summary>
        /// Saves a new article. Code, name, retail price and ITBIS group are required (the sale
        /// joins itbis by the group) and the code must be new (the article editors update by code).
        /// A wholesale price makes it a dual article (ModoDual 'Y') sold by case and by unit, with
        /// its units per case.
        /// </summary>
        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            decimal precioCompra, margen, precioVenta, disponible, existenciaMinima, precioPormayor, unidades;
            if (textBoxCodigo.Text.Trim() == "" || textBoxNombre.Text.Trim() == "" || textBoxPrecioVenta.Text.Trim() == "" || comboBoxItbis.Text == "")
            {
                MessageBox.Show("Codigo, nombre, precio de venta y grupo de ITBIS son obligatorios");
                return;
            }
            if (!Numero(textBoxPrecioCompra, out precioCompra) || !Numero(textBoxMargen, out margen) || !Numero(textBoxPrecioVenta, out precioVenta)
                || !Numero(textBoxDisponible, out disponible) || !Numero(textBoxExistenciaminima, out existenciaMinima)
                || !Numero(textBoxPrecioPormayor, out precioPormayor) || !Numero(textBoxUnidades, out unidades))
            {
                MessageBox.Show("Revise los valores numericos");
                return;
            }
            // Dual is decided by the text, so a wholesale price typed as 0 still makes the article
            // dual.
            bool dual = textBoxPrecioPormayor.Text.Trim() != "";
            // Units per case must be positive for a dual article.
            if (dual && unidades <= 0)
            {
                MessageBox.Show("Escriba las unidades que trae el formato de compra");
                return;
            }
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                conexion.Open();
                MySqlCommand comando = new MySqlCommand("SELECT COUNT(*) FROM articulo WHERE Codigo = @Codigo", conexion);
                comando.Parameters.AddWithValue("@Codigo", textBoxCodigo.Text.Trim());
                if (Convert.ToInt32(comando.ExecuteScalar()) > 0)
                {
                    MessageBox.Show("Ya existe un articulo con ese codigo");
                    return;
                }
                // The retail price fills both PrecioVenta and PrecioDetalle, and Vendidos starts
                // at 0.
                comando = new MySqlCommand("INSERT INTO articulo (Nombre, Descripcion, PrecioVenta, PrecioCompra, Disponibles, Vendidos, Codigo, Categoria, ExistMin, Margen, FormatoCompra, PrecioPormayor, Unidades, FormatoDetalle, PrecioDetalle, ModoDual, GravadoITBIS, GrupoITBIS, SubArticulo, IDArticuloPadre, tipoArticulo, estado) VALUES (@Nombre, @Descripcion, @PrecioDetalle, @PrecioCompra, @Disponibles, 0, @Codigo, @Categoria, @ExistMin, @Margen, @FormatoCompra, @PrecioPormayor, @Unidades, @FormatoDetalle, @PrecioDetalle, @ModoDual, @GravadoITBIS, @GrupoITBIS, @SubArticulo, @IDArticuloPadre, 'normal', 'activo')", conexion);
                comando.Parameters.AddWithValue("@Nombre", textBoxNombre.Text.Trim());
                comando.Parameters.AddWithValue("@Descripcion", textBoxDescripcion.Text.Trim());
                comando.Parameters.AddWithValue("@PrecioCompra", precioCompra);
                comando.Parameters.AddWithValue("@Disponibles", disponible);
                comando.Parameters.AddWithValue("@Codigo", textBoxCodigo.Text.Trim());
                comando.Parameters.AddWithValue("@Categoria", comboBoxCategoria.Text.Trim());
                comando.Parameters.AddWithValue("@ExistMin", existenciaMinima);
                comando.Parameters.AddWithValue("@Margen", margen);
                comando.Parameters.AddWithValue("@FormatoCompra", comboBoxFormatoCompra.Text);
                comando.Parameters.AddWithValue("@PrecioPormayor", dual ? (object)precioPormayor : DBNull.Value);
                // A non-dual article gets a null wholesale price and 1 unit.
                comando.Parameters.AddWithValue("@Unidades", dual ? unidades : 1);
                // An empty detail format falls back to the purchase format.
                comando.Parameters.AddWithValue("@FormatoDetalle", comboBoxFormatoDetalle.Text != "" ? comboBoxFormatoDetalle.Text : comboBoxFormatoCompra.Text);
                comando.Parameters.AddWithValue("@PrecioDetalle", precioVenta);
                comando.Parameters.AddWithValue("@ModoDual", dual ? "Y" : "N");
                comando.Parameters.AddWithValue("@GravadoITBIS", checkBoxGravadoItbis.Checked ? "Y" : "N");
                comando.Parameters.AddWithValue("@GrupoITBIS", comboBoxItbis.Text);
                comando.Parameters.AddWithValue("@SubArticulo", comboBoxSubProducto.SelectedValue is int ? "Y" : "N");
                comando.Parameters.AddWithValue("@IDArticuloPadre", comboBoxSubProducto.SelectedValue is int ? comboBoxSubProducto.SelectedValue : DBNull.Value);
                comando.ExecuteNonQuery();
                // LastInsertedId is a long, but the log takes an int.
                FuncionesPropias.InsertarRegistro((int)comando.LastInsertedId, "INSERT", "articulo");
            }
            MessageBox.Show("Articulo guardado");
            // Only text boxes are cleared. The combos and the ITBIS check keep their values for
            // the next article.
            foreach (Control control in Controls)
            {
                if (control is TextBox)
                {
                    control.Text = "";
                }
            }
            // These are reloaded so that a newly typed category and the new article appear as
            // choices.
            CargarCategoria();
            CargarSubProductos();
        }
    }
}
