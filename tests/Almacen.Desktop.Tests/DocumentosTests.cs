using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Almacen.Desktop.Tests
{
    /// <summary>
    /// Los documentos, clientes y articulos del menu principal: cada uno se guarda por su propio boton y
    /// deja las filas que leen despues la venta (InsertarCotizacion), Anular, ReporteFacturaCompra y la
    /// impresion del conduce.
    /// </summary>
    public class DocumentosTests
    {
        // Dos articulos sencillos (uno exento a 400, uno gravado al 18 a 236), un proveedor y una venta
        // de contado F-1 de 2 + 3 como la escribe Compras.GuardarVenta.cs.
        private static void Sembrar(BaseDatosPrueba db)
        {
            // A static field, so it stays set for the tests that run after this one.
            FuncionesPropias.IDusuaruio = "1";
            // Invoice totals: Arroz 2 x 400 = 800 exempt; Aceite 3 x 236 = 708, of which 3 x 200 =
            // 600 taxed and 3 x 36 = 108 ITBIS; gross 800 + 600 = 1400, total 1400 + 108 = 1508.
            BaseDatosPrueba.Ejecutar(db.Conexion,
                "INSERT INTO datosempresa (Nombre, Direccion, Telefono, RNC) VALUES ('Tienda', 'Calle 1', '809-000-0000', '101');" +
                "INSERT INTO itbis (ITBIS, Grupo) VALUES (0, 'Exento');" +
                "INSERT INTO empleados (id, Nombre, Estado) VALUES (1, 'Admin', 'Activo');" +
                "INSERT INTO articulo (ID, Nombre, PrecioCompra, Disponibles, Codigo, Categoria, FormatoCompra, Unidades, FormatoDetalle, PrecioDetalle, ModoDual, GravadoITBIS, GrupoITBIS) VALUES " +
                "(1, 'Arroz', 300, 50, 'A001', 'Granos', 'Unidad', 1, 'Unidad', 400, 'N', 'N', 'Exento')," +
                "(2, 'Aceite', 150, 40, 'A002', 'Aceites', 'Unidad', 1, 'Unidad', 236, 'N', 'Y', 'General');" +
                "INSERT INTO proveedores (id, codigo, nombre) VALUES (1, 'P01', 'Distribuidora');" +
                "INSERT INTO factura (IDFactura, FechaFactura, IDusuario, Total, TipoFactura, Estado, Adeudado, Pagado, Codigo, ITBIS, NCF, VentGravada, VentExenta, VentBruta, ClienteNuevo) VALUES " +
                "(1, NOW(), 0, 1508, 'Contado', 'pago', 0, 1508, 'F', 108, '', 600, 800, 1400, 'N');" +
                "INSERT INTO detatalleventa (IDFactura, IDArticulo, P_D, Cantidad, Total, Formato, GravadoITBIS, ITBIS, ArticuloNombre, ArticuloPrecioVendido, ArticuloCodigo) VALUES " +
                "(1, 1, 'Detalle', 2, 800, 'Unidad', 'N', 0, 'Arroz', 400, 'A001')," +
                "(1, 2, 'Detalle', 3, 708, 'Unidad', 'Y', 18, 'Aceite', 236, 'A002');");
        }

        // Una compra a credito COCR-1 de 10 Arroz a 300 y 5 Aceite a 150, como la guarda Factura_de_Compra.
        private static void SembrarCompra(BaseDatosPrueba db)
        {
            // Aceite's 750 includes 18% ITBIS: 750 / 1.18 = 635.59 taxed plus 114.41 tax. Exempt
            // is 10 x 300 = 3000, gross 3000 + 635.59 = 3635.59, total 3750.
            BaseDatosPrueba.Ejecutar(db.Conexion,
                "INSERT INTO facturacompra (idFacrturaCompra, FechaFactura, IDProveedor, NoFactura, codigo, TipoFactura, Total, CompraGrabada, CompraExenta, CompraBruta, CompraITBIS, pagado, estado) VALUES " +
                "(1, NOW(), 1, 'F-77', 'COCR', 'Credito', 3750, 635.59, 3000, 3635.59, 114.41, 0, 'pendiente');" +
                "INSERT INTO DetatalleFactCompra (IDFactCompra, IDArticulo, Cantidad, P_D, formato, Total, ArticuloNombre, ArticuloCodigo, ArticuloPrecioCompra, guardadoITBIS, itbis) VALUES " +
                "(1, 1, 10, 'Unidad', 'Pormayor', 3000, 'Arroz', 'A001', 300, 'N', 0)," +
                "(1, 2, 5, 'Unidad', 'Pormayor', 750, 'Aceite', 'A002', 150, 'Y', 114.41);");
        }

        /// <summary>
        /// Public too, because some forms expose their controls as public fields.
        /// </summary>
        private static T Campo<T>(object o, string nombre) =>
            (T)o.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        /// <summary>
        /// PerformClick raises Click only when the button can be selected, that is visible and
        /// enabled, so each form is shown before its buttons are clicked.
        /// </summary>
        private static void Clic(Form f, string boton) => Campo<Button>(f, boton).PerformClick();

        /// <summary>
        /// The cast assumes the grid is bound to a DataTable.
        /// </summary>
        private static DataTable Lineas(Form f, string grid) => (DataTable)Campo<DataGridView>(f, grid).DataSource;

        [Fact]
        public void LaCotizacionDeDosArticulosSeLeeComoLaImportaLaVenta()
        {
            using (var db = new BaseDatosPrueba())
            using (var cotizacion = new Cotizacion())
            {
                Sembrar(db);
                cotizacion.CargarCLientes();
                cotizacion.Show();
                Campo<TextBox>(cotizacion, "textBoxNombre").Text = "Juan Perez";
                foreach (var linea in new[] { new[] { "A001", "2" }, new[] { "A002", "3" } })
                {
                    Campo<TextBox>(cotizacion, "textBoxCodigo").Text = linea[0];
                    Campo<TextBox>(cotizacion, "textBoxCantidad").Text = linea[1];
                    Clic(cotizacion, "buttonAgregar");
                }
                using (var mensajes = new Mensajes())
                {
                    Clic(cotizacion, "buttonGuardar");
                    Assert.Contains("Cotizacion guardada: CTC-1", mensajes.Textos);
                }

                // The query InsertarCotizacion runs in Compras.Importar.cs, and the client it puts in the sale.
                Assert.Equal("A001:2:Detalle:400,A002:3:Detalle:236", db.Valor("SELECT GROUP_CONCAT(CONCAT(articulo.Codigo, ':', DetalleCotizacion.Cantidad, ':', DetalleCotizacion.P_D, ':', precio) ORDER BY articulo.Codigo) FROM DetalleCotizacion, Articulo, itbis WHERE itbis.grupo = articulo.GrupoITBIS AND DetalleCotizacion.IDArticulo = articulo.ID AND IDCotizacion = 1"));
                // IDCliente 0 because the name was typed rather than picked from the clients;
                // ITBIS 108 is 3 x 36 from the Aceite.
                Assert.Equal("0|Juan Perez|108", db.Valor("SELECT CONCAT(IDCliente, '|', nombreCliente, '|', ITBIS) FROM cotizacion WHERE ID = 1"));
            }
        }

        [Fact]
        public void LaCompraDeDosArticulosSubeSuExistenciaYQuedaPendiente()
        {
            using (var db = new BaseDatosPrueba())
            using (var compra = new Factura_de_Compra())
            {
                Sembrar(db);
                compra.Show();
                Campo<TextBox>(compra, "textBoxNoFactura").Text = "F-77";
                // Index 1 is the credit type, as the COCR code and the pending state below
                // confirm.
                Campo<ComboBox>(compra, "comboBoxTipoFactura").SelectedIndex = 1;
                foreach (var linea in new[] { new[] { "A001", "10", "300" }, new[] { "A002", "5", "150" } })
                {
                    Campo<TextBox>(compra, "textBoxCodigo").Text = linea[0];
                    Campo<TextBox>(compra, "textBoxCantidad").Text = linea[1];
                    Campo<TextBox>(compra, "textBoxCosto").Text = linea[2];
                    Clic(compra, "buttonAgregar");
                }
                using (var mensajes = new Mensajes())
                {
                    Clic(compra, "buttonGuardar");
                    Assert.Contains("Factura de compra guardada: COCR-1", mensajes.Textos);
                }

                // Stock 50 + 10 = 60 and 40 + 5 = 45.
                Assert.Equal("60,45", db.Valor("SELECT GROUP_CONCAT(Disponibles ORDER BY ID) FROM articulo"));
                Assert.Equal("3750|0|pendiente|3000", db.Valor("SELECT CONCAT(Total, '|', pagado, '|', estado, '|', CompraExenta) FROM facturacompra"));
                // Anular reads formato ("Detalle" or not) and ReporteFacturaCompra prints P_D as the format.
                Assert.Equal("Unidad:Pormayor:10,Unidad:Pormayor:5", db.Valor("SELECT GROUP_CONCAT(CONCAT(P_D, ':', formato, ':', Cantidad) ORDER BY IDArticulo) FROM DetatalleFactCompra WHERE IDFactCompra = 1"));
            }
        }

        // The credit note as Principal2.barButtonItemNotaCredito_Click leaves it for invoice F-1.
        private static NotaDeCredito AbrirNota(decimal total, bool credito, float pagado)
        {
            var nota = new NotaDeCredito { NOFactura = "1", NOFacturaCompleto = "F-1", totalFactura = total };
            nota.Cargar();
            nota.Show();
            nota.credito = credito;
            nota.pagadoFactura = pagado;
            return nota;
        }

        [Fact]
        public void LaNotaDeCreditoDevuelveLaExistenciaYDescuentaLaFactura()
        {
            using (var db = new BaseDatosPrueba())
            {
                Sembrar(db);
                using (NotaDeCredito nota = AbrirNota(1508, false, 0))
                {
                    // Row 1 is the Aceite line; one of its three units is returned.
                    Lineas(nota, "dataGridViewArticulos").Rows[1]["Devolver"] = 1m;
                    using (var mensajes = new Mensajes())
                    {
                        Clic(nota, "buttonGuardar");
                        Assert.Contains("Nota de credito guardada: NT-1", mensajes.Textos);
                    }
                }

                // Stock 40 + 1 = 41; the sale line drops to 3 - 1 = 2 units, 2 x 236 = 472.
                Assert.Equal("41", db.Valor("SELECT Disponibles FROM articulo WHERE ID = 2").ToString());
                Assert.Equal("2:472", db.Valor("SELECT CONCAT(Cantidad, ':', Total) FROM detatalleventa WHERE IDArticulo = 2"));
                // The invoice less one Aceite: 1508 - 236 = 1272, ITBIS 108 - 36 = 72, taxed 600 -
                // 200 = 400; on this cash invoice the amount owed goes from 0 to -236.
                Assert.Equal("1272|72|400|-236", db.Valor("SELECT CONCAT(Total, '|', ITBIS, '|', VentGravada, '|', Adeudado) FROM factura"));
                // What Anular reads back for NT-1: the invoice id and the lines joined to articulo by code.
                Assert.Equal("1|normal|236", db.Valor("SELECT CONCAT(IDFactura, '|', estado, '|', total) FROM notacredito WHERE id = 1"));
                Assert.Equal("A002:1:Unidad", db.Valor("SELECT CONCAT(detallenotacredito.codigo, ':', cantidad, ':', formato) FROM detallenotacredito, articulo WHERE detallenotacredito.codigo = articulo.codigo AND idNotaCredito = 1"));
            }
        }

        [Fact]
        public void UnaNotaMayorQueLoPendienteDeUnaFacturaACreditoNoSeGuarda()
        {
            using (var db = new BaseDatosPrueba())
            {
                Sembrar(db);
                // A credit invoice with 1300 paid of 1508 leaves 208 pending, less than the 236
                // note, so the note is refused.
                using (NotaDeCredito nota = AbrirNota(1508, true, 1300))
                {
                    Lineas(nota, "dataGridViewArticulos").Rows[1]["Devolver"] = 1m;
                    using (var mensajes = new Mensajes())
                    {
                        Clic(nota, "buttonGuardar");
                        Assert.Contains("El monto de la nota excede lo pendiente de la factura", mensajes.Textos);
                    }
                }
                // A refused note writes nothing and leaves Aceite's stock at 40.
                Assert.Equal(0L, db.Valor("SELECT COUNT(*) FROM notacredito"));
                Assert.Equal("40", db.Valor("SELECT Disponibles FROM articulo WHERE ID = 2").ToString());
            }
        }

        [Fact]
        public void LaDevolucionAlProveedorSacaLaExistenciaYDescuentaLaCompra()
        {
            using (var db = new BaseDatosPrueba())
            using (var debito = new DebitoODevolucion { NODocumento = "COCR-1", NOFactura = "1" })
            {
                Sembrar(db);
                SembrarCompra(db);
                debito.Show();
                // Row 0 is Arroz; 2 of the 10 bought are returned at 300 each, 600 in all.
                Lineas(debito, "dataGridViewArticulos").Rows[0]["Devolver"] = 2;
                using (var mensajes = new Mensajes())
                {
                    Clic(debito, "buttonGuardar");
                    Assert.Contains("Debito o devolucion guardado: 1", mensajes.Textos);
                }

                // Stock 50 - 2 = 48; the purchase drops to 3750 - 600 = 3150, exempt to 3000 - 600
                // = 2400, and the line to 8 x 300 = 2400.
                Assert.Equal("48", db.Valor("SELECT Disponibles FROM articulo WHERE ID = 1").ToString());
                Assert.Equal("3150|2400", db.Valor("SELECT CONCAT(Total, '|', CompraExenta) FROM facturacompra"));
                Assert.Equal("8:2400", db.Valor("SELECT CONCAT(Cantidad, ':', Total) FROM DetatalleFactCompra WHERE IDArticulo = 1"));
                Assert.Equal("1|600|A001:2", db.Valor("SELECT CONCAT(d.IDFactura, '|', d.total, '|', dd.codigo, ':', dd.cantidad) FROM debitodevolucion d JOIN detalledebitodevolucion dd ON dd.iddebitodevolucion = d.id"));
            }
        }

        [Fact]
        public void ElPagoAlProveedorBajaElBalanceYSaldaLaCompra()
        {
            using (var db = new BaseDatosPrueba())
            {
                Sembrar(db);
                SembrarCompra(db);
                using (var pago = new CuentaPorPagar())
                {
                    pago.CargarProveedor();
                    pago.Show();
                    // Two payments, 1000 and then 2750, add up to the 3750 owed.
                    Lineas(pago, "dataGridViewFacturas").Rows[0]["Abonar"] = 1000m;
                    using (var mensajes = new Mensajes())
                    {
                        Clic(pago, "buttonGuardar");
                        Assert.Contains("Pago guardado: RE-1", mensajes.Textos);
                    }
                    // A partly paid purchase stays pendiente.
                    Assert.Equal("1000|pendiente", db.Valor("SELECT CONCAT(pagado, '|', estado) FROM facturacompra"));

                    Lineas(pago, "dataGridViewFacturas").Rows[0]["Abonar"] = 2750m;
                    using (new Mensajes())
                    {
                        Clic(pago, "buttonGuardar");
                    }
                }

                Assert.Equal("3750|pago", db.Valor("SELECT CONCAT(pagado, '|', estado) FROM facturacompra"));
                // The second receipt: balance 3750 - 1000 = 2750 before, 0 after.
                Assert.Equal("2750|2750|0|1", db.Valor("SELECT CONCAT(TotalBalanceAnt, '|', TotalAbonadoAhora, '|', TotalBalanceActual, '|', idProveedor) FROM abonosEgreso WHERE idabonosEgreso = 2"));
                // Anular voids RE-n by historialabonoscuentaporpagar.id and takes Importe back off pagado.
                Assert.Equal("RE-1:1000:Endorsado,RE-2:2750:Endorsado", db.Valor("SELECT GROUP_CONCAT(CONCAT(codigo, '-', id, ':', Importe, ':', Estado) ORDER BY id) FROM historialabonoscuentaporpagar WHERE IDFactura = 1"));
            }
        }

        [Fact]
        public void ElConduceGuardaLoEntregadoQueImprimeLaFactura()
        {
            using (var db = new BaseDatosPrueba())
            using (var conduce = new frmConduce())
            {
                Sembrar(db);
                conduce.Show();
                Campo<TextBox>(conduce, "textBoxFactura").Text = "F-1";
                Clic(conduce, "buttonBuscar");
                // Only the Aceite line is changed, to 1 of 3; the untouched Arroz line is saved
                // with its full 2.
                Lineas(conduce, "dataGridViewArticulos").Rows[1]["Entregar"] = 1d;
                // GuardarConduce is private, so it is called by reflection, and it must return the
                // new id as an int.
                int id = (int)typeof(frmConduce).GetMethod("GuardarConduce", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(conduce, null);

                Assert.Equal("1|impreso", db.Valor("SELECT CONCAT(IDFactura, '|', estado) FROM conduce WHERE idconduce = " + id));
                // The rows MostrarDetalleFactura prints for the conduce (its first "cantidad" is the delivered one).
                Assert.Equal("A001:2,A002:1", db.Valor("SELECT GROUP_CONCAT(CONCAT(ArticuloCodigo, ':', detalle_conduce.cantidad) ORDER BY ArticuloCodigo) FROM detalle_conduce, detatalleventa WHERE detalle_conduce.idarticulo = detatalleventa.IDArticulo AND detatalleventa.IDFactura = 1 AND detalle_conduce.idconduce = " + id));
            }
        }

        [Fact]
        public void ElClienteNuevoPideNombreYSeGuarda()
        {
            using (var db = new BaseDatosPrueba())
            using (var cliente = new Clientes())
            {
                Sembrar(db);
                cliente.Show();
                using (var mensajes = new Mensajes())
                {
                    Clic(cliente, "buttonGuardar");
                    Assert.Contains("Escriba el nombre del cliente", mensajes.Textos);
                }
                // A client with no name is not saved at all.
                Assert.Equal(0L, db.Valor("SELECT COUNT(*) FROM usuarios"));

                cliente.textBoxNombre.Text = "Maria Gomez";
                cliente.textBoxCedula.Text = "00100000002";
                // Typed without the mask characters; the row keeps the mask's form, (809)555-3333.
                cliente.maskedTextBoxTelefono.Text = "8095553333";
                cliente.cbVendedor.SelectedIndex = 0;
                Campo<TextBox>(cliente, "textBoxMaxAcreditar").Text = "20000";
                using (new Mensajes())
                {
                    Clic(cliente, "buttonGuardar");
                }
                // CONCAT_WS skips NULLs, so the empty field after the phone means Tel_del_Contacto
                // is an empty string, not NULL; index 0 of cbVendedor gave vendedor 1, the seeded
                // employee.
                Assert.Equal("Maria Gomez|00100000002|(809)555-3333||20000|1|Activo", db.Valor("SELECT CONCAT_WS('|', Nombre, Cedula, Telefono, Tel_del_Contacto, Maximo_Acreditar, vendedor, Estado) FROM usuarios WHERE id > 0"));
            }
        }

        [Fact]
        public void ElArticuloNuevoQuedaALaVentaYSuCodigoNoSeRepite()
        {
            using (var db = new BaseDatosPrueba())
            using (var articulo = new Articulos())
            {
                Sembrar(db);
                articulo.CargarCategoria();
                articulo.CargarITBIS();
                articulo.CargarFormato();
                articulo.CargarSubProductos();
                articulo.Show();
                Campo<TextBox>(articulo, "textBoxCodigo").Text = "A004";
                Campo<TextBox>(articulo, "textBoxNombre").Text = "Refresco";
                Campo<TextBox>(articulo, "textBoxPrecioVenta").Text = "35";
                Campo<TextBox>(articulo, "textBoxDisponible").Text = "10";
                Campo<TextBox>(articulo, "textBoxPrecioPormayor").Text = "360";
                Campo<TextBox>(articulo, "textBoxUnidades").Text = "12";
                Campo<ComboBox>(articulo, "comboBoxItbis").Text = "General";
                Campo<CheckBox>(articulo, "checkBoxGravadoItbis").Checked = true;
                using (new Mensajes())
                {
                    Clic(articulo, "buttonGuardar");
                }
                // The sale's article picker (BuscarAgregarArticulo) finds it with its retail price.
                Assert.Equal("A004:35:Y", db.Valor("SELECT CONCAT(codigo, ':', precio, ':', GravadoITBIS) FROM (" + BuscarAgregarArticulo.FilaSelecionadas + " AND codigo = 'A004') t"));
                // A wholesale price together with units per box makes the article dual-mode.
                Assert.Equal("Y|360|12", db.Valor("SELECT CONCAT(ModoDual, '|', PrecioPormayor, '|', Unidades) FROM articulo WHERE Codigo = 'A004'"));

                Campo<TextBox>(articulo, "textBoxCodigo").Text = "A001";
                Campo<TextBox>(articulo, "textBoxNombre").Text = "Otro";
                Campo<TextBox>(articulo, "textBoxPrecioVenta").Text = "10";
                Campo<ComboBox>(articulo, "comboBoxItbis").Text = "General";
                using (var mensajes = new Mensajes())
                {
                    Clic(articulo, "buttonGuardar");
                    Assert.Contains("Ya existe un articulo con ese codigo", mensajes.Textos);
                }
                // Two seeded articles plus A004; the duplicate A001 was not added.
                Assert.Equal(3L, db.Valor("SELECT COUNT(*) FROM articulo"));
            }
        }
    }
}
