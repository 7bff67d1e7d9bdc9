/*
 * These tests drive the income receipt and the accounts-receivable history against a seeded test
 * database. Each test seeds one client with two unpaid credit invoices of 1,000 and 2,000 and
 * opens the form the way the app does. It then sets controls and clicks buttons in code and checks
 * the texts shown and the rows written. Non-public controls are reached by reflection through
 * Campo.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Almacen.Desktop.Tests
{
    /// <summary>
    /// Cobros a clientes: el Recibo de Ingreso (HacerReciboIngreso) y las cuentas por cobrar, sobre
    /// facturas a credito escritas como las escribe la venta (Compras.GuardarVenta.cs).
    /// </summary>
    public class ReciboTests
    {
        // Un cliente con dos facturas a credito con NCF: 1,000.00 y 2,000.00, sin nada pagado.
        private static void SembrarCliente(BaseDatosPrueba db)
        {
            // Invoice IDs 1 and 2 with codigo 'VCR' are the rows the assertions later read back as
            // the codes VCR-1 and VCR-2.
            BaseDatosPrueba.Ejecutar(db.Conexion,
                "INSERT INTO datosempresa (Nombre, Direccion, Telefono, RNC) VALUES ('Tienda', 'Calle 1', '809-000-0000', '101');" +
                "INSERT INTO usuarios (id, Nombre, Cedula, Direccion, Telefono, Maximo_Acreditar) VALUES (1, 'Juan Perez', '001', 'Calle 2', '809-111-1111', 10000);" +
                "INSERT INTO factura (IDFactura, FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, FacturaEspeciales, FechaLimitePago, estado, Adeudado, pagado, codigo, NCF, tipoPago) VALUES " +
                "(1, NOW(), 1, 1, 1000, 'Credito', 'CONSUMIDOR FINAL', CURDATE() + INTERVAL 30 DAY, 'adeudado', 1000, 0, 'VCR', 'B0200000001', 'efectivo')," +
                "(2, NOW(), 1, 1, 2000, 'Credito', 'CONSUMIDOR FINAL', CURDATE() + INTERVAL 30 DAY, 'adeudado', 2000, 0, 'VCR', 'B0200000002', 'efectivo');");
        }

        // El recibo como lo abre Principal2 (Facturas / Estado de cuenta), con el cliente escogido.
        private static HacerReciboIngreso AbrirRecibo()
        {
            // The user id is set before the form is built and its client combo is loaded; the
            // selection is made after Show, and index 1 is taken to be the seeded client.
            FuncionesPropias.IDusuaruio = "1";
            var recibo = new HacerReciboIngreso();
            recibo.CargarComboClienteo();
            recibo.Show();
            recibo.comboBoxIDCliente.SelectedIndex = 1;
            return recibo;
        }

        /// <summary>
        /// Campo reads an instance field by name, public or not; a misspelled name makes GetField
        /// return null, and the call then throws NullReferenceException instead of failing an
        /// assertion.
        /// </summary>
        private static T Campo<T>(object o, string nombre) =>
            (T)o.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        [Fact]
        public void ElReciboDistribuidoSaldaLaPrimeraFacturaYAbonaLaSegunda()
        {
            // PtoVta is a static setting shared with other tests, so it is saved, set to "Virtual"
            // here and restored in the finally block even if an assertion fails.
            string ptoVta = ConfigurarImpresora.PtoVta;
            ConfigurarImpresora.PtoVta = "Virtual";
            try
            {
                using (var db = new BaseDatosPrueba())
                {
                    SembrarCliente(db);
                    using (HacerReciboIngreso recibo = AbrirRecibo())
                    {
                        recibo.comboBoxTipoPago.SelectedIndex = recibo.comboBoxTipoPago.Items.IndexOf("Efectivo");
                        Assert.Equal("Efectivo", recibo.comboBoxTipoPago.Text);

                        // A smaller amount after a larger one leaves nothing on the later rows.
                        Campo<TextBox>(recibo, "txtDistribuir").Text = "3000";
                        // Distributing 3000 fills both rows; distributing 500 afterwards must put
                        // all of it on the first row and reset the second row's Abono to 0, not
                        // leave the earlier 2000 there.
                        recibo.btnDistribuir.PerformClick();
                        Campo<TextBox>(recibo, "txtDistribuir").Text = "500";
                        recibo.btnDistribuir.PerformClick();
                        Assert.Equal("0", recibo.dataGridView1.Rows[1].Cells["Abono"].Value.ToString());

                        // 1500 settles invoice 1 with 1000 and leaves 500 for invoice 2; the
                        // database assertions below check exactly that split.
                        Campo<TextBox>(recibo, "txtDistribuir").Text = "1500";
                        recibo.btnDistribuir.PerformClick();
                        using (var mensajes = new Mensajes())
                        {
                            // Cobrar is clicked inside the Mensajes scope so the "Deuda Saldada"
                            // text it shows is captured.
                            Campo<Button>(recibo, "btnCobrar").PerformClick();
                            Assert.Contains("Deuda Saldada", mensajes.Textos);
                        }
                    }

                    Assert.Equal("1000|pago", db.Valor("SELECT CONCAT(pagado, '|', estado) FROM factura WHERE IDFactura = 1"));
                    Assert.Equal("500|adeudado", db.Valor("SELECT CONCAT(pagado, '|', estado) FROM factura WHERE IDFactura = 2"));
                    // The receipt header traced: balance before 1000 + 2000 = 3000, paid now 1500,
                    // balance after 3000 - 1500 = 1500.
                    Assert.Equal("3000|1500|1500|Efectivo", db.Valor("SELECT CONCAT(TotalBalanceAnt, '|', TotalAbonadoAhora, '|', TotalBalanceActual, '|', metodopago) FROM abonos"));
                    // One history row per invoice: VCR-1 paid 1000 leaves 1000 - 1000 = 0, and
                    // VCR-2 paid 500 leaves 2000 - 500 = 1500.
                    Assert.Equal("VCR-1:1000:0,VCR-2:500:1500", db.Valor(
                        "SELECT GROUP_CONCAT(CONCAT(CodFactura, ':', Importe, ':', balance) ORDER BY IDFactura) FROM historialabonos h JOIN abonos a ON a.idabonos = h.idabonos WHERE h.Codigo = 'RI'"));
                }
            }
            finally
            {
                ConfigurarImpresora.PtoVta = ptoVta;
            }
        }

        [Fact]
        public void UnChequeSinNumeroNoSeCobra()
        {
            using (var db = new BaseDatosPrueba())
            {
                SembrarCliente(db);
                using (HacerReciboIngreso recibo = AbrirRecibo())
                {
                    // Cheque enables the cheque number box; the bank is filled but the number is
                    // left empty, so the charge must be refused.
                    recibo.comboBoxTipoPago.SelectedIndex = recibo.comboBoxTipoPago.Items.IndexOf("Cheque");
                    Assert.True(recibo.textBoxNoCheque.Enabled);
                    recibo.textBoxNombreBanco.Text = "Banco Popular";
                    recibo.dataGridView1.Rows[0].Cells["Abono"].Value = "1000";
                    using (var mensajes = new Mensajes())
                    {
                        Campo<Button>(recibo, "btnCobrar").PerformClick();
                        Assert.Contains("Debe introducir numero de cheque y nombre del banco", mensajes.Textos);
                    }
                }

                // A refused charge writes nothing: no receipt, no history rows, and the invoices'
                // pagado still sums to 0.
                Assert.Equal(0L, Convert.ToInt64(db.Valor("SELECT COUNT(*) FROM abonos")));
                Assert.Equal(0L, Convert.ToInt64(db.Valor("SELECT COUNT(*) FROM historialabonos")));
                Assert.Equal(0d, Convert.ToDouble(db.Valor("SELECT SUM(pagado) FROM factura")));
            }
        }

        [Fact]
        public void CuentasPorCobrarMuestraSoloLasAbiertasConSuBalance()
        {
            using (var db = new BaseDatosPrueba())
            {
                SembrarCliente(db);
                // La primera ya saldada por un recibo, la segunda con 500 abonados, y una anulada.
                BaseDatosPrueba.Ejecutar(db.Conexion,
                    "UPDATE factura SET pagado = 1000, estado = 'pago' WHERE IDFactura = 1;" +
                    "UPDATE factura SET pagado = 500 WHERE IDFactura = 2;" +
                    "INSERT INTO factura (IDFactura, FechaFactura, IDusuario, Total, TipoFactura, FechaLimitePago, estado, Adeudado, pagado, codigo, NCF) VALUES " +
                    "(3, NOW(), 1, 700, 'Credito', CURDATE(), 'Cancelado', 700, 0, 'VCR', 'B0200000003');");

                // Invoice 3 is 'Cancelado', so no filter below may list it.
                using (var cuentas = new HistorialCuentasPorCobrar())
                {
                    cuentas.Show();
                    cuentas.CargarUsuario();
                    cuentas.cargar();

                    var grid = Campo<DataGridView>(cuentas, "dataGridView1");
                    // With the default filter only VCR-2 is open, and its pending amount is 2000 -
                    // 500 = 1500.
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal("VCR-2", grid.Rows[0].Cells["Codigo"].Value.ToString());
                    Assert.Equal("Total Pendiente : $1,500.00", Campo<Label>(cuentas, "labelTotalPendiente").Text);

                    // Pago lista la saldada, y Todas las dos; la anulada nunca.
                    var estado = Campo<ComboBox>(cuentas, "comboBoxestado");
                    // Setting the combo's Text is expected to reload the grid at once, since the
                    // next assertion reads it straight away.
                    estado.Text = "Pago";
                    Assert.Equal("VCR-1", string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(f => f.Cells["Codigo"].Value)));
                    estado.Text = "Todas";
                    // Codes are sorted before joining because the grid's row order under "Todas"
                    // is not part of the check.
                    Assert.Equal("VCR-1,VCR-2", string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(f => f.Cells["Codigo"].Value.ToString()).OrderBy(c => c)));
                }
            }
        }
    }
}
