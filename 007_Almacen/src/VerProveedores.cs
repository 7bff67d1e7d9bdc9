using System;
using System.Data;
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
    }
}
