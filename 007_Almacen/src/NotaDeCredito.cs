using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Nota de credito sobre una factura de venta. Principal2 llena los datos del cliente y de la
    /// factura y llama a Cargar.
    /// </summary>
    public partial class NotaDeCredito : Form
    {
        public NotaDeCredito()
        {
            InitializeComponent();
        }

        public int idUsuario;
        public DataSet dsArticulosComprados;
        public DataSet dsTotales;
        public decimal VentaTotalGlobal;
        public decimal VentaGrabadaGlobal;
        public decimal VentaExentaGlobal;
        public decimal VentaBrutaGlobal;
        public decimal itbisGlobal;
        public decimal DescuentoGlobal;
        public decimal totalFactura;
        public string NCFGlobal = "";
        public string NCFFactura = "";
        public string FechaFactura = "";
        /// <summary>
        /// IDFactura de la factura (solo digitos); NOFacturaCompleto es el codigo como se escribio.
        /// </summary>
        public string NOFactura = "";
        public string NOFacturaCompleto = "";
        /// <summary>
        /// Verdadero cuando la factura no tiene NCF.
        /// </summary>
        public bool facturaModoF = false;
        public bool credito = false;
        public float pagadoFactura = 0;

        /// <summary>
        /// Carga las lineas vendidas de la factura NOFactura.
        /// </summary>
        public void Cargar()
        {
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT IDArticulo, ArticuloCodigo AS Codigo, ArticuloNombre AS Nombre, Cantidad, Formato, ArticuloPrecioVendido AS Precio, ITBIS, Total FROM detatalleventa WHERE IDFactura = @id", new MySqlConnection(ConexionDB.obtenerConexion()));
            da.SelectCommand.Parameters.AddWithValue("@id", NOFactura);
            DataTable tabla = new DataTable();
            da.Fill(tabla);
            dataGridViewArticulos.DataSource = tabla;
        }
    }
}
