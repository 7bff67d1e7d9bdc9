using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Datos de un proveedor y sus facturas de compra.
    /// </summary>
    public partial class VerProveedores : Form
    {
        public VerProveedores()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Id del proveedor que se muestra; Principal2 lo pone en el tipo antes de cargar.
        /// </summary>
        public static int idproovedor;
        /// <summary>
        /// Verdadero mientras Principal2 llena los campos y llama a cargar.
        /// </summary>
        public bool cargando = true;

        /// <summary>
        /// Lista las facturas de compra del proveedor idproovedor.
        /// </summary>
        public void cargar()
        {
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT CONCAT(codigo,'-',idFacrturaCompra) AS Codigo, FechaFactura AS Fecha, NoFactura, NCF, TipoFactura, FORMAT(Total, 2) AS Total, FORMAT(IFNULL(pagado, 0), 2) AS Pagado, estado AS Estado FROM facturacompra WHERE IDProveedor = @id ORDER BY idFacrturaCompra DESC", new MySqlConnection(ConexionDB.obtenerConexion()));
            da.SelectCommand.Parameters.AddWithValue("@id", idproovedor);
            DataTable tabla = new DataTable();
            da.Fill(tabla);
            dataGridView1.DataSource = tabla;
        }

        /// <summary>
        /// Guarda los cambios al proveedor idproovedor; el nombre es obligatorio.
        /// </summary>
        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            if (textBoxNombre.Text.Trim() == "")
            {
                MessageBox.Show("Escriba el nombre del proveedor");
                return;
            }
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlCommand comando = new MySqlCommand("UPDATE proveedores SET codigo = @codigo, nombre = @nombre, RNC = @RNC, direccion = @direccion, telefono = @telefono WHERE id = @id", conexion);
                comando.Parameters.AddWithValue("@codigo", textBoxCodigo.Text.Trim());
                comando.Parameters.AddWithValue("@nombre", textBoxNombre.Text.Trim());
                comando.Parameters.AddWithValue("@RNC", textBoxRNC.Text.Trim());
                comando.Parameters.AddWithValue("@direccion", textBoxDIreccion.Text.Trim());
                comando.Parameters.AddWithValue("@telefono", maskedTextBoxTel.Text.Any(char.IsDigit) ? maskedTextBoxTel.Text : "");
                comando.Parameters.AddWithValue("@id", idproovedor);
                conexion.Open();
                comando.ExecuteNonQuery();
            }
            MessageBox.Show("Proveedor guardado");
        }
    }
}
