/*
 * Edits each employee's access flags in the privilegios table. Every flag is stored as 'Y' or 'N'
 * and keyed by the employee id found from the user name picked in comboBoxEmpleados.
 * CargarEmpleados fills that list, and picking a name clears the direct CheckBox children of
 * panel2, then ticks them from that employee's privilegios row. The boxes are written back in two
 * ways: most are saved together by Actualizar when the Actualizar button is pressed, while boxes
 * with their own CheckedChanged handler write their column at once through actualizarPermiso,
 * using the box's Name as the column name. The limpiando flag links the two paths by blocking
 * those immediate writes while boxes are being cleared for a new selection.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// A borderless, maximized, scrolling form whose whole state is its controls plus the limpiando
    /// flag; each method that reaches the database builds a new MySqlConnection from
    /// ConexionDB.obtenerConexion instead of sharing one.
    /// </summary>
    public class PermisoEmpleados : Form
    {
        private Panel panel1;
        private Label label1;
        private CheckBox checkBoxVenderPerMayor;
        private CheckBox checkBoxDescuento;
        private CheckBox checkBoxverFactura;
        private CheckBox checkBoxVerCliente;
        private CheckBox checkBoxVerEmpleado;
        private CheckBox checkBoxVerProveedores;
        private CheckBox checkBoxVerInventario;
        private CheckBox checkBoxVerAlertas;
        private CheckBox checkBoxVerInform;
        private CheckBox checkBoxVerAnulacion;
        /// <summary>
        /// Labelled 'Facturar', the same text as checkBoxVerCaja; this box holds
        /// PrivilegiosVenderCaja and that one holds VerCaja, so the two must not be swapped.
        /// </summary>
        private CheckBox checkBox1Vender;
        private CheckBox checkBoxVerDesembolso;
        /// <summary>
        /// The designer hides this box, but it is still loaded, saved by Actualizar and ticked or
        /// unticked by cbMarcarTodos, so the VerConfiguracion column keeps following those paths.
        /// </summary>
        private CheckBox checkBoxVerConfiguracion;
        /// <summary>
        /// Its Text is the only input that selects the employee: every query finds empleados.id by
        /// nombreUsuario equal to this text, and the first item, 'Ninguno', stands for no
        /// selection.
        /// </summary>
        private ComboBox comboBoxEmpleados;
        private Button buttonAcualizar;
        private CheckBox checkBox1Cuadrar;
        private CheckBox checkBoxCotizacion;
        private CheckBox checkBoxHacerDesembolso;
        private CheckBox checkBoxReporteDesembolso;
        private CheckBox checkBoxVerHitorialFactura;
        private CheckBox checkBoxHacerFacturaCompra;
        private CheckBox checkBoxHacerReciboIngreso;
        private CheckBox checkBoxHacerReciboEgreso;
        private CheckBox checkBoxHistorialCuentasPorPagar;
        private CheckBox checkBoxHisturalFacturasFormales;
        private CheckBox checkBoxHistorialCuentasPorCobrar;
        private CheckBox checkBoxHistorialFactuaCompra;
        private CheckBox checkBoxHistorialIngresos;
        private CheckBox checkBoxHistorialEgresos;
        private CheckBox checkBoxAgregarCliente;
        private CheckBox checkBoxModificarCliente;
        private CheckBox checkBoxAgregarEmpleado;
        /// <summary>
        /// Holds PrivilegiosVerEmpleado, read at position 29 of the loader's column list, while
        /// checkBoxVerEmpleado holds VerEmpleado at position 5.
        /// </summary>
        private CheckBox checkBoxVerTodosEmpleado;
        private CheckBox checkBoxAgregarProveedor;
        private CheckBox checkBoxVerProceedoresCreados;
        private CheckBox checkBoxVerInventarioSub;
        private CheckBox checkBoxAgregarInventario;
        private CheckBox checkBoxActualizarInventario;
        private CheckBox checkBoxAjustarProducto;
        private CheckBox checkBoxInformGeneral;
        private CheckBox checkBoxReportePagos;
        private CheckBox checkBoxReporteFactura;
        private CheckBox checkBoxReporteFacturaCompra;
        private CheckBox checkBoxReportePagosFacturaCompra;
        /// <summary>
        /// Only its direct CheckBox children are cleared on a new selection, flipped by
        /// cbMarcarTodos and matched against privilegios column names; boxes nested one level down
        /// in groupBox1 are not direct children.
        /// </summary>
        private Panel panel2;
        private CheckBox checkBoxSubVerReporte;
        private CheckBox checkBoxNotaCredito;
        private CheckBox checkBoxDebitoDebolucion;
        private CheckBox checkBoxCalPrestaciones;
        private CheckBox checkBoxNomina;
        private CheckBox checkBoxHistoriales;
        private CheckBox checkBoxHistorialDebitoDevolucion;
        private CheckBox checkBoxHistorialNotaCredito;
        private CheckBox checkBoxVenderACredito;
        private CheckBox checkBoxHistorialDocumentoCancelado;
        private CheckBox checkBoxCobrar;
        private CheckBox checkBoxVerCaja;
        private CheckBox checkBoxVerMes;
        private CheckBox checkBoxFondInicio;
        private CheckBox checkBoxVerReporteCuadre;
        private CheckBox checkBoxVerAno;
        /// <summary>
        /// This box is itself a direct child of panel2, so the loops it drives, and the clearing
        /// loop, pass over it too.
        /// </summary>
        private CheckBox cbMarcarTodos;
        private CheckBox ckEnviar;
        /// <summary>
        /// Maps to the privilegios column named cobrar, which is a different column from
        /// privilegiosCobrar behind checkBoxCobrar.
        /// </summary>
        private CheckBox ckCobrar;
        private CheckBox ckExistencia;
        private CheckBox ckRestar;
        private CheckBox ckIDescuentoIlimitado;
        private CheckBox ckDescuentoCredito;
        private GroupBox groupBox1;
        private CheckBox checkBox4;
        private CheckBox checkBox3;
        private CheckBox checkBox1;
        private CheckBox ckConduce;
        private CheckBox SubirFacturaOnline;
        private CheckBox checkBox5;
        private CheckBox FacturaOnline;
        private CheckBox VentasVendedores;
        private CheckBox SolicitudCredito;
        private CheckBox preventas;
        private CheckBox ListaClientes;
        private CheckBox SubirOnlineCliente;
        private CheckBox ListaEmpleados;
        private CheckBox SubirEmpleado;
        private CheckBox SubirOnlineArticulo;
        private CheckBox ReporteVentas;
        private CheckBox InformeEgreso;
        private CheckBox ReporteVetaArticulo;
        private CheckBox CopiaSeguridad;
        private CheckBox FormatosCompra;
        private CheckBox configTBIS;
        private CheckBox ConfImpresora;
        private CheckBox ConfNCF;
        private CheckBox Privilegios;
        private CheckBox CongGeneral;
        private CheckBox configActualizar;
        private CheckBox hitorialVentasVendedores;
        private CheckBox pagosOnline;
        private CheckBox ListaProveedores;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set while the boxes are unticked before another user's permissions are loaded.
        /// </summary>
        private bool limpiando = false;

        /// <summary>
        /// Only builds the controls; the employee list stays empty until the public CargarEmpleados
        /// is called.
        /// </summary>
        public PermisoEmpleados()
        {
            InitializeComponent();
        }

        private void PermisoEmpleados_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the list from scratch. Items.Clear drops earlier names, 'Ninguno' goes first at
        /// index 0, then one item per empleados row whose TieneUsuario is 'Y' and whose Estado is
        /// not 'Cancelado', in the order the reader returns them.
        /// </summary>
        public void CargarEmpleados()
        {
            MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlCommand comando = new MySqlCommand();
            comando = new MySqlCommand();
            comando.CommandType = CommandType.Text;
            comando.CommandText = "SELECT nombreUsuario FROM empleados WHERE  TieneUsuario='Y' and Estado  <> 'Cancelado' ";
            comando.Connection = conexion;
            conexion.Open();
            MySqlDataReader dr = comando.ExecuteReader();
            comboBoxEmpleados.Items.Clear();
            comboBoxEmpleados.Items.Add("Ninguno");
            while (dr.Read())
            {
                // The raw field object is added, so the ComboBox shows its text form, and that
                // displayed text is what later lookups compare with nombreUsuario.
                comboBoxEmpleados.Items.Add(dr[0]);
            }
            // Choosing index 0 raises SelectedIndexChanged, so the boxes are cleared and a lookup
            // for the name 'Ninguno' runs, which loads nothing unless a real row matches.
            comboBoxEmpleados.SelectedIndex = 0;
        }

        /// <summary>
        /// Only the placeholder text 'Ninguno' is refused here; any other text goes to Actualizar,
        /// which needs a matching empleados row to get an id.
        /// </summary>
        private void buttonAcualizar_Click(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                Actualizar();
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Reloads the boxes for the newly selected name in three steps: untick every direct
        /// CheckBox of panel2, find the employee id, then tick each box whose stored value is 'Y'.
        /// The reload only ever ticks, never unticks, so the first step is what leaves 'N' columns
        /// unticked, and when there is no employee or no privilegios row every box simply stays
        /// unticked.
        /// </summary>
        private void comboBoxEmpleados_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only direct children of panel2 are reset. The boxes inside groupBox1 and checkBox5,
            // which sits on the form itself, are never touched here. Unticking a box that has a
            // CheckedChanged handler also runs that handler, which writes nothing while
            // limpiando is set, so the newly selected user's stored values are not overwritten.
            limpiando = true;
            // cbMarcarTodos is among these children; if it was ticked, unticking it runs
            // cbMarcarTodos_CheckedChanged, which makes its own untick pass over panel2 while
            // limpiando is still set.
            foreach (Control item in panel2.Controls)
            {
                if (item is CheckBox)
                {
                    ((CheckBox)item).Checked = false;
                }
            }
            // Reset before the reload, so each box ticked below that has a CheckedChanged handler
            // also calls actualizarPermiso and writes 'Y' back into the column it was just read
            // from.
            limpiando = false;
            MySqlConnection conexio = new MySqlConnection(ConexionDB.obtenerConexion());
            // Parameterized lookup; if several empleados rows share the user name, Rows[0] below
            // takes the first one returned.
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT id FROM empleados WHERE nombreUsuario = @nombreUsuario", conexio);
            da.SelectCommand.Parameters.AddWithValue("@nombreUsuario", comboBoxEmpleados.Text);
            DataSet ds = new DataSet();
            da.Fill(ds);
            // With no matching employee all loading is skipped and the boxes keep the cleared
            // state.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // The id is turned to text and appended to the SQL. This select * is used to learn
                // whether a privilegios row exists and to read values by column name in the
                // matching loop.
                MySqlDataAdapter data = new MySqlDataAdapter("select *  FROM privilegios WHERE idEmpleado =" + ds.Tables[0].Rows[0][0].ToString(), conexio);
                DataSet see = new DataSet();
                // Repeats the placeholder test, so even an employee whose user name is 'Ninguno'
                // gets nothing loaded.
                if (comboBoxEmpleados.Text != "" && comboBoxEmpleados.Text != "Ninguno")
                {
                    data.Fill(see);
                    // No privilegios row for this id means no box is ticked.
                    if (see.Tables[0].Rows.Count > 0)
                    {
                        // SHOW COLUMNS gives one row per column, with the column name in its first
                        // field; these names are matched against control Names.
                        MySqlDataAdapter comando1 = new MySqlDataAdapter("SHOW COLUMNS FROM privilegios", conexio);
                        DataTable dt1 = new DataTable();
                        comando1.Fill(dt1);
                        // For each column name, every direct child of panel2 is scanned and the
                        // one whose Name equals it exactly (ordinal, case-sensitive ==) is ticked
                        // when the stored value is 'Y'. Only controls named after a column are
                        // reached here; the boxes read by position further down are set there.
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            foreach (Control item in panel2.Controls)
                            {
                                String nombre = dt1.Rows[i][0].ToString();
                                if (nombre == item.Name)
                                {
                                    // Anything other than exactly 'Y', such as 'N', a lowercase
                                    // 'y' or NULL, leaves the box as cleared.
                                    if (see.Tables[0].Rows[0][nombre].ToString() == "Y")
                                    {
                                        ((CheckBox)item).Checked = true;
                                    }
                                }
                            }
                        }
                        // Reads the same row again with a fixed column list, because the checks
                        // below address columns by position: 0 is VenderPorMayor, 13
                        // PrivilegiosVenderCaja, 29 PrivilegiosVerEmpleado, 57 privilegiosVerAno,
                        // and the last seven, enviar through conduce, are read by name. Inserting
                        // or moving a column in this list shifts every index below and ticks the
                        // wrong boxes.
                        data = new MySqlDataAdapter("select  VenderPorMayor, HacerDescuento, VerCaja, VerFactura, VerCliente,VerEmpleado,VerProveedores,VerInventario,VerAlertas,VerInform,VerAnulacion,VerDesembolso,VerConfiguracion,PrivilegiosVenderCaja,Privilegioscuadrar,cotizacion,PrivilegiosverFactura,PrivilegiosfacturaCompra,PrivilegiosHacerReciboIngreso,PrivilegiosHacerReciboEgreso,PrivilegiosHistorialCuentaPorPagar,PrivilegiosFacturaFormales,PrivilegiosHistorialCuentasCobrar,PrivilegiosHistorialFacturaCompra,PrivilegiosHistorialIngresos,PrivilegiosHistorialEgreso,PrivilegiosAgregarUsuario,PrivilegiosBuscarModificarUsurio,PrivilegiosAgregarEmpleado,PrivilegiosVerEmpleado,PrivilegiosAgregarProvedor,PrivilegiosVerProvedores,PrivilegiosVerInventario,PrivilegiosAgregarInventario,PrivilegiosActuralizarInventario,PrivilegiosAjusteProducto,PrivilegiosInformeGeneral,PrivilegiosReportedePagos,PrivilegiosReporteFacturas,PrivilegiosReporteFacturaCompra,PrivilegiosReportePagosFacturaCompra,PrivilegiosHacerDesembolso,PrivilegiosReporteDesembolso, privilegiosVerReporteFactura, NotaCredito, privilegiosDEBITOODEVOLUCION, privilegiosNOMINA, privilegiosCALCULLARPRESTACIONES, VerHistoriales, HistorialNotaCredito, HistorialDebitoDevolucion, VenderCredito, privilegiosHistorialDocumentoCancelado, privilegiosCobrar, privilegiosVerReporteCuadre, privilegiosEditarFondoInicio, privilegiosVerMes, privilegiosVerAno, enviar,cobrar, existenciaInventario,restarInventario,permitirCualquierPrecio,DescuentoCredito,conduce FROM privilegios WHERE idEmpleado =" + ds.Tables[0].Rows[0][0].ToString(), conexio);
                        see = new DataSet();
                        data.Fill(see);


                        // These seven columns are read by name, so their place at the end of the
                        // select list does not matter.
                        if (see.Tables[0].Rows[0]["conduce"].ToString() == "Y")
                        {
                            ckConduce.Checked = true;
                        }
                        if (see.Tables[0].Rows[0]["DescuentoCredito"].ToString() == "Y")
                        {
                            ckDescuentoCredito.Checked = true;
                        }
                        if (see.Tables[0].Rows[0]["existenciaInventario"].ToString() == "Y")
                        {
                            ckExistencia.Checked = true;
                        }
                        if (see.Tables[0].Rows[0]["restarInventario"].ToString() == "Y")
                        {
                            ckRestar.Checked = true;
                        }
                        if (see.Tables[0].Rows[0]["permitirCualquierPrecio"].ToString() == "Y")
                        {
                            ckIDescuentoIlimitado.Checked = true;
                        }
                        if (see.Tables[0].Rows[0]["enviar"].ToString() == "Y")
                        {
                            ckEnviar.Checked = true;
                        }
                        // This cobrar column belongs to ckCobrar; privilegiosCobrar at position 53
                        // is the one shown on checkBoxCobrar.
                        if (see.Tables[0].Rows[0]["cobrar"].ToString() == "Y")
                        {
                            ckCobrar.Checked = true;
                        }
                        // From here boxes are matched by position; for example Rows[0][2] is
                        // VerCaja, which Actualizar writes from checkBoxVerCaja.
                        if (see.Tables[0].Rows[0][0].ToString() == "Y")
                        {
                            checkBoxVenderPerMayor.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][1].ToString() == "Y")
                        {
                            checkBoxDescuento.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][2].ToString() == "Y")
                        {
                            checkBoxVerCaja.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][3].ToString() == "Y")
                        {
                            // Position 3 is VerFactura for checkBoxverFactura;
                            // PrivilegiosverFactura at position 16 belongs to
                            // checkBoxVerHitorialFactura instead.
                            checkBoxverFactura.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][4].ToString() == "Y")
                        {
                            checkBoxVerCliente.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][5].ToString() == "Y")
                        {
                            checkBoxVerEmpleado.Checked = true;
                        }
                        // Position 29 is PrivilegiosVerEmpleado, which Actualizar saves from
                        // checkBoxVerTodosEmpleado.
                        if (see.Tables[0].Rows[0][29].ToString() == "Y") { checkBoxVerTodosEmpleado.Checked = true; }
                        if (see.Tables[0].Rows[0][6].ToString() == "Y")
                        {
                            checkBoxVerProveedores.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][7].ToString() == "Y")
                        {
                            checkBoxVerInventario.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][8].ToString() == "Y")
                        {
                            checkBoxVerAlertas.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][9].ToString() == "Y")
                        {
                            checkBoxVerInform.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][10].ToString() == "Y")
                        {
                            checkBoxVerAnulacion.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][11].ToString() == "Y")
                        {
                            checkBoxVerDesembolso.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][12].ToString() == "Y")
                        {
                            checkBoxVerConfiguracion.Checked = true;
                        }
                        // Position 13, PrivilegiosVenderCaja, drives checkBox1Vender, not
                        // checkBoxVerCaja.
                        if (see.Tables[0].Rows[0][13].ToString() == "Y")
                        {
                            checkBox1Vender.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][14].ToString() == "Y")
                        {
                            checkBox1Cuadrar.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][15].ToString() == "Y")
                        {
                            checkBoxCotizacion.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][16].ToString() == "Y")
                        {
                            checkBoxVerHitorialFactura.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][17].ToString() == "Y")
                        {
                            checkBoxHacerFacturaCompra.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][18].ToString() == "Y")
                        {
                            checkBoxHacerReciboIngreso.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][19].ToString() == "Y")
                        {
                            checkBoxHacerReciboEgreso.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][20].ToString() == "Y")
                        {
                            checkBoxHistorialCuentasPorPagar.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][21].ToString() == "Y")
                        {
                            checkBoxHisturalFacturasFormales.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][22].ToString() == "Y")
                        {
                            checkBoxHistorialCuentasPorCobrar.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][23].ToString() == "Y")
                        {
                            checkBoxHistorialFactuaCompra.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][24].ToString() == "Y")
                        {
                            checkBoxHistorialIngresos.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][25].ToString() == "Y")
                        {
                            checkBoxHistorialEgresos.Checked = true;
                        }
                        // Positions 26 and 27 are PrivilegiosAgregarUsuario and
                        // PrivilegiosBuscarModificarUsurio, shown on the two Cliente boxes, which
                        // is also how Actualizar saves them.
                        if (see.Tables[0].Rows[0][26].ToString() == "Y")
                        {
                            checkBoxAgregarCliente.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][27].ToString() == "Y")
                        {
                            checkBoxModificarCliente.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][28].ToString() == "Y")
                        {
                            checkBoxAgregarEmpleado.Checked = true;
                        }
                        // Position 29 was handled earlier next to checkBoxVerEmpleado, so the
                        // sequence goes from 28 to 30.
                        if (see.Tables[0].Rows[0][30].ToString() == "Y")
                        {
                            checkBoxAgregarProveedor.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][31].ToString() == "Y")
                        {
                            checkBoxVerProceedoresCreados.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][32].ToString() == "Y")
                        {
                            checkBoxVerInventarioSub.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][33].ToString() == "Y")
                        {
                            checkBoxAgregarInventario.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][34].ToString() == "Y")
                        {
                            checkBoxActualizarInventario.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][35].ToString() == "Y")
                        {
                            checkBoxAjustarProducto.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][36].ToString() == "Y")
                        {
                            checkBoxInformGeneral.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][37].ToString() == "Y")
                        {
                            checkBoxReportePagos.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][38].ToString() == "Y")
                        {
                            checkBoxReporteFactura.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][39].ToString() == "Y")
                        {
                            checkBoxReporteFacturaCompra.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][40].ToString() == "Y")
                        {
                            checkBoxReportePagosFacturaCompra.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][41].ToString() == "Y")
                        {
                            checkBoxHacerDesembolso.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][42].ToString() == "Y")
                        {
                            checkBoxReporteDesembolso.Checked = true;
                        }
                        // Position 43, privilegiosVerReporteFactura, is shown on
                        // checkBoxSubVerReporte.
                        if (see.Tables[0].Rows[0][43].ToString() == "Y")
                        {
                            checkBoxSubVerReporte.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][44].ToString() == "Y")
                        {
                            checkBoxNotaCredito.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][45].ToString() == "Y")
                        {
                            checkBoxDebitoDebolucion.Checked = true;
                        }
                        // 46 is privilegiosNOMINA and 47 privilegiosCALCULLARPRESTACIONES, so
                        // checkBoxNomina comes before checkBoxCalPrestaciones here.
                        if (see.Tables[0].Rows[0][46].ToString() == "Y")
                        {
                            checkBoxNomina.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][47].ToString() == "Y")
                        {
                            checkBoxCalPrestaciones.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][48].ToString() == "Y")
                        {
                            checkBoxHistoriales.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][49].ToString() == "Y")
                        {
                            checkBoxHistorialNotaCredito.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][50].ToString() == "Y")
                        {
                            checkBoxHistorialDebitoDevolucion.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][51].ToString() == "Y")
                        {
                            checkBoxVenderACredito.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][52].ToString() == "Y")
                        {
                            checkBoxHistorialDocumentoCancelado.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][53].ToString() == "Y")
                        {
                            checkBoxCobrar.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][54].ToString() == "Y")
                        {
                            checkBoxVerReporteCuadre.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][55].ToString() == "Y")
                        {
                            checkBoxFondInicio.Checked = true;
                        }
                        if (see.Tables[0].Rows[0][56].ToString() == "Y")
                        {
                            checkBoxVerMes.Checked = true;
                        }
                        // 57 is the last positional column; positions 58 to 64 are the named
                        // columns checked at the top.
                        if (see.Tables[0].Rows[0][57].ToString() == "Y")
                        {
                            checkBoxVerAno.Checked = true;
                        }

                        // PrivilegiosAjusteProducto is the same column as position 35, so this can
                        // only repeat the tick already made.
                        if (see.Tables[0].Rows[0]["PrivilegiosAjusteProducto"].ToString() == "Y")
                        {
                            checkBoxAjustarProducto.Checked = true;
                        }


                    }

                }
        

            }
        }

        /// <summary>
        /// Saves the positional boxes in one statement. Every flag starts as 'N', becomes 'Y' when
        /// its box is ticked, and all of them overwrite the privilegios row of the selected
        /// employee, so a box the user never touched is still written with its current state. Boxes
        /// with their own CheckedChanged handler are not in this statement; they were written when
        /// toggled.
        /// </summary>
        private void Actualizar()
        {
            string venderPermayor = "N";
            string hacerDescuento = "N";
            string verCaja = "N";
            string verFactura = "N";
            string verCliente = "N";
            string verEmpleado = "N";
            string verProveedores = "N";
            string verInventario = "N";
            string verAlertas = "N";
            string verInform = "N";
            string verAnulacion = "N";
            string verDesembolso = "N";
            string verConfiguracion = "N";
            string privilegiosVenderCaja = "N";
            string privilegioscuadrar = "N";
            string cotizacion = "N";
            string verHitorialFactura = "N";
            string facturaCompra = "N";
            string privilegiosHacerReciboIngreso = "N";
            string privilegioSHacerReciboEgreso = "N";
            string privilegiosHistorialCuentasPorPagar = "N";
            string privilegiosHistorialFacturFormales = "N";
            string privilegiosHistorialCuentasCobrar = "N";
            string privilegiosHistorialFacturaCompra = "N";
            string privilegiosHistorialIngresos = "N";
            string privilegiosHistoraEgreso = "N";
            string privilegiosAgregarUsuario = "N";
            string privilegiosbuscarModificarUsuario = "N";
            string privilegiosAgregarEmpleado = "N";
            string privilegiosVerEmpleados = "N";
            string privilegiosAgregarProveedor = "N";
            string privilegiosVerProveedores = "N";
            string privilegiosVerInventario = "N";
            string privilegiosAgregarInventario = "N";
            string privilegiosActuralizarInventario = "N";
            string privilegiosAjusteProductos = "N";
            string privilegiosInformGeneral = "N";
            string privilegiosReporteDePagos = "N";
            string privilegiosReportefactura = "N";
            string privilegiosReporteFacturaCompra = "N";
            string privilegiosReportePagosFacturaCompra = "N";
            string privilegiosHacerDesembolso = "N";
            string privilegiosReporteDesmbolso = "N";
            string verReporteFactura = "N";
            string notaCredito = "N";
            string debitoDebolucion = "N";
            string nomina = "N";
            string prestaciones = "N";
            string verHistoriales = "N";
            string historialNotaCredito = "N";
            string historialDebitoDevolucion = "N";
            string venderCredito = "N";
            string historialDocumentoCancelado = "N";
            string cobrar = "N";
            string verReporteCuadre = "N";
            string fondoInicio = "N";
            string verMes = "N";
            string verAno = "N";
            string enviar = "N";
            string cobrarPedido = "N";
            string existenciaInventario = "N";
            string restarInventario = "N";
            string permitirCualquierPrecio = "N";
            string DescuentoCredito = "N";
            string conduce = "N";


            // The seven ck boxes go to the columns the loader reads by name; ckCobrar's value
            // travels as cobrarPedido into the column cobrar.
            if (ckConduce.Checked)
            {
                conduce = "Y";
            }
            if (ckDescuentoCredito.Checked)
            {
                DescuentoCredito = "Y";
            }
            if (ckIDescuentoIlimitado.Checked)
            {
                permitirCualquierPrecio = "Y";
            }
            if (ckExistencia.Checked)
            {
                existenciaInventario = "Y";
            }
            if (ckRestar.Checked)
            {
                restarInventario = "Y";
            }
            if (ckEnviar.Checked)
            {
                enviar = "Y";
            }
            if (ckCobrar.Checked)
            {
                cobrarPedido = "Y";
            }
            if (checkBoxVenderPerMayor.Checked)
            {
                venderPermayor = "Y";
            }
            if (checkBoxDescuento.Checked)
            {
                hacerDescuento = "Y";
            }
            if (checkBoxVerCaja.Checked)
            {
                verCaja = "Y";
            }
            if (checkBoxverFactura.Checked)
            {
                verFactura = "Y";
            }
            if (checkBoxVerCliente.Checked)
            {
                verCliente = "Y";
            }
            if (checkBoxVerEmpleado.Checked)
            {
                verEmpleado = "Y";
            }
            // checkBoxVerTodosEmpleado feeds PrivilegiosVerEmpleado, while checkBoxVerEmpleado
            // feeds VerEmpleado.
            if (checkBoxVerTodosEmpleado.Checked)
            { privilegiosVerEmpleados = "Y"; }
            if (checkBoxVerProveedores.Checked)
            {
                verProveedores = "Y";
            }
            if (checkBoxVerInventario.Checked)
            {
                verInventario = "Y";
            }
            if (checkBoxVerAlertas.Checked)
            {
                verAlertas = "Y";
            }
            if (checkBoxVerInform.Checked)
            {
                verInform = "Y";
            }
            if (checkBoxVerAnulacion.Checked)
            {
                verAnulacion = "Y";
            }
            if (checkBoxVerDesembolso.Checked)
            {
                verDesembolso = "Y";
            }
            // The source box is hidden, so its state comes only from the last load or from
            // cbMarcarTodos.
            if (checkBoxVerConfiguracion.Checked)
            {
                verConfiguracion = "Y";
            }
            if (checkBoxVerConfiguracion.Checked)
            {
                verConfiguracion = "Y";
            }
            // checkBox1Vender sets privilegiosVenderCaja; checkBoxVerCaja, checked earlier, sets
            // VerCaja.
            if (checkBox1Vender.Checked)
            {
                privilegiosVenderCaja = "Y";
            }
            if (checkBox1Cuadrar.Checked)
            {
                privilegioscuadrar = "Y";
            }
            if (checkBoxCotizacion.Checked)
            {
                cotizacion = "Y";
            }
            if (checkBoxVerHitorialFactura.Checked)
            {
                verHitorialFactura = "Y";
            }
            if (checkBoxHacerFacturaCompra.Checked)
            {
                facturaCompra = "Y";
            }
            if (checkBoxHacerReciboIngreso.Checked)
            {
                privilegiosHacerReciboIngreso = "Y";
            }
            if (checkBoxHacerReciboEgreso.Checked)
            {
                privilegioSHacerReciboEgreso = "Y";
            }
            if (checkBoxHistorialCuentasPorPagar.Checked)
            {
                privilegiosHistorialCuentasPorPagar = "Y";
            }
            if (checkBoxHistorialCuentasPorPagar.Checked)
            {
                privilegiosHistorialCuentasPorPagar = "Y";
            }
            if (checkBoxHisturalFacturasFormales.Checked)
            {
                privilegiosHistorialFacturFormales = "Y";
            }
            if (checkBoxHistorialCuentasPorCobrar.Checked)
            {
                privilegiosHistorialCuentasCobrar = "Y";
            }
            if (checkBoxHistorialFactuaCompra.Checked)
            {
                privilegiosHistorialFacturaCompra = "Y";
            }
            if (checkBoxHistorialIngresos.Checked)
            {
                privilegiosHistorialIngresos = "Y";
            }
            if (checkBoxHistorialEgresos.Checked)
            {
                privilegiosHistoraEgreso = "Y";
            }
            // The Cliente boxes feed the Usuario columns, matching positions 26 and 27 in the
            // loader.
            if (checkBoxAgregarCliente.Checked)
            {
                privilegiosAgregarUsuario = "Y";
            }
            if (checkBoxModificarCliente.Checked)
            {
                privilegiosbuscarModificarUsuario = "Y";
            }
            if (checkBoxAgregarEmpleado.Checked)
            {
                privilegiosAgregarEmpleado = "Y";
            }
            if (checkBoxVerEmpleado.Checked)
            {
                verEmpleado = "Y";
            }
            if (checkBoxVerTodosEmpleado.Checked)
            { privilegiosVerEmpleados = "Y"; }
            if (checkBoxAgregarProveedor.Checked)
            {
                privilegiosAgregarProveedor = "Y";
            }
            if (checkBoxVerProceedoresCreados.Checked)
            {
                privilegiosVerProveedores = "Y";
            }
            if (checkBoxVerInventarioSub.Checked)
            {
                privilegiosVerInventario = "Y";
            }
            if (checkBoxAgregarInventario.Checked)
            {
                privilegiosAgregarInventario = "Y";
            }
            if (checkBoxActualizarInventario.Checked)
            {
                privilegiosActuralizarInventario = "Y";
            }
            if (checkBoxAjustarProducto.Checked)
            {
                privilegiosAjusteProductos = "Y";
            }
            if (checkBoxInformGeneral.Checked)
            {
                privilegiosInformGeneral = "Y";
            }
            if (checkBoxReportePagos.Checked)
            {
                privilegiosReporteDePagos = "Y";
            }
            if (checkBoxReporteFactura.Checked)
            {
                privilegiosReportefactura = "Y";
            }
            if (checkBoxReporteFacturaCompra.Checked)
            {
                privilegiosReporteFacturaCompra = "Y";
            }
            if (checkBoxReportePagosFacturaCompra.Checked)
            {
                privilegiosReportePagosFacturaCompra = "Y";
            }
            if (checkBoxHacerDesembolso.Checked)
            {
                privilegiosHacerDesembolso = "Y";
            }
            if (checkBoxReporteDesembolso.Checked)
            {
                privilegiosReporteDesmbolso = "Y";
            }
            // checkBoxSubVerReporte is saved as PrivilegiosVerReporteFactura.
            if (checkBoxSubVerReporte.Checked)
            {
                verReporteFactura = "Y";
            }
            if (checkBoxNotaCredito.Checked)
            {
                notaCredito = "Y";
            }
            if (checkBoxDebitoDebolucion.Checked)
            {
                debitoDebolucion = "Y";
            }
            if (checkBoxNomina.Checked)
            {
                nomina = "Y";
            }
            if (checkBoxCalPrestaciones.Checked)
            {
                prestaciones = "Y";
            }
            if (checkBoxHistoriales.Checked)
            {
                verHistoriales = "Y";
            }
            if (checkBoxHistorialNotaCredito.Checked)
            {
                historialNotaCredito = "Y";
            }
            if (checkBoxHistorialDebitoDevolucion.Checked)
            {
                historialDebitoDevolucion = "Y";
            }
            if (checkBoxVenderACredito.Checked)
            {
                venderCredito = "Y";
            }
            if (checkBoxHistorialDocumentoCancelado.Checked)
            {
                historialDocumentoCancelado = "Y";
            }
            if (checkBoxCobrar.Checked)
            {
                cobrar = "Y";
            }
            if (checkBoxVerReporteCuadre.Checked)
            {
                verReporteCuadre = "Y";
            }
            if (checkBoxFondInicio.Checked)
            {
                fondoInicio = "Y";
            }
            if (checkBoxVerMes.Checked)
            {
                verMes = "Y";
            }
            if (checkBoxVerAno.Checked)
            {
                verAno = "Y";
            }
            // The id is looked up again from the text selected now instead of being kept from the
            // load; if no empleados row matches, Rows[0] throws before anything is updated.
            MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT id FROM empleados WHERE nombreUsuario = @nombreUsuario", conexion);
            da.SelectCommand.Parameters.AddWithValue("@nombreUsuario", comboBoxEmpleados.Text);
            DataSet ds = new DataSet();
            da.Fill(ds);
            MySqlCommand com = new MySqlCommand();
            // Each flag is quoted into the SET list and the id is appended to WHERE; the flag
            // values can only be 'Y' or 'N'. The list names cobrar twice, both times with
            // cobrarPedido. If the employee has no privilegios row, the UPDATE matches nothing and
            // no row is created.
            com.CommandText = "UPDATE privilegios SET descuentoCredito='"+ DescuentoCredito + "' , permitirCualquierPrecio ='"+ permitirCualquierPrecio + "',   existenciaInventario ='"+existenciaInventario+"', restarInventario = '"+ restarInventario + "',    enviar = '"+enviar + "', cobrar = '" + cobrarPedido + "',  VenderPorMayor ='"+venderPermayor+"',HacerDescuento= '"+hacerDescuento+"',VerCaja= '"+verCaja+"',VerFactura= '"+verFactura+
                "',VerCliente= '"+verCliente+"',VerEmpleado= '"+verEmpleado+"',VerProveedores= '"+verProveedores+"',VerInventario= '"+verInventario+"',VerAlertas= '"+verAlertas+"',VerInform= '"+verInform+"',VerAnulacion= '"+verAnulacion+
                "',VerDesembolso= '"+verDesembolso+"',VerConfiguracion= '"+verConfiguracion+"', privilegiosVenderCaja= '"+privilegiosVenderCaja+"', privilegioscuadrar= '"+privilegioscuadrar+"',cotizacion= '"+cotizacion+"',PrivilegiosverFactura= '"+verHitorialFactura
                +"', privilegiosfacturaCompra= '"+facturaCompra+"', privilegiosHacerReciboIngreso= '"+privilegiosHacerReciboIngreso+"', privilegiosHacerReciboEgreso= '"+privilegioSHacerReciboEgreso+"',  privilegiosHistorialCuentaPorPagar= '"+privilegiosHistorialCuentasPorPagar+
                "',PrivilegiosFacturaFormales= '"+privilegiosHistorialFacturFormales+"',PrivilegiosHistorialCuentasCobrar= '"+privilegiosHistorialCuentasCobrar+"' , privilegiosHistorialFacturaCompra = '"+privilegiosHistorialFacturaCompra+
                "', privilegiosHistorialIngresos= '" + privilegiosHistorialIngresos+ "' ,PrivilegiosHistorialEgreso= '"+privilegiosHistoraEgreso+"',PrivilegiosAgregarUsuario= '"+privilegiosAgregarUsuario+"', privilegiosBuscarModificarUsurio= '"+privilegiosbuscarModificarUsuario+
                "', privilegiosAgregarEmpleado= '"+privilegiosAgregarEmpleado+"',PrivilegiosVerEmpleado= '"+privilegiosVerEmpleados+"', privilegiosAgregarProvedor= '"+privilegiosAgregarProveedor+"', privilegiosVerProvedores= '"+privilegiosVerProveedores+
                "',  privilegiosVerInventario= '"+privilegiosVerInventario+"', privilegiosAgregarInventario= '"+privilegiosAgregarInventario+"',PrivilegiosActuralizarInventario= '"+privilegiosActuralizarInventario+"',  privilegiosAjusteProducto= '"+privilegiosAjusteProductos+
                "', privilegiosInformeGeneral= '"+privilegiosInformGeneral+"',  privilegiosReportedePagos= '"+privilegiosReporteDePagos+"', privilegiosReporteFacturas= '"+privilegiosReportefactura+"',PrivilegiosReporteFacturaCompra= '"+privilegiosReporteFacturaCompra+"',PrivilegiosReportePagosFacturaCompra= '"+privilegiosReportePagosFacturaCompra+"', privilegiosHacerDesembolso= '"+privilegiosHacerDesembolso+"',PrivilegiosReporteDesembolso= '"+privilegiosReporteDesmbolso+
                "',PrivilegiosVerReporteFactura='"+verReporteFactura+"', NotaCredito='"+notaCredito+
                "', privilegiosDEBITOODEVOLUCION= '"+debitoDebolucion+"',PrivilegiosNOMINA='"+nomina+"', privilegiosCALCULLARPRESTACIONES= '"+prestaciones +"',VerHistoriales='"+verHistoriales+"', HistorialNotaCredito='"+historialNotaCredito+"', HistorialDebitoDevolucion='"+historialDebitoDevolucion+"', VenderCredito='"+venderCredito+
                "', privilegiosHistorialDocumentoCancelado='"+historialDocumentoCancelado+"', privilegiosCobrar='"+cobrar+"',PrivilegiosVerReporteCuadre='"+verReporteCuadre+ "',PrivilegiosEditarFondoInicio='"+fondoInicio+"', privilegiosVerMes='"+verMes+ "', privilegiosVerAno='" +verAno +"', conduce = '" + conduce + "' , cobrar = '" + cobrarPedido + "' WHERE idEmpleado = " + ds.Tables[0].Rows[0][0].ToString();
            // Echoes the full statement to the console output.
            Console.WriteLine(com.CommandText);
            com.CommandType = CommandType.Text;
            com.Connection = conexion;
            conexion.Open();
            // The affected-row count is discarded, so the message below appears whether zero or
            // one row changed.
            com.ExecuteNonQuery();
            conexion.Close();
            // MessageBox.Show is modal, so InsertarRegistro runs only after the user closes this
            // message.
            MessageBox.Show("Privilegios Actualizados");
            // Passes the employee id as an int, parsed from the same text that went into the WHERE
            // clause, along with ' UPDATE ' and the table name.
            FuncionesPropias.InsertarRegistro(int.Parse(ds.Tables[0].Rows[0][0].ToString()), " UPDATE ", "privilegios");
        }

        /// <summary>
        /// Sets every direct CheckBox in panel2 to this box's state, including the hidden
        /// checkBoxVerConfiguracion. Boxes with their own handler write to the database at once,
        /// one UPDATE each through actualizarPermiso, while the rest wait for Actualizar. With
        /// 'Ninguno' selected nothing else changes, and when the box is cleared during a new
        /// selection, limpiando keeps its pass from writing.
        /// </summary>
        private void cbMarcarTodos_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                if (cbMarcarTodos.Checked)
                {
                    foreach (Control item in panel2.Controls)
                    {
                        if (item is CheckBox)
                        {
                            ((CheckBox)item).Checked = true;
                        }
                    }
                }
                else
                {
                    foreach (Control item in panel2.Controls)
                    {
                        if (item is CheckBox)
                        {
                            ((CheckBox)item).Checked = false;
                        }
                    }
                }
            }
        }

        private void checkBoxVerAnulacion_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handlers of this shape, one per panel2 box that writes immediately, pass the sender's
        /// Name as the privilegios column; for this box that Name is 'SubirFacturaOnline', not the
        /// handler's name.
        /// </summary>
        private void ckSubirFacturaOnline_CheckedChanged(object sender, EventArgs e)
        {
            // This test runs before actualizarPermiso checks limpiando, so when the selection
            // moves to 'Ninguno', including through CargarEmpleados, the clearing loop makes this
            // message appear once for each such box that was ticked.
            if (comboBoxEmpleados.Text != "Ninguno")
            {                
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }


        /// <summary>
        /// Sets the privilegios column named by 'nombre' to 'Y' or 'N' for the selected user. The
        /// column name goes into the SQL text as is, so it must be a real column name, which the
        /// callers supply from their control Name. If no empleados row matches the selected name,
        /// reading Rows[0] throws, and an employee without a privilegios row gets no change.
        /// Nothing is written while limpiando is set.
        /// </summary>
        private void actualizarPermiso(string nombre, Boolean activo)
        {
            if (limpiando)
            {
                return;
            }
            MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion());
            // Every toggle repeats the id lookup and opens a new connection, so each click is one
            // SELECT plus one UPDATE.
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT id FROM empleados WHERE nombreUsuario = @nombreUsuario", conexion);
            da.SelectCommand.Parameters.AddWithValue("@nombreUsuario", comboBoxEmpleados.Text);
            DataSet ds = new DataSet();
            da.Fill(ds);
            MySqlCommand com = new MySqlCommand();
            // Example: ticking pagosOnline for an employee whose id is 7 runs UPDATE privilegios
            // SET pagosOnline ='Y' WHERE idEmpleado = 7; unticking it writes 'N' instead.
            if (activo)
            {
                com.CommandText = "UPDATE privilegios SET " + nombre + "  ='Y'   WHERE idEmpleado = " + ds.Tables[0].Rows[0][0].ToString();
            }
            else
            {
                com.CommandText = "UPDATE privilegios SET " + nombre + "  ='N'   WHERE idEmpleado = " + ds.Tables[0].Rows[0][0].ToString();
            }
            Console.WriteLine(com.CommandText);
            com.CommandType = CommandType.Text;
            com.Connection = conexion;
            conexion.Open();
            com.ExecuteNonQuery();
            conexion.Close();

        }

        /// <summary>
        /// Same immediate write, here to the FacturaOnline column, whenever the box changes and a
        /// real name is selected.
        /// </summary>
        private void FacturaOnline_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the VentasVendedores column at once on every change.
        /// </summary>
        private void VentasVendedores_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the preventas column at once; the lowercase Name is the column name that is used.
        /// </summary>
        private void preventas_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the SolicitudCredito column at once on every change.
        /// </summary>
        private void SolicitudCredito_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }
        
        /// <summary>
        /// Writes the SubirOnlineCliente column; its label reads 'Subir Online', the same text as
        /// two other boxes, so the Name is what tells them apart.
        /// </summary>
        private void SubirOnlineCliente_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the ListaClientes column at once on every change.
        /// </summary>
        private void ListaClientes_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the SubirEmpleado column at once on every change.
        /// </summary>
        private void SubirEmpleado_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the ListaEmpleados column at once on every change.
        /// </summary>
        private void ListaEmpleados_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the SubirOnlineArticulo column, the inventory-side 'Subir Online' box.
        /// </summary>
        private void SubirOnlineArticulo_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the ReporteVetaArticulo column; the Name's spelling, not the label 'Reporte Venta
        /// Articulo', decides the column.
        /// </summary>
        private void ReporteVetaArticulo_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the InformeEgreso column at once on every change.
        /// </summary>
        private void InformeEgreso_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the ReporteVentas column at once on every change.
        /// </summary>
        private void ReporteVentas_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the configActualizar column; it is unrelated to the Actualizar button, which
        /// calls Actualizar.
        /// </summary>
        private void configActualizar_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the CongGeneral column, labelled 'General'.
        /// </summary>
        private void CongGeneral_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the Privilegios column, labelled 'Privilegios'.
        /// </summary>
        private void Privilegios_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the ConfNCF column, labelled 'NCF'.
        /// </summary>
        private void ConfNCF_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the ConfImpresora column at once on every change.
        /// </summary>
        private void ConfImpresora_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the configTBIS column, labelled 'TBIS'.
        /// </summary>
        private void configTBIS_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the FormatosCompra column at once on every change.
        /// </summary>
        private void FormatosCompra_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the CopiaSeguridad column at once on every change.
        /// </summary>
        private void CopiaSeguridad_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the hitorialVentasVendedores column; the Name's spelling is the column name that
        /// is used.
        /// </summary>
        private void hitorialVentasVendedores_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the pagosOnline column at once on every change.
        /// </summary>
        private void pagosOnline_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Writes the ListaProveedores column at once on every change.
        /// </summary>
        private void ListaProveedores_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBoxEmpleados.Text != "Ninguno")
            {
                CheckBox c1 = (CheckBox)sender;
                actualizarPermiso(c1.Name, c1.Checked);
            }
            else
            {
                MessageBox.Show("Debe selecionar un empleado");
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing and then lets Form.Dispose release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires the controls, and so decides which boxes the logic above
        /// reaches: comboBoxEmpleados, cbMarcarTodos and every CheckBox except the three inside
        /// groupBox1 and checkBox5 are direct children of panel2. Each Name set here is also a
        /// database column name for the matching loop and for actualizarPermiso, so renaming a
        /// handled box changes which column it reads and writes.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            buttonAcualizar = new Button();
            label1 = new Label();
            checkBoxVenderPerMayor = new CheckBox();
            checkBoxDescuento = new CheckBox();
            checkBoxverFactura = new CheckBox();
            checkBoxVerCliente = new CheckBox();
            checkBoxVerEmpleado = new CheckBox();
            checkBoxVerProveedores = new CheckBox();
            checkBoxVerInventario = new CheckBox();
            checkBoxVerAlertas = new CheckBox();
            checkBoxVerInform = new CheckBox();
            checkBoxVerAnulacion = new CheckBox();
            checkBox1Vender = new CheckBox();
            checkBoxVerDesembolso = new CheckBox();
            checkBoxVerConfiguracion = new CheckBox();
            comboBoxEmpleados = new ComboBox();
            checkBox1Cuadrar = new CheckBox();
            checkBoxCotizacion = new CheckBox();
            checkBoxHacerDesembolso = new CheckBox();
            checkBoxReporteDesembolso = new CheckBox();
            checkBoxVerHitorialFactura = new CheckBox();
            checkBoxHacerFacturaCompra = new CheckBox();
            checkBoxHacerReciboIngreso = new CheckBox();
            checkBoxHacerReciboEgreso = new CheckBox();
            checkBoxHistorialCuentasPorPagar = new CheckBox();
            checkBoxHisturalFacturasFormales = new CheckBox();
            checkBoxHistorialCuentasPorCobrar = new CheckBox();
            checkBoxHistorialFactuaCompra = new CheckBox();
            checkBoxHistorialIngresos = new CheckBox();
            checkBoxHistorialEgresos = new CheckBox();
            checkBoxAgregarCliente = new CheckBox();
            checkBoxModificarCliente = new CheckBox();
            checkBoxAgregarEmpleado = new CheckBox();
            checkBoxVerTodosEmpleado = new CheckBox();
            checkBoxAgregarProveedor = new CheckBox();
            checkBoxVerProceedoresCreados = new CheckBox();
            checkBoxVerInventarioSub = new CheckBox();
            checkBoxAgregarInventario = new CheckBox();
            checkBoxActualizarInventario = new CheckBox();
            checkBoxAjustarProducto = new CheckBox();
            checkBoxInformGeneral = new CheckBox();
            checkBoxReportePagos = new CheckBox();
            checkBoxReporteFactura = new CheckBox();
            checkBoxReporteFacturaCompra = new CheckBox();
            checkBoxReportePagosFacturaCompra = new CheckBox();
            panel2 = new Panel();
            ListaProveedores = new CheckBox();
            pagosOnline = new CheckBox();
            hitorialVentasVendedores = new CheckBox();
            configActualizar = new CheckBox();
            CopiaSeguridad = new CheckBox();
            FormatosCompra = new CheckBox();
            configTBIS = new CheckBox();
            ConfImpresora = new CheckBox();
            ConfNCF = new CheckBox();
            Privilegios = new CheckBox();
            CongGeneral = new CheckBox();
            ReporteVentas = new CheckBox();
            InformeEgreso = new CheckBox();
            ReporteVetaArticulo = new CheckBox();
            SubirOnlineArticulo = new CheckBox();
            ListaEmpleados = new CheckBox();
            SubirEmpleado = new CheckBox();
            ListaClientes = new CheckBox();
            SubirOnlineCliente = new CheckBox();
            SolicitudCredito = new CheckBox();
            preventas = new CheckBox();
            VentasVendedores = new CheckBox();
            FacturaOnline = new CheckBox();
            SubirFacturaOnline = new CheckBox();
            ckConduce = new CheckBox();
            groupBox1 = new GroupBox();
            checkBox4 = new CheckBox();
            checkBox3 = new CheckBox();
            checkBox1 = new CheckBox();
            ckDescuentoCredito = new CheckBox();
            ckIDescuentoIlimitado = new CheckBox();
            ckExistencia = new CheckBox();
            ckRestar = new CheckBox();
            ckEnviar = new CheckBox();
            ckCobrar = new CheckBox();
            cbMarcarTodos = new CheckBox();
            checkBoxVenderACredito = new CheckBox();
            checkBoxCobrar = new CheckBox();
            checkBoxVerAno = new CheckBox();
            checkBoxVerMes = new CheckBox();
            checkBoxFondInicio = new CheckBox();
            checkBoxVerReporteCuadre = new CheckBox();
            checkBoxHistorialDocumentoCancelado = new CheckBox();
            checkBoxVerCaja = new CheckBox();
            checkBoxHistorialDebitoDevolucion = new CheckBox();
            checkBoxHistorialNotaCredito = new CheckBox();
            checkBoxHistoriales = new CheckBox();
            checkBoxDebitoDebolucion = new CheckBox();
            checkBoxNotaCredito = new CheckBox();
            checkBoxSubVerReporte = new CheckBox();
            checkBoxCalPrestaciones = new CheckBox();
            checkBoxNomina = new CheckBox();
            checkBox5 = new CheckBox();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.ControlDarkDark;
            panel1.Controls.Add(buttonAcualizar);
            panel1.Controls.Add(label1);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(4, 3, 4, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(1399, 112);
            panel1.TabIndex = 1;
            // 
            // buttonAcualizar
            // 
            buttonAcualizar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonAcualizar.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            buttonAcualizar.Location = new Point(1244, 16);
            buttonAcualizar.Margin = new Padding(4, 3, 4, 3);
            buttonAcualizar.Name = "buttonAcualizar";
            buttonAcualizar.Size = new Size(141, 47);
            buttonAcualizar.TabIndex = 4;
            buttonAcualizar.Text = "Actualizar";
            buttonAcualizar.UseVisualStyleBackColor = true;
            buttonAcualizar.Click += new EventHandler(buttonAcualizar_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 21.75F, FontStyle.Bold, GraphicsUnit.Point);
            label1.ForeColor = Color.White;
            label1.Location = new Point(4, 10);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(327, 40);
            label1.TabIndex = 13;
            label1.Text = "Permiso de Empleados";
            // 
            // checkBoxVenderPerMayor
            // 
            checkBoxVenderPerMayor.AutoSize = true;
            checkBoxVenderPerMayor.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxVenderPerMayor.Location = new Point(58, 192);
            checkBoxVenderPerMayor.Margin = new Padding(4, 3, 4, 3);
            checkBoxVenderPerMayor.Name = "checkBoxVenderPerMayor";
            checkBoxVenderPerMayor.Size = new Size(186, 24);
            checkBoxVenderPerMayor.TabIndex = 2;
            checkBoxVenderPerMayor.Text = "Vender a Por Mayor";
            checkBoxVenderPerMayor.UseVisualStyleBackColor = true;
            // 
            // checkBoxDescuento
            // 
            checkBoxDescuento.AutoSize = true;
            checkBoxDescuento.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxDescuento.Location = new Point(58, 226);
            checkBoxDescuento.Margin = new Padding(4, 3, 4, 3);
            checkBoxDescuento.Name = "checkBoxDescuento";
            checkBoxDescuento.Size = new Size(165, 24);
            checkBoxDescuento.TabIndex = 2;
            checkBoxDescuento.Text = "Hacer descuento";
            checkBoxDescuento.UseVisualStyleBackColor = true;
            // 
            // checkBoxverFactura
            // 
            checkBoxverFactura.AutoSize = true;
            checkBoxverFactura.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxverFactura.Location = new Point(15, 525);
            checkBoxverFactura.Margin = new Padding(4, 3, 4, 3);
            checkBoxverFactura.Name = "checkBoxverFactura";
            checkBoxverFactura.Size = new Size(99, 24);
            checkBoxverFactura.TabIndex = 2;
            checkBoxverFactura.Text = "Facturas";
            checkBoxverFactura.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerCliente
            // 
            checkBoxVerCliente.AutoSize = true;
            checkBoxVerCliente.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxVerCliente.Location = new Point(420, 54);
            checkBoxVerCliente.Margin = new Padding(4, 3, 4, 3);
            checkBoxVerCliente.Name = "checkBoxVerCliente";
            checkBoxVerCliente.Size = new Size(89, 24);
            checkBoxVerCliente.TabIndex = 2;
            checkBoxVerCliente.Text = "Cliente ";
            checkBoxVerCliente.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerEmpleado
            // 
            checkBoxVerEmpleado.AutoSize = true;
            checkBoxVerEmpleado.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxVerEmpleado.Location = new Point(416, 226);
            checkBoxVerEmpleado.Margin = new Padding(4, 3, 4, 3);
            checkBoxVerEmpleado.Name = "checkBoxVerEmpleado";
            checkBoxVerEmpleado.Size = new Size(113, 24);
            checkBoxVerEmpleado.TabIndex = 2;
            checkBoxVerEmpleado.Text = "Empleado ";
            checkBoxVerEmpleado.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerProveedores
            // 
            checkBoxVerProveedores.AutoSize = true;
            checkBoxVerProveedores.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxVerProveedores.Location = new Point(420, 407);
            checkBoxVerProveedores.Margin = new Padding(4, 3, 4, 3);
            checkBoxVerProveedores.Name = "checkBoxVerProveedores";
            checkBoxVerProveedores.Size = new Size(128, 24);
            checkBoxVerProveedores.TabIndex = 2;
            checkBoxVerProveedores.Text = "Proveedores";
            checkBoxVerProveedores.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerInventario
            // 
            checkBoxVerInventario.AutoSize = true;
            checkBoxVerInventario.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxVerInventario.Location = new Point(420, 580);
            checkBoxVerInventario.Margin = new Padding(4, 3, 4, 3);
            checkBoxVerInventario.Name = "checkBoxVerInventario";
            checkBoxVerInventario.Size = new Size(108, 24);
            checkBoxVerInventario.TabIndex = 2;
            checkBoxVerInventario.Text = "Inventario";
            checkBoxVerInventario.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerAlertas
            // 
            checkBoxVerAlertas.AutoSize = true;
            checkBoxVerAlertas.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxVerAlertas.Location = new Point(785, 750);
            checkBoxVerAlertas.Margin = new Padding(4, 3, 4, 3);
            checkBoxVerAlertas.Name = "checkBoxVerAlertas";
            checkBoxVerAlertas.Size = new Size(113, 24);
            checkBoxVerAlertas.TabIndex = 2;
            checkBoxVerAlertas.Text = "VerAlertas";
            checkBoxVerAlertas.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerInform
            // 
            checkBoxVerInform.AutoSize = true;
            checkBoxVerInform.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxVerInform.Location = new Point(747, 54);
            checkBoxVerInform.Margin = new Padding(4, 3, 4, 3);
            checkBoxVerInform.Name = "checkBoxVerInform";
            checkBoxVerInform.Size = new Size(90, 24);
            checkBoxVerInform.TabIndex = 2;
            checkBoxVerInform.Text = "Informe";
            checkBoxVerInform.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerAnulacion
            // 
            checkBoxVerAnulacion.AutoSize = true;
            checkBoxVerAnulacion.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxVerAnulacion.Location = new Point(786, 784);
            checkBoxVerAnulacion.Margin = new Padding(4, 3, 4, 3);
            checkBoxVerAnulacion.Name = "checkBoxVerAnulacion";
            checkBoxVerAnulacion.Size = new Size(112, 24);
            checkBoxVerAnulacion.TabIndex = 2;
            checkBoxVerAnulacion.Text = "Anulacion ";
            checkBoxVerAnulacion.UseVisualStyleBackColor = true;
            checkBoxVerAnulacion.CheckedChanged += new EventHandler(checkBoxVerAnulacion_CheckedChanged);
            // 
            // checkBox1Vender
            // 
            checkBox1Vender.AutoSize = true;
            checkBox1Vender.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBox1Vender.Location = new Point(58, 89);
            checkBox1Vender.Margin = new Padding(4, 3, 4, 3);
            checkBox1Vender.Name = "checkBox1Vender";
            checkBox1Vender.Size = new Size(96, 24);
            checkBox1Vender.TabIndex = 2;
            checkBox1Vender.Text = "Facturar";
            checkBox1Vender.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerDesembolso
            // 
            checkBoxVerDesembolso.AutoSize = true;
            checkBoxVerDesembolso.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxVerDesembolso.Location = new Point(31, 1010);
            checkBoxVerDesembolso.Margin = new Padding(4, 3, 4, 3);
            checkBoxVerDesembolso.Name = "checkBoxVerDesembolso";
            checkBoxVerDesembolso.Size = new Size(132, 24);
            checkBoxVerDesembolso.TabIndex = 2;
            checkBoxVerDesembolso.Text = "Desembolso ";
            checkBoxVerDesembolso.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerConfiguracion
            // 
            checkBoxVerConfiguracion.AutoSize = true;
            checkBoxVerConfiguracion.CausesValidation = false;
            checkBoxVerConfiguracion.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxVerConfiguracion.Location = new Point(786, 819);
            checkBoxVerConfiguracion.Margin = new Padding(4, 3, 4, 3);
            checkBoxVerConfiguracion.Name = "checkBoxVerConfiguracion";
            checkBoxVerConfiguracion.Size = new Size(144, 24);
            checkBoxVerConfiguracion.TabIndex = 2;
            checkBoxVerConfiguracion.Text = "Configuracion ";
            checkBoxVerConfiguracion.UseVisualStyleBackColor = true;
            checkBoxVerConfiguracion.Visible = false;
            // 
            // comboBoxEmpleados
            // 
            comboBoxEmpleados.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEmpleados.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            comboBoxEmpleados.FormattingEnabled = true;
            comboBoxEmpleados.Location = new Point(15, 14);
            comboBoxEmpleados.Margin = new Padding(4, 3, 4, 3);
            comboBoxEmpleados.Name = "comboBoxEmpleados";
            comboBoxEmpleados.Size = new Size(257, 28);
            comboBoxEmpleados.TabIndex = 3;
            comboBoxEmpleados.SelectedIndexChanged += new EventHandler(comboBoxEmpleados_SelectedIndexChanged);
            // 
            // checkBox1Cuadrar
            // 
            checkBox1Cuadrar.AutoSize = true;
            checkBox1Cuadrar.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBox1Cuadrar.Location = new Point(52, 961);
            checkBox1Cuadrar.Margin = new Padding(4, 3, 4, 3);
            checkBox1Cuadrar.Name = "checkBox1Cuadrar";
            checkBox1Cuadrar.Size = new Size(92, 24);
            checkBox1Cuadrar.TabIndex = 2;
            checkBox1Cuadrar.Text = "Cuadrar";
            checkBox1Cuadrar.UseVisualStyleBackColor = true;
            // 
            // checkBoxCotizacion
            // 
            checkBoxCotizacion.AutoSize = true;
            checkBoxCotizacion.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxCotizacion.Location = new Point(58, 122);
            checkBoxCotizacion.Margin = new Padding(4, 3, 4, 3);
            checkBoxCotizacion.Name = "checkBoxCotizacion";
            checkBoxCotizacion.Size = new Size(112, 24);
            checkBoxCotizacion.TabIndex = 2;
            checkBoxCotizacion.Text = "Cotizacion";
            checkBoxCotizacion.UseVisualStyleBackColor = true;
            // 
            // checkBoxHacerDesembolso
            // 
            checkBoxHacerDesembolso.AutoSize = true;
            checkBoxHacerDesembolso.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxHacerDesembolso.Location = new Point(72, 1045);
            checkBoxHacerDesembolso.Margin = new Padding(4, 3, 4, 3);
            checkBoxHacerDesembolso.Name = "checkBoxHacerDesembolso";
            checkBoxHacerDesembolso.Size = new Size(180, 24);
            checkBoxHacerDesembolso.TabIndex = 2;
            checkBoxHacerDesembolso.Text = "Hacer Desembolso";
            checkBoxHacerDesembolso.UseVisualStyleBackColor = true;
            // 
            // checkBoxReporteDesembolso
            // 
            checkBoxReporteDesembolso.AutoSize = true;
            checkBoxReporteDesembolso.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxReporteDesembolso.Location = new Point(72, 1079);
            checkBoxReporteDesembolso.Margin = new Padding(4, 3, 4, 3);
            checkBoxReporteDesembolso.Name = "checkBoxReporteDesembolso";
            checkBoxReporteDesembolso.Size = new Size(197, 24);
            checkBoxReporteDesembolso.TabIndex = 2;
            checkBoxReporteDesembolso.Text = "Reporte Desembolso";
            checkBoxReporteDesembolso.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerHitorialFactura
            // 
            checkBoxVerHitorialFactura.AutoSize = true;
            checkBoxVerHitorialFactura.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxVerHitorialFactura.Location = new Point(55, 560);
            checkBoxVerHitorialFactura.Margin = new Padding(4, 3, 4, 3);
            checkBoxVerHitorialFactura.Name = "checkBoxVerHitorialFactura";
            checkBoxVerHitorialFactura.Size = new Size(127, 24);
            checkBoxVerHitorialFactura.TabIndex = 2;
            checkBoxVerHitorialFactura.Text = "Ver facturas";
            checkBoxVerHitorialFactura.UseVisualStyleBackColor = true;
            // 
            // checkBoxHacerFacturaCompra
            // 
            checkBoxHacerFacturaCompra.AutoSize = true;
            checkBoxHacerFacturaCompra.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxHacerFacturaCompra.Location = new Point(58, 157);
            checkBoxHacerFacturaCompra.Margin = new Padding(4, 3, 4, 3);
            checkBoxHacerFacturaCompra.Name = "checkBoxHacerFacturaCompra";
            checkBoxHacerFacturaCompra.Size = new Size(232, 24);
            checkBoxHacerFacturaCompra.TabIndex = 2;
            checkBoxHacerFacturaCompra.Text = "Hacer Factura de compra";
            checkBoxHacerFacturaCompra.UseVisualStyleBackColor = true;
            // 
            // checkBoxHacerReciboIngreso
            // 
            checkBoxHacerReciboIngreso.AutoSize = true;
            checkBoxHacerReciboIngreso.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxHacerReciboIngreso.Location = new Point(55, 629);
            checkBoxHacerReciboIngreso.Margin = new Padding(4, 3, 4, 3);
            checkBoxHacerReciboIngreso.Name = "checkBoxHacerReciboIngreso";
            checkBoxHacerReciboIngreso.Size = new Size(228, 24);
            checkBoxHacerReciboIngreso.TabIndex = 2;
            checkBoxHacerReciboIngreso.Text = "Hacer Recibo de Ingreso";
            checkBoxHacerReciboIngreso.UseVisualStyleBackColor = true;
            // 
            // checkBoxHacerReciboEgreso
            // 
            checkBoxHacerReciboEgreso.AutoSize = true;
            checkBoxHacerReciboEgreso.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxHacerReciboEgreso.Location = new Point(55, 663);
            checkBoxHacerReciboEgreso.Margin = new Padding(4, 3, 4, 3);
            checkBoxHacerReciboEgreso.Name = "checkBoxHacerReciboEgreso";
            checkBoxHacerReciboEgreso.Size = new Size(215, 24);
            checkBoxHacerReciboEgreso.TabIndex = 2;
            checkBoxHacerReciboEgreso.Text = "Hacer Recibo de Egreo";
            checkBoxHacerReciboEgreso.UseVisualStyleBackColor = true;
            // 
            // checkBoxHistorialCuentasPorPagar
            // 
            checkBoxHistorialCuentasPorPagar.AutoSize = true;
            checkBoxHistorialCuentasPorPagar.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxHistorialCuentasPorPagar.Location = new Point(788, 474);
            checkBoxHistorialCuentasPorPagar.Margin = new Padding(4, 3, 4, 3);
            checkBoxHistorialCuentasPorPagar.Name = "checkBoxHistorialCuentasPorPagar";
            checkBoxHistorialCuentasPorPagar.Size = new Size(245, 24);
            checkBoxHistorialCuentasPorPagar.TabIndex = 2;
            checkBoxHistorialCuentasPorPagar.Text = "Historial cuantas por pagar";
            checkBoxHistorialCuentasPorPagar.UseVisualStyleBackColor = true;
            // 
            // checkBoxHisturalFacturasFormales
            // 
            checkBoxHisturalFacturasFormales.AutoSize = true;
            checkBoxHisturalFacturasFormales.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxHisturalFacturasFormales.Location = new Point(788, 502);
            checkBoxHisturalFacturasFormales.Margin = new Padding(4, 3, 4, 3);
            checkBoxHisturalFacturasFormales.Name = "checkBoxHisturalFacturasFormales";
            checkBoxHisturalFacturasFormales.Size = new Size(230, 24);
            checkBoxHisturalFacturasFormales.TabIndex = 2;
            checkBoxHisturalFacturasFormales.Text = "historial facuras formales";
            checkBoxHisturalFacturasFormales.UseVisualStyleBackColor = true;
            // 
            // checkBoxHistorialCuentasPorCobrar
            // 
            checkBoxHistorialCuentasPorCobrar.AutoSize = true;
            checkBoxHistorialCuentasPorCobrar.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxHistorialCuentasPorCobrar.Location = new Point(788, 537);
            checkBoxHistorialCuentasPorCobrar.Margin = new Padding(4, 3, 4, 3);
            checkBoxHistorialCuentasPorCobrar.Name = "checkBoxHistorialCuentasPorCobrar";
            checkBoxHistorialCuentasPorCobrar.Size = new Size(250, 24);
            checkBoxHistorialCuentasPorCobrar.TabIndex = 2;
            checkBoxHistorialCuentasPorCobrar.Text = "Historial cuentas por cobrar";
            checkBoxHistorialCuentasPorCobrar.UseVisualStyleBackColor = true;
            // 
            // checkBoxHistorialFactuaCompra
            // 
            checkBoxHistorialFactuaCompra.AutoSize = true;
            checkBoxHistorialFactuaCompra.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxHistorialFactuaCompra.Location = new Point(788, 571);
            checkBoxHistorialFactuaCompra.Margin = new Padding(4, 3, 4, 3);
            checkBoxHistorialFactuaCompra.Name = "checkBoxHistorialFactuaCompra";
            checkBoxHistorialFactuaCompra.Size = new Size(220, 24);
            checkBoxHistorialFactuaCompra.TabIndex = 2;
            checkBoxHistorialFactuaCompra.Text = "Historial factura compra";
            checkBoxHistorialFactuaCompra.UseVisualStyleBackColor = true;
            // 
            // checkBoxHistorialIngresos
            // 
            checkBoxHistorialIngresos.AutoSize = true;
            checkBoxHistorialIngresos.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxHistorialIngresos.Location = new Point(788, 606);
            checkBoxHistorialIngresos.Margin = new Padding(4, 3, 4, 3);
            checkBoxHistorialIngresos.Name = "checkBoxHistorialIngresos";
            checkBoxHistorialIngresos.Size = new Size(169, 24);
            checkBoxHistorialIngresos.TabIndex = 2;
            checkBoxHistorialIngresos.Text = "Historial Ingresos";
            checkBoxHistorialIngresos.UseVisualStyleBackColor = true;
            // 
            // checkBoxHistorialEgresos
            // 
            checkBoxHistorialEgresos.AutoSize = true;
            checkBoxHistorialEgresos.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxHistorialEgresos.Location = new Point(788, 640);
            checkBoxHistorialEgresos.Margin = new Padding(4, 3, 4, 3);
            checkBoxHistorialEgresos.Name = "checkBoxHistorialEgresos";
            checkBoxHistorialEgresos.Size = new Size(152, 24);
            checkBoxHistorialEgresos.TabIndex = 2;
            checkBoxHistorialEgresos.Text = "Hstorial Egreos";
            checkBoxHistorialEgresos.UseVisualStyleBackColor = true;
            // 
            // checkBoxAgregarCliente
            // 
            checkBoxAgregarCliente.AutoSize = true;
            checkBoxAgregarCliente.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxAgregarCliente.Location = new Point(461, 89);
            checkBoxAgregarCliente.Margin = new Padding(4, 3, 4, 3);
            checkBoxAgregarCliente.Name = "checkBoxAgregarCliente";
            checkBoxAgregarCliente.Size = new Size(159, 24);
            checkBoxAgregarCliente.TabIndex = 2;
            checkBoxAgregarCliente.Text = "Agregar Usuario";
            checkBoxAgregarCliente.UseVisualStyleBackColor = true;
            // 
            // checkBoxModificarCliente
            // 
            checkBoxModificarCliente.AutoSize = true;
            checkBoxModificarCliente.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxModificarCliente.Location = new Point(461, 123);
            checkBoxModificarCliente.Margin = new Padding(4, 3, 4, 3);
            checkBoxModificarCliente.Name = "checkBoxModificarCliente";
            checkBoxModificarCliente.Size = new Size(168, 24);
            checkBoxModificarCliente.TabIndex = 2;
            checkBoxModificarCliente.Text = "Modificar Usuario";
            checkBoxModificarCliente.UseVisualStyleBackColor = true;
            // 
            // checkBoxAgregarEmpleado
            // 
            checkBoxAgregarEmpleado.AutoSize = true;
            checkBoxAgregarEmpleado.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxAgregarEmpleado.Location = new Point(457, 261);
            checkBoxAgregarEmpleado.Margin = new Padding(4, 3, 4, 3);
            checkBoxAgregarEmpleado.Name = "checkBoxAgregarEmpleado";
            checkBoxAgregarEmpleado.Size = new Size(177, 24);
            checkBoxAgregarEmpleado.TabIndex = 2;
            checkBoxAgregarEmpleado.Text = "Agregar Empleado";
            checkBoxAgregarEmpleado.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerTodosEmpleado
            // 
            checkBoxVerTodosEmpleado.AutoSize = true;
            checkBoxVerTodosEmpleado.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxVerTodosEmpleado.Location = new Point(457, 295);
            checkBoxVerTodosEmpleado.Margin = new Padding(4, 3, 4, 3);
            checkBoxVerTodosEmpleado.Name = "checkBoxVerTodosEmpleado";
            checkBoxVerTodosEmpleado.Size = new Size(150, 24);
            checkBoxVerTodosEmpleado.TabIndex = 2;
            checkBoxVerTodosEmpleado.Text = "Ver Empleados";
            checkBoxVerTodosEmpleado.UseVisualStyleBackColor = true;
            // 
            // checkBoxAgregarProveedor
            // 
            checkBoxAgregarProveedor.AutoSize = true;
            checkBoxAgregarProveedor.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxAgregarProveedor.Location = new Point(461, 442);
            checkBoxAgregarProveedor.Margin = new Padding(4, 3, 4, 3);
            checkBoxAgregarProveedor.Name = "checkBoxAgregarProveedor";
            checkBoxAgregarProveedor.Size = new Size(178, 24);
            checkBoxAgregarProveedor.TabIndex = 2;
            checkBoxAgregarProveedor.Text = "Agregar Proveedor";
            checkBoxAgregarProveedor.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerProceedoresCreados
            // 
            checkBoxVerProceedoresCreados.AutoSize = true;
            checkBoxVerProceedoresCreados.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxVerProceedoresCreados.Location = new Point(461, 477);
            checkBoxVerProceedoresCreados.Margin = new Padding(4, 3, 4, 3);
            checkBoxVerProceedoresCreados.Name = "checkBoxVerProceedoresCreados";
            checkBoxVerProceedoresCreados.Size = new Size(161, 24);
            checkBoxVerProceedoresCreados.TabIndex = 2;
            checkBoxVerProceedoresCreados.Text = "Ver Proveedores";
            checkBoxVerProceedoresCreados.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerInventarioSub
            // 
            checkBoxVerInventarioSub.AutoSize = true;
            checkBoxVerInventarioSub.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxVerInventarioSub.Location = new Point(461, 615);
            checkBoxVerInventarioSub.Margin = new Padding(4, 3, 4, 3);
            checkBoxVerInventarioSub.Name = "checkBoxVerInventarioSub";
            checkBoxVerInventarioSub.Size = new Size(137, 24);
            checkBoxVerInventarioSub.TabIndex = 2;
            checkBoxVerInventarioSub.Text = "Ver Inventaro";
            checkBoxVerInventarioSub.UseVisualStyleBackColor = true;
            // 
            // checkBoxAgregarInventario
            // 
            checkBoxAgregarInventario.AutoSize = true;
            checkBoxAgregarInventario.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxAgregarInventario.Location = new Point(461, 650);
            checkBoxAgregarInventario.Margin = new Padding(4, 3, 4, 3);
            checkBoxAgregarInventario.Name = "checkBoxAgregarInventario";
            checkBoxAgregarInventario.Size = new Size(177, 24);
            checkBoxAgregarInventario.TabIndex = 2;
            checkBoxAgregarInventario.Text = "Agregar Inventario";
            checkBoxAgregarInventario.UseVisualStyleBackColor = true;
            // 
            // checkBoxActualizarInventario
            // 
            checkBoxActualizarInventario.AutoSize = true;
            checkBoxActualizarInventario.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxActualizarInventario.Location = new Point(461, 681);
            checkBoxActualizarInventario.Margin = new Padding(4, 3, 4, 3);
            checkBoxActualizarInventario.Name = "checkBoxActualizarInventario";
            checkBoxActualizarInventario.Size = new Size(193, 24);
            checkBoxActualizarInventario.TabIndex = 2;
            checkBoxActualizarInventario.Text = "Actualizar Inventario";
            checkBoxActualizarInventario.UseVisualStyleBackColor = true;
            // 
            // checkBoxAjustarProducto
            // 
            checkBoxAjustarProducto.AutoSize = true;
            checkBoxAjustarProducto.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxAjustarProducto.Location = new Point(453, 750);
            checkBoxAjustarProducto.Margin = new Padding(4, 3, 4, 3);
            checkBoxAjustarProducto.Name = "checkBoxAjustarProducto";
            checkBoxAjustarProducto.Size = new Size(162, 24);
            checkBoxAjustarProducto.TabIndex = 2;
            checkBoxAjustarProducto.Text = "Ajustar Producto";
            checkBoxAjustarProducto.UseVisualStyleBackColor = true;
            // 
            // checkBoxInformGeneral
            // 
            checkBoxInformGeneral.AutoSize = true;
            checkBoxInformGeneral.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxInformGeneral.Location = new Point(788, 89);
            checkBoxInformGeneral.Margin = new Padding(4, 3, 4, 3);
            checkBoxInformGeneral.Name = "checkBoxInformGeneral";
            checkBoxInformGeneral.Size = new Size(155, 24);
            checkBoxInformGeneral.TabIndex = 2;
            checkBoxInformGeneral.Text = "Informe general";
            checkBoxInformGeneral.UseVisualStyleBackColor = true;
            // 
            // checkBoxReportePagos
            // 
            checkBoxReportePagos.AutoSize = true;
            checkBoxReportePagos.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxReportePagos.Location = new Point(788, 123);
            checkBoxReportePagos.Margin = new Padding(4, 3, 4, 3);
            checkBoxReportePagos.Name = "checkBoxReportePagos";
            checkBoxReportePagos.Size = new Size(185, 24);
            checkBoxReportePagos.TabIndex = 2;
            checkBoxReportePagos.Text = "Reporte Pagos CxC";
            checkBoxReportePagos.UseVisualStyleBackColor = true;
            // 
            // checkBoxReporteFactura
            // 
            checkBoxReporteFactura.AutoSize = true;
            checkBoxReporteFactura.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxReporteFactura.Location = new Point(788, 158);
            checkBoxReporteFactura.Margin = new Padding(4, 3, 4, 3);
            checkBoxReporteFactura.Name = "checkBoxReporteFactura";
            checkBoxReporteFactura.Size = new Size(251, 24);
            checkBoxReporteFactura.TabIndex = 2;
            checkBoxReporteFactura.Text = "Reporte Facturas Detallado";
            checkBoxReporteFactura.UseVisualStyleBackColor = true;
            // 
            // checkBoxReporteFacturaCompra
            // 
            checkBoxReporteFacturaCompra.AutoSize = true;
            checkBoxReporteFacturaCompra.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxReporteFacturaCompra.Location = new Point(788, 189);
            checkBoxReporteFacturaCompra.Margin = new Padding(4, 3, 4, 3);
            checkBoxReporteFacturaCompra.Name = "checkBoxReporteFacturaCompra";
            checkBoxReporteFacturaCompra.Size = new Size(224, 24);
            checkBoxReporteFacturaCompra.TabIndex = 2;
            checkBoxReporteFacturaCompra.Text = "Reporte Factura compra";
            checkBoxReporteFacturaCompra.UseVisualStyleBackColor = true;
            // 
            // checkBoxReportePagosFacturaCompra
            // 
            checkBoxReportePagosFacturaCompra.AutoSize = true;
            checkBoxReportePagosFacturaCompra.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxReportePagosFacturaCompra.Location = new Point(788, 224);
            checkBoxReportePagosFacturaCompra.Margin = new Padding(4, 3, 4, 3);
            checkBoxReportePagosFacturaCompra.Name = "checkBoxReportePagosFacturaCompra";
            checkBoxReportePagosFacturaCompra.Size = new Size(184, 24);
            checkBoxReportePagosFacturaCompra.TabIndex = 2;
            checkBoxReportePagosFacturaCompra.Text = "Reporte Pagos CxP";
            checkBoxReportePagosFacturaCompra.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            panel2.BackColor = Color.WhiteSmoke;
            panel2.Controls.Add(ListaProveedores);
            panel2.Controls.Add(pagosOnline);
            panel2.Controls.Add(hitorialVentasVendedores);
            panel2.Controls.Add(configActualizar);
            panel2.Controls.Add(CopiaSeguridad);
            panel2.Controls.Add(FormatosCompra);
            panel2.Controls.Add(configTBIS);
            panel2.Controls.Add(ConfImpresora);
            panel2.Controls.Add(ConfNCF);
            panel2.Controls.Add(Privilegios);
            panel2.Controls.Add(CongGeneral);
            panel2.Controls.Add(ReporteVentas);
            panel2.Controls.Add(InformeEgreso);
            panel2.Controls.Add(ReporteVetaArticulo);
            panel2.Controls.Add(SubirOnlineArticulo);
            panel2.Controls.Add(ListaEmpleados);
            panel2.Controls.Add(SubirEmpleado);
            panel2.Controls.Add(ListaClientes);
            panel2.Controls.Add(SubirOnlineCliente);
            panel2.Controls.Add(SolicitudCredito);
            panel2.Controls.Add(preventas);
            panel2.Controls.Add(VentasVendedores);
            panel2.Controls.Add(FacturaOnline);
            panel2.Controls.Add(SubirFacturaOnline);
            panel2.Controls.Add(ckConduce);
            panel2.Controls.Add(groupBox1);
            panel2.Controls.Add(ckDescuentoCredito);
            panel2.Controls.Add(ckIDescuentoIlimitado);
            panel2.Controls.Add(ckExistencia);
            panel2.Controls.Add(ckRestar);
            panel2.Controls.Add(ckEnviar);
            panel2.Controls.Add(ckCobrar);
            panel2.Controls.Add(cbMarcarTodos);
            panel2.Controls.Add(comboBoxEmpleados);
            panel2.Controls.Add(checkBoxVenderPerMayor);
            panel2.Controls.Add(checkBoxVenderACredito);
            panel2.Controls.Add(checkBoxDescuento);
            panel2.Controls.Add(checkBoxCotizacion);
            panel2.Controls.Add(checkBoxVerDesembolso);
            panel2.Controls.Add(checkBoxCobrar);
            panel2.Controls.Add(checkBoxVerAno);
            panel2.Controls.Add(checkBoxVerMes);
            panel2.Controls.Add(checkBoxFondInicio);
            panel2.Controls.Add(checkBoxVerReporteCuadre);
            panel2.Controls.Add(checkBox1Cuadrar);
            panel2.Controls.Add(checkBoxVerConfiguracion);
            panel2.Controls.Add(checkBoxHistorialDocumentoCancelado);
            panel2.Controls.Add(checkBoxHistorialEgresos);
            panel2.Controls.Add(checkBoxVerCaja);
            panel2.Controls.Add(checkBoxverFactura);
            panel2.Controls.Add(checkBoxHistorialIngresos);
            panel2.Controls.Add(checkBoxVerCliente);
            panel2.Controls.Add(checkBoxHistorialFactuaCompra);
            panel2.Controls.Add(checkBoxVerEmpleado);
            panel2.Controls.Add(checkBoxHistorialDebitoDevolucion);
            panel2.Controls.Add(checkBoxHistorialNotaCredito);
            panel2.Controls.Add(checkBoxHistorialCuentasPorCobrar);
            panel2.Controls.Add(checkBoxVerProveedores);
            panel2.Controls.Add(checkBoxHisturalFacturasFormales);
            panel2.Controls.Add(checkBoxVerInventario);
            panel2.Controls.Add(checkBoxHistorialCuentasPorPagar);
            panel2.Controls.Add(checkBoxVerAlertas);
            panel2.Controls.Add(checkBoxHacerReciboEgreso);
            panel2.Controls.Add(checkBoxHistoriales);
            panel2.Controls.Add(checkBoxVerInform);
            panel2.Controls.Add(checkBoxHacerReciboIngreso);
            panel2.Controls.Add(checkBoxVerAnulacion);
            panel2.Controls.Add(checkBoxHacerFacturaCompra);
            panel2.Controls.Add(checkBox1Vender);
            panel2.Controls.Add(checkBoxDebitoDebolucion);
            panel2.Controls.Add(checkBoxNotaCredito);
            panel2.Controls.Add(checkBoxSubVerReporte);
            panel2.Controls.Add(checkBoxVerHitorialFactura);
            panel2.Controls.Add(checkBoxHacerDesembolso);
            panel2.Controls.Add(checkBoxCalPrestaciones);
            panel2.Controls.Add(checkBoxNomina);
            panel2.Controls.Add(checkBoxReporteDesembolso);
            panel2.Controls.Add(checkBoxInformGeneral);
            panel2.Controls.Add(checkBoxModificarCliente);
            panel2.Controls.Add(checkBoxReportePagos);
            panel2.Controls.Add(checkBoxAgregarCliente);
            panel2.Controls.Add(checkBoxReporteFactura);
            panel2.Controls.Add(checkBoxVerTodosEmpleado);
            panel2.Controls.Add(checkBoxReporteFacturaCompra);
            panel2.Controls.Add(checkBoxAgregarEmpleado);
            panel2.Controls.Add(checkBoxReportePagosFacturaCompra);
            panel2.Controls.Add(checkBoxVerProceedoresCreados);
            panel2.Controls.Add(checkBoxVerInventarioSub);
            panel2.Controls.Add(checkBoxAgregarProveedor);
            panel2.Controls.Add(checkBoxAgregarInventario);
            panel2.Controls.Add(checkBoxAjustarProducto);
            panel2.Controls.Add(checkBoxActualizarInventario);
            panel2.Location = new Point(12, 119);
            panel2.Margin = new Padding(4, 3, 4, 3);
            panel2.Name = "panel2";
            panel2.Size = new Size(1129, 1363);
            panel2.TabIndex = 4;
            // 
            // ListaProveedores
            // 
            ListaProveedores.AutoSize = true;
            ListaProveedores.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            ListaProveedores.Location = new Point(461, 507);
            ListaProveedores.Margin = new Padding(4, 3, 4, 3);
            ListaProveedores.Name = "ListaProveedores";
            ListaProveedores.Size = new Size(172, 24);
            ListaProveedores.TabIndex = 36;
            ListaProveedores.Text = "Lista Proveedores";
            ListaProveedores.UseVisualStyleBackColor = true;
            ListaProveedores.CheckedChanged += new EventHandler(ListaProveedores_CheckedChanged);
            // 
            // pagosOnline
            // 
            pagosOnline.AutoSize = true;
            pagosOnline.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            pagosOnline.ForeColor = Color.Red;
            pagosOnline.Location = new Point(55, 901);
            pagosOnline.Margin = new Padding(4, 3, 4, 3);
            pagosOnline.Name = "pagosOnline";
            pagosOnline.Size = new Size(134, 24);
            pagosOnline.TabIndex = 35;
            pagosOnline.Text = "Pagos Online";
            pagosOnline.UseVisualStyleBackColor = true;
            pagosOnline.CheckedChanged += new EventHandler(pagosOnline_CheckedChanged);
            // 
            // hitorialVentasVendedores
            // 
            hitorialVentasVendedores.AutoSize = true;
            hitorialVentasVendedores.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            hitorialVentasVendedores.Location = new Point(785, 710);
            hitorialVentasVendedores.Margin = new Padding(4, 3, 4, 3);
            hitorialVentasVendedores.Name = "hitorialVentasVendedores";
            hitorialVentasVendedores.Size = new Size(249, 24);
            hitorialVentasVendedores.TabIndex = 34;
            hitorialVentasVendedores.Text = "Hitorial Ventas Vendedores";
            hitorialVentasVendedores.UseVisualStyleBackColor = true;
            hitorialVentasVendedores.CheckedChanged += new EventHandler(hitorialVentasVendedores_CheckedChanged);
            // 
            // configActualizar
            // 
            configActualizar.AutoSize = true;
            configActualizar.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            configActualizar.ForeColor = Color.Red;
            configActualizar.Location = new Point(823, 1096);
            configActualizar.Margin = new Padding(4, 3, 4, 3);
            configActualizar.Name = "configActualizar";
            configActualizar.Size = new Size(108, 24);
            configActualizar.TabIndex = 33;
            configActualizar.Text = "Actualizar";
            configActualizar.UseVisualStyleBackColor = true;
            configActualizar.CheckedChanged += new EventHandler(configActualizar_CheckedChanged);
            // 
            // CopiaSeguridad
            // 
            CopiaSeguridad.AutoSize = true;
            CopiaSeguridad.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            CopiaSeguridad.ForeColor = Color.Red;
            CopiaSeguridad.Location = new Point(826, 1061);
            CopiaSeguridad.Margin = new Padding(4, 3, 4, 3);
            CopiaSeguridad.Name = "CopiaSeguridad";
            CopiaSeguridad.Size = new Size(161, 24);
            CopiaSeguridad.TabIndex = 32;
            CopiaSeguridad.Text = "Copia Seguridad";
            CopiaSeguridad.UseVisualStyleBackColor = true;
            CopiaSeguridad.CheckedChanged += new EventHandler(CopiaSeguridad_CheckedChanged);
            // 
            // FormatosCompra
            // 
            FormatosCompra.AutoSize = true;
            FormatosCompra.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            FormatosCompra.ForeColor = Color.Red;
            FormatosCompra.Location = new Point(826, 1027);
            FormatosCompra.Margin = new Padding(4, 3, 4, 3);
            FormatosCompra.Name = "FormatosCompra";
            FormatosCompra.Size = new Size(196, 24);
            FormatosCompra.TabIndex = 31;
            FormatosCompra.Text = "Formatos de Compra";
            FormatosCompra.UseVisualStyleBackColor = true;
            FormatosCompra.CheckedChanged += new EventHandler(FormatosCompra_CheckedChanged);
            // 
            // configTBIS
            // 
            configTBIS.AutoSize = true;
            configTBIS.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            configTBIS.ForeColor = Color.Red;
            configTBIS.Location = new Point(826, 992);
            configTBIS.Margin = new Padding(4, 3, 4, 3);
            configTBIS.Name = "configTBIS";
            configTBIS.Size = new Size(68, 24);
            configTBIS.TabIndex = 30;
            configTBIS.Text = "TBIS";
            configTBIS.UseVisualStyleBackColor = true;
            configTBIS.CheckedChanged += new EventHandler(configTBIS_CheckedChanged);
            // 
            // ConfImpresora
            // 
            ConfImpresora.AutoSize = true;
            ConfImpresora.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            ConfImpresora.ForeColor = Color.Red;
            ConfImpresora.Location = new Point(826, 957);
            ConfImpresora.Margin = new Padding(4, 3, 4, 3);
            ConfImpresora.Name = "ConfImpresora";
            ConfImpresora.Size = new Size(152, 24);
            ConfImpresora.TabIndex = 29;
            ConfImpresora.Text = "Conf Impresora";
            ConfImpresora.UseVisualStyleBackColor = true;
            ConfImpresora.CheckedChanged += new EventHandler(ConfImpresora_CheckedChanged);
            // 
            // ConfNCF
            // 
            ConfNCF.AutoSize = true;
            ConfNCF.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            ConfNCF.ForeColor = Color.Red;
            ConfNCF.Location = new Point(826, 923);
            ConfNCF.Margin = new Padding(4, 3, 4, 3);
            ConfNCF.Name = "ConfNCF";
            ConfNCF.Size = new Size(63, 24);
            ConfNCF.TabIndex = 28;
            ConfNCF.Text = "NCF";
            ConfNCF.UseVisualStyleBackColor = true;
            ConfNCF.CheckedChanged += new EventHandler(ConfNCF_CheckedChanged);
            // 
            // Privilegios
            // 
            Privilegios.AutoSize = true;
            Privilegios.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            Privilegios.ForeColor = Color.Red;
            Privilegios.Location = new Point(826, 888);
            Privilegios.Margin = new Padding(4, 3, 4, 3);
            Privilegios.Name = "Privilegios";
            Privilegios.Size = new Size(108, 24);
            Privilegios.TabIndex = 27;
            Privilegios.Text = "Privilegios";
            Privilegios.UseVisualStyleBackColor = true;
            Privilegios.CheckedChanged += new EventHandler(Privilegios_CheckedChanged);
            // 
            // CongGeneral
            // 
            CongGeneral.AutoSize = true;
            CongGeneral.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            CongGeneral.ForeColor = Color.Red;
            CongGeneral.Location = new Point(826, 854);
            CongGeneral.Margin = new Padding(4, 3, 4, 3);
            CongGeneral.Name = "CongGeneral";
            CongGeneral.Size = new Size(92, 24);
            CongGeneral.TabIndex = 15;
            CongGeneral.Text = "General";
            CongGeneral.UseVisualStyleBackColor = true;
            CongGeneral.CheckedChanged += new EventHandler(CongGeneral_CheckedChanged);
            // 
            // ReporteVentas
            // 
            ReporteVentas.AutoSize = true;
            ReporteVentas.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            ReporteVentas.ForeColor = Color.Red;
            ReporteVentas.Location = new Point(788, 328);
            ReporteVentas.Margin = new Padding(4, 3, 4, 3);
            ReporteVentas.Name = "ReporteVentas";
            ReporteVentas.Size = new Size(151, 24);
            ReporteVentas.TabIndex = 26;
            ReporteVentas.Text = "Reporte ventas";
            ReporteVentas.UseVisualStyleBackColor = true;
            ReporteVentas.CheckedChanged += new EventHandler(ReporteVentas_CheckedChanged);
            // 
            // InformeEgreso
            // 
            InformeEgreso.AutoSize = true;
            InformeEgreso.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            InformeEgreso.ForeColor = Color.Red;
            InformeEgreso.Location = new Point(788, 293);
            InformeEgreso.Margin = new Padding(4, 3, 4, 3);
            InformeEgreso.Name = "InformeEgreso";
            InformeEgreso.Size = new Size(177, 24);
            InformeEgreso.TabIndex = 25;
            InformeEgreso.Text = "Informe de Egreso";
            InformeEgreso.UseVisualStyleBackColor = true;
            InformeEgreso.CheckedChanged += new EventHandler(InformeEgreso_CheckedChanged);
            // 
            // ReporteVetaArticulo
            // 
            ReporteVetaArticulo.AutoSize = true;
            ReporteVetaArticulo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            ReporteVetaArticulo.ForeColor = Color.Red;
            ReporteVetaArticulo.Location = new Point(788, 258);
            ReporteVetaArticulo.Margin = new Padding(4, 3, 4, 3);
            ReporteVetaArticulo.Name = "ReporteVetaArticulo";
            ReporteVetaArticulo.Size = new Size(212, 24);
            ReporteVetaArticulo.TabIndex = 15;
            ReporteVetaArticulo.Text = "Reporte Venta Articulo";
            ReporteVetaArticulo.UseVisualStyleBackColor = true;
            ReporteVetaArticulo.CheckedChanged += new EventHandler(ReporteVetaArticulo_CheckedChanged);
            // 
            // SubirOnlineArticulo
            // 
            SubirOnlineArticulo.AutoSize = true;
            SubirOnlineArticulo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            SubirOnlineArticulo.ForeColor = Color.Red;
            SubirOnlineArticulo.Location = new Point(453, 819);
            SubirOnlineArticulo.Margin = new Padding(4, 3, 4, 3);
            SubirOnlineArticulo.Name = "SubirOnlineArticulo";
            SubirOnlineArticulo.Size = new Size(126, 24);
            SubirOnlineArticulo.TabIndex = 24;
            SubirOnlineArticulo.Text = "Subir Online";
            SubirOnlineArticulo.UseVisualStyleBackColor = true;
            SubirOnlineArticulo.CheckedChanged += new EventHandler(SubirOnlineArticulo_CheckedChanged);
            // 
            // ListaEmpleados
            // 
            ListaEmpleados.AutoSize = true;
            ListaEmpleados.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            ListaEmpleados.ForeColor = Color.Red;
            ListaEmpleados.Location = new Point(457, 358);
            ListaEmpleados.Margin = new Padding(4, 3, 4, 3);
            ListaEmpleados.Name = "ListaEmpleados";
            ListaEmpleados.Size = new Size(186, 24);
            ListaEmpleados.TabIndex = 23;
            ListaEmpleados.Text = "Lista de Empleados";
            ListaEmpleados.UseVisualStyleBackColor = true;
            ListaEmpleados.CheckedChanged += new EventHandler(ListaEmpleados_CheckedChanged);
            // 
            // SubirEmpleado
            // 
            SubirEmpleado.AutoSize = true;
            SubirEmpleado.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            SubirEmpleado.ForeColor = Color.Red;
            SubirEmpleado.Location = new Point(457, 324);
            SubirEmpleado.Margin = new Padding(4, 3, 4, 3);
            SubirEmpleado.Name = "SubirEmpleado";
            SubirEmpleado.Size = new Size(164, 24);
            SubirEmpleado.TabIndex = 15;
            SubirEmpleado.Text = "Subir Empleados";
            SubirEmpleado.UseVisualStyleBackColor = true;
            SubirEmpleado.CheckedChanged += new EventHandler(SubirEmpleado_CheckedChanged);
            // 
            // ListaClientes
            // 
            ListaClientes.AutoSize = true;
            ListaClientes.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            ListaClientes.ForeColor = Color.Red;
            ListaClientes.Location = new Point(461, 192);
            ListaClientes.Margin = new Padding(4, 3, 4, 3);
            ListaClientes.Name = "ListaClientes";
            ListaClientes.Size = new Size(137, 24);
            ListaClientes.TabIndex = 22;
            ListaClientes.Text = "Lista Clientes";
            ListaClientes.UseVisualStyleBackColor = true;
            ListaClientes.CheckedChanged += new EventHandler(ListaClientes_CheckedChanged);
            // 
            // SubirOnlineCliente
            // 
            SubirOnlineCliente.AutoSize = true;
            SubirOnlineCliente.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            SubirOnlineCliente.ForeColor = Color.Red;
            SubirOnlineCliente.Location = new Point(461, 157);
            SubirOnlineCliente.Margin = new Padding(4, 3, 4, 3);
            SubirOnlineCliente.Name = "SubirOnlineCliente";
            SubirOnlineCliente.Size = new Size(126, 24);
            SubirOnlineCliente.TabIndex = 15;
            SubirOnlineCliente.Text = "Subir Online";
            SubirOnlineCliente.UseVisualStyleBackColor = true;
            SubirOnlineCliente.CheckedChanged += new EventHandler(SubirOnlineCliente_CheckedChanged);
            // 
            // SolicitudCredito
            // 
            SolicitudCredito.AutoSize = true;
            SolicitudCredito.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            SolicitudCredito.ForeColor = Color.Red;
            SolicitudCredito.Location = new Point(55, 871);
            SolicitudCredito.Margin = new Padding(4, 3, 4, 3);
            SolicitudCredito.Name = "SolicitudCredito";
            SolicitudCredito.Size = new Size(160, 24);
            SolicitudCredito.TabIndex = 18;
            SolicitudCredito.Text = "Solicitud Credito";
            SolicitudCredito.UseVisualStyleBackColor = true;
            SolicitudCredito.CheckedChanged += new EventHandler(SolicitudCredito_CheckedChanged);
            // 
            // preventas
            // 
            preventas.AutoSize = true;
            preventas.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            preventas.ForeColor = Color.Red;
            preventas.Location = new Point(55, 837);
            preventas.Margin = new Padding(4, 3, 4, 3);
            preventas.Name = "preventas";
            preventas.Size = new Size(108, 24);
            preventas.TabIndex = 17;
            preventas.Text = "Preventas";
            preventas.UseVisualStyleBackColor = true;
            preventas.CheckedChanged += new EventHandler(preventas_CheckedChanged);
            // 
            // VentasVendedores
            // 
            VentasVendedores.AutoSize = true;
            VentasVendedores.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            VentasVendedores.ForeColor = Color.Red;
            VentasVendedores.Location = new Point(55, 802);
            VentasVendedores.Margin = new Padding(4, 3, 4, 3);
            VentasVendedores.Name = "VentasVendedores";
            VentasVendedores.Size = new Size(187, 24);
            VentasVendedores.TabIndex = 15;
            VentasVendedores.Text = "Ventas Vendedores";
            VentasVendedores.UseVisualStyleBackColor = true;
            VentasVendedores.CheckedChanged += new EventHandler(VentasVendedores_CheckedChanged);
            // 
            // FacturaOnline
            // 
            FacturaOnline.AutoSize = true;
            FacturaOnline.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            FacturaOnline.ForeColor = Color.Red;
            FacturaOnline.Location = new Point(55, 767);
            FacturaOnline.Margin = new Padding(4, 3, 4, 3);
            FacturaOnline.Name = "FacturaOnline";
            FacturaOnline.Size = new Size(146, 24);
            FacturaOnline.TabIndex = 16;
            FacturaOnline.Text = "Factura Online";
            FacturaOnline.UseVisualStyleBackColor = true;
            FacturaOnline.CheckedChanged += new EventHandler(FacturaOnline_CheckedChanged);
            // 
            // SubirFacturaOnline
            // 
            SubirFacturaOnline.AutoSize = true;
            SubirFacturaOnline.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            SubirFacturaOnline.ForeColor = Color.Red;
            SubirFacturaOnline.Location = new Point(58, 463);
            SubirFacturaOnline.Margin = new Padding(4, 3, 4, 3);
            SubirFacturaOnline.Name = "SubirFacturaOnline";
            SubirFacturaOnline.Size = new Size(126, 24);
            SubirFacturaOnline.TabIndex = 15;
            SubirFacturaOnline.Text = "Subir Online";
            SubirFacturaOnline.UseVisualStyleBackColor = true;
            SubirFacturaOnline.CheckedChanged += new EventHandler(ckSubirFacturaOnline_CheckedChanged);
            // 
            // ckConduce
            // 
            ckConduce.AutoSize = true;
            ckConduce.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            ckConduce.Location = new Point(58, 428);
            ckConduce.Margin = new Padding(4, 3, 4, 3);
            ckConduce.Name = "ckConduce";
            ckConduce.Size = new Size(99, 24);
            ckConduce.TabIndex = 13;
            ckConduce.Text = "Conduce";
            ckConduce.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(checkBox4);
            groupBox1.Controls.Add(checkBox3);
            groupBox1.Controls.Add(checkBox1);
            groupBox1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            groupBox1.Location = new Point(416, 1123);
            groupBox1.Margin = new Padding(4, 3, 4, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(4, 3, 4, 3);
            groupBox1.Size = new Size(335, 283);
            groupBox1.TabIndex = 12;
            groupBox1.TabStop = false;
            groupBox1.Text = "APP";
            // 
            // checkBox4
            // 
            checkBox4.AutoSize = true;
            checkBox4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBox4.Location = new Point(7, 122);
            checkBox4.Margin = new Padding(4, 3, 4, 3);
            checkBox4.Name = "checkBox4";
            checkBox4.Size = new Size(236, 24);
            checkBox4.TabIndex = 15;
            checkBox4.Text = "Facturacion sin existencia";
            checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            checkBox3.AutoSize = true;
            checkBox3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBox3.Location = new Point(7, 88);
            checkBox3.Margin = new Padding(4, 3, 4, 3);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new Size(236, 24);
            checkBox3.TabIndex = 14;
            checkBox3.Text = "Facturacion sin existencia";
            checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBox1.Location = new Point(10, 53);
            checkBox1.Margin = new Padding(4, 3, 4, 3);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(139, 24);
            checkBox1.TabIndex = 13;
            checkBox1.Text = "Precio minimo";
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // ckDescuentoCredito
            // 
            ckDescuentoCredito.AutoSize = true;
            ckDescuentoCredito.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            ckDescuentoCredito.Location = new Point(88, 290);
            ckDescuentoCredito.Margin = new Padding(4, 3, 4, 3);
            ckDescuentoCredito.Name = "ckDescuentoCredito";
            ckDescuentoCredito.Size = new Size(193, 24);
            ckDescuentoCredito.TabIndex = 11;
            ckDescuentoCredito.Text = "Descuento a Credito";
            ckDescuentoCredito.UseVisualStyleBackColor = true;
            // 
            // ckIDescuentoIlimitado
            // 
            ckIDescuentoIlimitado.AutoSize = true;
            ckIDescuentoIlimitado.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            ckIDescuentoIlimitado.Location = new Point(88, 261);
            ckIDescuentoIlimitado.Margin = new Padding(4, 3, 4, 3);
            ckIDescuentoIlimitado.Name = "ckIDescuentoIlimitado";
            ckIDescuentoIlimitado.Size = new Size(96, 24);
            ckIDescuentoIlimitado.TabIndex = 10;
            ckIDescuentoIlimitado.Text = "Ilimitado";
            ckIDescuentoIlimitado.UseVisualStyleBackColor = true;
            // 
            // ckExistencia
            // 
            ckExistencia.AutoSize = true;
            ckExistencia.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            ckExistencia.Location = new Point(500, 715);
            ckExistencia.Margin = new Padding(4, 3, 4, 3);
            ckExistencia.Name = "ckExistencia";
            ckExistencia.Size = new Size(110, 24);
            ckExistencia.TabIndex = 9;
            ckExistencia.Text = "Existencia";
            ckExistencia.UseVisualStyleBackColor = true;
            // 
            // ckRestar
            // 
            ckRestar.AutoSize = true;
            ckRestar.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            ckRestar.Location = new Point(500, 785);
            ckRestar.Margin = new Padding(4, 3, 4, 3);
            ckRestar.Name = "ckRestar";
            ckRestar.Size = new Size(159, 24);
            ckRestar.TabIndex = 7;
            ckRestar.Text = "Restar Producto";
            ckRestar.UseVisualStyleBackColor = true;
            // 
            // ckEnviar
            // 
            ckEnviar.AutoSize = true;
            ckEnviar.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            ckEnviar.Location = new Point(58, 393);
            ckEnviar.Margin = new Padding(4, 3, 4, 3);
            ckEnviar.Name = "ckEnviar";
            ckEnviar.Size = new Size(78, 24);
            ckEnviar.TabIndex = 6;
            ckEnviar.Text = "Enviar";
            ckEnviar.UseVisualStyleBackColor = true;
            // 
            // ckCobrar
            // 
            ckCobrar.AutoSize = true;
            ckCobrar.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            ckCobrar.Location = new Point(58, 359);
            ckCobrar.Margin = new Padding(4, 3, 4, 3);
            ckCobrar.Name = "ckCobrar";
            ckCobrar.Size = new Size(82, 24);
            ckCobrar.TabIndex = 5;
            ckCobrar.Text = "Cobrar";
            ckCobrar.UseVisualStyleBackColor = true;
            // 
            // cbMarcarTodos
            // 
            cbMarcarTodos.AutoSize = true;
            cbMarcarTodos.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            cbMarcarTodos.Location = new Point(290, 18);
            cbMarcarTodos.Margin = new Padding(4, 3, 4, 3);
            cbMarcarTodos.Name = "cbMarcarTodos";
            cbMarcarTodos.Size = new Size(137, 24);
            cbMarcarTodos.TabIndex = 4;
            cbMarcarTodos.Text = "Marcar Todos";
            cbMarcarTodos.UseVisualStyleBackColor = true;
            cbMarcarTodos.CheckedChanged += new EventHandler(cbMarcarTodos_CheckedChanged);
            // 
            // checkBoxVenderACredito
            // 
            checkBoxVenderACredito.AutoSize = true;
            checkBoxVenderACredito.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxVenderACredito.Location = new Point(58, 324);
            checkBoxVenderACredito.Margin = new Padding(4, 3, 4, 3);
            checkBoxVenderACredito.Name = "checkBoxVenderACredito";
            checkBoxVenderACredito.Size = new Size(164, 24);
            checkBoxVenderACredito.TabIndex = 2;
            checkBoxVenderACredito.Text = "Vender a Credito";
            checkBoxVenderACredito.UseVisualStyleBackColor = true;
            // 
            // checkBoxCobrar
            // 
            checkBoxCobrar.AutoSize = true;
            checkBoxCobrar.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxCobrar.Location = new Point(52, 931);
            checkBoxCobrar.Margin = new Padding(4, 3, 4, 3);
            checkBoxCobrar.Name = "checkBoxCobrar";
            checkBoxCobrar.Size = new Size(82, 24);
            checkBoxCobrar.TabIndex = 2;
            checkBoxCobrar.Text = "Cobrar";
            checkBoxCobrar.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerAno
            // 
            checkBoxVerAno.AutoSize = true;
            checkBoxVerAno.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxVerAno.Location = new Point(453, 958);
            checkBoxVerAno.Margin = new Padding(4, 3, 4, 3);
            checkBoxVerAno.Name = "checkBoxVerAno";
            checkBoxVerAno.Size = new Size(93, 24);
            checkBoxVerAno.TabIndex = 2;
            checkBoxVerAno.Text = "Ver Año";
            checkBoxVerAno.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerMes
            // 
            checkBoxVerMes.AutoSize = true;
            checkBoxVerMes.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxVerMes.Location = new Point(453, 924);
            checkBoxVerMes.Margin = new Padding(4, 3, 4, 3);
            checkBoxVerMes.Name = "checkBoxVerMes";
            checkBoxVerMes.Size = new Size(99, 24);
            checkBoxVerMes.TabIndex = 2;
            checkBoxVerMes.Text = "Ver Mes ";
            checkBoxVerMes.UseVisualStyleBackColor = true;
            // 
            // checkBoxFondInicio
            // 
            checkBoxFondInicio.AutoSize = true;
            checkBoxFondInicio.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxFondInicio.Location = new Point(453, 889);
            checkBoxFondInicio.Margin = new Padding(4, 3, 4, 3);
            checkBoxFondInicio.Name = "checkBoxFondInicio";
            checkBoxFondInicio.Size = new Size(205, 24);
            checkBoxFondInicio.TabIndex = 2;
            checkBoxFondInicio.Text = "Editar Fondo de Inicio";
            checkBoxFondInicio.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerReporteCuadre
            // 
            checkBoxVerReporteCuadre.AutoSize = true;
            checkBoxVerReporteCuadre.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxVerReporteCuadre.Location = new Point(453, 854);
            checkBoxVerReporteCuadre.Margin = new Padding(4, 3, 4, 3);
            checkBoxVerReporteCuadre.Name = "checkBoxVerReporteCuadre";
            checkBoxVerReporteCuadre.Size = new Size(126, 24);
            checkBoxVerReporteCuadre.TabIndex = 2;
            checkBoxVerReporteCuadre.Text = "Ver Reporte";
            checkBoxVerReporteCuadre.UseVisualStyleBackColor = true;
            // 
            // checkBoxHistorialDocumentoCancelado
            // 
            checkBoxHistorialDocumentoCancelado.AutoSize = true;
            checkBoxHistorialDocumentoCancelado.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxHistorialDocumentoCancelado.Location = new Point(788, 675);
            checkBoxHistorialDocumentoCancelado.Margin = new Padding(4, 3, 4, 3);
            checkBoxHistorialDocumentoCancelado.Name = "checkBoxHistorialDocumentoCancelado";
            checkBoxHistorialDocumentoCancelado.Size = new Size(281, 24);
            checkBoxHistorialDocumentoCancelado.TabIndex = 2;
            checkBoxHistorialDocumentoCancelado.Text = "Historial Documento Cancelado";
            checkBoxHistorialDocumentoCancelado.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerCaja
            // 
            checkBoxVerCaja.AutoSize = true;
            checkBoxVerCaja.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxVerCaja.Location = new Point(38, 54);
            checkBoxVerCaja.Margin = new Padding(4, 3, 4, 3);
            checkBoxVerCaja.Name = "checkBoxVerCaja";
            checkBoxVerCaja.Size = new Size(96, 24);
            checkBoxVerCaja.TabIndex = 2;
            checkBoxVerCaja.Text = "Facturar";
            checkBoxVerCaja.UseVisualStyleBackColor = true;
            // 
            // checkBoxHistorialDebitoDevolucion
            // 
            checkBoxHistorialDebitoDevolucion.AutoSize = true;
            checkBoxHistorialDebitoDevolucion.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxHistorialDebitoDevolucion.Location = new Point(788, 440);
            checkBoxHistorialDebitoDevolucion.Margin = new Padding(4, 3, 4, 3);
            checkBoxHistorialDebitoDevolucion.Name = "checkBoxHistorialDebitoDevolucion";
            checkBoxHistorialDebitoDevolucion.Size = new Size(260, 24);
            checkBoxHistorialDebitoDevolucion.TabIndex = 2;
            checkBoxHistorialDebitoDevolucion.Text = "Historial Debito o Devolucion";
            checkBoxHistorialDebitoDevolucion.UseVisualStyleBackColor = true;
            // 
            // checkBoxHistorialNotaCredito
            // 
            checkBoxHistorialNotaCredito.AutoSize = true;
            checkBoxHistorialNotaCredito.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxHistorialNotaCredito.Location = new Point(788, 405);
            checkBoxHistorialNotaCredito.Margin = new Padding(4, 3, 4, 3);
            checkBoxHistorialNotaCredito.Name = "checkBoxHistorialNotaCredito";
            checkBoxHistorialNotaCredito.Size = new Size(250, 24);
            checkBoxHistorialNotaCredito.TabIndex = 2;
            checkBoxHistorialNotaCredito.Text = "Historial de Nota de Credito";
            checkBoxHistorialNotaCredito.UseVisualStyleBackColor = true;
            // 
            // checkBoxHistoriales
            // 
            checkBoxHistoriales.AutoSize = true;
            checkBoxHistoriales.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxHistoriales.Location = new Point(747, 370);
            checkBoxHistoriales.Margin = new Padding(4, 3, 4, 3);
            checkBoxHistoriales.Name = "checkBoxHistoriales";
            checkBoxHistoriales.Size = new Size(113, 24);
            checkBoxHistoriales.TabIndex = 2;
            checkBoxHistoriales.Text = "Historiales";
            checkBoxHistoriales.UseVisualStyleBackColor = true;
            // 
            // checkBoxDebitoDebolucion
            // 
            checkBoxDebitoDebolucion.AutoSize = true;
            checkBoxDebitoDebolucion.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxDebitoDebolucion.Location = new Point(55, 733);
            checkBoxDebitoDebolucion.Margin = new Padding(4, 3, 4, 3);
            checkBoxDebitoDebolucion.Name = "checkBoxDebitoDebolucion";
            checkBoxDebitoDebolucion.Size = new Size(191, 24);
            checkBoxDebitoDebolucion.TabIndex = 2;
            checkBoxDebitoDebolucion.Text = "Debito o Debolucion";
            checkBoxDebitoDebolucion.UseVisualStyleBackColor = true;
            // 
            // checkBoxNotaCredito
            // 
            checkBoxNotaCredito.AutoSize = true;
            checkBoxNotaCredito.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxNotaCredito.Location = new Point(55, 698);
            checkBoxNotaCredito.Margin = new Padding(4, 3, 4, 3);
            checkBoxNotaCredito.Name = "checkBoxNotaCredito";
            checkBoxNotaCredito.Size = new Size(207, 24);
            checkBoxNotaCredito.TabIndex = 2;
            checkBoxNotaCredito.Text = "Hacer Nota de Credito";
            checkBoxNotaCredito.UseVisualStyleBackColor = true;
            // 
            // checkBoxSubVerReporte
            // 
            checkBoxSubVerReporte.AutoSize = true;
            checkBoxSubVerReporte.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxSubVerReporte.Location = new Point(55, 594);
            checkBoxSubVerReporte.Margin = new Padding(4, 3, 4, 3);
            checkBoxSubVerReporte.Name = "checkBoxSubVerReporte";
            checkBoxSubVerReporte.Size = new Size(126, 24);
            checkBoxSubVerReporte.TabIndex = 2;
            checkBoxSubVerReporte.Text = "Ver Reporte";
            checkBoxSubVerReporte.UseVisualStyleBackColor = true;
            // 
            // checkBoxCalPrestaciones
            // 
            checkBoxCalPrestaciones.AutoSize = true;
            checkBoxCalPrestaciones.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxCalPrestaciones.Location = new Point(72, 1148);
            checkBoxCalPrestaciones.Margin = new Padding(4, 3, 4, 3);
            checkBoxCalPrestaciones.Name = "checkBoxCalPrestaciones";
            checkBoxCalPrestaciones.Size = new Size(202, 24);
            checkBoxCalPrestaciones.TabIndex = 2;
            checkBoxCalPrestaciones.Text = "Calcular Prestaciones";
            checkBoxCalPrestaciones.UseVisualStyleBackColor = true;
            // 
            // checkBoxNomina
            // 
            checkBoxNomina.AutoSize = true;
            checkBoxNomina.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBoxNomina.Location = new Point(72, 1114);
            checkBoxNomina.Margin = new Padding(4, 3, 4, 3);
            checkBoxNomina.Name = "checkBoxNomina";
            checkBoxNomina.Size = new Size(88, 24);
            checkBoxNomina.TabIndex = 2;
            checkBoxNomina.Text = "Nomina";
            checkBoxNomina.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            checkBox5.AutoSize = true;
            checkBox5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            checkBox5.ForeColor = Color.Red;
            checkBox5.Location = new Point(1218, 385);
            checkBox5.Margin = new Padding(4, 3, 4, 3);
            checkBox5.Name = "checkBox5";
            checkBox5.Size = new Size(99, 24);
            checkBox5.TabIndex = 14;
            checkBox5.Text = "Conduce";
            checkBox5.UseVisualStyleBackColor = true;
            // 
            // PermisoEmpleados
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(1416, 1100);
            Controls.Add(checkBox5);
            Controls.Add(panel2);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(4, 3, 4, 3);
            Name = "PermisoEmpleados";
            Text = "PermisoEmpleados";
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(PermisoEmpleados_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
