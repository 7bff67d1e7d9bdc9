using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Almacen.Desktop.Tests
{
    /// <summary>
    /// Historiales, reportes y alertas del menu principal sobre documentos escritos como los escriben
    /// la venta (Compras.GuardarVenta.cs), el recibo (HacerReciboIngreso), la compra (Factura_de_Compra), el pago
    /// a proveedor (CuentaPorPagar), la nota de credito (NotaDeCredito), el debito (DebitoODevolucion),
    /// el desembolso (GastoMenorcs), la cotizacion, el conduce y la anulacion (Anular).
    /// </summary>
    public class HistorialesTests
    {
        // Hoy: F-1 contado 950 sin vendedor, VCO-2 contado 750 con NCF (NT-1 le devolvio un bombillo: queda
        // 600), FR-3 credito 1,150 de Juan con 200 de adelanto y un recibo de 300, F-5 anulada; hace 40 dias
        // VCR-4. Compras de hoy COC-1 (1,000) y COCR-2 (3,000, pagada 1,200 con RE-1 por luis), COC-4
        // anulada; hace 40 dias COCR-3 (500). RE-2 anulado, un debito de 200 a COC-1, desembolsos,
        // cotizaciones CTC-1 (950) y CTC-2 (600), un conduce de FR-3 y dos registros de actividad.
        private const string Siembra =
            "INSERT INTO datosempresa (Nombre, Direccion, Telefono, RNC) VALUES ('Ferreteria', 'Calle 1', '809-000-0000', '101');" +
            "INSERT INTO empleados (id, Nombre, Apellido, NombreUsuario, Estado) VALUES (1, 'Ana', 'Perez', 'ana', 'Activo'), (2, 'Luis', 'Gomez', 'luis', 'Activo'), (3, 'Marta', 'Diaz', 'marta', 'Activo');" +
            "INSERT INTO usuarios (id, Nombre) VALUES (1, 'Contado'); UPDATE usuarios SET id = 0 WHERE id = 1;" +
            "INSERT INTO usuarios (id, Nombre, Cedula, Telefono) VALUES (1, 'Juan Martinez', '001', '809-555-0202');" +
            "INSERT INTO articulo (ID, Nombre, Codigo, PrecioDetalle, GravadoITBIS, GrupoITBIS) VALUES (1, 'Martillo', 'M01', 250, 'Y', 'General'), (2, 'Cemento', 'C01', 450, 'N', 'General'), (3, 'Bombillo', 'L01', 150, 'Y', 'General');" +
            "INSERT INTO factura (IDFactura, FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, FacturaEspeciales, FechaLimitePago, estado, Adeudado, pagado, codigo, itbis, NCF, ClienteNuevo, vendedor, tipoPago) VALUES " +
            "(1, NOW(), 0, 2, 950, 'Contado', 'FACTURA', NULL, 'pago', 0, 950, 'F', 0, '', 'N', -1, 'efectivo')," +
            "(2, NOW(), 0, 2, 600, 'Contado', 'CONSUMIDOR FINAL', NULL, 'pago', 0, 750, 'VCO', 91.53, 'B0200000001', 'N', 3, 'efectivo')," +
            "(3, NOW(), 1, 2, 1150, 'Credito', 'FACTURA', CURDATE() + INTERVAL 30 DAY, 'adeudado', 950, 500, 'FR', 0, '', 'N', 2, 'efectivo')," +
            "(4, NOW() - INTERVAL 40 DAY, 1, 2, 2000, 'Credito', 'FACTURA CON VALOR FISCAL', CURDATE() + INTERVAL 5 DAY, 'adeudado', 2000, 0, 'VCR', 305.08, 'B0100000001', 'N', 2, 'efectivo')," +
            "(5, NOW(), 0, 2, 300, 'Contado', 'FACTURA', NULL, 'Cancelado', 0, 300, 'F', 0, '', 'N', 2, 'efectivo');" +
            "INSERT INTO detatalleventa (IDFactura, IDArticulo, P_D, Cantidad, total, FechaFactura, Formato, ArticuloNombre, ArticuloCodigo, ArticuloPrecioVendido) VALUES " +
            "(1, 1, 'Detalle', 2, 500, NOW(), 'Unidad', 'Martillo', 'M01', 250), (1, 2, 'Detalle', 1, 450, NOW(), 'Funda', 'Cemento', 'C01', 450)," +
            "(2, 2, 'Detalle', 1, 450, NOW(), 'Funda', 'Cemento', 'C01', 450), (2, 3, 'Detalle', 1, 150, NOW(), 'Unidad', 'Bombillo', 'L01', 150)," +
            "(3, 2, 'Detalle', 2, 900, NOW(), 'Funda', 'Cemento', 'C01', 450), (3, 1, 'Detalle', 1, 250, NOW(), 'Unidad', 'Martillo', 'M01', 250)," +
            "(5, 1, 'Detalle', 1, 300, NOW(), 'Unidad', 'Martillo', 'M01', 300);" +
            "INSERT INTO abonos (fecha, IDUsuraio, TotalBalanceAnt, TotalAbonadoAhora, TotalBalanceActual, vendedor, IDEmpleado, metodopago) VALUES (NOW(), 1, 950, 300, 650, 2, 2, 'Efectivo');" +
            "INSERT INTO historialabonos (Fecha, Importe, IDUsuraio, IDFactura, Codigo, Estado, CodFactura, metodopago, idabonos) VALUES (NOW(), 300, 1, 3, 'RI', 'Normal', 'FR-3', 'Efectivo', 1);" +
            "INSERT INTO notacredito (IDFactura, Fecha, ITBIS, total, estado, montoAnt) VALUES (2, NOW(), 22.88, '150', 'normal', 750);" +
            "INSERT INTO proveedores (id, nombre, RNC) VALUES (1, 'Distribuidora Norte', '131'), (2, 'Cementos del Sur', '132');" +
            "INSERT INTO facturacompra (idFacrturaCompra, FechaFactura, IDProveedor, NoFactura, NCF, codigo, TipoFactura, FechaLimitePago, Total, CompraITBIS, pagado, estado) VALUES " +
            "(1, NOW(), 1, 'A-10', 'B0100000010', 'COC', 'Contado', NULL, 1000, 152.54, 1000, 'pago')," +
            "(2, NOW(), 2, 'S-20', 'B0100000020', 'COCR', 'Credito', CURDATE() + INTERVAL 30 DAY, 3000, 457.63, 1200, 'pendiente')," +
            "(3, NOW() - INTERVAL 40 DAY, 1, 'A-05', '', 'COCR', 'Credito', CURDATE(), 500, 0, 0, 'pendiente')," +
            "(4, NOW(), 2, 'S-21', '', 'COC', 'Contado', NULL, 800, 0, 800, 'Cancelado');" +
            "INSERT INTO DetatalleFactCompra (IDFactCompra, IDArticulo, Cantidad, P_D, formato, Total, ArticuloNombre, ArticuloCodigo) VALUES (1, 1, 10, 'Unidad', 'Pormayor', 1000, 'Martillo', 'M01'), (2, 2, 10, 'Funda', 'Pormayor', 3000, 'Cemento', 'C01');" +
            "INSERT INTO abonosEgreso (fecha, IDUsuraio, TotalBalanceAnt, TotalAbonadoAhora, TotalBalanceActual, Estado, metodopago, idProveedor) VALUES (NOW(), 2, 3000, 1200, 1800, 'normal', 'Efectivo', 2), (NOW(), 1, 500, 100, 400, 'normal', 'Efectivo', 1);" +
            "INSERT INTO historialabonoscuentaporpagar (Fecha, Importe, IDFactura, codigo, Estado, NoCheque, NombreBanco, tipo, idabonosEgreso, fechaEndorse) VALUES (NOW(), 1200, 2, 'RE', 'Endorsado', '', '', 'Efectivo', 1, NOW()), (NOW(), 100, 3, 'RE', 'Cancelado', '', '', 'Efectivo', 2, NOW());" +
            "INSERT INTO debitodevolucion (fecha, IDFactura, total, estado) VALUES (NOW(), 1, 200, 'normal');" +
            "INSERT INTO desembolso (Concepto, EntregadoA, Fecha, TipoGasto, Total, estado, idempleado) VALUES ('Agua', 'Colmado', NOW(), 'Gasto', 100, 'normal', 2), ('Taxi', 'Chofer', NOW() - INTERVAL 40 DAY, 'Gasto', 80, 'normal', 1);" +
            "INSERT INTO historialanulado (codigoDocumento, fecha, usuario, Motivo) VALUES ('F-5', NOW(), 2, 'Error de precio'), ('RE-2', NOW(), 1, 'Duplicado');" +
            "INSERT INTO cotizacion (IDCliente, TipoCliente, nombreCliente, RNCCliente, DireccionCliente, TelefonoCliente, ITBIS, IDEmpleado) VALUES (1, 'Registrado', '', '', '', '', '38.14', 2), (0, 'Nuevo Cliente', 'Pedro Diaz', '', '', '809-222-3333', '91.53', 2);" +
            "INSERT INTO detallecotizacion (IDCotizacion, IDArticulo, Cantidad, P_D, precio) VALUES (1, 1, 2, 'Detalle', 250), (1, 2, 1, 'Detalle', 450), (2, 3, 4, 'Detalle', 150);" +
            "INSERT INTO conduce (fecha, estado, IDFactura) VALUES (NOW(), 'impreso', 3); INSERT INTO detalle_conduce (idconduce, idarticulo, cantidad) VALUES (1, 2, 1);" +
            "INSERT INTO registroActividades (IDEmpleado, Accion, FechaAccion, nombreTabla, IDtabla) VALUES (2, 'Agrego articulo', NOW(), 'articulo', 3), (1, 'CUADRE', NOW() - INTERVAL 40 DAY, 'factura', 0);";

        private static T Campo<T>(object o, string nombre) =>
            (T)o.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        // La ventana con el periodo de la ultima semana (u otro, en dias desde hoy), cargada como la carga Principal2.
        private static T Abrir<T>(T ventana, Action<T> cargar, int desde = -7, int hasta = 0) where T : Form
        {
            // Windows without these pickers keep their own filters. Only non-public fields are
            // searched.
            if (ventana.GetType().GetField("dateTimePickerDesde", BindingFlags.Instance | BindingFlags.NonPublic) != null)
            {
                // Dates are relative to today, so seed rows 40 days old stay out of the default
                // -7..0 range.
                Campo<DateTimePicker>(ventana, "dateTimePickerDesde").Value = DateTime.Today.AddDays(desde);
                Campo<DateTimePicker>(ventana, "dateTimePickerHasta").Value = DateTime.Today.AddDays(hasta);
            }
            cargar(ventana);
            return ventana;
        }

        /// <summary>
        /// The grid must be bound to a DataTable, or this cast throws.
        /// </summary>
        private static DataTable Tabla(Form f) => (DataTable)Campo<DataGridView>(f, "dataGridView1").DataSource;

        /// <summary>
        /// An empty table gives "".
        /// </summary>
        private static string Columna(Form f, string columna = "Codigo") => string.Join(" ", Tabla(f).Rows.Cast<DataRow>().Select(r => r[columna].ToString()));

        private static string Totales(Form f) => Campo<Label>(f, "labelTotales").Text;

        [Fact]
        public void LasComprasListanElPeriodoSinLoCanceladoConSusTotales()
        {
            using (var db = new BaseDatosPrueba())
            using (var mensajes = new Mensajes())
            {
                // Each test seeds its own database.
                BaseDatosPrueba.Ejecutar(db.Conexion, Siembra);
                var compras = Abrir(new HistorialFacturaCompra(), f => { f.CargarProveedor(); f.cargar(); });
                // Listed highest id first.
                Assert.Equal("COCR-2 COC-1", Columna(compras));
                // ITBIS is 152.54 + 457.63 = 610.17 and the total is 1,000 + 3,000 = 4,000. COC-4
                // is cancelled and COCR-3 is 40 days old.
                Assert.Equal("Facturas : 2     ITBIS : $610.17     Total : $4,000.00", Totales(compras));
                // Los proveedores van por nombre: 1 Cementos del Sur, 2 Distribuidora Norte.
                Campo<ComboBox>(compras, "comboBoxProveedor").SelectedIndex = 2;
                compras.cargar();
                Assert.Equal("COC-1", Columna(compras));

                // Principal2 solo llena el combo de proveedores: eso ya carga la lista.
                var porPagar = Abrir(new HistorialCuentaPagar(), f => f.CargarProveedores());
                Assert.Equal("COCR-2", Columna(porPagar));
                // COCR-2 has a total of 3,000, with 1,200 paid by RE-1 and 1,800 left.
                Assert.Equal("Total : $3,000.00     Pagado : $1,200.00     Pendiente : $1,800.00", Totales(porPagar));
                // Going back 60 days brings in the 40-day-old COCR-3.
                Assert.Equal("COCR-2 COCR-3", Columna(Abrir(new HistorialCuentaPagar(), f => f.CargarProveedores(), -60)));

                var egresos = Abrir(new HistorialEgreso(), f => { f.CargarProveedor(); f.cargar(); });
                // The second payment is Cancelado (RE-2) and is left out.
                Assert.Equal("RE-1", Columna(egresos));
                Assert.Equal("Pagos : 1     Total pagado : $1,200.00", Totales(egresos));

                var pagos = Abrir(new ReportePagosFacturaCompra(), f => f.CargarEmpleados());
                // Luis is employee 2, who recorded RE-1.
                Assert.Equal("RE-1:luis", string.Join(" ", Tabla(pagos).Rows.Cast<DataRow>().Select(r => r["Codigo"] + ":" + r["Empleado"])));
                // El pago anulado de ana no cuenta.
                Campo<ComboBox>(pagos, "comboBoxEmpleados").SelectedItem = "ana";
                Assert.Equal("Pagos : 0     Total pagado : $0.00", Totales(pagos));

                var debitos = Abrir(new HistorialDebitoODevolucion(), f => f.cargar());
                // The debit of 200 is against COC-1.
                Assert.Equal("COC-1", Columna(debitos, "Factura"));
                Assert.Equal("Documentos : 1     Total : $200.00", Totales(debitos));
                Assert.Empty(mensajes.Textos);
            }
        }

        [Fact]
        public void LasVentasListanElPeriodoSinLoCanceladoConSusTotales()
        {
            using (var db = new BaseDatosPrueba())
            using (var mensajes = new Mensajes())
            {
                BaseDatosPrueba.Ejecutar(db.Conexion, Siembra);
                var ventas = Abrir(new frmReporteVenta(), f => f.cargar());
                Assert.Equal("F-1 VCO-2 FR-3", Columna(ventas));
                // Contado is 950 (F-1) + 600 (VCO-2 after the note) = 1,550 and credito is 1,150
                // (FR-3). ITBIS comes only from VCO-2, and the total is 2,700. F-5 is cancelled
                // and VCR-4 is 40 days old.
                Assert.Equal("Facturas : 3     Contado : $1,550.00     Credito : $1,150.00     ITBIS : $91.53     Total : $2,700.00", Totales(ventas));

                var formales = Abrir(new HistoralFacturaRegimenEspecial(), f => f.cargarCatos());
                // Only VCO-2 has a special invoice type within the week.
                Assert.Equal("VCO-2", Columna(formales));
                // Going back 60 days adds VCR-4. Filtering this week by its type leaves nothing.
                Assert.Equal("VCR-4 VCO-2", Columna(Abrir(new HistoralFacturaRegimenEspecial(), f => f.cargarCatos(), -60)));
                Campo<ComboBox>(formales, "comboBoxTipo").SelectedItem = "FACTURA CON VALOR FISCAL";
                formales.cargarCatos();
                Assert.Equal("", Columna(formales));

                var vendedores = Abrir(new frmVendedorVentas(), f => f.cargar());
                // FR-3 goes to Luis (vendedor 2), F-1 has vendedor -1 and shows as "Sin vendedor",
                // and VCO-2 goes to Marta. Rows run by amount sold, with commas stripped so the
                // thousands separator does not matter. Cobrado is 950 + 750 + 500 = 2,200.
                Assert.Equal("Luis Gomez:1150.00 Sin vendedor:950.00 Marta Diaz:600.00", string.Join(" ", Tabla(vendedores).Rows.Cast<DataRow>().Select(r => r["Vendedor"] + ":" + r["Vendido"].ToString().Replace(",", ""))));
                Assert.Equal("Facturas : 3     Vendido : $2,700.00     Cobrado : $2,200.00", Totales(vendedores));

                var articulos = Abrir(new frmMovimientoMercancia(), f => f.cargar());
                // Cemento is 1 + 1 + 2 = 4, Martillo is 2 + 1 = 3 without F-5, and Bombillo is 1
                // because the credit note does not reduce it. Line totals sum to 2,700.
                Assert.Equal("Cemento:4 Martillo:3 Bombillo:1", string.Join(" ", Tabla(articulos).Rows.Cast<DataRow>().Select(r => r["Articulo"] + ":" + r["Cantidad"])));
                Assert.Equal("Articulos : 3     Total vendido : $2,700.00", Totales(articulos));

                var cxc = Abrir(new ReportePagosCxC(), f => f.cargarUsuario());
                // VCR-4 is also pending credit but falls outside the period.
                Assert.Equal("FR-3", Columna(cxc));
                Assert.NotEqual(DBNull.Value, Tabla(cxc).Rows[0]["Ultimo pago"]);
                // Adeudado is FR-3's total of 1,150. Pagado 500 is the 200 advance plus the 300
                // receipt, leaving a balance of 650.
                Assert.Equal("TOTAL Adeudado : $1,150.00     TOTAL Pagado : $500.00     Balance : $650.00", Totales(cxc));

                var notas = Abrir(new HistorialNotaCredito(), f => f.cargar());
                Assert.Equal("NT-1:VCO-2", string.Join(" ", Tabla(notas).Rows.Cast<DataRow>().Select(r => r["Codigo"] + ":" + r["Factura"])));
                // ITBIS 22.88 and total 150 are read as stored on the note.
                Assert.Equal("Notas : 1     ITBIS : $22.88     Total : $150.00", Totales(notas));

                var general = Abrir(new InformeGeneral(), f => f.Cargar());
                // Ventas 2,700 and compras 1,000 + 3,000 follow the period, and desembolsos 100
                // leaves out the 40-day-old Taxi. Por cobrar 650 (FR-3) + 2,000 (VCR-4) = 2,650
                // and por pagar 1,800 (COCR-2) + 500 (COCR-3) = 2,300 include documents outside
                // the period.
                Assert.Equal(new[] { "2,700.00", "4,000.00", "100.00", "2,650.00", "2,300.00" },
                    new[] { "textBoxVentas", "textBoxCompras", "textBoxDesembolsos", "textBoxPorCobrar", "textBoxPorPagar" }.Select(t => Campo<TextBox>(general, t).Text));
                Assert.Empty(mensajes.Textos);
            }
        }

        /// <summary>
        /// Ventas Vendedores escribe el reporte de comision de Luis (FR-3: 1,150 facturado, 500 cobrado;
        /// F-5 anulada y VCR-4 fuera del periodo no cuentan), el historial lo lista y Anular lo anula; sin
        /// facturas en el periodo no escribe nada.
        /// </summary>
        [Fact]
        public void ElReporteDeUnVendedorSeListaEnSuHistorialYSeAnula()
        {
            using (var db = new BaseDatosPrueba())
            {
                // Luis needs Cargo Vendedor to be offered in the seller list.
                BaseDatosPrueba.Ejecutar(db.Conexion, Siembra + "UPDATE empleados SET Cargo = 'Vendedor' WHERE id = 2;");
                using (var mensajes = new Mensajes())
                {
                    // The -21..-14 range holds no invoices, so the first click only warns. The
                    // second call resets the range to the last week and saves RP-1.
                    var ventas = Abrir(new frmVendedorVentas(), f => f.Show(), -21, -14);
                    Campo<ComboBox>(ventas, "comboBoxVendedor").SelectedValue = 2;
                    Campo<TextBox>(ventas, "textBoxComision").Text = "10";
                    Campo<Button>(ventas, "buttonGenerarReporte").PerformClick();
                    Abrir(ventas, f => Campo<Button>(f, "buttonGenerarReporte").PerformClick());
                    Assert.Equal(new[] { "El vendedor no tiene facturas en el periodo", "Reporte RP-1 guardado" }, mensajes.Textos);
                }
                // Only FR-3 (id 3) enters the report.
                Assert.Equal("3", db.Valor("SELECT GROUP_CONCAT(IDFactura) FROM detalle_reporte_vendedores WHERE idreporte_vendedores = 1").ToString());

                using (var historial = Abrir(new frmHistorialVentaVendedor(), f => f.Show()))
                {
                    Campo<DateTimePicker>(historial, "dateTimePicker1").Value = DateTime.Today.AddDays(-7);
                    historial.cbVendedor.SelectedItem = "E-Luis Gomez";
                    Campo<Button>(historial, "buttonBuscarFactura").PerformClick();
                    // Dates are dropped because they vary. The commission is 10% of the 500
                    // collected (50), not of the 1,150 billed.
                    Assert.Equal("RP-1|Activo|10|50|1150|500|Luis", string.Join("|", Tabla(historial).Rows[0].ItemArray.Where(v => !(v is DateTime))));
                }

                using (var anular = new Anular())
                {
                    anular.Show();
                    Assert.Empty(AnularTests.Buscar(anular, "RP-1"));
                    Assert.Equal(1, Campo<DataGridView>(anular, "dataGridView1").Rows.Count);
                    Assert.Contains("Documento Anulado", AnularTests.AnularConMotivo(anular, "Comision mal calculada"));
                }
                Assert.Equal("Cancelado", db.Valor("SELECT estado FROM reporte_vendedores"));
            }
        }

        [Fact]
        public void LosDemasHistorialesListanElPeriodo()
        {
            using (var db = new BaseDatosPrueba())
            using (var mensajes = new Mensajes())
            {
                BaseDatosPrueba.Ejecutar(db.Conexion, Siembra);
                var anulados = Abrir(new HistorialDocumentoCancelado(), f => f.cargar());
                // Sorted here because the list order is not part of the check.
                Assert.Equal("F-5 RE-2", string.Join(" ", Tabla(anulados).Rows.Cast<DataRow>().Select(r => r["Codigo Documento"]).OrderBy(c => c)));
                Assert.Equal("Documentos cancelados : 2", Totales(anulados));

                var desembolsos = Abrir(new HistorialDesembolso(), f => f.RecargarDatos());
                // Taxi, 40 days old, falls outside the period.
                Assert.Equal("Agua", Columna(desembolsos, "Concepto"));
                Assert.Equal("Desembolsos : 1     Total : $100.00", Totales(desembolsos));

                var egresos = Abrir(new InformeEgreso(), f => f.cargar());
                // 100 + 1,200 = 1,300. The cancelled payment of 100 is not counted.
                Assert.Equal("Desembolsos : $100.00     Pagos a proveedores : $1,200.00     Total : $1,300.00", Totales(egresos));

                // CUADRE is 40 days old.
                Assert.Equal("Agrego articulo", Columna(Abrir(new frmRegistroActividad(), f => f.cargar()), "Accion"));
                Assert.Equal("NC-1:FR-3", string.Join(" ", Tabla(Abrir(new frmHistorialConduce(), f => f.cargar())).Rows.Cast<DataRow>().Select(r => r["Codigo"] + ":" + r["Factura"])));

                // Las cotizaciones no tienen fecha: se filtran por cliente.
                var cotizaciones = Abrir(new HistorialCotizacion(), f => { f.CargarUsuario(); f.cargar(); });
                // The registered client takes its name from usuarios and the new client from
                // nombreCliente. CTC-1 is 2 × 250 + 450 = 950 and CTC-2 is 4 × 150 = 600, together
                // 1,550.
                Assert.Equal("CTC-2:Pedro Diaz CTC-1:Juan Martinez", string.Join(" ", Tabla(cotizaciones).Rows.Cast<DataRow>().Select(r => r["Codigo"] + ":" + r["Cliente"])));
                Assert.Equal("Cotizaciones : 2     Total : $1,550.00", Totales(cotizaciones));
                Campo<ComboBox>(cotizaciones, "comboBoxUsuario").SelectedItem = "Juan Martinez";
                cotizaciones.cargar();
                Assert.Equal("CTC-1", Columna(cotizaciones));
                Assert.Empty(mensajes.Textos);
            }
        }

        [Fact]
        public void UnPeriodoSinDocumentosNoListaNadaNiDaError()
        {
            using (var db = new BaseDatosPrueba())
            using (var mensajes = new Mensajes())
            {
                BaseDatosPrueba.Ejecutar(db.Conexion, Siembra);
                // Del dia 21 al 14 antes de hoy no hay nada.
                Form[] ventanas =
                {
                    Abrir(new HistorialFacturaCompra(), f => { f.CargarProveedor(); f.cargar(); }, -21, -14), Abrir(new HistorialCuentaPagar(), f => f.CargarProveedores(), -21, -14),
                    Abrir(new HistorialEgreso(), f => { f.CargarProveedor(); f.cargar(); }, -21, -14), Abrir(new HistoralFacturaRegimenEspecial(), f => f.cargarCatos(), -21, -14),
                    Abrir(new HistorialDebitoODevolucion(), f => f.cargar(), -21, -14), Abrir(new HistorialNotaCredito(), f => f.cargar(), -21, -14),
                    Abrir(new HistorialDocumentoCancelado(), f => f.cargar(), -21, -14), Abrir(new HistorialDesembolso(), f => f.RecargarDatos(), -21, -14),
                    Abrir(new frmRegistroActividad(), f => f.cargar(), -21, -14), Abrir(new frmHistorialConduce(), f => f.cargar(), -21, -14),
                    Abrir(new ReportePagosCxC(), f => f.cargarUsuario(), -21, -14), Abrir(new ReportePagosFacturaCompra(), f => f.CargarEmpleados(), -21, -14),
                    Abrir(new frmMovimientoMercancia(), f => f.cargar(), -21, -14), Abrir(new InformeEgreso(), f => f.cargar(), -21, -14),
                    Abrir(new frmReporteVenta(), f => f.cargar(), -21, -14), Abrir(new frmVendedorVentas(), f => f.cargar(), -21, -14),
                };
                foreach (Form ventana in ventanas)
                {
                    // The window name identifies which window failed.
                    Assert.True(Tabla(ventana).Rows.Count == 0, ventana.Name);
                    // Digits 1-9 are rejected, so zero counts and $0.00 pass while any amount
                    // fails.
                    Assert.DoesNotMatch("[1-9]", Totales(ventana));
                }
                // Only ventas is checked, because por cobrar and por pagar still count older
                // documents and are not zero here.
                var general = Abrir(new InformeGeneral(), f => f.Cargar(), -21, -14);
                Assert.Equal("0.00", Campo<TextBox>(general, "textBoxVentas").Text);
                Assert.Empty(mensajes.Textos);
            }
        }

        [Fact]
        public void ElDobleClicAbreLaFacturaOLaCotizacionConSuDetalle()
        {
            using (var db = new BaseDatosPrueba())
            using (new Mensajes())
            {
                BaseDatosPrueba.Ejecutar(db.Conexion, Siembra);
                using (var ventas = Abrir(new frmReporteVenta(), f => f.Show()))
                using (var compras = Abrir(new HistorialFacturaCompra(), f => { f.CargarProveedor(); f.cargar(); f.Show(); }))
                using (var cotizaciones = Abrir(new HistorialCotizacion(), f => { f.CargarUsuario(); f.cargar(); f.Show(); }))
                {
                    // Row 2 is FR-3: Juan, 1,150, with two detail lines.
                    DobleClic(ventas, 2);
                    // Last() takes the window the double click just opened.
                    MostrarDetalleFactura venta = Application.OpenForms.OfType<MostrarDetalleFactura>().Last();
                    Assert.Equal("Nombre :Juan Martinez|$1,150.00|2", venta.labelNombre.Text + "|" + venta.textBoxTotal.Text + "|" + venta.dataGridView1.Rows.Count);

                    // Row 0 is COCR-2: Cementos del Sur, 3,000, id 2.
                    DobleClic(compras, 0);
                    MostrarDetalleFactura compra = Application.OpenForms.OfType<MostrarDetalleFactura>().Last();
                    Assert.True(compra.facturaCompra);
                    Assert.Equal("Nombre :Cementos del Sur|$3,000.00|2", compra.labelNombre.Text + "|" + compra.textBoxTotal.Text + "|" + compra.IDFactura);

                    // Row 1 is CTC-1, since CTC-2 is listed first.
                    DobleClic(cotizaciones, 1);
                    DetalleCTC detalle = Application.OpenForms.OfType<DetalleCTC>().Last();
                    Assert.Equal("Nombre :Juan Martinez|$950.00|2", detalle.labelNombre.Text + "|" + detalle.textBoxTotal.Text + "|" + detalle.dataGridView1.Rows.Count);
                    // La hoja completa de DetalleCTC lee las columnas del grid por posicion.
                    PrintDocument hoja = Campo<PrintDocument>(detalle, "printDocument1");
                    // PreviewPrintController runs the page handler without sending anything to a
                    // printer.
                    hoja.PrintController = new PreviewPrintController();
                    hoja.Print();
                    // The handlers open the detail windows outside the usings, so they are closed
                    // here.
                    foreach (Form f in new Form[] { venta, compra, detalle })
                    {
                        f.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Sender is null and the column is 0, so the handlers must rely only on the row index.
        /// </summary>
        private static void DobleClic(Form ventana, int fila) =>
            ventana.GetType().GetMethod("dataGridView1_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ventana, new object[] { null, new DataGridViewCellEventArgs(0, fila) });

        // Las alertas se cargan al mostrarse: Principal2 las crea y las muestra sin llamar a ningun metodo.
        private static string Alerta(Form alerta, string columna)
        {
            // The alert is disposed once its rows are read.
            using (alerta)
            {
                alerta.Show();
                return Columna(alerta, columna);
            }
        }

        [Fact]
        public void LaAlertaDeFacturasVencidasListaElCreditoPendienteConFechaPasada()
        {
            using (var db = new BaseDatosPrueba())
            {
                BaseDatosPrueba.Ejecutar(db.Conexion,
                    "INSERT INTO usuarios (id, Nombre) VALUES (1, 'Juan Martinez');" +
                    "INSERT INTO factura (IDFactura, FechaFactura, IDusuario, Total, TipoFactura, FechaLimitePago, estado, pagado, codigo, ClienteNuevo) VALUES " +
                    "(1, NOW() - INTERVAL 40 DAY, 1, 1000, 'Credito', CURDATE() - INTERVAL 10 DAY, 'adeudado', 400, 'FR', 'N')," +
                    "(2, NOW() - INTERVAL 40 DAY, 1, 500, 'Credito', CURDATE(), 'adeudado', 0, 'FR', 'N')," +
                    "(3, NOW() - INTERVAL 40 DAY, 1, 700, 'Credito', CURDATE() - INTERVAL 10 DAY, 'pago', 700, 'FR', 'N')," +
                    "(4, NOW() - INTERVAL 40 DAY, 1, 800, 'Credito', CURDATE() - INTERVAL 10 DAY, 'Cancelado', 0, 'FR', 'N')," +
                    "(5, NOW() - INTERVAL 40 DAY, 1, 900, 'Contado', NULL, 'pendiente', 0, 'F', 'N');");
                var alerta = new AlertaFacturaVencida();
                // FR-2 is due today, not past due. FR-3 is paid, FR-4 is cancelled and 5 is cash.
                // Pendiente is 1,000 − 400 = 600.
                Assert.Equal("FR-1", Alerta(alerta, "Codigo"));
                Assert.Equal("Facturas vencidas : 1     Pendiente : $600.00", Totales(alerta));
            }
        }

        [Fact]
        public void LaAlertaDeExistenciaMinimaListaLoQueQuedaPorDebajo()
        {
            using (var db = new BaseDatosPrueba())
            {
                BaseDatosPrueba.Ejecutar(db.Conexion,
                    "INSERT INTO articulo (Nombre, Codigo, Disponibles, ExistMin) VALUES ('Clavos', 'A1', 2, 5), ('Tornillos', 'A2', 5, 5), ('Pintura', 'A3', 10, 5), ('Brocha', 'A4', 0, NULL);");
                // Tornillos, exactly at its minimum, and Brocha, with no minimum, are not listed.
                Assert.Equal("Clavos", Alerta(new ExistenciMinima(), "Nombre"));
            }
        }

        [Fact]
        public void LaAlertaDeProductosVencidosListaLoQueYaVencio()
        {
            using (var db = new BaseDatosPrueba())
            {
                BaseDatosPrueba.Ejecutar(db.Conexion,
                    "INSERT INTO articulo (Nombre, Codigo, Disponibles, FechaVencimiento) VALUES ('Leche', 'B1', 3, NOW() - INTERVAL 1 DAY), ('Queso', 'B2', 3, NOW() + INTERVAL 1 DAY), ('Sal', 'B3', 3, NULL);");
                // Queso expires tomorrow and Sal has no date.
                Assert.Equal("Leche", Alerta(new productosVencidos(), "Nombre"));
            }
        }
    }
}
