using MySqlConnector;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Recibo de egreso: un pago a un proveedor repartido entre sus facturas de compra pendientes.
    /// Se guarda en abonosEgreso y, por factura, en historialabonoscuentaporpagar (codigo RE-, el que
    /// anula Anular); el pago sube facturacompra.pagado.
    /// </summary>
    public partial class CuentaPorPagar : Form
    {
        public CuentaPorPagar()
        {
            InitializeComponent();
            // Efectivo comes first. The index change runs comboBoxTipo_SelectedIndexChanged, so
            // the cheque and bank fields start disabled.
            comboBoxTipo.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists the suppliers as "codigo - nombre", keeping proveedores.id as the value.
        /// </summary>
        public void CargarProveedor()
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT id, CONCAT(codigo, ' - ', nombre) AS proveedor FROM proveedores ORDER BY nombre", conexion);
                DataTable tabla = new DataTable();
                adaptador.Fill(tabla);
                comboBoxProveedor.DisplayMember = "proveedor";
                comboBoxProveedor.ValueMember = "id";
                // DisplayMember and ValueMember are set before DataSource, so SelectedValue is
                // already the id when binding raises SelectedIndexChanged and CargarFacturas runs.
                comboBoxProveedor.DataSource = tabla;
            }
        }

        private void comboBoxProveedor_SelectedIndexChanged(object sender, EventArgs e)
        {
            CargarFacturas();
        }

        /// <summary>
        /// The supplier's purchases that still owe something; Abonar is what this payment puts on
        /// each one.
        /// </summary>
        private void CargarFacturas()
        {
            // Load only when SelectedValue is an int id. Null or any other value leaves the grid
            // as it is.
            if (!(comboBoxProveedor.SelectedValue is int))
            {
                return;
            }
            // A null pagado counts as 0. For example, Total 1000 with pagado null lists Pendiente
            // 1000. Fully paid or cancelled purchases are left out.
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT idFacrturaCompra AS ID, CONCAT(codigo, '-', idFacrturaCompra) AS Codigo, FechaFactura AS Fecha, NoFactura, Total, IFNULL(pagado, 0) AS Pagado, Total - IFNULL(pagado, 0) AS Pendiente FROM facturacompra WHERE IDProveedor = @id AND estado <> 'Cancelado' AND Total - IFNULL(pagado, 0) > 0 ORDER BY idFacrturaCompra", new MySqlConnection(ConexionDB.obtenerConexion()));
            da.SelectCommand.Parameters.AddWithValue("@id", comboBoxProveedor.SelectedValue);
            DataTable tabla = new DataTable();
            da.Fill(tabla);
            // DefaultValue covers only rows added later, so the rows already filled get 0 in the
            // loop.
            tabla.Columns.Add("Abonar", typeof(decimal)).DefaultValue = 0m;
            foreach (DataRow fila in tabla.Rows)
            {
                fila["Abonar"] = 0m;
            }
            dataGridViewFacturas.DataSource = tabla;
            CalcularTotal();
        }

        private decimal Abonar(DataGridViewRow fila)
        {
            decimal monto;
            // A blank or unparsable cell counts as 0.
            decimal.TryParse(fila.Cells["Abonar"].Value?.ToString(), out monto);
            return monto;
        }

        private decimal CalcularTotal()
        {
            decimal total = 0;
            foreach (DataGridViewRow fila in dataGridViewFacturas.Rows)
            {
                total += Abonar(fila);
            }
            textBoxTotal.Text = total.ToString();
            return total;
        }

        private void dataGridViewFacturas_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            CalcularTotal();
        }

        private void comboBoxTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool cheque = comboBoxTipo.Text == "Cheque";
            textBoxNoCheque.Enabled = cheque || comboBoxTipo.Text == "Transferencia";
            textBoxBanco.Enabled = textBoxNoCheque.Enabled;
            dateTimePickerEndorse.Enabled = cheque;
        }

        /// <summary>
        /// A cheque stays unendorsed until its date (Principal2 endorses it when the date comes);
        /// cash and transfers are endorsed at once.
        /// </summary>
        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            // Commit a cell still being edited, so its amount counts.
            dataGridViewFacturas.EndEdit();
            decimal total = CalcularTotal();
            decimal pendienteTotal = 0;
            foreach (DataGridViewRow fila in dataGridViewFacturas.Rows)
            {
                decimal pendiente = Convert.ToDecimal(fila.Cells["Pendiente"].Value);
                pendienteTotal += pendiente;
                // Every row is checked before anything is written. For example, with 500 pending
                // an amount of 600 is rejected.
                if (Abonar(fila) < 0 || Abonar(fila) > pendiente)
                {
                    MessageBox.Show("El monto a abonar a " + fila.Cells["Codigo"].Value + " no es valido");
                    return;
                }
            }
            if (total <= 0)
            {
                MessageBox.Show("Indique el monto a pagar");
                return;
            }
            bool cheque = comboBoxTipo.Text == "Cheque";
            // Only a cheque requires a number and a bank.
            if (cheque && (textBoxNoCheque.Text.Trim() == "" || textBoxBanco.Text.Trim() == ""))
            {
                MessageBox.Show("Escriba el numero del cheque y el banco");
                return;
            }
            List<string> recibos = new List<string>();
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                conexion.Open();
                // Balances cover every listed invoice. With pending 300 and 200 and a payment of
                // 250, this stores 500, 250 and 250.
                MySqlCommand comando = new MySqlCommand("INSERT INTO abonosEgreso (fecha, IDUsuraio, TotalBalanceAnt, TotalAbonadoAhora, TotalBalanceActual, Estado, metodopago, idProveedor) VALUES (NOW(), @IDUsuraio, @Anterior, @Abonado, @Actual, 'normal', @metodopago, @idProveedor)", conexion);
                comando.Parameters.AddWithValue("@IDUsuraio", FuncionesPropias.IDusuaruio);
                comando.Parameters.AddWithValue("@Anterior", pendienteTotal);
                comando.Parameters.AddWithValue("@Abonado", total);
                comando.Parameters.AddWithValue("@Actual", pendienteTotal - total);
                comando.Parameters.AddWithValue("@metodopago", comboBoxTipo.Text);
                comando.Parameters.AddWithValue("@idProveedor", comboBoxProveedor.SelectedValue);
                comando.ExecuteNonQuery();
                long idAbono = comando.LastInsertedId;
                foreach (DataGridViewRow fila in dataGridViewFacturas.Rows)
                {
                    decimal monto = Abonar(fila);
                    // Invoices left at 0 get no history row and no receipt.
                    if (monto == 0)
                    {
                        continue;
                    }
                    comando = new MySqlCommand("INSERT INTO historialabonoscuentaporpagar (Fecha, Importe, IDFactura, codigo, Estado, NoCheque, NombreBanco, tipo, idabonosEgreso, fechaEndorse) VALUES (NOW(), @Importe, @IDFactura, 'RE', @Estado, @NoCheque, @NombreBanco, @tipo, @idabonosEgreso, @fechaEndorse)", conexion);
                    comando.Parameters.AddWithValue("@Importe", monto);
                    comando.Parameters.AddWithValue("@IDFactura", fila.Cells["ID"].Value);
                    comando.Parameters.AddWithValue("@Estado", cheque ? "Pendiente" : "Endorsado");
                    comando.Parameters.AddWithValue("@NoCheque", textBoxNoCheque.Enabled ? textBoxNoCheque.Text.Trim() : "");
                    comando.Parameters.AddWithValue("@NombreBanco", textBoxBanco.Enabled ? textBoxBanco.Text.Trim() : "");
                    comando.Parameters.AddWithValue("@tipo", comboBoxTipo.Text);
                    comando.Parameters.AddWithValue("@idabonosEgreso", idAbono);
                    // A cheque takes the chosen day; other methods take the current moment.
                    comando.Parameters.AddWithValue("@fechaEndorse", cheque ? dateTimePickerEndorse.Value.Date : DateTime.Now);
                    comando.ExecuteNonQuery();
                    // There is one receipt per invoice, numbered by the history row id.
                    recibos.Add("RE-" + comando.LastInsertedId);

                    // MySQL applies the assignments left to right, so estado is decided with the
                    // old pagado. Setting pagado first would subtract the amount twice. Example:
                    // Total 1000, pagado 700, monto 300 gives 0, so estado becomes 'pago' and
                    // pagado 1000.
                    comando = new MySqlCommand("UPDATE facturacompra SET estado = IF(Total - IFNULL(pagado, 0) - @monto <= 0, 'pago', estado), pagado = IFNULL(pagado, 0) + @monto WHERE idFacrturaCompra = @id", conexion);
                    comando.Parameters.AddWithValue("@monto", monto);
                    comando.Parameters.AddWithValue("@id", fila.Cells["ID"].Value);
                    comando.ExecuteNonQuery();
                }
            }
            MessageBox.Show("Pago guardado: " + string.Join(", ", recibos));
            textBoxNoCheque.Text = "";
            textBoxBanco.Text = "";
            // Reloading drops fully paid invoices and resets every Abonar to 0.
            CargarFacturas();
        }

        /// <summary>
        /// Mono builds the bound columns again when the grid is first shown, so they are set up
        /// here: only Abonar is edited, the ids and flags are hidden.
        /// </summary>
        private void dataGridViewFacturas_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn columna in dataGridViewFacturas.Columns)
            {
                columna.ReadOnly = columna.Name != "Abonar";
                // The hidden ID column is still read by buttonGuardar_Click through Cells["ID"].
                columna.Visible = columna.Name != "ID";
            }
        }
    }
}
