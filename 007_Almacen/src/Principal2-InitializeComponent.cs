/*
 * Creates the window's tab bar of mostly hidden buttons, then continues setup in three further
 * parts.
 */
using System.ComponentModel;

namespace Almacen
{
    public partial class Principal2
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelFondo = new System.Windows.Forms.Panel();
            this.tabControlCotizacion = new MdiTabControl.TabControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.tabControlDebitoODevolucion = new MdiTabControl.TabControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.nombreClienteLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TabFacturar = new System.Windows.Forms.TabPage();
            this.panelFacturar = new System.Windows.Forms.Panel();
            this.SubirFacturaOnline = new System.Windows.Forms.Button();
            this.btnConduce = new System.Windows.Forms.Button();
            this.barButtonItemCobrar = new System.Windows.Forms.Button();
            this.barButtonItemFactCompra = new System.Windows.Forms.Button();
            this.barButtonCotizacion = new System.Windows.Forms.Button();
            this.barButtonCuadrar = new System.Windows.Forms.Button();
            this.barButtonVender = new System.Windows.Forms.Button();
            this.TabFacturas = new System.Windows.Forms.TabPage();
            this.panelFacturas = new System.Windows.Forms.Panel();
            this.a = new System.Windows.Forms.Button();
            this.btnPagosOnline = new System.Windows.Forms.Button();
            this.preventas = new System.Windows.Forms.Button();
            this.SolicitudCredito = new System.Windows.Forms.Button();
            this.VentasVendedores = new System.Windows.Forms.Button();
            this.btnFacturaOnline = new System.Windows.Forms.Button();
            this.barButtonItem2 = new System.Windows.Forms.Button();
            this.barButtonItemNotaCredito = new System.Windows.Forms.Button();
            this.barButtonItemCuentaPagar = new System.Windows.Forms.Button();
            this.barButtonItemEstadoCuenta = new System.Windows.Forms.Button();
            this.b = new System.Windows.Forms.Button();
            this.TabClientes = new System.Windows.Forms.TabPage();
            this.panelCliente = new System.Windows.Forms.Panel();
            this.SubirOnlineCliente = new System.Windows.Forms.Button();
            this.ListaClientes = new System.Windows.Forms.Button();
            this.panel17 = new System.Windows.Forms.Panel();
            this.barButtonBuscar = new System.Windows.Forms.Button();
            this.panel18 = new System.Windows.Forms.Panel();
            this.ButtonAgregarUsuario = new System.Windows.Forms.Button();
            this.TabEmpleados = new System.Windows.Forms.TabPage();
            this.panelEmpleado = new System.Windows.Forms.Panel();
            this.SubirEmpleado = new System.Windows.Forms.Button();
            this.ListaEmpleados = new System.Windows.Forms.Button();
            this.panel20 = new System.Windows.Forms.Panel();
            this.barButtonItemActualizarEmpleado = new System.Windows.Forms.Button();
            this.panel21 = new System.Windows.Forms.Panel();
            this.barButtonItemCrearEmpleado = new System.Windows.Forms.Button();
            this.TabProveedores = new System.Windows.Forms.TabPage();
            this.paneProveedores = new System.Windows.Forms.Panel();
            this.btnProveedores = new System.Windows.Forms.Button();
            this.panel23 = new System.Windows.Forms.Panel();
            this.barButtonItemVerProvedores = new System.Windows.Forms.Button();
            this.panel24 = new System.Windows.Forms.Panel();
            this.barButtonItemAgregarProveder = new System.Windows.Forms.Button();
            this.TabInventario = new System.Windows.Forms.TabPage();
            this.panelInventario = new System.Windows.Forms.Panel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.SubirOnlineArticulo = new System.Windows.Forms.Button();
            this.barButtonItemAjustasProducto = new System.Windows.Forms.Button();
            this.barButtonActualizarInventario = new System.Windows.Forms.Button();
            this.barButtonAgregarInventario = new System.Windows.Forms.Button();
            this.barButtonItemVerInventario = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.panelAlertas = new System.Windows.Forms.Panel();
            this.barButtonItemFacturaVencida = new System.Windows.Forms.Button();
            this.barButtonItenExisMinin = new System.Windows.Forms.Button();
            this.barButtonItemProdVencidos = new System.Windows.Forms.Button();
            this.TabInforme = new System.Windows.Forms.TabPage();
            this.panel1Informe = new System.Windows.Forms.Panel();
            this.ReporteVentas = new System.Windows.Forms.Button();
            this.InformeEgreso = new System.Windows.Forms.Button();
            this.ReporteVetaArticulo = new System.Windows.Forms.Button();
            this.barButInformeBancario = new System.Windows.Forms.Button();
            this.barButtonItemRepPagFactComp = new System.Windows.Forms.Button();
            this.barButtonRepFacComp = new System.Windows.Forms.Button();
            this.barButtonItemReporteFacturas = new System.Windows.Forms.Button();
            this.buttInformePagos = new System.Windows.Forms.Button();
            this.barButtonItemInformeGeneral = new System.Windows.Forms.Button();
            this.TabHistorial = new System.Windows.Forms.TabPage();
            this.panel1Historial = new System.Windows.Forms.Panel();
            this.historialConduce = new System.Windows.Forms.Button();
            this.hitorialVentasVendedores = new System.Windows.Forms.Button();
            this.btnRegistroActividad = new System.Windows.Forms.Button();
            this.historialCotizacionButton = new System.Windows.Forms.Button();
            this.barButtonItemHistDocumentCancelado = new System.Windows.Forms.Button();
            this.barButtonItemHistorialDebitoODevolucion = new System.Windows.Forms.Button();
            this.barButtonItemHistorialNotaCredito = new System.Windows.Forms.Button();
            this.barButtonItemFactFormales = new System.Windows.Forms.Button();
            this.barButtonItemHistorialEgreso = new System.Windows.Forms.Button();
            this.barButtonItemHistorialIngresos = new System.Windows.Forms.Button();
            this.barButtonItemHistorialFactCompra = new System.Windows.Forms.Button();
            this.barButtonItemHistorialCuentasPorCobrar = new System.Windows.Forms.Button();
            this.barButtonItemHisCuentaPagar = new System.Windows.Forms.Button();
            this.TabConfig = new System.Windows.Forms.TabPage();
            this.panelConfiguracion = new System.Windows.Forms.Panel();
            this.configActualizar = new System.Windows.Forms.Button();
            this.CopiaSeguridad = new System.Windows.Forms.Button();
            this.FormatosCompra = new System.Windows.Forms.Button();
            this.configTBIS = new System.Windows.Forms.Button();
            this.ConfImpresora = new System.Windows.Forms.Button();
            this.ConfNCF = new System.Windows.Forms.Button();
            this.Privilegios = new System.Windows.Forms.Button();
            this.CongGeneral = new System.Windows.Forms.Button();
            this.TabDesembolso = new System.Windows.Forms.TabPage();
            this.panelDesembolso = new System.Windows.Forms.Panel();
            this.barButtonItemcalcularprestaciones = new System.Windows.Forms.Button();
            this.barButtonItemNomina = new System.Windows.Forms.Button();
            this.barButtonItemRepDesembolso = new System.Windows.Forms.Button();
            this.barButtonItemGastosmenores = new System.Windows.Forms.Button();
            this.TabAnulacion = new System.Windows.Forms.TabPage();
            this.panel1Anular = new System.Windows.Forms.Panel();
            this.barButtonItemAnularFactura = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.timerFacturasOnline = new System.Windows.Forms.Timer(this.components);
            this.TimerBackUp = new System.Windows.Forms.Timer(this.components);
            this.timer_preventa_notificacion = new System.Windows.Forms.Timer(this.components);
            this.timer_pago_notificacion = new System.Windows.Forms.Timer(this.components);
            this.timer_solicitudes_online = new System.Windows.Forms.Timer(this.components);
            this.panelFondo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.TabFacturar.SuspendLayout();
            this.panelFacturar.SuspendLayout();
            this.TabFacturas.SuspendLayout();
            this.panelFacturas.SuspendLayout();
            this.TabClientes.SuspendLayout();
            this.panelCliente.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel18.SuspendLayout();
            this.TabEmpleados.SuspendLayout();
            this.panelEmpleado.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel21.SuspendLayout();
            this.TabProveedores.SuspendLayout();
            this.paneProveedores.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel24.SuspendLayout();
            this.TabInventario.SuspendLayout();
            this.panelInventario.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.panelAlertas.SuspendLayout();
            this.TabInforme.SuspendLayout();
            this.panel1Informe.SuspendLayout();
            this.TabHistorial.SuspendLayout();
            this.panel1Historial.SuspendLayout();
            this.TabConfig.SuspendLayout();
            this.panelConfiguracion.SuspendLayout();
            this.TabDesembolso.SuspendLayout();
            this.panelDesembolso.SuspendLayout();
            this.TabAnulacion.SuspendLayout();
            this.panel1Anular.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFondo
            // 
            this.panelFondo.AutoScroll = true;
            this.panelFondo.BackColor = System.Drawing.Color.White;
            this.panelFondo.Controls.Add(this.tabControlCotizacion);
            this.panelFondo.Controls.Add(this.panel3);
            this.panelFondo.Controls.Add(this.dateTimePicker1);
            this.panelFondo.Controls.Add(this.tabControlDebitoODevolucion);
            this.panelFondo.Controls.Add(this.pictureBox1);
            this.panelFondo.Controls.Add(this.panel1);
            this.panelFondo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFondo.Location = new System.Drawing.Point(0, 0);
            this.panelFondo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelFondo.Name = "panelFondo";
            this.panelFondo.Size = new System.Drawing.Size(1283, 534);
            this.panelFondo.TabIndex = 4;
            // 
            // tabControlCotizacion
            // 
            this.tabControlCotizacion.BorderColorDisabled = System.Drawing.SystemColors.Control;
            this.tabControlCotizacion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlCotizacion.Location = new System.Drawing.Point(0, 0);
            this.tabControlCotizacion.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabControlCotizacion.MenuRenderer = null;
            this.tabControlCotizacion.Name = "tabControlCotizacion";
            this.tabControlCotizacion.Size = new System.Drawing.Size(1283, 534);
            this.tabControlCotizacion.TabCloseButtonImage = null;
            this.tabControlCotizacion.TabCloseButtonImageDisabled = null;
            this.tabControlCotizacion.TabCloseButtonImageHot = null;
            this.tabControlCotizacion.TabIndex = 10;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.BackgroundImage = global::Almacen.Properties.Resources.Leonardo_Phoenix_10_Create_a_minimaliststyle_image_for_the_mai_1;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1283, 534);
            this.panel3.TabIndex = 9;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker1.Location = new System.Drawing.Point(1036, -694);
            this.dateTimePicker1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(233, 23);
            this.dateTimePicker1.TabIndex = 8;
            this.dateTimePicker1.Visible = false;
            // 
            // tabControlDebitoODevolucion
            // 
            this.tabControlDebitoODevolucion.BorderColorDisabled = System.Drawing.SystemColors.Control;
            this.tabControlDebitoODevolucion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDebitoODevolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.tabControlDebitoODevolucion.Location = new System.Drawing.Point(0, 0);
            this.tabControlDebitoODevolucion.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabControlDebitoODevolucion.MenuRenderer = null;
            this.tabControlDebitoODevolucion.Name = "tabControlDebitoODevolucion";
            this.tabControlDebitoODevolucion.Size = new System.Drawing.Size(1283, 534);
            this.tabControlDebitoODevolucion.TabCloseButtonImage = null;
            this.tabControlDebitoODevolucion.TabCloseButtonImageDisabled = null;
            this.tabControlDebitoODevolucion.TabCloseButtonImageHot = null;
            this.tabControlDebitoODevolucion.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackgroundImage = global::Almacen.Properties.Resources.cajas_apiladas_trasteros_zaragoza_cubbe;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(853, -918);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(401, 258);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.Controls.Add(this.nombreClienteLabel);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(49, -848);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(868, 215);
            this.panel1.TabIndex = 5;
            // 
            // nombreClienteLabel
            // 
            this.nombreClienteLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nombreClienteLabel.AutoSize = true;
            this.nombreClienteLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.nombreClienteLabel.Location = new System.Drawing.Point(31, 85);
            this.nombreClienteLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.nombreClienteLabel.Name = "nombreClienteLabel";
            this.nombreClienteLabel.Size = new System.Drawing.Size(203, 24);
            this.nombreClienteLabel.TabIndex = 4;
            this.nombreClienteLabel.Text = "Licencia Otorgada a:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Script MT Bold", 27.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point);
            this.label1.Location = new System.Drawing.Point(16, 113);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(404, 44);
            this.label1.TabIndex = 3;
            this.label1.Text = "Para un negocio más facil";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TabFacturar);
            this.tabControl1.Controls.Add(this.TabFacturas);
            this.tabControl1.Controls.Add(this.TabClientes);
            this.tabControl1.Controls.Add(this.TabEmpleados);
            this.tabControl1.Controls.Add(this.TabProveedores);
            this.tabControl1.Controls.Add(this.TabInventario);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.TabInforme);
            this.tabControl1.Controls.Add(this.TabHistorial);
            this.tabControl1.Controls.Add(this.TabConfig);
            this.tabControl1.Controls.Add(this.TabDesembolso);
            this.tabControl1.Controls.Add(this.TabAnulacion);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1283, 167);
            this.tabControl1.TabIndex = 161;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.TabConfig_SelectedIndexChanged);
            // 
            // TabFacturar
            // 
            this.TabFacturar.AutoScroll = true;
            this.TabFacturar.BackColor = System.Drawing.Color.SlateGray;
            this.TabFacturar.Controls.Add(this.panelFacturar);
            this.TabFacturar.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.TabFacturar.Location = new System.Drawing.Point(4, 29);
            this.TabFacturar.Name = "TabFacturar";
            this.TabFacturar.Size = new System.Drawing.Size(1275, 134);
            this.TabFacturar.TabIndex = 4;
            this.TabFacturar.Text = "  Facturar  ";
            // 
            // panelFacturar
            // 
            this.panelFacturar.AutoScroll = true;
            this.panelFacturar.BackColor = System.Drawing.Color.SlateGray;
            this.panelFacturar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelFacturar.Controls.Add(this.SubirFacturaOnline);
            this.panelFacturar.Controls.Add(this.btnConduce);
            this.panelFacturar.Controls.Add(this.barButtonItemCobrar);
            this.panelFacturar.Controls.Add(this.barButtonItemFactCompra);
            this.panelFacturar.Controls.Add(this.barButtonCotizacion);
            this.panelFacturar.Controls.Add(this.barButtonCuadrar);
            this.panelFacturar.Controls.Add(this.barButtonVender);
            this.panelFacturar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFacturar.Location = new System.Drawing.Point(0, 0);
            this.panelFacturar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelFacturar.Name = "panelFacturar";
            this.panelFacturar.Size = new System.Drawing.Size(1275, 90);
            this.panelFacturar.TabIndex = 11;
            // 
            // SubirFacturaOnline
            // 
            this.SubirFacturaOnline.BackColor = System.Drawing.Color.Transparent;
            this.SubirFacturaOnline.BackgroundImage = global::Almacen.Properties.Resources.prueba;
            this.SubirFacturaOnline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.SubirFacturaOnline.Dock = System.Windows.Forms.DockStyle.Left;
            this.SubirFacturaOnline.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.SubirFacturaOnline.FlatAppearance.BorderSize = 2;
            this.SubirFacturaOnline.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.SubirFacturaOnline.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.SubirFacturaOnline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SubirFacturaOnline.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.SubirFacturaOnline.ForeColor = System.Drawing.Color.White;
            this.SubirFacturaOnline.Location = new System.Drawing.Point(972, 0);
            this.SubirFacturaOnline.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SubirFacturaOnline.Name = "SubirFacturaOnline";
            this.SubirFacturaOnline.Size = new System.Drawing.Size(162, 90);
            this.SubirFacturaOnline.TabIndex = 29;
            this.SubirFacturaOnline.Text = "Subir Online";
            this.SubirFacturaOnline.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.SubirFacturaOnline.UseVisualStyleBackColor = false;
            this.SubirFacturaOnline.Visible = false;
            this.SubirFacturaOnline.Click += new System.EventHandler(this.btnSubirFactura_Click);
            // 
            // btnConduce
            // 
            this.btnConduce.BackColor = System.Drawing.Color.Transparent;
            this.btnConduce.BackgroundImage = global::Almacen.Properties.Resources.prueba;
            this.btnConduce.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnConduce.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnConduce.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnConduce.FlatAppearance.BorderSize = 2;
            this.btnConduce.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnConduce.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnConduce.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConduce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnConduce.ForeColor = System.Drawing.Color.White;
            this.btnConduce.Location = new System.Drawing.Point(810, 0);
            this.btnConduce.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnConduce.Name = "btnConduce";
            this.btnConduce.Size = new System.Drawing.Size(162, 90);
            this.btnConduce.TabIndex = 28;
            this.btnConduce.Text = "Conduce";
            this.btnConduce.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnConduce.UseVisualStyleBackColor = false;
            this.btnConduce.Visible = false;
            this.btnConduce.Click += new System.EventHandler(this.btnConduce_Click);
            // 
            // barButtonItemCobrar
            // 
            this.barButtonItemCobrar.BackColor = System.Drawing.Color.Transparent;
            this.barButtonItemCobrar.BackgroundImage = global::Almacen.Properties.Resources.prueba;
            this.barButtonItemCobrar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.barButtonItemCobrar.Dock = System.Windows.Forms.DockStyle.Left;
            this.barButtonItemCobrar.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.barButtonItemCobrar.FlatAppearance.BorderSize = 2;
            this.barButtonItemCobrar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.barButtonItemCobrar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.barButtonItemCobrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.barButtonItemCobrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.barButtonItemCobrar.ForeColor = System.Drawing.Color.White;
            this.barButtonItemCobrar.Location = new System.Drawing.Point(648, 0);
            this.barButtonItemCobrar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.barButtonItemCobrar.Name = "barButtonItemCobrar";
            this.barButtonItemCobrar.Size = new System.Drawing.Size(162, 90);
            this.barButtonItemCobrar.TabIndex = 27;
            this.barButtonItemCobrar.Text = " Cobrar";
            this.barButtonItemCobrar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.barButtonItemCobrar.UseVisualStyleBackColor = false;
            this.barButtonItemCobrar.Visible = false;
            this.barButtonItemCobrar.Click += new System.EventHandler(this.barButtonItemCobrar_Click);
            // 
            // barButtonItemFactCompra
            // 
            this.barButtonItemFactCompra.BackColor = System.Drawing.Color.Transparent;
            this.barButtonItemFactCompra.BackgroundImage = global::Almacen.Properties.Resources.shopping_cart_blue;
            this.barButtonItemFactCompra.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.barButtonItemFactCompra.Dock = System.Windows.Forms.DockStyle.Left;
            this.barButtonItemFactCompra.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.barButtonItemFactCompra.FlatAppearance.BorderSize = 2;
            this.barButtonItemFactCompra.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.barButtonItemFactCompra.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.barButtonItemFactCompra.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.barButtonItemFactCompra.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.barButtonItemFactCompra.ForeColor = System.Drawing.Color.White;
            this.barButtonItemFactCompra.Location = new System.Drawing.Point(486, 0);
            this.barButtonItemFactCompra.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.barButtonItemFactCompra.Name = "barButtonItemFactCompra";
            this.barButtonItemFactCompra.Size = new System.Drawing.Size(162, 90);
            this.barButtonItemFactCompra.TabIndex = 26;
            this.barButtonItemFactCompra.Text = " Factura de Compra";
            this.barButtonItemFactCompra.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.barButtonItemFactCompra.UseVisualStyleBackColor = false;
            this.barButtonItemFactCompra.Visible = false;
            this.barButtonItemFactCompra.Click += new System.EventHandler(this.barButtonItemFactCompra_Click);
            // 
            // barButtonCotizacion
            // 
            this.barButtonCotizacion.BackColor = System.Drawing.Color.Transparent;
            this.barButtonCotizacion.BackgroundImage = global::Almacen.Properties.Resources.ico_21;
            this.barButtonCotizacion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.barButtonCotizacion.Dock = System.Windows.Forms.DockStyle.Left;
            this.barButtonCotizacion.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.barButtonCotizacion.FlatAppearance.BorderSize = 2;
            this.barButtonCotizacion.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.barButtonCotizacion.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.barButtonCotizacion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.barButtonCotizacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.barButtonCotizacion.ForeColor = System.Drawing.Color.White;
            this.barButtonCotizacion.Location = new System.Drawing.Point(324, 0);
            this.barButtonCotizacion.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.barButtonCotizacion.Name = "barButtonCotizacion";
            this.barButtonCotizacion.Size = new System.Drawing.Size(162, 90);
            this.barButtonCotizacion.TabIndex = 25;
            this.barButtonCotizacion.Text = " Cotizacion";
            this.barButtonCotizacion.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.barButtonCotizacion.UseVisualStyleBackColor = false;
            this.barButtonCotizacion.Visible = false;
            this.barButtonCotizacion.Click += new System.EventHandler(this.barButtonCotizacion_Click);
            // 
            // barButtonCuadrar
            // 
            this.barButtonCuadrar.BackColor = System.Drawing.Color.Transparent;
            this.barButtonCuadrar.BackgroundImage = global::Almacen.Properties.Resources.icono_de_caja_registradora_pos_23661;
            this.barButtonCuadrar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.barButtonCuadrar.Dock = System.Windows.Forms.DockStyle.Left;
            this.barButtonCuadrar.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.barButtonCuadrar.FlatAppearance.BorderSize = 2;
            this.barButtonCuadrar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.barButtonCuadrar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.barButtonCuadrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.barButtonCuadrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.barButtonCuadrar.ForeColor = System.Drawing.Color.White;
            this.barButtonCuadrar.Location = new System.Drawing.Point(162, 0);
            this.barButtonCuadrar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.barButtonCuadrar.Name = "barButtonCuadrar";
            this.barButtonCuadrar.Size = new System.Drawing.Size(162, 90);
            this.barButtonCuadrar.TabIndex = 24;
            this.barButtonCuadrar.Text = " Cuadrar";
            this.barButtonCuadrar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.barButtonCuadrar.UseVisualStyleBackColor = false;
            this.barButtonCuadrar.Visible = false;
            this.barButtonCuadrar.Click += new System.EventHandler(this.barButtonCuadrar_Click);
            // 
            // barButtonVender
            // 
            this.barButtonVender.BackColor = System.Drawing.Color.Transparent;
            this.barButtonVender.BackgroundImage = global::Almacen.Properties.Resources.caja;
            this.barButtonVender.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.barButtonVender.Dock = System.Windows.Forms.DockStyle.Left;
            this.barButtonVender.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.barButtonVender.FlatAppearance.BorderSize = 2;
            this.barButtonVender.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.barButtonVender.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.barButtonVender.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.barButtonVender.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.barButtonVender.ForeColor = System.Drawing.Color.White;
            this.barButtonVender.Location = new System.Drawing.Point(0, 0);
            this.barButtonVender.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.barButtonVender.Name = "barButtonVender";
            this.barButtonVender.Size = new System.Drawing.Size(162, 90);
            this.barButtonVender.TabIndex = 23;
            this.barButtonVender.Text = " Facturar";
            this.barButtonVender.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.barButtonVender.UseVisualStyleBackColor = false;
            this.barButtonVender.Visible = false;
            this.barButtonVender.Click += new System.EventHandler(this.barButtonVender_Click);
            // 
            // TabFacturas
            // 
            this.TabFacturas.AutoScroll = true;
            this.TabFacturas.BackColor = System.Drawing.Color.SlateGray;
            this.TabFacturas.Controls.Add(this.panelFacturas);
            this.TabFacturas.Location = new System.Drawing.Point(4, 29);
            this.TabFacturas.Name = "TabFacturas";
            this.TabFacturas.Size = new System.Drawing.Size(1275, 116);
            this.TabFacturas.TabIndex = 5;
            this.TabFacturas.Text = "  Facturas  ";
            // 
            // panelFacturas
            // 
            this.panelFacturas.AutoScroll = true;
            this.panelFacturas.BackColor = System.Drawing.Color.SlateGray;
            this.panelFacturas.Controls.Add(this.a);
            this.panelFacturas.Controls.Add(this.btnPagosOnline);
            this.panelFacturas.Controls.Add(this.preventas);
            this.panelFacturas.Controls.Add(this.SolicitudCredito);
            this.panelFacturas.Controls.Add(this.VentasVendedores);
            this.panelFacturas.Controls.Add(this.btnFacturaOnline);
            this.panelFacturas.Controls.Add(this.barButtonItem2);
            this.panelFacturas.Controls.Add(this.barButtonItemNotaCredito);
            this.panelFacturas.Controls.Add(this.barButtonItemCuentaPagar);
            this.panelFacturas.Controls.Add(this.barButtonItemEstadoCuenta);
            this.panelFacturas.Controls.Add(this.b);
            this.panelFacturas.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFacturas.Location = new System.Drawing.Point(0, 0);
            this.panelFacturas.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelFacturas.Name = "panelFacturas";
            this.panelFacturas.Size = new System.Drawing.Size(1275, 90);
            this.panelFacturas.TabIndex = 12;
            // 
            // a
            // 
            this.a.BackColor = System.Drawing.Color.Transparent;
            this.a.BackgroundImage = global::Almacen.Properties.Resources.atlas_energia_factura;
            this.a.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.a.Dock = System.Windows.Forms.DockStyle.Left;
            this.a.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.a.FlatAppearance.BorderSize = 2;
            this.a.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.a.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.a.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.a.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.a.ForeColor = System.Drawing.Color.White;
            this.a.Location = new System.Drawing.Point(1620, 0);
            this.a.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.a.Name = "a";
            this.a.Size = new System.Drawing.Size(162, 73);
            this.a.TabIndex = 102;
            this.a.Text = " Ver Facturas";
            this.a.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.a.UseVisualStyleBackColor = false;
            this.a.Visible = false;
            this.a.Click += new System.EventHandler(this.barButtonItemFacturas_Click);
            // 
            // btnPagosOnline
            // 
            this.btnPagosOnline.BackColor = System.Drawing.Color.Transparent;
            this.btnPagosOnline.BackgroundImage = global::Almacen.Properties.Resources.prueba;
            this.btnPagosOnline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPagosOnline.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPagosOnline.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPagosOnline.FlatAppearance.BorderSize = 2;
            this.btnPagosOnline.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnPagosOnline.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnPagosOnline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPagosOnline.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnPagosOnline.ForeColor = System.Drawing.Color.White;
            this.btnPagosOnline.Location = new System.Drawing.Point(1458, 0);
            this.btnPagosOnline.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPagosOnline.Name = "btnPagosOnline";
            this.btnPagosOnline.Size = new System.Drawing.Size(162, 73);
            this.btnPagosOnline.TabIndex = 101;
            this.btnPagosOnline.Text = "Pagos Online";
            this.btnPagosOnline.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPagosOnline.UseVisualStyleBackColor = false;
            this.btnPagosOnline.Visible = false;
            this.btnPagosOnline.Click += new System.EventHandler(this.btnPagosOnline_Click);
            // 
            // preventas
            // 
            this.preventas.BackColor = System.Drawing.Color.Transparent;
            this.preventas.BackgroundImage = global::Almacen.Properties.Resources.flecha_verde;
            this.preventas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.preventas.Dock = System.Windows.Forms.DockStyle.Left;
            this.preventas.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.preventas.FlatAppearance.BorderSize = 2;
            this.preventas.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.preventas.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.preventas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.preventas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.preventas.ForeColor = System.Drawing.Color.White;
            this.preventas.Location = new System.Drawing.Point(1296, 0);
            this.preventas.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.preventas.Name = "preventas";
            this.preventas.Size = new System.Drawing.Size(162, 73);
            this.preventas.TabIndex = 100;
            this.preventas.Text = "Preventas";
            this.preventas.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.preventas.UseVisualStyleBackColor = false;
            this.preventas.Visible = false;
            this.preventas.Click += new System.EventHandler(this.btnPrenventa_Click);
            // 
            // SolicitudCredito
            // 
            this.SolicitudCredito.BackColor = System.Drawing.Color.Transparent;
            this.SolicitudCredito.BackgroundImage = global::Almacen.Properties.Resources.flecha_verde;
            this.SolicitudCredito.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.SolicitudCredito.Dock = System.Windows.Forms.DockStyle.Left;
            this.SolicitudCredito.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.SolicitudCredito.FlatAppearance.BorderSize = 2;
            this.SolicitudCredito.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.SolicitudCredito.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.SolicitudCredito.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SolicitudCredito.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.SolicitudCredito.ForeColor = System.Drawing.Color.White;
            this.SolicitudCredito.Location = new System.Drawing.Point(1134, 0);
            this.SolicitudCredito.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SolicitudCredito.Name = "SolicitudCredito";
            this.SolicitudCredito.Size = new System.Drawing.Size(162, 73);
            this.SolicitudCredito.TabIndex = 99;
            this.SolicitudCredito.Text = "Solicitud Credito";
            this.SolicitudCredito.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.SolicitudCredito.UseVisualStyleBackColor = false;
            this.SolicitudCredito.Visible = false;
            this.SolicitudCredito.Click += new System.EventHandler(this.btnSolicitudCredito_Click);
            // 
            // VentasVendedores
            // 
            this.VentasVendedores.BackColor = System.Drawing.Color.Transparent;
            this.VentasVendedores.BackgroundImage = global::Almacen.Properties.Resources.opt3_recepcion_factura_electronica;
            this.VentasVendedores.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.VentasVendedores.Dock = System.Windows.Forms.DockStyle.Left;
            this.VentasVendedores.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.VentasVendedores.FlatAppearance.BorderSize = 2;
            this.VentasVendedores.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.VentasVendedores.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.VentasVendedores.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VentasVendedores.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.VentasVendedores.ForeColor = System.Drawing.Color.White;
            this.VentasVendedores.Location = new System.Drawing.Point(972, 0);
            this.VentasVendedores.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.VentasVendedores.Name = "VentasVendedores";
            this.VentasVendedores.Size = new System.Drawing.Size(162, 73);
            this.VentasVendedores.TabIndex = 98;
            this.VentasVendedores.Text = "Ventas Vendedores";
            this.VentasVendedores.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.VentasVendedores.UseVisualStyleBackColor = false;
            this.VentasVendedores.Visible = false;
            this.VentasVendedores.Click += new System.EventHandler(this.btnVentasVendedores_Click);
            // 
            // btnFacturaOnline
            // 
            this.btnFacturaOnline.BackColor = System.Drawing.Color.Transparent;
            this.btnFacturaOnline.BackgroundImage = global::Almacen.Properties.Resources.opt3_recepcion_factura_electronica;
            this.btnFacturaOnline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFacturaOnline.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFacturaOnline.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnFacturaOnline.FlatAppearance.BorderSize = 2;
            this.btnFacturaOnline.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnFacturaOnline.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnFacturaOnline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFacturaOnline.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnFacturaOnline.ForeColor = System.Drawing.Color.White;
            this.btnFacturaOnline.Location = new System.Drawing.Point(810, 0);
            this.btnFacturaOnline.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFacturaOnline.Name = "btnFacturaOnline";
            this.btnFacturaOnline.Size = new System.Drawing.Size(162, 73);
            this.btnFacturaOnline.TabIndex = 97;
            this.btnFacturaOnline.Text = "Factura Online";
            this.btnFacturaOnline.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnFacturaOnline.UseVisualStyleBackColor = false;
            this.btnFacturaOnline.Visible = false;
            this.btnFacturaOnline.Click += new System.EventHandler(this.btnFacturaOnline_Click);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.BackColor = System.Drawing.Color.Transparent;
            this.barButtonItem2.BackgroundImage = global::Almacen.Properties.Resources.NS_L;
            this.barButtonItem2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.barButtonItem2.Dock = System.Windows.Forms.DockStyle.Left;
            this.barButtonItem2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.barButtonItem2.FlatAppearance.BorderSize = 2;
            this.barButtonItem2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.barButtonItem2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.barButtonItem2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.barButtonItem2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.barButtonItem2.ForeColor = System.Drawing.Color.White;
            this.barButtonItem2.Location = new System.Drawing.Point(648, 0);
            this.barButtonItem2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.Size = new System.Drawing.Size(162, 73);
            this.barButtonItem2.TabIndex = 96;
            this.barButtonItem2.Text = "Debito o Devolucion";
            this.barButtonItem2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.barButtonItem2.UseVisualStyleBackColor = false;
            this.barButtonItem2.Visible = false;
            this.barButtonItem2.Click += new System.EventHandler(this.barButtonItem2_Click);
            // 
            // barButtonItemNotaCredito
            // 
            this.barButtonItemNotaCredito.BackColor = System.Drawing.Color.Transparent;
            this.barButtonItemNotaCredito.BackgroundImage = global::Almacen.Properties.Resources.NS_L;
            this.barButtonItemNotaCredito.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.barButtonItemNotaCredito.Dock = System.Windows.Forms.DockStyle.Left;
            this.barButtonItemNotaCredito.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.barButtonItemNotaCredito.FlatAppearance.BorderSize = 2;
            this.barButtonItemNotaCredito.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.barButtonItemNotaCredito.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.barButtonItemNotaCredito.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.barButtonItemNotaCredito.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.barButtonItemNotaCredito.ForeColor = System.Drawing.Color.White;
            this.barButtonItemNotaCredito.Location = new System.Drawing.Point(486, 0);
            this.barButtonItemNotaCredito.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.barButtonItemNotaCredito.Name = "barButtonItemNotaCredito";
            this.barButtonItemNotaCredito.Size = new System.Drawing.Size(162, 73);
            this.barButtonItemNotaCredito.TabIndex = 94;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
