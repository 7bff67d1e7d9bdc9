using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Inventario de articulos con su valor total al costo.
    /// </summary>
    public partial class VerInventario : Form
    {
        public VerInventario()
        {
            InitializeComponent();
        }

        private DataTable tablaInventario = new DataTable();

        /// <summary>
        /// Carga los articulos que no estan en la categoria 'Inactivo'.
        /// </summary>
        public void Cargar()
        {
            tablaInventario = new DataTable();
            new MySqlDataAdapter("SELECT ID, Codigo, Nombre, Categoria, FormatoCompra AS Formato, ROUND(Disponibles, 2) AS Disponibles, PrecioCompra, PrecioDetalle FROM articulo WHERE IFNULL(Categoria, '') <> 'Inactivo' ORDER BY Nombre", new MySqlConnection(ConexionDB.obtenerConexion())).Fill(tablaInventario);
            dataGridView1.DataSource = tablaInventario;
        }

        /// <summary>
        /// Valor al costo de lo cargado por Cargar: suma de PrecioCompra * Disponibles.
        /// </summary>
        public void CalcularTotal()
        {
            decimal total = 0;
            foreach (DataRow fila in tablaInventario.Rows)
            {
                if (fila["PrecioCompra"] != DBNull.Value && fila["Disponibles"] != DBNull.Value)
                {
                    total += Convert.ToDecimal(fila["PrecioCompra"]) * Convert.ToDecimal(fila["Disponibles"]);
                }
            }
            textBoxTotal.Text = total.ToString("N2");
        }
    }
}
