/*
 * Main window of the application: it keeps one field per child window and a set of buttons, tab
 * pages and timers, and owner-draws its own tab strip. The constructor builds the controls,
 * switches the tab control to custom painting, and starts a one-second inactivity timer only when
 * the configured inactivity time is above five and the iniciado flag is set. esconderVentanas
 * hides every child window that has been created, together with some panels and tab controls, so
 * one call clears the whole work area. cargarImpresoras makes sure a printers XML file exists,
 * then copies its four printer names into the application configuration. Command starts an
 * external update program and ends this process at once.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using MdiTabControl;
using System.Collections;
using System.Drawing;
using System.Security.Cryptography;

namespace Almacen
{
    public partial class Principal2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each field holds at most one instance of a child window and stays null until one is
        /// assigned, which is why esconderVentanas reaches every one of them with a
        /// null-conditional call.
        /// </summary>
        private Articulos MIAgregarArticulo;
        private Ventas MiVentas;
        private Clientes MIAgregarUsuario;
        private BuscarUsuario MIBuscarUsuario;
        private VerInventario MIVerInventario;
        private productosVencidos MIproductosVencidos;
        private ExistenciMinima MIExistenciMinima;
        private Almacen.Cuadre MICuadre;
        private Almacen.Anular MIAnular;
        private Almacen.Facturas MiFacturas;
        private Almacen.HacerReciboIngreso MiEstadoCuenta;
        private Almacen.frmActualizacion mifrmActualizacion;
        private Almacen.BuscarArticulo MiBuscarArticulo;
        private Almacen.ModificarArtSimple MiModificarArtSimple;
        private Almacen.ModificarArticuloDuo MiModificarArticuloDuo;
        private Almacen.CrearEmpleado MiCrearEmpleado;
        private Almacen.Factura_de_Compra miFactura_de_Compra;
        private Almacen.ActualizarEmpleado miActualizarEmpleado;
        private Almacen.AgregarProvedor MIAgregarProvedor;
        private Almacen.BuscarProvedor MIBuscarProvedor;
        private Almacen.VerProveedores MiVerProveedores;
        private Almacen.BuscarEmpleado MIBuscarEmpleado;
        private Almacen.HistorialCuentaPagar MiHistorialCuentaPagar;
        private Almacen.CuentaPorPagar MICuentaPorPagar;
        private Almacen.HistorialDesembolso MIHistorialDesembolso;
        private Almacen.HistoralFacturaRegimenEspecial MIHistoralFacturaRegimenEspecial;
        private Almacen.HistorialCuentasPorCobrar MIHistorialCuentasPorCobrar;
        private Almacen.AlertaFacturaVencida MIAlertaFacturaVencida;
        private Almacen.AjustarProducto MIAjustarProducto;
        private Almacen.HistorialFacturaCompra MIHistorialFacturaCompra;
        private Almacen.InformeGeneral miInformeGeneral;
        private Almacen.ReportePagosCxC MIReportePagos;
        private Almacen.ReporteFacturascs MIReporteFacturascs;
        private Almacen.Cotizacion MICotizacion;
        private Almacen.ReporteFacturaCompra MIReporteFacturaCompra;
        private Almacen.ReportePagosFacturaCompra MiReportePagosFacturaCompra;
        private Almacen.ConfiguracionEmpresa MIConfiguracioncs;
        private Almacen.HistorialIngresos MIHistorialIngresos;
        private Almacen.HistorialEgreso MIHistorialEgreso;
        private Almacen.PermisoEmpleados MIPermisoEmpleados;
        private Almacen.FacturasACobrar MIFacturasACobrar;
        private Almacen.CofigurarNCF MICofigurarNCF;
        private ConfigurarImpresora MIConfigurarImpresora;
        private ITBIS MIITBIS;
        private Nomina MINomina;
        private VerReporteFactura MIVerReporte;
        private NotaDeCredito MINotaDeCredito;
        private DebitoODevolucion MIDebitoODevolucion;
        private Formato MIFormato;
        private Almacen.frmPagosOnline MIfrmPagosOnline;
        private Almacen.HistorialNotaCredito MIHistorialNotaCredito;
        private Almacen.HistorialDebitoODevolucion MIHistorialDebitoODevolucion;
        private HistorialDocumentoCancelado MIHistorialDocumentoCancelado;
        private Almacen.copiadeSeguridad MIcopiadeSeguridad;
        private Almacen.Monedas MiMonedas;
        private BombearAgua MiBombearAgua;
        private Almacen.Iniciar_Dia MiIniciar_Dia;

        /// <summary>
        /// These fields follow the same rule as the group above: null until a window is assigned,
        /// and hidden in esconderVentanas only when present.
        /// </summary>
        private FacturaOnline miFacturaOnline;
        private HistorialCotizacion miHistorialCotizacion;
        private frmHistorialVentaVendedor mifrmHistorialVentaVendedor;
        private frmReporteVenta mifrmReporteVenta;
        private frmPreciosServicio mifrmImagenes;
        private frmTerminosCondiciones mifrmTerminosCondiciones;
        private frmListaClientes mifrmListaClientes;
        private InformeEgreso miInformeEgreso;
        private frmPreventas MIfrmPreventa;
        private frmConduce frmConduce;
        private frmSoliciudCredito MIfrmSoliciudCredito;
        private frmListaEmpleados mifrmListaEmpleado;
        private frmListaProveedores mifrmListaProveedores;
        private frmMovimientoMercancia MifrmMovimientoMercancia;
        private frmVendedorVentas mifrmVendedorVentas;
        private frmHistorialConduce MIfrmHistorialConduce;
        private frmRegistroActividad MIfrmRegistroActividad;
        #region VariablesDeInactividad
        /// <summary>
        /// Created and started only inside the constructor's two nested conditions, so it stays
        /// null when FuncionesPropias.tiempoInactividad is 5 or less or when iniciado is false.
        /// </summary>
        private System.Windows.Forms.Timer inactivityTimer;
        /// <summary>
        /// Starts at zero for every new window; it is compared against maxInactivity, which is in
        /// the same unit as the timer's one-second ticks.
        /// </summary>
        private int inactivityTime = 0;
        /// <summary>
        /// Multiplies FuncionesPropias.tiempoInactividad by 60 once, when the field initializer
        /// runs at construction; with a value of 10 the limit is 600, which is ten minutes of
        /// one-second ticks, and later changes to the setting don't reach an already-built window.
        /// </summary>
        private int maxInactivity = FuncionesPropias.tiempoInactividad * 60; // Ajusta este valor según tus necesidades
        #endregion
        /// <summary>
        /// Static, so a single table is shared by every Principal2 instance in the process rather
        /// than one per window.
        /// </summary>
        public static System.Data.DataTable DTPagoOnline = new System.Data.DataTable();
        private bool facturaIndividual=false;
        /// <summary>
        /// Untyped ArrayList, so anything read back from it must be cast by the caller.
        /// </summary>
        private ArrayList listaFactura=new ArrayList();
        /// <summary>
        /// Starts at zero for each new window.
        /// </summary>
        private int lastRecordIdPago = 0;
        private ArrayList listaSolicitudes = new ArrayList();
        private bool PrimerInicio = true ;
        private bool primerInicioCompras=false;

        /// <summary>
        /// Container for components that need disposing along with the form; null until something
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The controls declared from here on are assigned by InitializeComponent, so none of them
        /// can be used before the constructor's first call has run.
        /// </summary>
        private System.Windows.Forms.Panel panelFondo;
        private MdiTabControl.TabControl tabControlDebitoODevolucion;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label nombreClienteLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button tab;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1Historial;
        private System.Windows.Forms.Button barButtonItemHistorialCuentasPorCobrar;
        private System.Windows.Forms.Button barButtonItemHisCuentaPagar;
        private System.Windows.Forms.Panel panelConfiguracion;
        private System.Windows.Forms.Button barButtonItemHistDocumentCancelado;
        private System.Windows.Forms.Button barButtonItemHistorialDebitoODevolucion;
        private System.Windows.Forms.Button barButtonItemHistorialNotaCredito;
        private System.Windows.Forms.Button barButtonItemFactFormales;
        private System.Windows.Forms.Button barButtonItemHistorialEgreso;
        private System.Windows.Forms.Button barButtonItemHistorialIngresos;
        private System.Windows.Forms.Button barButtonItemHistorialFactCompra;
        private System.Windows.Forms.Button hitorialVentasVendedores;
        private System.Windows.Forms.Button historialCotizacionButton;
        public System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Timer timerFacturasOnline;
        private System.Windows.Forms.Timer TimerBackUp;
        private System.Windows.Forms.Timer timer_preventa_notificacion;
        private System.Windows.Forms.Timer timer_pago_notificacion;
        private System.Windows.Forms.Timer timer_solicitudes_online;
        private System.Windows.Forms.Button historialConduce;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage TabHistorial;
        private System.Windows.Forms.TabPage TabConfig;
        private System.Windows.Forms.Panel panelFacturar;
        private System.Windows.Forms.Button barButtonItemCobrar;
        private System.Windows.Forms.Button barButtonItemFactCompra;
        private System.Windows.Forms.Button barButtonCotizacion;
        private System.Windows.Forms.Button barButtonCuadrar;
        private System.Windows.Forms.Button barButtonVender;
        private System.Windows.Forms.Panel panelFacturas;
        public System.Windows.Forms.Button a;
        private System.Windows.Forms.Button barButtonItem2;
        private System.Windows.Forms.Button barButtonItemNotaCredito;
        private System.Windows.Forms.Button barButtonItemCuentaPagar;
        private System.Windows.Forms.Button barButtonItemEstadoCuenta;
        private System.Windows.Forms.Button b;
        private System.Windows.Forms.Panel panelCliente;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Button barButtonBuscar;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Button ButtonAgregarUsuario;
        private System.Windows.Forms.Panel panelEmpleado;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Button barButtonItemActualizarEmpleado;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Button barButtonItemCrearEmpleado;
        private System.Windows.Forms.Panel paneProveedores;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.Button barButtonItemVerProvedores;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Button barButtonItemAgregarProveder;
        private System.Windows.Forms.Panel panelInventario;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button barButtonItemAjustasProducto;
        private System.Windows.Forms.Button barButtonActualizarInventario;
        private System.Windows.Forms.Button barButtonAgregarInventario;
        private System.Windows.Forms.Button barButtonItemVerInventario;
        private System.Windows.Forms.Panel panelAlertas;
        private System.Windows.Forms.Button barButtonItemFacturaVencida;
        private System.Windows.Forms.Button barButtonItenExisMinin;
        private System.Windows.Forms.Button barButtonItemProdVencidos;
        private System.Windows.Forms.Panel panel1Informe;
        private System.Windows.Forms.Button ReporteVetaArticulo;
        private System.Windows.Forms.Button barButInformeBancario;
        private System.Windows.Forms.Button barButtonItemRepPagFactComp;
        private System.Windows.Forms.Button barButtonRepFacComp;
        private System.Windows.Forms.Button barButtonItemReporteFacturas;
        private System.Windows.Forms.Button buttInformePagos;
        private System.Windows.Forms.Button barButtonItemInformeGeneral;
        private System.Windows.Forms.Panel panel1Anular;
        private System.Windows.Forms.Button barButtonItemAnularFactura;
        private System.Windows.Forms.Panel panelDesembolso;
        private System.Windows.Forms.Button barButtonItemcalcularprestaciones;
        private System.Windows.Forms.Button barButtonItemNomina;
        private System.Windows.Forms.Button barButtonItemRepDesembolso;
        private System.Windows.Forms.Button barButtonItemGastosmenores;
        private System.Windows.Forms.TabPage TabDesembolso;
        private System.Windows.Forms.TabPage TabFacturar;
        private System.Windows.Forms.TabPage TabFacturas;
        private System.Windows.Forms.TabPage TabClientes;
        private System.Windows.Forms.TabPage TabEmpleados;
        private System.Windows.Forms.TabPage TabProveedores;
        private System.Windows.Forms.TabPage TabInventario;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage TabInforme;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabPage TabAnulacion;
        public System.Windows.Forms.Button Privilegios;
        public System.Windows.Forms.Button CongGeneral;
        public System.Windows.Forms.Button configActualizar;
        public System.Windows.Forms.Button CopiaSeguridad;
        public System.Windows.Forms.Button FormatosCompra;
        public System.Windows.Forms.Button configTBIS;
        public System.Windows.Forms.Button ConfImpresora;
        public System.Windows.Forms.Button ConfNCF;
        public System.Windows.Forms.Button SubirFacturaOnline;
        public System.Windows.Forms.Button btnConduce;
        public System.Windows.Forms.Button btnPagosOnline;
        public System.Windows.Forms.Button preventas;
        public System.Windows.Forms.Button SolicitudCredito;
        public System.Windows.Forms.Button SubirEmpleado;
        public System.Windows.Forms.Button ListaEmpleados;
        public System.Windows.Forms.Button btnProveedores;
        public System.Windows.Forms.Button SubirOnlineArticulo;
        public System.Windows.Forms.Button btnFacturaOnline;
        public System.Windows.Forms.Button VentasVendedores;
        public System.Windows.Forms.Button ListaClientes;
        public System.Windows.Forms.Button SubirOnlineCliente;
        public System.Windows.Forms.Button ReporteVentas;
        public System.Windows.Forms.Button InformeEgreso;
        private System.Windows.Forms.Button btnRegistroActividad;
        private System.Windows.Forms.Panel panel3;
        private MdiTabControl.TabControl tabControlCotizacion;

        public Principal2()
        {
            // Must come first: the following lines read tabControl1, which is null until
            // InitializeComponent builds it, so moving them above this call would throw.
            InitializeComponent();
            tabControl1.BackColor = Color.SteelBlue;
            // OwnerDrawFixed is what makes WinForms raise DrawItem for the tabs; with the default
            // Normal mode the handler attached on the next line would never run and the colours
            // would not apply.
            tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControl1.DrawItem += tabControl1_DrawItem;



            // The threshold is strict: a setting of exactly 5 or lower leaves inactivity tracking
            // off entirely, and no timer or reset handlers are attached.
            if (FuncionesPropias.tiempoInactividad > 5)
            {
                // Both conditions must hold; if iniciado is false the timer is not created even
                // with a large inactivity setting.
                if (iniciado)
                {
                    inactivityTimer = new System.Windows.Forms.Timer();
                    inactivityTimer.Interval = 1000; // 1 segundo
                    // The tick handler is attached before Start so that the first tick, one second
                    // later, already has a handler.
                    inactivityTimer.Tick += InactivityTimer_Tick;
                    inactivityTimer.Start();

                    // Asocia eventos de reinicio de inactividad
                    MouseMove += ResetInactivity;
                    // The same reset handler serves both mouse movement and key presses on the
                    // form itself.
                    KeyPress += ResetInactivity;
                    // Mouse movement over a child control raises that control's MouseMove, not the
                    // form's, so the form-level subscription above does not see it; this call
                    // receives the form as its starting point.
                    RegisterMouseMoveForAllControls(this);
                }
            }

        }

        /// <summary>
        /// WinForms raises this once per tab, but each call repaints the whole client area and
        /// every tab without using e.Index or e.Bounds. As a result, the picture comes out the same
        /// whichever tab triggered the event.
        /// </summary>
        void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {


            // ClientRectangle covers the entire tab control, including the empty strip to the
            // right of the last tab, which is why that area gets the background colour too.
            Rectangle bounds = this.tabControl1.ClientRectangle;
            
            // Centring on both axes places each title in the middle of its tab rectangle,
            // horizontally and vertically.
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Center;

            Color activeTab = Color.FromArgb(64, 64, 64);

            // Color de fondo de las pestañas inactivas y de la parte no ocupada por pestañas
            SolidBrush background = new SolidBrush(Color.SlateGray);
            // The background is filled first so the tabs drawn in the loop sit on top of it;
            // painting it afterwards would cover them.
            e.Graphics.FillRectangle(background, bounds);

            // Recorremos las pestañas para pintar el contenido
            SolidBrush titulo;
            // Uses the font WinForms supplies with the event, so titles match the control's
            // configured font.
            Font fuente = e.Font;

            // Creamos el brush de la pestaña activa y lo guardamos en la variable newBrush que nos valdrá para pintar
            // la pestaña seleccionada
            Brush newBrush = new SolidBrush(Color.DeepPink);

            // Walks every tab page by index; GetTabRect and TabPages[i] use the same index,
            // keeping each title in its own rectangle.
            for (int i = 0; i < this.tabControl1.TabPages.Count; i++)
            {
                // Si el indice coincide con la seleccíon pintamos su fondo
                Boolean selectedTab = (this.tabControl1.SelectedIndex == i);

                // Rectangulo de la pestaña actual
                System.Drawing.Rectangle r = this.tabControl1.GetTabRect(i);

                // Crea un rectangulo para el título de la pestaña una vez conseguido el rectángulo que la contiene
                System.Drawing.RectangleF tabTextArea = (RectangleF)this.tabControl1.GetTabRect(i);

                // Only the tab whose index equals SelectedIndex gets a DeepPink fill and black
                // text; every other tab keeps the slate-gray background and gets white text.
                if (selectedTab)
                {
                    // Pintamos el fondo de la pestaña con el color de la pestaña activa
                    e.Graphics.FillRectangle(newBrush, r);

                    // Definimos el brush del color que queremos para el título de la pestaña activa
                    titulo = new SolidBrush(Color.Black);

                    // Title text comes from the tab page's Text property, drawn with the centring
                    // format set above.
                    e.Graphics.DrawString(this.tabControl1.TabPages[i].Text, fuente, titulo, tabTextArea, sf);
                }
                else
                {
                    // Definimos el brush del color que queremos para el título de las pestañas inactivas
                    titulo = new SolidBrush(Color.White);

                    e.Graphics.DrawString(this.tabControl1.TabPages[i].Text, fuente, titulo, tabTextArea, sf);
                }

            }

        }
        public void segundoplandoInscanciar()
        {

        }

        public void instanciarVentanas()
        {
        }

        private void btnFacturar_Click(object sender, EventArgs e)
        {
            

        }

        /// <summary>
        /// Hides panel3, panel1, pictureBox1, both MdiTabControl tab controls and every child
        /// window field that is not null, leaving them in memory so they can be shown again later.
        /// </summary>
        private void esconderVentanas()
        {
            // Any exception from a Hide call is swallowed, and the calls after the failing one in
            // this block are skipped.
            try
            {
                // Set directly without a null check, unlike the members below, so this line runs
                // before any child window is touched.
                panel3.Visible = false;
                mifrmVendedorVentas?.Hide();
                // The panel and picture box are hidden together with the child windows, so after
                // this call nothing of the start screen remains visible.
                panel1?.Hide();
                pictureBox1?.Hide();
                MIAgregarArticulo?.Hide();
                MiVentas?.Hide();
                MIAgregarUsuario?.Hide();
                MIBuscarUsuario?.Hide();
                MIVerInventario?.Hide();
                MIproductosVencidos?.Hide();
                MIExistenciMinima?.Hide();
                MICuadre?.Hide();
                MIAnular?.Hide();
                MiFacturas?.Hide();
                MiEstadoCuenta?.Hide();
                MiBuscarArticulo?.Hide();
                MiModificarArtSimple?.Hide();
                MiModificarArticuloDuo?.Hide();
                MiCrearEmpleado?.Hide();
                tabControlDebitoODevolucion?.Hide();
                tabControlCotizacion?.Hide();
                miFactura_de_Compra?.Hide();
                miActualizarEmpleado?.Hide();
                MIAgregarProvedor?.Hide();
                MIBuscarProvedor?.Hide();
                MiVerProveedores?.Hide();
                MIBuscarEmpleado?.Hide();
                MiHistorialCuentaPagar?.Hide();
                MICuentaPorPagar?.Hide();
                MIHistorialDesembolso?.Hide();
                MIHistoralFacturaRegimenEspecial?.Hide();
                MIHistorialCuentasPorCobrar?.Hide();
                MIAlertaFacturaVencida?.Hide();
                MIAjustarProducto?.Hide();
                MIHistorialFacturaCompra?.Hide();
                miInformeGeneral?.Hide();
                MIReportePagos?.Hide();
                MIReporteFacturascs?.Hide();
                MICotizacion?.Hide();
                MiReportePagosFacturaCompra?.Hide();
                MIReporteFacturaCompra?.Hide();
                MIConfiguracioncs?.Hide();
                MIHistorialIngresos?.Hide();
                MIHistorialEgreso?.Hide();
                MIPermisoEmpleados?.Hide();
                MIFacturasACobrar?.Hide();
                MICofigurarNCF?.Hide();
                MIConfigurarImpresora?.Hide();
                MIITBIS?.Hide();
                MINomina?.Hide();
                MIVerReporte?.Hide();
                MIfrmPagosOnline?.Hide();
                MINotaDeCredito?.Hide();
                MIDebitoODevolucion?.Hide();
                MIFormato?.Hide();
                MIHistorialNotaCredito?.Hide();
                MIHistorialDebitoODevolucion?.Hide();
                MIHistorialDocumentoCancelado?.Hide();
                MIcopiadeSeguridad?.Hide();
                MiMonedas?.Hide();
                MiBombearAgua?.Hide();
                MiIniciar_Dia?.Hide();
                miHistorialCotizacion?.Hide();
                miFacturaOnline?.Hide();
                mifrmHistorialVentaVendedor?.Hide();
                miInformeEgreso?.Hide();
                mifrmReporteVenta?.Hide();
                mifrmImagenes?.Hide();
                mifrmTerminosCondiciones?.Hide();
                mifrmListaClientes?.Hide();
                mifrmListaEmpleado?.Hide();
                mifrmActualizacion?.Hide();
                MIfrmPreventa?.Hide();
                MIfrmSoliciudCredito?.Hide();
                frmConduce?.Hide();
                MIfrmHistorialConduce?.Hide();
                mifrmListaProveedores?.Hide();
                MifrmMovimientoMercancia?.Hide();
                MIfrmRegistroActividad?.Hide();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Guarantees that impresoras.xml exists in the current working directory, then reads the
        /// printer name for each of the four roles and stores it in the configuration.
        /// </summary>
        private void cargarImpresoras()
        {
            // This load only tests the file; the document is discarded, and any failure, whether a
            // missing file or malformed XML, falls through to the catch and rewrites the file with
            // defaults.
            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load("impresoras.xml");
            }
            catch
            {

                // Si el archivo no existe, creamos uno nuevo con valores "Virtual"
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // Builds a root element impresoras with four children, Matricial, PtoVta, Laser
                // and PDF, each carrying a nombre attribute set to Virtual.
                System.Xml.XmlNode raiz = doc.CreateElement("impresoras");
                doc.AppendChild(raiz);

                System.Xml.XmlNode matricial = doc.CreateElement("Matricial");
                System.Xml.XmlAttribute nombreMatricialAttribute = doc.CreateAttribute("nombre");
                nombreMatricialAttribute.Value = "Virtual";
                matricial.Attributes.Append(nombreMatricialAttribute);
                raiz.AppendChild(matricial);

                System.Xml.XmlNode ptoVta = doc.CreateElement("PtoVta");
                System.Xml.XmlAttribute nombrePtoVtaAttribute = doc.CreateAttribute("nombre");
                nombrePtoVtaAttribute.Value = "Virtual";
                ptoVta.Attributes.Append(nombrePtoVtaAttribute);
                raiz.AppendChild(ptoVta);

                System.Xml.XmlNode laserNode = doc.CreateElement("Laser");
                System.Xml.XmlAttribute nombreLaserAttribute = doc.CreateAttribute("nombre");
                nombreLaserAttribute.Value = "Virtual";
                laserNode.Attributes.Append(nombreLaserAttribute);
                raiz.AppendChild(laserNode);

                System.Xml.XmlNode pdfNode = doc.CreateElement("PDF");
                System.Xml.XmlAttribute nombrePDFAttribute = doc.CreateAttribute("nombre");
                nombrePDFAttribute.Value = "Virtual";
                pdfNode.Attributes.Append(nombrePDFAttribute);
                raiz.AppendChild(pdfNode);

                // Guardamos el archivo con los valores "Virtual"
                doc.Save("impresoras.xml");
            }

            // Cargamos la configuración de impresoras en cualquier caso
            string pMatricial = "";
            string puntoVenta = "";
            string laser = "";
            string pdf = "";

            System.Xml.XmlDocument doc2 = new System.Xml.XmlDocument();
            // The file is loaded again on both paths, so the values read below always come from
            // disk, whether the file existed before or was just created.
            doc2.Load("impresoras.xml");

            // Recuperamos los valores de las impresoras desde el archivo XML
            System.Xml.XmlNodeList nodos = doc2.SelectNodes("//impresoras/Matricial");
            foreach (System.Xml.XmlNode nodo in nodos)
            {
                // If a matching element lacks the nombre attribute, the indexer returns null and
                // reading Value throws; nothing here catches that, so the exception reaches the
                // caller.
                pMatricial = nodo.Attributes["nombre"].Value;
            }


            nodos = doc2.SelectNodes("//impresoras/PtoVta");
            foreach (System.Xml.XmlNode nodo in nodos)
            {
                puntoVenta = nodo.Attributes["nombre"].Value;
            }

            nodos = doc2.SelectNodes("//impresoras/Laser");
            foreach (System.Xml.XmlNode nodo in nodos)
            {
                laser = nodo.Attributes["nombre"].Value;
            }

            nodos = doc2.SelectNodes("//impresoras/PDF");
            foreach (System.Xml.XmlNode nodo in nodos)
            {
                pdf = nodo.Attributes["nombre"].Value;
            }

            // Guardamos las impresoras en la configuración
            FuncionesPropias.ModificarConfiguracion("Matricial", pMatricial);
            FuncionesPropias.ModificarConfiguracion("PtoVta", puntoVenta);
            FuncionesPropias.ModificarConfiguracion("Laser", laser);
            FuncionesPropias.ModificarConfiguracion("PDF", pdf);
        }
        /// <summary>
        /// Starts actualizar.exe and then ends this program immediately with exit code 0, without
        /// waiting for the updater.
        /// </summary>
        private static void Command()
        {
            var startinfo = new ProcessStartInfo();

            // No command-line arguments are passed to the updater.
            startinfo.Arguments = "";

            // When the updater is a console program, its console window is shown.
            startinfo.CreateNoWindow = false;

            // Programa que realiza la actualización.
            startinfo.FileName = "actualizar.exe";

            // With UseShellExecute false, FileName is started directly as an executable, resolved
            // against the working directory and the search path rather than through shell
            // associations.
            startinfo.UseShellExecute = false;

            // Start the process with the info we specified.
            var command = Process.Start(startinfo);

            // Close the existing program
            Environment.Exit(0);
        }
    }
}
