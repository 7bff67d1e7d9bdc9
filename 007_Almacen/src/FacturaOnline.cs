using MySqlConnector;
using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    public partial class FacturaOnline : Form
    {
        private readonly object bloqueo = new object();
        private bool cargado = false;
        private DataTable tablaPendiente;

        public FacturaOnline()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the pending orders of the online table factura_online. Principal2 runs this on its own
        /// thread, often before the window exists, so a result that arrives before Load is kept
        /// and shown by Load; later results go to the grid through the UI thread.
        /// </summary>
        public void carga()
        {
            DataTable tabla = new DataTable();
            try
            {
                using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexionOnline()))
                {
                    MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT * FROM factura_online WHERE estado = 'pendiente' ORDER BY IDFactura DESC", conexion);
                    adaptador.Fill(tabla);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al cargar facturas online: " + ex.Message);
                return;
            }
            lock (bloqueo)
            {
                if (!cargado)
                {
                    tablaPendiente = tabla;
                    return;
                }
            }
            if (!IsDisposed)
            {
                BeginInvoke((Action)(() => dataGridView1.DataSource = tabla));
            }
        }

        /// <summary>
        /// The pre-sale double-clicked becomes a sale: Principal2, whose panel holds this window,
        /// opens it in a new Compras tab with its lines from the JSON detallePreventa.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || !(ParentForm is Principal2 principal))
            {
                return;
            }
            DataRow fila = ((DataRowView)dataGridView1.Rows[e.RowIndex].DataBoundItem).Row;
            DataTable preventa = fila.Table.Clone();
            preventa.ImportRow(fila);
            principal.mostrarFacturasOnline(preventa, true);
        }

        private void FacturaOnline_Load(object sender, EventArgs e)
        {
            lock (bloqueo)
            {
                cargado = true;
                if (tablaPendiente != null)
                {
                    dataGridView1.DataSource = tablaPendiente;
                }
            }
        }
    }
}
