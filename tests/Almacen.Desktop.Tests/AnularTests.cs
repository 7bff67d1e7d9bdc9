using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Almacen.Desktop.Tests
{
    /// <summary>
    /// Anulacion / Anular Documento: se busca el documento por su codigo y se anula con un motivo
    /// (MotivoAnulacion), sobre documentos escritos como los escriben la venta (Compras.GuardarVenta.cs), el
    /// recibo (HacerReciboIngreso) y la compra.
    /// </summary>
    public class AnularTests
    {
        private static T Campo<T>(object o, string nombre) =>
            (T)o.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        /// <summary>
        /// Corre la accion y contesta el dialogo modal T que abre con "llenar"; los mensajes que
        /// vengan despues los contesta Mensajes, creado con el dialogo ya abierto para que no lo
        /// cierre. Si antes del dialogo se abre otra ventana modal, se cierra, para no esperar.
        /// </summary>
        internal static List<string> ConDialogo<T>(Action<T> llenar, Action accion) where T : Form
        {
            Mensajes mensajes = null;
            var reloj = new System.Windows.Forms.Timer { Interval = 20 };
            reloj.Tick += (s, e) =>
            {
                if (mensajes != null) return;
                T dialogo = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal);
                if (dialogo == null)
                {
                    Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal)?.Close();
                    return;
                }
                mensajes = new Mensajes();
                llenar(dialogo);
            };
            reloj.Start();
            try
            {
                accion();
            }
            finally
            {
                reloj.Dispose();
                mensajes?.Dispose();
            }
            return mensajes?.Textos ?? new List<string>();
        }

        // Busca el codigo con el boton Buscar de la ventana; devuelve los mensajes que salieron.
        internal static List<string> Buscar(Anular anular, string codigo)
        {
            using (var mensajes = new Mensajes())
            {
                Campo<TextBox>(anular, "textBoxAnular").Text = codigo;
                Campo<Button>(anular, "buttonBuscar").PerformClick();
                return mensajes.Textos;
            }
        }

        // El boton Anular, con el motivo escrito en MotivoAnulacion.
        internal static List<string> AnularConMotivo(Anular anular, string motivo) =>
            ConDialogo<MotivoAnulacion>(m => { m.textBoxMotivo.Text = motivo; m.AcceptButton.PerformClick(); },
                () => Campo<Button>(anular, "buttonAnular").PerformClick());

        // El empleado que anula y dos articulos: uno por caja de 12 unidades y uno suelto.
        private static void Sembrar(BaseDatosPrueba db, double cajas, double sueltos)
        {
            BaseDatosPrueba.Ejecutar(db.Conexion,
                "INSERT INTO empleados (id, Nombre, NombreUsuario, pass, TieneUsuario, Estado) VALUES (1, 'Admin', 'admin', '1', 'Y', 'Activo');" +
                "INSERT INTO articulo (ID, Nombre, Codigo, PrecioPormayor, PrecioDetalle, Unidades, Disponibles, ModoDual) VALUES " +
                "(1, 'Refresco (caja)', 'R001', 600, 55, 12, " + cajas + ", 'Y'), (2, 'Arroz (libra)', 'A001', NULL, 35, 1, " + sueltos + ", 'N');");
            FuncionesPropias.USUARIO = "admin";
        }

        [Fact]
        public void AnularUnaVentaAContadoDevuelveSuInventarioYLaDejaCancelada()
        {
            using (var db = new BaseDatosPrueba())
            {
                // La venta ya rebajo 1 caja, 6 unidades (media caja) y 3 libras.
                Sembrar(db, 8.5, 97);
                BaseDatosPrueba.Ejecutar(db.Conexion,
                    "INSERT INTO factura (IDFactura, FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, FacturaEspeciales, estado, Adeudado, pagado, codigo, NCF) VALUES (1, NOW(), 0, 1, 1035, 'Contado', 'CONSUMIDOR FINAL', 'pago', 0, 1035, 'VCO', '');" +
                    "INSERT INTO detatalleventa (IDFactura, IDArticulo, P_D, Cantidad, Total, ArticuloCodigo) VALUES (1, 1, 'Pormayor', 1, 600, 'R001'), (1, 1, 'Detalle', 6, 330, 'R001'), (1, 2, 'Detalle', 3, 105, 'A001');");
                using (var anular = new Anular())
                {
                    anular.Show();
                    // Un codigo que no es de ningun documento se rechaza y Anular no hace nada.
                    Assert.Equal(new[] { "Documento invalida" }, Buscar(anular, "XYZ-1"));
                    Assert.Empty(AnularConMotivo(anular, "Devolucion"));

                    Assert.Empty(Buscar(anular, "VCO-1"));
                    // Lo que se escriba despues de buscar no cambia el documento que se anula.
                    Campo<TextBox>(anular, "textBoxAnular").Text = "VCO-2";
                    Assert.Contains("Documento Anulado", AnularConMotivo(anular, "Devolucion"));
                }

                Assert.Equal("Cancelado", db.Valor("SELECT estado FROM factura WHERE IDFactura = 1"));
                Assert.Equal("10|100", db.Valor("SELECT GROUP_CONCAT(Disponibles ORDER BY ID SEPARATOR '|') FROM articulo"));
                Assert.Equal("VCO-1|1|Devolucion", db.Valor("SELECT CONCAT(codigoDocumento, '|', usuario, '|', Motivo) FROM historialanulado"));
            }
        }

        [Fact]
        public void AnularUnReciboDevuelveElBalanceDeSusFacturas()
        {
            using (var db = new BaseDatosPrueba())
            {
                Sembrar(db, 0, 0);
                // El recibo RI-7 saldo la factura 1 y abono 500 a la 2. Un recibo de egreso
                // cancelado con el mismo numero no tiene que ver con el.
                BaseDatosPrueba.Ejecutar(db.Conexion,
                    "INSERT INTO usuarios (id, Nombre) VALUES (1, 'Juan Perez');" +
                    "INSERT INTO factura (IDFactura, FechaFactura, IDusuario, IDEmpleado, Total, TipoFactura, estado, Adeudado, pagado, codigo, NCF) VALUES " +
                    "(1, NOW(), 1, 1, 1000, 'Credito', 'pago', 1000, 1000, 'VCR', ''), (2, NOW(), 1, 1, 2000, 'Credito', 'adeudado', 2000, 500, 'VCR', '');" +
                    "INSERT INTO abonos (idabonos, fecha, IDUsuraio, TotalBalanceAnt, TotalAbonadoAhora, TotalBalanceActual, Estado) VALUES (7, NOW(), 1, 2500, 1500, 1000, 'normal');" +
                    "INSERT INTO historialabonos (Fecha, Importe, IDUsuraio, IDFactura, Codigo, Estado, CodFactura, idabonos) VALUES (NOW(), 1000, 1, 1, 'RI', 'Normal', 'VCR-1', 7), (NOW(), 500, 1, 2, 'RI', 'Normal', 'VCR-2', 7);" +
                    "INSERT INTO historialabonoscuentaporpagar (ID, Fecha, Importe, IDFactura, codigo, Estado) VALUES (7, NOW(), 100, 1, 'RE', 'Cancelado');");
                using (var anular = new Anular())
                {
                    anular.Show();
                    Assert.Empty(Buscar(anular, "RI-7"));
                    Assert.Contains("Documento Anulado", AnularConMotivo(anular, "Cheque devuelto"));
                }

                Assert.Equal("1:0:adeudado,2:0:adeudado", db.Valor("SELECT GROUP_CONCAT(CONCAT(IDFactura, ':', pagado, ':', estado) ORDER BY IDFactura) FROM factura"));
                Assert.Equal("Cancelado", db.Valor("SELECT Estado FROM abonos WHERE idabonos = 7"));
                Assert.Equal("Cancelado,Cancelado", db.Valor("SELECT GROUP_CONCAT(Estado) FROM historialabonos"));
                Assert.Equal("RI-7,RI-7", db.Valor("SELECT GROUP_CONCAT(codigoDocumento) FROM historialanulado"));
                // Las facturas que cambiaron quedan en cola para subirse, cada una con su numero.
                Assert.Equal("1,2", db.Valor("SELECT GROUP_CONCAT(idregistro ORDER BY idregistro) FROM solicitudes_online WHERE tipo = 'factura' AND accion IS NULL"));
            }
        }

        [Fact]
        public void AnularUnaCompraSacaDelInventarioLoComprado()
        {
            using (var db = new BaseDatosPrueba())
            {
                // La compra entro 24 unidades (2 cajas) del refresco y 5 libras de arroz.
                Sembrar(db, 20, 50);
                BaseDatosPrueba.Ejecutar(db.Conexion,
                    "INSERT INTO facturacompra (idFacrturaCompra, FechaFactura, IDProveedor, codigo, TipoFactura, Total, pagado, estado) VALUES (1, NOW(), 1, 'COC', 'Contado', 1125, 1125, 'pago');" +
                    "INSERT INTO detatallefactcompra (IDFactCompra, IDArticulo, Cantidad, P_D, formato, Total) VALUES (1, 1, 24, 'Unidad', 'Detalle', 1000), (1, 2, 5, 'Unidad', 'Pormayor', 125);");
                using (var anular = new Anular())
                {
                    anular.Show();
                    Assert.Empty(Buscar(anular, "COC-1"));
                    Assert.Contains("Documento Anulado", AnularConMotivo(anular, "Mercancia devuelta"));
                }

                Assert.Equal("Cancelado", db.Valor("SELECT estado FROM facturacompra"));
                Assert.Equal("18|45", db.Valor("SELECT GROUP_CONCAT(Disponibles ORDER BY ID SEPARATOR '|') FROM articulo"));
            }
        }
    }
}
