using MySqlConnector;
using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Pagos recibidos en linea, abierto desde la notificacion de pago.
    /// </summary>
    public partial class frmPagosOnline : Form
    {
        public frmPagosOnline()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the payments of the online table pago_online that have no receipt yet: a receipt
        /// made from one keeps its idpago_online in the local abonos.id_pago_online (a unique key,
        /// so a payment is received only once). The code column is named "codigo." as
        /// Principal2.mostrarPagosOnline reads it.
        /// </summary>
        public void carga()
        {
            DataTable pagos = new DataTable();
            DataTable recibidos = new DataTable();
            try
            {
                new MySqlDataAdapter("SELECT idpago_online, fecha, IDusuario, vendedor, metodo_pago, codigo AS `codigo.`, no_documento, banco, importe FROM pago_online ORDER BY idpago_online DESC", new MySqlConnection(ConexionDB.obtenerConexionOnline())).Fill(pagos);
                new MySqlDataAdapter("SELECT id_pago_online FROM abonos WHERE id_pago_online IS NOT NULL", new MySqlConnection(ConexionDB.obtenerConexion())).Fill(recibidos);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al cargar pagos online: " + ex.Message);
                return;
            }
            foreach (DataRow recibido in recibidos.Rows)
            {
                foreach (DataRow pago in pagos.Select("idpago_online = " + recibido[0]))
                {
                    pagos.Rows.Remove(pago);
                }
            }
            dataGridView1.DataSource = pagos;
        }

        private void frmPagosOnline_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                carga();
            }
        }

        /// <summary>
        /// The payment double-clicked becomes a receipt: Principal2, whose panel holds this
        /// window, opens the Recibo de Ingreso filled from Principal2.DTPagoOnline.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || !(ParentForm is Principal2 principal))
            {
                return;
            }
            DataRow fila = ((DataRowView)dataGridView1.Rows[e.RowIndex].DataBoundItem).Row;
            Principal2.DTPagoOnline = fila.Table.Clone();
            Principal2.DTPagoOnline.ImportRow(fila);
            Hide();
            principal.mostrarPagosOnline();
        }
    }
}
