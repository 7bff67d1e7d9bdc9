/*
 * Main-window menu handlers that show one working screen at a time. Each handler calls
 * esconderVentanas, then reuses or creates a child form kept in a field of this class, embeds it
 * in panelFondo as a non-top-level form and shows it. The note-of-credit and debit handlers first
 * ask for a document number in a modal DesdeFacturaAnterior dialog, then read that invoice from
 * MySQL and copy its customer or supplier data and totals into the target form before showing it.
 * LiberarRecursos tears all of this down, and cargarConfiguracion reads or creates
 * Configuracion.xml to set ConfiguracionEmpresa.convertirFactura.
 */
using MySqlConnector;
using System.Data;

namespace Almacen;

public partial class Principal2 : Form
{
    /// <summary>
    /// Tears down in a fixed order: timers are stopped first so no Tick handler runs while later
    /// steps clear fields, then form-level and per-control handlers are removed, then the
    /// child-form fields are cleared, and finally DTPagoOnline is disposed. Only inactivityTimer
    /// and DTPagoOnline are set to null after Dispose; the other timer fields keep their references
    /// to the disposed timers.
    /// </summary>
    private void LiberarRecursos()
    {
        // 1. Detener y liberar Timers primero
        if (inactivityTimer != null)
        {
            inactivityTimer.Stop();
            // The Tick handler is detached before Dispose, so the timer no longer holds a
            // reference back to this form's handler.
            inactivityTimer.Tick -= InactivityTimer_Tick;
            inactivityTimer.Dispose();
            // Nulling the field makes the null check above skip this block if teardown runs again.
            inactivityTimer = null;
        }

        if (timer1 != null)
        {
            // timer1 is stopped and disposed, but no Tick handler is detached from it here.
            timer1.Stop();
            timer1.Dispose();
        }

        // Agregando limpieza de los otros Timers
        if (timerFacturasOnline != null)
        {
            timerFacturasOnline.Stop();
            timerFacturasOnline.Tick -= timerFacturasOnline_Tick;
            timerFacturasOnline.Dispose();
        }

        if (this.TimerBackUp != null)
        {
            this.TimerBackUp.Stop();
            this.TimerBackUp.Tick -= TimerBackUp_Tick;
            this.TimerBackUp.Dispose();
        }

        if (timer_preventa_notificacion != null)
        {
            timer_preventa_notificacion.Stop();
            timer_preventa_notificacion.Tick -= timer_Tick;
            timer_preventa_notificacion.Dispose();
        }

        if (timer_pago_notificacion != null)
        {
            timer_pago_notificacion.Stop();
            timer_pago_notificacion.Tick -= timer_pago_notificacion_Tick;
            timer_pago_notificacion.Dispose();
        }

        if (timer_solicitudes_online != null)
        {
            timer_solicitudes_online.Stop();
            timer_solicitudes_online.Tick -= timer_solicitudes_online_Tick;
            timer_solicitudes_online.Dispose();
        }

        // 2. Remover handlers de eventos a nivel de formulario
        this.MouseMove -= ResetInactivity;
        this.KeyPress -= ResetInactivity;
        // Removing the Load handler means Principal2_Load will not run again from this form's Load
        // event.
        this.Load -= Principal2_Load;
        if (tabControl1 != null)
        {
            // The tab control may already be gone during teardown, hence the null check before
            // detaching its custom DrawItem painter.
            tabControl1.DrawItem -= tabControl1_DrawItem;
        }

        // 3. Desregistrar eventos de controles
        UnregisterMouseMoveForAllControls(this);

        // 4. Liberar todos los formularios MDI hijos
        if (MIAgregarArticulo is not null) MIAgregarArticulo = null;

        // Each child-form field is only set to null and not closed or disposed here. Because the
        // click handlers create a form when their field is null, any menu used after this builds a
        // fresh instance.
        if (MiVentas is not null) MiVentas = null;

        if (MIAgregarUsuario is not null) MIAgregarUsuario = null;

        if (MIBuscarUsuario is not null) MIBuscarUsuario = null;

        if (MIVerInventario is not null) MIVerInventario = null;

        if (MIproductosVencidos is not null) MIproductosVencidos = null;

        if (MIExistenciMinima is not null) MIExistenciMinima = null;

        if (MICuadre is not null) MICuadre = null;

        if (MIAnular is not null) MIAnular = null;

        if (MiFacturas is not null) MiFacturas = null;

        if (MiEstadoCuenta is not null) MiEstadoCuenta = null;

        if (mifrmActualizacion is not null) mifrmActualizacion = null;

        if (MiBuscarArticulo is not null) MiBuscarArticulo = null;

        if (MiModificarArtSimple is not null) MiModificarArtSimple = null;

        if (MiModificarArticuloDuo is not null) MiModificarArticuloDuo = null;

        if (MiCrearEmpleado is not null) MiCrearEmpleado = null;

        if (miFactura_de_Compra is not null) miFactura_de_Compra = null;

        if (miActualizarEmpleado is not null) miActualizarEmpleado = null;

        if (MIAgregarProvedor is not null) MIAgregarProvedor = null;

        if (MIBuscarProvedor is not null) MIBuscarProvedor = null;

        if (MiVerProveedores is not null) MiVerProveedores = null;

        if (MIBuscarEmpleado is not null) MIBuscarEmpleado = null;

        if (MiHistorialCuentaPagar is not null) MiHistorialCuentaPagar = null;

        if (MICuentaPorPagar is not null) MICuentaPorPagar = null;

        if (MIHistorialDesembolso is not null) MIHistorialDesembolso = null;

        if (MIHistoralFacturaRegimenEspecial is not null) MIHistoralFacturaRegimenEspecial = null;

        if (MIHistorialCuentasPorCobrar is not null) MIHistorialCuentasPorCobrar = null;

        if (MIAlertaFacturaVencida is not null) MIAlertaFacturaVencida = null;

        if (MIAjustarProducto is not null) MIAjustarProducto = null;

        if (MIHistorialFacturaCompra is not null) MIHistorialFacturaCompra = null;

        if (miInformeGeneral is not null) miInformeGeneral = null;

        if (MIReportePagos is not null) MIReportePagos = null;

        if (MIReporteFacturascs is not null) MIReporteFacturascs = null;

        if (MICotizacion is not null) MICotizacion = null;

        if (MIReporteFacturaCompra is not null) MIReporteFacturaCompra = null;

        if (MiReportePagosFacturaCompra is not null) MiReportePagosFacturaCompra = null;

        if (MIConfiguracioncs is not null) MIConfiguracioncs = null;

        if (MIHistorialIngresos is not null) MIHistorialIngresos = null;

        if (MIHistorialEgreso is not null) MIHistorialEgreso = null;

        if (MIPermisoEmpleados is not null) MIPermisoEmpleados = null;

        if (MIFacturasACobrar is not null) MIFacturasACobrar = null;

        if (MICofigurarNCF is not null) MICofigurarNCF = null;

        if (MIConfigurarImpresora is not null) MIConfigurarImpresora = null;

        if (MIITBIS is not null) MIITBIS = null;

        if (MINomina is not null) MINomina = null;

        if (MIVerReporte is not null) MIVerReporte = null;

        if (MINotaDeCredito is not null) MINotaDeCredito = null;

        if (MIDebitoODevolucion is not null) MIDebitoODevolucion = null;
        
        if (MIFormato is not null) MIFormato = null;

        if (MIfrmPagosOnline is not null) MIfrmPagosOnline = null;

        if (MIHistorialNotaCredito is not null) MIHistorialNotaCredito = null;

        if (MIHistorialDebitoODevolucion is not null) MIHistorialDebitoODevolucion = null;

        if (MIHistorialDocumentoCancelado is not null) MIHistorialDocumentoCancelado = null;

        if (MIcopiadeSeguridad is not null) MIcopiadeSeguridad = null;

        if (MiMonedas is not null) MiMonedas = null;

        if (MiBombearAgua is not null) MiBombearAgua = null;

        if (MiIniciar_Dia is not null) MiIniciar_Dia = null;

        if (miFacturaOnline is not null) miFacturaOnline = null;
        if (miHistorialCotizacion is not null) miHistorialCotizacion = null;

        if (mifrmHistorialVentaVendedor is not null) mifrmHistorialVentaVendedor = null;

        if (mifrmReporteVenta is not null) mifrmReporteVenta = null;

        if (mifrmImagenes is not null) mifrmImagenes = null;

        if (mifrmTerminosCondiciones is not null) mifrmTerminosCondiciones = null;

        if (mifrmListaClientes is not null) mifrmListaClientes = null;

        if (miInformeEgreso is not null) miInformeEgreso = null;

        if (MIfrmPreventa is not null) MIfrmPreventa = null;

        if (this.frmConduce is not null) this.frmConduce = null;

        if (MIfrmSoliciudCredito is not null) MIfrmSoliciudCredito = null;

        if (MifrmMovimientoMercancia is not null) MifrmMovimientoMercancia = null;
        if (mifrmListaEmpleado is not null) mifrmListaEmpleado = null;
        if (mifrmListaProveedores is not null) mifrmListaProveedores = null;
        if (mifrmVendedorVentas is not null) mifrmVendedorVentas = null;
        if (MIfrmHistorialConduce is not null) MIfrmHistorialConduce = null;
        if (MIfrmRegistroActividad is not null) MIfrmRegistroActividad = null;
        // 5. Desechar recursos de DataTables
        if (DTPagoOnline != null)
        {
            // barButtonItemEstadoCuenta_Click assigns a new DataTable to this field on every
            // click, so nulling it here does not block later use.
            DTPagoOnline.Dispose();
            DTPagoOnline = null;
        }
    }

