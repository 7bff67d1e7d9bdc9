using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    public partial class InicioSecc : Form
    {
        /// <summary>
        /// Modo mixto de la sesión (checkBox2 del inicio). En true las listas muestran también los
        /// documentos sin NCF y la venta deja escoger el modo; en false solo documentos con NCF.
        /// </summary>
        public static bool estado;
        /// <summary>
        /// Modo de venta especial ("Mixto", "ModoA", ...); Program.Main lo lee de specialConfig.json.
        /// </summary>
        public static string ModoSelecionado = "Mixto";
        /// <summary>
        /// Esta caja es el almacén principal (checPrinipal): atiende los NCF y las solicitudes online.
        /// </summary>
        public static bool almacenPrincipal;
        int diasLicencia;
        static string conexion;
        static int x;

        /// <summary>
        /// Comprueba usuario y contraseña en empleados, carga sus privilegios y abre Principal2.
        /// Al cerrarse Principal2 (a mano o por inactividad) vuelve a mostrarse el inicio de sesión.
        /// </summary>
        public void IniciarSeccion(string usuario, string pass)
        {
            MySqlConnection conexionBD = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter dataAdapter = new MySqlDataAdapter("SELECT id FROM empleados WHERE nombreUsuario = @Usuario AND pass = @Pass AND estado <> 'Cancelado' AND TieneUsuario <> 'N'", conexionBD);
            dataAdapter.SelectCommand.Parameters.AddWithValue("@Usuario", usuario);
            dataAdapter.SelectCommand.Parameters.AddWithValue("@Pass", pass);
            DataTable empleado = new DataTable();
            dataAdapter.Fill(empleado);
            if (empleado.Rows.Count == 0)
            {
                MessageBox.Show("Usuario o contraseña incorrectos");
                return;
            }
            FuncionesPropias.USUARIO = usuario;
            FuncionesPropias.IDusuaruio = empleado.Rows[0]["id"].ToString();
            // El ancho de los tickets de la sesión, de datosempresa.margen.
            int.TryParse(FuncionesPropias.MYSQLObtenerValor("SELECT margen FROM datosempresa LIMIT 1"), out FuncionesPropias.margen);

            dataAdapter = new MySqlDataAdapter("SELECT * FROM privilegios WHERE idEmpleado = @idEmpleado", conexionBD);
            dataAdapter.SelectCommand.Parameters.AddWithValue("@idEmpleado", FuncionesPropias.IDusuaruio);
            DataTable privilegios = new DataTable();
            dataAdapter.Fill(privilegios);
            cargarPrivilegios(privilegios);

            estado = checkBox2.Checked;
            almacenPrincipal = checPrinipal.Checked;

            // Una ventana nueva por sesión, construida ya con tiempoInactividad cargado.
            myPrincipal.Dispose();
            myPrincipal = new Principal2();
            myPrincipal.FormClosed += (s, e) =>
            {
                textBoxPass.Clear();
                Show();
            };
            myPrincipal.Show();
            Hide();
        }

        /// <summary>
        /// Pasa la fila de privilegios del empleado ('Y'/'N') a las banderas de FuncionesPropias. Sin
        /// fila o sin la columna la bandera queda en false.
        /// </summary>
        private static void cargarPrivilegios(DataTable privilegios)
        {
            Func<string, bool> p = columna => privilegios.Rows.Count > 0 && privilegios.Columns.Contains(columna)
                && privilegios.Rows[0][columna].ToString() == "Y";

            FuncionesPropias.VerCaja = p("VerCaja");
            FuncionesPropias.VerFactura = p("VerFactura");
            FuncionesPropias.VerCliente = p("VerCliente");
            FuncionesPropias.VerEmpleado = p("VerEmpleado");
            FuncionesPropias.VerProveedores = p("VerProveedores");
            FuncionesPropias.VerInventario = p("VerInventario");
            FuncionesPropias.VerAlertas = p("VerAlertas");
            FuncionesPropias.VerInform = p("VerInform");
            FuncionesPropias.VerAnulacion = p("VerAnulacion");
            FuncionesPropias.VerDesembolso = p("VerDesembolso");
            FuncionesPropias.VerConfiguracion = p("VerConfiguracion");
            FuncionesPropias.VerHistoriales = p("VerHistoriales");

            FuncionesPropias.VenderPormayor = p("VenderPorMayor");
            FuncionesPropias.Descuento = p("HacerDescuento");
            FuncionesPropias.VenderACredito = p("VenderCredito");
            FuncionesPropias.cotizacion = p("cotizacion");
            FuncionesPropias.guardarCompra = p("guardarCompra");
            FuncionesPropias.Enviar = p("enviar");
            FuncionesPropias.Cobrar = p("cobrar");
            FuncionesPropias.existenciaInventario = p("existenciaInventario");
            FuncionesPropias.PrivilegioConduce = p("conduce");

            FuncionesPropias.PrivilegiosVenderCaja = p("PrivilegiosVenderCaja");
            FuncionesPropias.Privilegioscuadrar = p("Privilegioscuadrar");
            FuncionesPropias.PrivilegiosverFactura = p("PrivilegiosverFactura");
            FuncionesPropias.PrivilegiosfacturaCompra = p("PrivilegiosfacturaCompra");
            FuncionesPropias.PrivilegiosHacerReciboIngreso = p("PrivilegiosHacerReciboIngreso");
            FuncionesPropias.PrivilegiosHacerReciboEgreso = p("PrivilegiosHacerReciboEgreso");
            FuncionesPropias.PrivilegiosHistorialCuentaPorPagar = p("PrivilegiosHistorialCuentaPorPagar");
            FuncionesPropias.PrivilegiosFacturaFormales = p("PrivilegiosFacturaFormales");
            FuncionesPropias.PrivilegiosHistorialCuentasCobrar = p("PrivilegiosHistorialCuentasCobrar");
            FuncionesPropias.PrivilegiosHistorialFacturaCompra = p("PrivilegiosHistorialFacturaCompra");
            FuncionesPropias.PrivilegiosHistorialIngresos = p("PrivilegiosHistorialIngresos");
            FuncionesPropias.PrivilegiosHistorialEgreso = p("PrivilegiosHistorialEgreso");
            FuncionesPropias.PrivilegiosAgregarUsuario = p("PrivilegiosAgregarUsuario");
            FuncionesPropias.PrivilegiosBuscarModificarUsurio = p("PrivilegiosBuscarModificarUsurio");
            FuncionesPropias.PrivilegiosAgregarEmpleado = p("PrivilegiosAgregarEmpleado");
            FuncionesPropias.PrivilegiosVerEmpleado = p("PrivilegiosVerEmpleado");
            FuncionesPropias.PrivilegiosAgregarProvedor = p("PrivilegiosAgregarProvedor");
            FuncionesPropias.PrivilegiosVerProvedores = p("PrivilegiosVerProvedores");
            FuncionesPropias.PrivilegiosVerInventario = p("PrivilegiosVerInventario");
            FuncionesPropias.PrivilegiosAgregarInventario = p("PrivilegiosAgregarInventario");
            FuncionesPropias.PrivilegiosActuralizarInventario = p("PrivilegiosActuralizarInventario");
            FuncionesPropias.PrivilegiosAjusteProducto = p("PrivilegiosAjusteProducto");
            FuncionesPropias.PrivilegiosInformeGeneral = p("PrivilegiosInformeGeneral");
            FuncionesPropias.PrivilegiosReportedePagos = p("PrivilegiosReportedePagos");
            FuncionesPropias.PrivilegiosReporteFacturas = p("PrivilegiosReporteFacturas");
            FuncionesPropias.PrivilegiosReporteFacturaCompra = p("PrivilegiosReporteFacturaCompra");
            FuncionesPropias.PrivilegiosReportePagosFacturaCompra = p("PrivilegiosReportePagosFacturaCompra");
            FuncionesPropias.PrivilegiosHacerDesembolso = p("PrivilegiosHacerDesembolso");
            FuncionesPropias.PrivilegiosReporteDesembolso = p("PrivilegiosReporteDesembolso");
            FuncionesPropias.PrivilegiosVerReporteFactura = p("PrivilegiosVerReporteFactura");
            FuncionesPropias.PrivilegiosNotaCredito = p("NotaCredito");
            FuncionesPropias.PrivilegiosDEBITODEBOLUCION = p("PrivilegiosDEBITOODEVOLUCION");
            FuncionesPropias.PrivilegiosNomina = p("PrivilegiosNOMINA");
            FuncionesPropias.PrivilegiosCalcularPrestaciones = p("PrivilegiosCALCULLARPRESTACIONES");
            FuncionesPropias.PrivilegiosHistorialNotaCredito = p("HistorialNotaCredito");
            FuncionesPropias.PrivilegiosHistorialDebitoDevolucion = p("HistorialDebitoDevolucion");
            FuncionesPropias.PrivilegiosHistDocumentCancelado = p("PrivilegiosHistorialDocumentoCancelado");
            FuncionesPropias.PrivilegiosCobrar = p("PrivilegiosCobrar");
            FuncionesPropias.PrivilegiosVerReporte = p("PrivilegiosVerReporteCuadre");
            FuncionesPropias.PrivilegiosEditarFondoInicio = p("PrivilegiosEditarFondoInicio");
            FuncionesPropias.PrivilegiosVerMes = p("PrivilegiosVerMes");
            FuncionesPropias.PrivilegiosVerAno = p("PrivilegiosVerAno");

            FuncionesPropias.SubirFacturaOnline = p("SubirFacturaOnline");
            FuncionesPropias.SubirOnlineArticulo = p("SubirOnlineArticulo");
            FuncionesPropias.SubirOnlineCliente = p("SubirOnlineCliente");
            FuncionesPropias.SubirEmpleado = p("SubirEmpleado");
            FuncionesPropias.PrivilegiosFacturaOnline = p("FacturaOnline");
            FuncionesPropias.PrivilegiosVentasVendedores = p("VentasVendedores");
            FuncionesPropias.Privilegiospreventas = p("preventas");
            FuncionesPropias.PrivilegiosbtnPagosOnline = p("pagosOnline");
            FuncionesPropias.PrivilegiosPrivilegios = p("Privilegios");
        }

        /// <summary>
        /// Ventana de espera mientras se copian los archivos de la actualización en red. Corre en su
        /// propio hilo con su propio bucle de mensajes (no modal: un ShowDialog en otro hilo deja
        /// deshabilitado el inicio de sesión si falla); CopiarArchivosConNombreRed la cierra si la
        /// copia falla, a veces antes de que llegue a mostrarse, y entonces ya no se muestra.
        /// </summary>
        private void MostrarDialogoEspera()
        {
            try
            {
                esperaForm.Text = "Actualizando";
                esperaForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                esperaForm.ControlBox = false;
                esperaForm.StartPosition = FormStartPosition.CenterScreen;
                esperaForm.ClientSize = new Size(360, 70);
                esperaForm.TopMost = true;
                esperaForm.Controls.Add(new Label { Text = "Actualizando el sistema, espere por favor...", AutoSize = true, Location = new Point(20, 25) });
                Application.Run(esperaForm);
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
