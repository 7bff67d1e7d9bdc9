using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Almacen.Desktop.Tests
{
    /// <summary>
    /// The sale (Compras), its credit-limit rule and the payment dialog (MostrarDetalleFactura), run
    /// through the program's own handlers against a fresh database.
    /// </summary>
    public class VentaTests : IDisposable
    {
        // Articles: 1 sold by the unit only (no PrecioPormayor, Unidades 1 as Articulos stores it), 2 a box of 12 sold here by the unit
        // (ModoDual 'Y'); both taxed at 18 %. Client 2 may owe up to 1,000 and already owes 850.
        const string Datos = @"
            SET SESSION sql_mode = CONCAT(@@sql_mode, ',NO_AUTO_VALUE_ON_ZERO');
            INSERT INTO usuarios (id, Nombre) VALUES (0, 'Contado');
            INSERT INTO usuarios (id, Nombre, Cedula, Direccion, Telefono, Maximo_Acreditar, Tipo_de_NCF, Estado)
                VALUES (2, 'Ferreteria Perez', '131000002', 'Av. Duarte 10', '809-555-0202', 1000, 'FACTURA CON VALOR FISCAL', 'Activo');
            INSERT INTO factura (FechaFactura, IDusuario, Total, TipoFactura, Estado, Adeudado, Pagado, Codigo, NCF)
                VALUES (NOW(), 2, 850, 'Credito', 'adeudado', 850, 0, 'VCRF', 'B0100000007');
            INSERT INTO empleados (id, Nombre, Apellido, pass, NombreUsuario, Cargo, TieneUsuario, Estado)
                VALUES (1, 'Admin', 'Principal', '1234', 'admin', 'Administrador', 'Y', 'Activo');
            INSERT INTO itbis (ITBIS, Grupo) VALUES (18, 'General'), (0, 'Exento');
            UPDATE ncf SET Autorizados = 100, Alertar = 5;
            UPDATE ncf SET SecuenciaVariable = 7 WHERE Descripcion = 'FACTURA CON VALOR FISCAL';
            INSERT INTO datosempresa (Nombre, Direccion, Telefono, RNC) VALUES ('Colmado', 'Calle 1', '809-555-0101', '101000001');
            UPDATE datosempresa SET fechaVencimientoComprobante = '2030-12-31';
            INSERT INTO articulo (ID, Nombre, PrecioCompra, Disponibles, Codigo, Categoria, FormatoCompra, PrecioPormayor, Unidades, FormatoDetalle, PrecioDetalle, ModoDual, GravadoITBIS, GrupoITBIS) VALUES
                (1, 'Arroz Selecto 5lb', 100, 50, '7501', 'Activo', 'Unidad', NULL, 1, NULL, 150, 'N', 'Y', 'General'),
                (2, 'Aceite Soya 1L', 1200, 10, '7502', 'Activo', 'Caja', 1500, 12, 'Unidad', 140, 'Y', 'Y', 'General');";

        /// <summary>
        /// The session a logged-in administrator leaves behind (InicioSecc.IniciarSeccion and
        /// Principal2): the flags Compras reads, the receipt printer as the print preview (which
        /// Mensajes closes), a fiscal (not mixed) session, and the "$" currency the totals are
        /// written and read back in.
        /// </summary>
        static void Sesion()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            FuncionesPropias.USUARIO = "admin";
            FuncionesPropias.IDusuaruio = "1";
            FuncionesPropias.Cobrar = true;
            FuncionesPropias.VenderACredito = true;
            FuncionesPropias.porcentajeTarjeta = 0;
            InicioSecc.estado = false;
            InicioSecc.ModoSelecionado = "Mixto";
            ConfigurarImpresora.PtoVta = "Virtual";
            FuncionesPropias.ModificarConfiguracion("PtoVta", "Virtual");
            // Without waiting for change the sale goes from Facturar straight to terminarVenta;
            // the payment dialog has its own test below.
            ConfiguracionEmpresa.esperarVuelta = false;
        }

        // The sale waits for the change again, as ConfiguracionEmpresa starts, for the tests after these.
        public void Dispose() => ConfiguracionEmpresa.esperarVuelta = true;

        static T Campo<T>(object objeto, string nombre) =>
            (T)objeto.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(objeto);

        static void Agregar(Compras compras, string codigo)
        {
            Campo<TextBox>(compras, "textBoxBusqueda").Text = codigo;
            Campo<Button>(compras, "buttonAgregarArticulo").PerformClick();
        }

        [Fact]
        public void LaVentaDeContadoGuardaLaFacturaTomaElNCFYBajaLasExistencias()
        {
            using (var db = new BaseDatosPrueba())
            {
                BaseDatosPrueba.Ejecutar(db.Conexion, Datos);
                Sesion();
                using (new Mensajes())
                using (var compras = new Compras())
                {
                    compras.Show();
                    Assert.Equal("CONSUMIDOR FINAL", Campo<ComboBox>(compras, "comboBoxFacturaEspeciales").Text);
                    Agregar(compras, "7501");
                    Agregar(compras, "7502");
                    Agregar(compras, "7501");
                    Assert.Equal("$440.00", Campo<TextBox>(compras, "textBoxToTal").Text);

                    Campo<Button>(compras, "buttonFacturar").PerformClick();

                    Assert.Equal(0, compras.dataGridViewFactura.Rows.Count);
                }

                Assert.Equal("2|0|Contado|CONSUMIDOR FINAL|pago|VCO|B0200000001|440|67.12",
                    db.Valor("SELECT CONCAT_WS('|', IDFactura, IDusuario, TipoFactura, FacturaEspeciales, Estado, Codigo, NCF, Total, ROUND(ITBIS, 2)) FROM factura WHERE IDEmpleado = 1"));
                Assert.Equal("7501 Detalle 2 300|7502 Detalle 1 140",
                    db.Valor("SELECT GROUP_CONCAT(CONCAT_WS(' ', ArticuloCodigo, P_D, Cantidad, Total) ORDER BY ID SEPARATOR '|') FROM detatalleventa WHERE IDFactura = 2"));
                Assert.Equal("1 99", db.Valor("SELECT CONCAT_WS(' ', SecuenciaVariable, Autorizados) FROM ncf WHERE Descripcion = 'CONSUMIDOR FINAL'"));
                // Two units of article 1 leave 48; one unit of a box of 12 leaves 10 - 1/12 boxes.
                Assert.Equal("48 9.9167", db.Valor("SELECT CONCAT_WS(' ', (SELECT Disponibles FROM articulo WHERE ID = 1), (SELECT ROUND(Disponibles, 4) FROM articulo WHERE ID = 2))"));
            }
        }

        /// <summary>
        /// "Desde Venta Anterior" copies each line of the invoice typed in DesdeFacturaAnterior with
        /// its quantity and unit, at today's price (Compras.Importar.cs).
        /// </summary>
        [Fact]
        public void LaVentaDesdeUnaFacturaAnteriorCopiaSusCantidadesYSusUnidades()
        {
            using (var db = new BaseDatosPrueba())
            {
                // The lines are read joined to itbis by group, so the group stands once (the new database already has General).
                BaseDatosPrueba.Ejecutar(db.Conexion, "DELETE FROM itbis;" + Datos +
                    "INSERT INTO detatalleventa (IDFactura, IDArticulo, P_D, Cantidad, Total) VALUES (1, 1, 'Detalle', 3, 450), (1, 2, 'Pormayor', 2, 3000);");
                Sesion();
                using (var compras = new Compras())
                {
                    compras.Show();
                    AnularTests.ConDialogo<DesdeFacturaAnterior>(d => { d.textBox1.Text = "VCRF-1"; Campo<Button>(d, "buttonAceptar").PerformClick(); },
                        () => Campo<ComboBox>(compras, "comboBoxImportar").SelectedIndex = 0);
                    // 3 x 150 and 2 boxes x 1,500.
                    Assert.Equal("$3,450.00", Campo<TextBox>(compras, "textBoxToTal").Text);
                }
            }
        }

        /// <summary>
        /// A click on the price of a retail-only line opens CambioPrecio, which refuses a price under
        /// the minimum (purchase price per unit plus margin: 100 * 1.20) and sets one above it.
        /// </summary>
        [Fact]
        public void ElCambioDePrecioDeUnArticuloSinPrecioPorMayorRespetaElMinimo()
        {
            using (var db = new BaseDatosPrueba())
            {
                BaseDatosPrueba.Ejecutar(db.Conexion, Datos + "UPDATE articulo SET Margen = 20 WHERE ID = 1;");
                Sesion();
                FuncionesPropias.Descuento = true;
                using (var compras = new Compras())
                {
                    compras.Show();
                    Agregar(compras, "7501");
                    compras.dataGridViewFactura.CurrentCell = compras.dataGridViewFactura.Rows[0].Cells[4];
                    List<string> textos = AnularTests.ConDialogo<CambioPrecio>(dialogo =>
                    {
                        Assert.Equal("120", dialogo.textBoxMinimopermitido.Text);
                        dialogo.textBoxNuevoprecio.Text = "110";
                        Campo<Button>(dialogo, "buttonAceptar").PerformClick();
                        dialogo.textBoxNuevoprecio.Text = "130";
                        Campo<Button>(dialogo, "buttonAceptar").PerformClick();
                    }, () => typeof(Compras).GetMethod("dataGridViewFactura_CellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(compras, new object[] { compras.dataGridViewFactura, new DataGridViewCellEventArgs(4, 0) }));

                    Assert.Equal(new[] { "El precio no puede ser menor al minimo permitido" }, textos);
                    Assert.Equal("130", compras.dataGridViewFactura.Rows[0].Cells[4].Value.ToString());
                }
            }
        }

        /// <summary>
        /// Facturar refuses a credit sale when the debt plus this invoice is over the client's limit,
        /// and lets one that reaches the limit exactly go on as a credit invoice
        /// (Compras.RealizarVenta).
        /// </summary>
        [Fact]
        public void LaVentaACreditoSobreElLimiteSeRechaza()
        {
            using (var db = new BaseDatosPrueba())
            {
                BaseDatosPrueba.Ejecutar(db.Conexion, Datos);
                Sesion();
                using (var mensajes = new Mensajes())
                using (var compras = new Compras())
                {
                    compras.Show();
                    compras.comboBoxID.Text = "C-2";
                    Campo<CheckBox>(compras, "checkBoxTipoFactura").Checked = true;
                    Assert.Equal("$850.00", Campo<TextBox>(compras, "textBoxDeudaActual").Text);
                    Agregar(compras, "7501");
                    Agregar(compras, "7501");

                    Campo<Button>(compras, "buttonFacturar").PerformClick();

                    Assert.Contains(mensajes.Textos, t => t.StartsWith("Este cliente a excedido su limite de credito"));
                    Assert.Equal(1L, db.Valor("SELECT COUNT(*) FROM factura"));

                    // 850 owed + 150 is the limit itself.
                    compras.dataGridViewFactura.Rows[0].Selected = true;
                    Campo<Button>(compras, "buttonBorrar").PerformClick();
                    Agregar(compras, "7501");
                    Campo<Button>(compras, "buttonFacturar").PerformClick();

                    // Paid by card with a 10 % surcharge, as the payment dialog hands it on: the
                    // total carries the surcharge, the debt does not.
                    FuncionesPropias.porcentajeTarjeta = 10;
                    compras.comboBoxID.Text = "C-2";
                    Campo<CheckBox>(compras, "checkBoxTipoFactura").Checked = true;
                    Agregar(compras, "7501");
                    typeof(Compras).GetMethod("terminarVenta", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(compras, new object[] { "tarjeta", false });
                    FuncionesPropias.porcentajeTarjeta = 0;
                }
                Assert.Equal("Credito|adeudado|VCRF|B0100000008|150|150",
                    db.Valor("SELECT CONCAT_WS('|', TipoFactura, Estado, Codigo, NCF, Total, Adeudado) FROM factura WHERE IDFactura = 2"));
                Assert.Equal("tarjeta|165|150", db.Valor("SELECT CONCAT_WS('|', tipoPago, Total, Adeudado) FROM factura WHERE IDFactura = 3"));
            }
        }

        /// <summary>
        /// The payment dialog works out the change as the cash is typed and refuses cash short of
        /// the total (MostrarDetalleFactura.textBoxEfectivo_TextChanged and buttonCobrar_Click).
        /// </summary>
        [Fact]
        public void ElCobroDaLaVueltaYRechazaElEfectivoQueNoAlcanza()
        {
            using (var db = new BaseDatosPrueba())
            {
                BaseDatosPrueba.Ejecutar(db.Conexion, Datos);
                Sesion();
                using (var mensajes = new Mensajes())
                using (var pago = new MostrarDetalleFactura())
                {
                    pago.dataGridView1.Columns.Add("Column8", "Total");
                    pago.dataGridView1.Rows.Add("$150.00");
                    pago.dataGridView1.Rows.Add("$1,140.00");
                    pago.textBoxTotal.Text = "$1,290.00";
                    MethodInfo cobrar = typeof(MostrarDetalleFactura).GetMethod("buttonCobrar_Click", BindingFlags.Instance | BindingFlags.NonPublic);

                    pago.textBoxEfectivo.Text = "1200";
                    Assert.Equal("0", pago.textBoxVuelta.Text);
                    cobrar.Invoke(pago, new object[] { pago.buttonCobrar, EventArgs.Empty });
                    Assert.Equal(new[] { "Efectivo No valido " }, mensajes.Textos);
                    Assert.Equal(DialogResult.None, pago.DialogResult);

                    pago.textBoxEfectivo.Text = "2000";
                    Assert.Equal("2,000", pago.textBoxEfectivo.Text);
                    Assert.Equal("710.00", pago.textBoxVuelta.Text);
                    cobrar.Invoke(pago, new object[] { pago.buttonCobrar, EventArgs.Empty });
                    Assert.Equal(DialogResult.OK, pago.DialogResult);
                    Assert.Single(mensajes.Textos);
                }
            }
        }
    }
}