    /// <summary>
    /// The first Load is only a probe. If Configuracion.xml is missing or cannot be parsed, the
    /// catch writes a default document with a Confi root holding one covertirFactura element whose
    /// valor attribute is "False". A file that exists but is malformed is overwritten by that
    /// default. The file is then loaded a second time for reading.
    /// </summary>
    private void cargarConfiguracion()
    {
        try
        {
            System.Xml.XmlDocument Configuracion = new System.Xml.XmlDocument();
            Configuracion.Load("Configuracion.xml");
        }
        catch
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlNode padre = doc.CreateElement("Confi");
            doc.AppendChild(padre);
            System.Xml.XmlNode Hijo1 = doc.CreateElement("covertirFactura");
            System.Xml.XmlAttribute value = doc.CreateAttribute("valor");
            value.Value = "False";
            Hijo1.Attributes.Append(value);
            padre.AppendChild(Hijo1);
            doc.Save("Configuracion.xml");
        }

        // Starts empty, so a document with no covertirFactura node leaves convertirFactura false.
        string busca_valor = "";
        System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();

        xDoc.Load("Configuracion.xml");


        System.Xml.XmlNodeList valores = xDoc.SelectNodes("//Confi/covertirFactura");

        // When several matching nodes exist, the last one's valor wins. A node without a valor
        // attribute makes Attributes["valor"] null, and reading .Value then throws; nothing in
        // this method catches that.
        foreach (System.Xml.XmlNode item in valores)
        {

            busca_valor = item.Attributes["valor"].Value;
        }

        // The comparison is exact and case-sensitive. For example, "True" gives true, while "true"
        // or " True" gives false.
        if (busca_valor == "True")
        {
            ConfiguracionEmpresa.convertirFactura = true;
        }
        else
        {
            ConfiguracionEmpresa.convertirFactura = false;
        }
    }

    private void pictureBox6_Click(object sender, EventArgs e)
    {
    }

    private void f_Click(object sender, EventArgs e)
    {
    }

 

    private void ribbonPage11_Click(object sender, EventArgs e)
    {
        // EsconderPanel has an empty body, so this handler's only effect is to make
        // panelConfiguracion visible.
        EsconderPanel();

        panelConfiguracion.Visible = true;
    }

    private void EsconderPanel()
    {

    }
    /// <summary>
    /// Opens sales tabs inside tabControlDebitoODevolucion. On the first use, which is tracked by
    /// primerInicioCompras, one Compras page is added. Later, a hidden tab control is just shown
    /// again with its existing pages, and an already visible one gets one more Compras page.
    /// primerInicioCompras is shared with barButtonCotizacion_Click, so after either handler has
    /// run once, both take the else path.
    /// </summary>
    private void barButtonVender_Click(object sender, EventArgs e)
    {
        if (primerInicioCompras == false)
        {
            esconderVentanas();
            tabControlDebitoODevolucion.Show();
            // Compras is added to TabPages, so it is a TabPage. CargarCLientes is called once
            // before and once after the page joins the tab control.
            Compras _Compras = new Compras();
            _Compras.CargarCLientes();
            tabControlDebitoODevolucion.TabPages.Add(_Compras);
            _Compras.CargarCLientes();
            primerInicioCompras = true;
        }
        else
        {
            // Clicking while the tab control is hidden only brings back the pages that are already
            // open. Clicking while it is visible opens an additional page.
            if (tabControlDebitoODevolucion.Visible == false)
            {
                esconderVentanas();
                tabControlDebitoODevolucion.Show();
            }
            else
            {
                esconderVentanas();
                tabControlDebitoODevolucion.Show();

                Compras _Compras = new Compras();
                _Compras.CargarCLientes();

                tabControlDebitoODevolucion.TabPages.Add(_Compras);
                _Compras.CargarCLientes();
            }
        }
    }

    private void ribbonPage7_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The Cuadre form is created once and reused. Each click reloads it with Cargar and resets the
    /// invoice-type filter to "Todas".
    /// </summary>
    private void barButtonCuadrar_Click(object sender, EventArgs e)
    {
        esconderVentanas();

        if (MICuadre is null)
        {
            MICuadre = new Cuadre();
        }

        MICuadre.Cargar();
        MICuadre.comboBoxtTipoFactura.Text = "Todas";

        // TopLevel must be false before Parent is set, because WinForms refuses to add a top-level
        // form to a control. The form then draws inside panelFondo.
        MICuadre.TopLevel = false;
        MICuadre.Parent = panelFondo;
        MICuadre.Show();
    }

    /// <summary>
    /// Same flow as barButtonVender_Click, but it adds Cotizacion pages to tabControlCotizacion and
    /// shares the same primerInicioCompras flag.
    /// </summary>
    private void barButtonCotizacion_Click(object sender, EventArgs e)
    {
        if (primerInicioCompras == false)
        {
            esconderVentanas();
            tabControlCotizacion.Show();
            Cotizacion _Compras = new Cotizacion();
            _Compras.CargarCLientes();
            tabControlCotizacion.TabPages.Add(_Compras);
            _Compras.CargarCLientes();
            primerInicioCompras = true;
        }
        else
        {
            if (tabControlCotizacion.Visible == false)
            {
                esconderVentanas();
                tabControlCotizacion.Show();
            }
            else
            {
                esconderVentanas();
                tabControlCotizacion.Show();

                Cotizacion _Compras = new Cotizacion();
                _Compras.CargarCLientes();

                tabControlCotizacion.TabPages.Add(_Compras);
                _Compras.CargarCLientes();
            }
        }

    }

    /// <summary>
    /// The purchase-invoice form is reused without any reload call, so it reopens in whatever state
    /// it was left in.
    /// </summary>
    private void barButtonItemFactCompra_Click(object sender, EventArgs e)
    {
        esconderVentanas();

        if (miFactura_de_Compra is null)
        {
            miFactura_de_Compra = new Factura_de_Compra();
        }


        miFactura_de_Compra.TopLevel = false;
        miFactura_de_Compra.Parent = panelFondo;
        miFactura_de_Compra.Show();
    }
    /// <summary>
    /// FacturasACobrar.recibir is a static flag that flips on every click and only sets the button
    /// colour. For example, if recibir is true, the button turns red and recibir becomes false; on
    /// the next click it turns green and recibir becomes true again. Both branches show the same
    /// form the same way.
    /// </summary>
    private void barButtonItemCobrar_Click(object sender, EventArgs e)
    {

        if (MIFacturasACobrar is null)
        {
            MIFacturasACobrar = new FacturasACobrar();
        }

        if (FacturasACobrar.recibir)
        {
            barButtonItemCobrar.BackColor = System.Drawing.Color.Red;
            esconderVentanas();

            MIFacturasACobrar.TopLevel = false;
            MIFacturasACobrar.Parent = panelFondo;
            MIFacturasACobrar.Show();
            FacturasACobrar.recibir = false;
        }
        else
        {
            barButtonItemCobrar.BackColor = System.Drawing.Color.Green;
            esconderVentanas();

            MIFacturasACobrar.TopLevel = false;
            MIFacturasACobrar.Parent = panelFondo;
            MIFacturasACobrar.Show();
            FacturasACobrar.recibir = true;
        }
    }

    private void label15_Click(object sender, EventArgs e)
    {
    }

    private void panel2_Paint(object sender, PaintEventArgs e)
    {
    }

    private void ribbonPage1_Click(object sender, EventArgs e)
    {
    }

    private void ribbonPage8_Click(object sender, EventArgs e)
    {
    }

    private void ribbonPage10_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// On first creation, MostrarDatos stays false while the period and state combos are given
    /// their starting values. It is switched to true before the state is set again and cargarCatos
    /// loads the data. Later clicks only show the existing instance and call cargarCatos again;
    /// TopLevel and Parent are kept from the first time.
    /// </summary>
    private void barButtonItemFacturas_Click(object sender, EventArgs e)
    {
        if (MiFacturas is null)
        {
            esconderVentanas();

            MiFacturas = new Facturas();
            MiFacturas.MostrarDatos = false;
            MiFacturas.TopLevel = false;
            MiFacturas.Parent = panelFondo;
            MiFacturas.Show();
            MiFacturas.comboBoxPeriodo.Text = "Dia";
            MiFacturas.comboBoxestado.Text = "Todas";
            MiFacturas.MostrarDatos = true;
            MiFacturas.comboBoxestado.Text = "Todas";
            MiFacturas.cargarCatos();
        }
        else
        {
            esconderVentanas();

            MiFacturas.Show();
            MiFacturas.cargarCatos();
        }
    }

    /// <summary>
    /// Reused instance; the user and employee lists are reloaded each time before the form is
    /// shown.
    /// </summary>
    private void barButtonItemVerReporte_Click(object sender, EventArgs e)
    {
        if (MIVerReporte is null)
        {
            MIVerReporte = new VerReporteFactura();
        }

        esconderVentanas();

        MIVerReporte.CargarUsuario();
        MIVerReporte.CargarEmpleados();

        MIVerReporte.TopLevel = false;
        MIVerReporte.Parent = panelFondo;
        MIVerReporte.Show();
    }

    /// <summary>
    /// DTPagoOnline is replaced with a new empty table on each click.
    /// </summary>
    private void barButtonItemEstadoCuenta_Click(object sender, EventArgs e)
    {
        DTPagoOnline = new DataTable();

        esconderVentanas();
        if (MiEstadoCuenta is null)
        {
            MiEstadoCuenta = new HacerReciboIngreso();
        }

        // This assignment always runs, so the instance created in the null branch above is
        // replaced. Every click opens a new receipt form with its lookup controls enabled and both
        // panels set to DarkSlateGray.
        MiEstadoCuenta = new HacerReciboIngreso();   
        MiEstadoCuenta.CargarComboClienteo();
        MiEstadoCuenta.TopLevel = false;
        MiEstadoCuenta.Parent = panelFondo;
        MiEstadoCuenta.Show();

        MiEstadoCuenta.comboBoxIDCliente.Enabled = true;
        MiEstadoCuenta.comboBoxIDFactura.Enabled = true;
        MiEstadoCuenta.cbVendedor.Enabled = true;
        MiEstadoCuenta.comboBoxTipoPago.Enabled = true;
        MiEstadoCuenta.btnDistribuir.Enabled = true;
        MiEstadoCuenta.buttonBuscar.Enabled = true;
        MiEstadoCuenta.buttonBuscarFactura.Enabled = true;

        MiEstadoCuenta.panel5.BackColor = System.Drawing.Color.DarkSlateGray;
        MiEstadoCuenta.panel2.BackColor = System.Drawing.Color.DarkSlateGray;
    }

    private void barButtonItemCuentaPagar_Click(object sender, EventArgs e)
    {
        esconderVentanas();
        if (MICuentaPorPagar is null)
        {
            MICuentaPorPagar = new CuentaPorPagar();
        }

        // A new instance each click, so each payment starts on a fresh screen.
        MICuentaPorPagar = new CuentaPorPagar();
        // The supplier list is filled before the form is embedded and shown.
        MICuentaPorPagar.CargarProveedor();
        MICuentaPorPagar.TopLevel = false;
        MICuentaPorPagar.Parent = panelFondo;
        MICuentaPorPagar.Show();
    }

    /// <summary>
    /// Builds a credit note from an existing sales invoice. The modal dialog returns the typed
    /// invoice text. The value FuncionesPropias.ExtraerNumeros returns for that text is
    /// concatenated into each query, and the results are copied into the reused NotaDeCredito form
    /// before its Cargar runs.
    /// </summary>
    private void barButtonItemNotaCredito_Click(object sender, EventArgs e)
    {
        esconderVentanas();
        if (MINotaDeCredito is null)
        {
            MINotaDeCredito = new NotaDeCredito();
        }

        try
        {
            using DesdeFacturaAnterior FactAnterior = new DesdeFacturaAnterior();
            // Reset before the dialog is shown. It becomes true further down only when the
            // invoice's NCF is blank.
            MINotaDeCredito.facturaModoF = false;
            if (FactAnterior.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string nofactura = FactAnterior.textBox1.Text;

                MySqlConnection SQLConnection = new MySqlConnection(ConexionDB.obtenerConexion());
                MySqlDataAdapter SQLAdapter = new MySqlDataAdapter("  SELECT SUM(Cantidad)" + "FROM detatalleventa, factura where detatalleventa.IDFactura = factura.IDFactura and  factura.IDFactura ="
                                                      + FuncionesPropias.ExtraerNumeros(nofactura), SQLConnection);
                DataSet ds2 = new DataSet();
                SQLAdapter.Fill(ds2);

                //primero miro que tipo de cliente es: cliente nuevo o cliente regstrado
                MySqlDataAdapter DataAdapteru = new MySqlDataAdapter("SELECT ClienteNuevo,NombreCliente,CedulaCliente,TelefonoCliente,DireccionCliente   FROM  factura WHERE  factura.IDFactura = " + FuncionesPropias.ExtraerNumeros(nofactura), SQLConnection);
                DataSet dsClienteNuevo = new DataSet();
                DataAdapteru.Fill(dsClienteNuevo);

                MySqlDataAdapter DataAdapter;
                // ClienteNuevo "Y" means the customer details are stored on the invoice row
                // itself. Otherwise they come from usuarios through factura.IDusuario. The two
                // queries order address and phone differently (phone then address on factura,
                // address then phone on usuarios), and the column indexes below follow each query.
                // If the invoice does not exist, Rows[0] throws and the catch below reports it.
                if (dsClienteNuevo.Tables[0].Rows[0][0].ToString() == "Y")
                {
                    MINotaDeCredito.textBoxBuscPorNombre.Text = dsClienteNuevo.Tables[0].Rows[0][1].ToString();
                    MINotaDeCredito.textBoxRNC.Text = dsClienteNuevo.Tables[0].Rows[0][2].ToString();
                    MINotaDeCredito.textBoxDireccion.Text = dsClienteNuevo.Tables[0].Rows[0][4].ToString();
                    MINotaDeCredito.textBoxTelefono.Text = dsClienteNuevo.Tables[0].Rows[0][3].ToString();
                }
                else
                {
                    // Cancelled invoices return no row here, so a registered customer's cancelled
                    // invoice ends in the catch.
                    DataAdapter = new MySqlDataAdapter("  SELECT usuarios.id, usuarios.Nombre, usuarios.Cedula, usuarios.Direccion, usuarios.Telefono from usuarios, factura WHERE usuarios.id =  factura.IDusuario and factura.IDFactura = " + FuncionesPropias.ExtraerNumeros(nofactura) + " and factura.Estado<> 'Cancelado' ", SQLConnection);
                    DataSet dataSet = new DataSet();
                    DataAdapter.Fill(dataSet);

                    MINotaDeCredito.idUsuario = int.Parse(dataSet.Tables[0].Rows[0][0].ToString());
                    MINotaDeCredito.textBoxCodifo.Text = dataSet.Tables[0].Rows[0][0].ToString();
                    MINotaDeCredito.textBoxBuscPorNombre.Text = dataSet.Tables[0].Rows[0][1].ToString();
                    MINotaDeCredito.textBoxRNC.Text = dataSet.Tables[0].Rows[0][2].ToString();
                    MINotaDeCredito.textBoxDireccion.Text = dataSet.Tables[0].Rows[0][3].ToString();
                    MINotaDeCredito.textBoxTelefono.Text = dataSet.Tables[0].Rows[0][4].ToString();
                }

                DataAdapter = new MySqlDataAdapter(" SELECT IDArticulo FROM factura, detatalleventa WHERE detatalleventa.IDFactura = factura.IDFactura AND factura.IDFactura = " + FuncionesPropias.ExtraerNumeros(nofactura), SQLConnection);
                DataSet data2 = new DataSet();
                DataAdapter.Fill(data2);

                MINotaDeCredito.dsArticulosComprados = data2;

                // Column indexes follow this select list: 0 Total, 1 descuento, 2 VentGravada, 3
                // VentExenta, 4 VentBruta, 5 Itbis, 6 NCF, 7 FechaFactura, 8 Pagado. A value that
                // decimal.Parse cannot read under the current culture throws into the catch.
                DataAdapter = new MySqlDataAdapter("SELECT Total, descuento, VentGravada, VentExenta, VentBruta, Itbis, NCF, FechaFactura,Pagado  from factura where estado <> 'Cancelado' and IDFactura = " + FuncionesPropias.ExtraerNumeros(nofactura), SQLConnection);
                data2 = new DataSet();
                DataAdapter.Fill(data2);
                MINotaDeCredito.dsTotales = data2;

                MINotaDeCredito.VentaTotalGlobal = decimal.Parse(data2.Tables[0].Rows[0][0].ToString());
                MINotaDeCredito.VentaGrabadaGlobal = decimal.Parse(data2.Tables[0].Rows[0][2].ToString());
                MINotaDeCredito.VentaExentaGlobal = decimal.Parse(data2.Tables[0].Rows[0][3].ToString());
                MINotaDeCredito.VentaBrutaGlobal = decimal.Parse(data2.Tables[0].Rows[0][4].ToString());
                MINotaDeCredito.itbisGlobal = decimal.Parse(data2.Tables[0].Rows[0][5].ToString());
                MINotaDeCredito.DescuentoGlobal = decimal.Parse(data2.Tables[0].Rows[0][1].ToString());
                MINotaDeCredito.NCFGlobal = data2.Tables[0].Rows[0][6].ToString();
                //====== Nuevo para seleccionar la cantida==========================
                MINotaDeCredito.FechaFactura = data2.Tables[0].Rows[0][7].ToString();
                MINotaDeCredito.NCFFactura = data2.Tables[0].Rows[0]["NCF"].ToString();
                MINotaDeCredito.NOFactura = FuncionesPropias.ExtraerNumeros(nofactura);
                MINotaDeCredito.NOFacturaCompleto = nofactura;
                MINotaDeCredito.totalFactura = decimal.Parse(data2.Tables[0].Rows[0]["Total"].ToString());

                // An NCF that is empty or only whitespace switches the note to facturaModoF.
                if (data2.Tables[0].Rows[0]["NCF"].ToString().Trim() == "")
                {
                    MINotaDeCredito.facturaModoF = true;
                }

                //=========================================================

                MINotaDeCredito.Cargar();

                // NotaDeCredito.Cargar on the previous line runs only after every total, the NCF,
                // the invoice numbers and both data sets have been assigned.
                MINotaDeCredito.TopLevel = false;
                MINotaDeCredito.Parent = panelFondo;
                MINotaDeCredito.Show();

                // Any 'r' or 'R' in the typed text marks the invoice as credit. For example,
                // "R-120" sets credito true and pagadoFactura from the Pagado column, while "120"
                // sets credito false and pagadoFactura 0. Both are set after the form is already
                // shown.
                if (FactAnterior.textBox1.Text.ToLower().Contains("r"))
                {
                    MINotaDeCredito.credito = true;
                    
                    MINotaDeCredito.pagadoFactura = float.Parse(data2.Tables[0].Rows[0]["Pagado"].ToString());
                }
                else
                {
                    MINotaDeCredito.credito = false;
                    MINotaDeCredito.pagadoFactura = 0;
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure lands here, including no matching row, a parse error or a connection
            // error, and the exception text is appended to the message. Fields assigned before the
            // failure stay on the form.
            MessageBox.Show("No se encontro factura " + ex.Message);
        }
    }

    private void barButtonItem2_Click(object sender, EventArgs e)
    {
        esconderVentanas();
        if (MIDebitoODevolucion is null)
        {
            MIDebitoODevolucion = new DebitoODevolucion();
        }

        using DesdeFacturaAnterior FactAnterior = new DesdeFacturaAnterior();
        FactAnterior.facturacompra = true;
        try
        {
            FactAnterior.label1.Text = "No Documento";
            if (FactAnterior.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                MIDebitoODevolucion.NODocumento = FactAnterior.textBox1.Text;

                int count = 0;


                string valor = FactAnterior.textBox1.Text.ToUpper();
                // Prefix stripping: "COC-57" skips 4 characters and "COCR-57" skips 5, both giving
                // "57"; any other text is used whole. The check runs on the upper-cased copy,
                // while Substring runs on the original text of the same length. Short texts such
                // as "COC" or "COCR" index past their end and throw into the catch.
                if (valor[0] == 'C' && valor[1] == 'O' && valor[2] == 'C' && valor[3] == '-')
                {
                    count = 4;
                }
                else if (valor[0] == 'C' && valor[1] == 'O' && valor[2] == 'C' && valor[3] == 'R' && valor[4] == '-')
                {

                    count = 5;
                }

                string nofactura = FactAnterior.textBox1.Text;
                MySqlConnection SQLConnection = new MySqlConnection(ConexionDB.obtenerConexion());


                // Cancelled purchase invoices are excluded, so they produce no row and end in the
                // catch.
                string form = " SELECT  facturacompra.NoFactura, facturacompra.NCF ,proveedores.id,proveedores.codigo, proveedores.nombre,proveedores.RNC,proveedores.direccion, proveedores.telefono       FROM facturacompra , Proveedores WHERE facturacompra.idProveedor = proveedores.id and estado <>'Cancelado' and  facturacompra.idFacrturaCompra = @idFactura";
                MySqlDataAdapter DataAdapter = new MySqlDataAdapter(form, SQLConnection);
                DataAdapter.SelectCommand.Parameters.AddWithValue("@idFactura", nofactura.Substring(count));
                DataSet dataSet = new DataSet();
                DataAdapter.Fill(dataSet);

                // Column 3 is proveedores.codigo, not the numeric id in column 2, so the ID box
                // receives the supplier's code.
                MIDebitoODevolucion.textBoxIDProveedor.Text = dataSet.Tables[0].Rows[0][3].ToString();
                MIDebitoODevolucion.textBoxNombre.Text = dataSet.Tables[0].Rows[0][4].ToString();
                MIDebitoODevolucion.textBoxRNC.Text = dataSet.Tables[0].Rows[0][5].ToString();
                MIDebitoODevolucion.textBoxNCF.Text = dataSet.Tables[0].Rows[0][1].ToString();
                MIDebitoODevolucion.textBoxDIreccion.Text = dataSet.Tables[0].Rows[0][6].ToString();
                MIDebitoODevolucion.textBoxTelefono.Text = dataSet.Tables[0].Rows[0][7].ToString();
                MIDebitoODevolucion.textBoxNoFactura.Text = dataSet.Tables[0].Rows[0][0].ToString();

                DataAdapter = new MySqlDataAdapter("SELECT IDArticulo FROM facturacompra, DetatalleFactCompra WHERE DetatalleFactCompra.IDFactCompra = facturacompra.idFacrturaCompra AND facturacompra.idFacrturaCompra = @idFactura", SQLConnection);
                DataAdapter.SelectCommand.Parameters.AddWithValue("@idFactura", nofactura.Substring(count));
                dataSet = new DataSet();
                DataAdapter.Fill(dataSet);
                MIDebitoODevolucion.dsArticulosComprados = dataSet;

                MIDebitoODevolucion.NOFactura = (nofactura.Substring(count));


                // Total is read here and again by the next query; the later assignment is the one
                // kept.
                DataAdapter = new MySqlDataAdapter("SELECT Total from facturaCompra where idFacrturaCompra = @idFactura", SQLConnection);
                DataAdapter.SelectCommand.Parameters.AddWithValue("@idFactura", nofactura.Substring(count));
                dataSet = new DataSet();
                DataAdapter.Fill(dataSet);
                // float.Parse uses the current culture's number format, so the stored text must
                // match it or the catch is reached.
                MIDebitoODevolucion.VentaTotalGlobal = float.Parse(dataSet.Tables[0].Rows[0][0].ToString());

                DataAdapter = new MySqlDataAdapter("  SELECT Total, CompraGrabada, CompraExenta, CompraBruta, CompraITBIS, NCF, FechaFactura  from facturaCompra where idFacrturaCompra  = @idFactura", SQLConnection);
                DataAdapter.SelectCommand.Parameters.AddWithValue("@idFactura", nofactura.Substring(count));
                dataSet = new DataSet();
                DataAdapter.Fill(dataSet);
                MIDebitoODevolucion.VentaTotalGlobal = float.Parse(dataSet.Tables[0].Rows[0][0].ToString());
                MIDebitoODevolucion.VentaGrabadaGlobal = float.Parse(dataSet.Tables[0].Rows[0][1].ToString());
                MIDebitoODevolucion.VentaExentaGlobal = float.Parse(dataSet.Tables[0].Rows[0][2].ToString());
                MIDebitoODevolucion.VentaBrutaGlobal = float.Parse(dataSet.Tables[0].Rows[0][3].ToString());
                MIDebitoODevolucion.itbisGlobal = float.Parse(dataSet.Tables[0].Rows[0][4].ToString());

                MIDebitoODevolucion.TopLevel = false;
                MIDebitoODevolucion.Parent = panelFondo;
                MIDebitoODevolucion.Show();
            }
        }
        catch
        {
            // Unlike the credit-note handler, the exception detail is not shown here.
            MessageBox.Show("No se encontro factura");
        }
    }

    /// <summary>
    /// FacturaOnline.carga runs on a new thread, and Show is called right after Start without
    /// waiting, so the form appears while loading continues. The catch only covers creating and
    /// starting the thread on this thread; exceptions thrown inside carga occur on the new thread.
    /// </summary>
    private void btnFacturaOnline_Click(object sender, EventArgs e)
    {
        if (miFacturaOnline is null)
        {
            miFacturaOnline = new FacturaOnline();
        }

        esconderVentanas();


        miFacturaOnline.TopLevel = false;
        miFacturaOnline.Parent = panelFondo;

        try
        {
            System.Threading.Thread cargar_facturas = new System.Threading.Thread(miFacturaOnline.carga);
            cargar_facturas.Start();
        }
        catch (MySqlException ex)
        {
            System.Console.WriteLine("Error de MySQL: " + ex.Message);
        }

        miFacturaOnline.Show();
    }

    /// <summary>
    /// Reused instance, embedded and shown with no reload call.
    /// </summary>
    private void btnVentasVendedores_Click(object sender, EventArgs e)
    {
        if (mifrmVendedorVentas is null)
        {
            mifrmVendedorVentas = new frmVendedorVentas();
        }

        esconderVentanas();

        mifrmVendedorVentas.TopLevel = false;
        mifrmVendedorVentas.Parent = panelFondo;
        mifrmVendedorVentas.Show();
    }

    /// <summary>
    /// The Clientes form is created once and reopened in its previous state.
    /// </summary>
    private void ButtonAgregarUsuario_Click(object sender, EventArgs e)
    {
        esconderVentanas();
        if (MIAgregarUsuario is null)
        {
            MIAgregarUsuario = new Clientes();
        }

        MIAgregarUsuario.TopLevel = false;
        MIAgregarUsuario.Parent = panelFondo;
        MIAgregarUsuario.Show();
    }

    /// <summary>
    /// The search form is loaded and cleared, then embedded and shown. esconderVentanas is called
    /// again after Show, and then the ObtenerCliente picker opens modally. Cancelling the picker
    /// leaves the search form as prepared.
    /// </summary>
    private void barButtonBuscar_Click(object sender, EventArgs e)
    {
        if (MIBuscarUsuario is null)
        {
            MIBuscarUsuario = new BuscarUsuario();
        }

        esconderVentanas();

        MIBuscarUsuario.TopLevel = false;
        MIBuscarUsuario.Parent = panelFondo;
        MIBuscarUsuario.Cargar();
        MIBuscarUsuario.LimpiarCampos();
        MIBuscarUsuario.Show();
        esconderVentanas();

        using ObtenerCliente obtenerCliente = new ObtenerCliente();
        if (obtenerCliente.ShowDialog() == DialogResult.OK)
        {
            MySqlConnection SQLConnection = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter DataAdapter = new MySqlDataAdapter("SELECT * FROM usuarios WHERE id = @id", SQLConnection);
            // The selected row's first cell is expected to carry a two-character prefix. For
            // example, "C-15" becomes "15" for the query, and the same prefix is added back when
            // the combo box is filled.
            DataAdapter.SelectCommand.Parameters.AddWithValue("@id", obtenerCliente.dataGridView1.CurrentRow.Cells[0].Value.ToString().Substring(2));
            DataTable DTU = new DataTable();
            DataAdapter.Fill(DTU);
            MIBuscarUsuario.TopLevel = false;
            MIBuscarUsuario.Parent = panelFondo;
            // If no usuarios row matches, Rows[0] throws, and this handler has no try/catch.
            MIBuscarUsuario.comboBoxID.Text = "C-" + DTU.Rows[0][0].ToString();
            MIBuscarUsuario.Show();
        }
    }
}
