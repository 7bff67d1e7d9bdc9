using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    public partial class Principal2 : Form
    {
        #region Código generado por el Diseñador de Windows Forms
        private void InitializeComponentPart3()
        {
            barButtonItemFacturaVencida.Dock = DockStyle.Left;
            barButtonItemFacturaVencida.FlatAppearance.BorderColor = Color.Black;
            barButtonItemFacturaVencida.FlatAppearance.BorderSize = 2;
            barButtonItemFacturaVencida.FlatAppearance.MouseDownBackColor = Color.Black;
            barButtonItemFacturaVencida.FlatAppearance.MouseOverBackColor = Color.Silver;
            barButtonItemFacturaVencida.FlatStyle = FlatStyle.Flat;
            barButtonItemFacturaVencida.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            barButtonItemFacturaVencida.ForeColor = Color.White;
            barButtonItemFacturaVencida.Location = new Point(324, 0);
            barButtonItemFacturaVencida.Margin = new Padding(4, 3, 4, 3);
            barButtonItemFacturaVencida.Name = "barButtonItemFacturaVencida";
            barButtonItemFacturaVencida.Size = new Size(162, 90);
            barButtonItemFacturaVencida.TabIndex = 11;
            barButtonItemFacturaVencida.Text = "Facturas Vencidas";
            barButtonItemFacturaVencida.TextAlign = ContentAlignment.BottomCenter;
            barButtonItemFacturaVencida.UseVisualStyleBackColor = false;
            barButtonItemFacturaVencida.Visible = false;
            barButtonItemFacturaVencida.Click += barButtonItemFacturaVencida_Click;
            // 
            // barButtonItenExisMinin
            // 
            barButtonItenExisMinin.BackColor = Color.Transparent;
            barButtonItenExisMinin.BackgroundImage = Properties.Resources.prueba;
            barButtonItenExisMinin.BackgroundImageLayout = ImageLayout.Zoom;
            barButtonItenExisMinin.Dock = DockStyle.Left;
            barButtonItenExisMinin.FlatAppearance.BorderColor = Color.Black;
            barButtonItenExisMinin.FlatAppearance.BorderSize = 2;
            barButtonItenExisMinin.FlatAppearance.MouseDownBackColor = Color.Black;
            barButtonItenExisMinin.FlatAppearance.MouseOverBackColor = Color.Silver;
            barButtonItenExisMinin.FlatStyle = FlatStyle.Flat;
            barButtonItenExisMinin.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            barButtonItenExisMinin.ForeColor = Color.White;
            barButtonItenExisMinin.Location = new Point(162, 0);
            barButtonItenExisMinin.Margin = new Padding(4, 3, 4, 3);
            barButtonItenExisMinin.Name = "barButtonItenExisMinin";
            barButtonItenExisMinin.Size = new Size(162, 90);
            barButtonItenExisMinin.TabIndex = 10;
            barButtonItenExisMinin.Text = "Existencia Minima";
            barButtonItenExisMinin.TextAlign = ContentAlignment.BottomCenter;
            barButtonItenExisMinin.UseVisualStyleBackColor = false;
            barButtonItenExisMinin.Visible = false;
            barButtonItenExisMinin.Click += barButtonItenExisMinin_Click;
            // 
            // barButtonItemProdVencidos
            // 
            barButtonItemProdVencidos.BackColor = Color.Transparent;
            barButtonItemProdVencidos.BackgroundImage = Properties.Resources.prueba;
            barButtonItemProdVencidos.BackgroundImageLayout = ImageLayout.Zoom;
            barButtonItemProdVencidos.Dock = DockStyle.Left;
            barButtonItemProdVencidos.FlatAppearance.BorderColor = Color.Black;
            barButtonItemProdVencidos.FlatAppearance.BorderSize = 2;
            barButtonItemProdVencidos.FlatAppearance.MouseDownBackColor = Color.Black;
            barButtonItemProdVencidos.FlatAppearance.MouseOverBackColor = Color.Silver;
            barButtonItemProdVencidos.FlatStyle = FlatStyle.Flat;
            barButtonItemProdVencidos.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            barButtonItemProdVencidos.ForeColor = Color.White;
            barButtonItemProdVencidos.Location = new Point(0, 0);
            barButtonItemProdVencidos.Margin = new Padding(4, 3, 4, 3);
            barButtonItemProdVencidos.Name = "barButtonItemProdVencidos";
            barButtonItemProdVencidos.Size = new Size(162, 90);
            barButtonItemProdVencidos.TabIndex = 9;
            barButtonItemProdVencidos.Text = "Productos vencidos";
            barButtonItemProdVencidos.TextAlign = ContentAlignment.BottomCenter;
            barButtonItemProdVencidos.UseVisualStyleBackColor = false;
            barButtonItemProdVencidos.Visible = false;
            barButtonItemProdVencidos.Click += barButtonItemProdVencidos_Click;
            // 
            // TabInforme
            // 
            TabInforme.AutoScroll = true;
            TabInforme.BackColor = Color.SteelBlue;
            TabInforme.Controls.Add(panel1Informe);
            TabInforme.Location = new Point(4, 29);
            TabInforme.Name = "TabInforme";
            TabInforme.Size = new Size(1275, 116);
            TabInforme.TabIndex = 11;
            TabInforme.Text = "  Informe  ";
            // 
            // panel1Informe
            // 
            panel1Informe.AutoScroll = true;
            panel1Informe.BackColor = Color.SteelBlue;
            panel1Informe.Controls.Add(ReporteVentas);
            panel1Informe.Controls.Add(InformeEgreso);
            panel1Informe.Controls.Add(ReporteVetaArticulo);
            panel1Informe.Controls.Add(barButInformeBancario);
            panel1Informe.Controls.Add(barButtonItemRepPagFactComp);
            panel1Informe.Controls.Add(barButtonRepFacComp);
            panel1Informe.Controls.Add(barButtonItemReporteFacturas);
            panel1Informe.Controls.Add(buttInformePagos);
            panel1Informe.Controls.Add(barButtonItemInformeGeneral);
            panel1Informe.Dock = DockStyle.Top;
            panel1Informe.Location = new Point(0, 0);
            panel1Informe.Margin = new Padding(4, 3, 4, 3);
            panel1Informe.Name = "panel1Informe";
            panel1Informe.Size = new Size(1275, 90);
            panel1Informe.TabIndex = 18;
            // 
            // ReporteVentas
            // 
            ReporteVentas.BackColor = Color.Transparent;
            ReporteVentas.BackgroundImage = Properties.Resources.IconosCAJAS_11;
            ReporteVentas.BackgroundImageLayout = ImageLayout.Zoom;
            ReporteVentas.Dock = DockStyle.Left;
            ReporteVentas.FlatAppearance.BorderColor = Color.Black;
            ReporteVentas.FlatAppearance.BorderSize = 2;
            ReporteVentas.FlatAppearance.MouseDownBackColor = Color.Black;
            ReporteVentas.FlatAppearance.MouseOverBackColor = Color.Silver;
            ReporteVentas.FlatStyle = FlatStyle.Flat;
            ReporteVentas.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            ReporteVentas.ForeColor = Color.White;
            ReporteVentas.Location = new Point(1296, 0);
            ReporteVentas.Margin = new Padding(4, 3, 4, 3);
            ReporteVentas.Name = "ReporteVentas";
            ReporteVentas.Size = new Size(162, 73);
            ReporteVentas.TabIndex = 17;
            ReporteVentas.Text = "Reporte ventas";
            ReporteVentas.TextAlign = ContentAlignment.BottomCenter;
            ReporteVentas.UseVisualStyleBackColor = false;
            ReporteVentas.Visible = false;
            ReporteVentas.Click += btnReporteVentas_Click;
            // 
            // InformeEgreso
            // 
            InformeEgreso.BackColor = Color.Transparent;
            InformeEgreso.BackgroundImage = Properties.Resources.IconosCAJAS_11;
            InformeEgreso.BackgroundImageLayout = ImageLayout.Zoom;
            InformeEgreso.Dock = DockStyle.Left;
            InformeEgreso.FlatAppearance.BorderColor = Color.Black;
            InformeEgreso.FlatAppearance.BorderSize = 2;
            InformeEgreso.FlatAppearance.MouseDownBackColor = Color.Black;
            InformeEgreso.FlatAppearance.MouseOverBackColor = Color.Silver;
            InformeEgreso.FlatStyle = FlatStyle.Flat;
            InformeEgreso.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            InformeEgreso.ForeColor = Color.White;
            InformeEgreso.Location = new Point(1134, 0);
            InformeEgreso.Margin = new Padding(4, 3, 4, 3);
            InformeEgreso.Name = "InformeEgreso";
            InformeEgreso.Size = new Size(162, 73);
            InformeEgreso.TabIndex = 16;
            InformeEgreso.Text = "Informe de Egreso";
            InformeEgreso.TextAlign = ContentAlignment.BottomCenter;
            InformeEgreso.UseVisualStyleBackColor = false;
            InformeEgreso.Visible = false;
            InformeEgreso.Click += btnInformeEgreso_Click;
            // 
            // ReporteVetaArticulo
            // 
            ReporteVetaArticulo.BackColor = Color.Transparent;
            ReporteVetaArticulo.BackgroundImage = Properties.Resources.IconosCAJAS_11;
            ReporteVetaArticulo.BackgroundImageLayout = ImageLayout.Zoom;
            ReporteVetaArticulo.Dock = DockStyle.Left;
            ReporteVetaArticulo.FlatAppearance.BorderColor = Color.Black;
            ReporteVetaArticulo.FlatAppearance.BorderSize = 2;
            ReporteVetaArticulo.FlatAppearance.MouseDownBackColor = Color.Black;
            ReporteVetaArticulo.FlatAppearance.MouseOverBackColor = Color.Silver;
            ReporteVetaArticulo.FlatStyle = FlatStyle.Flat;
            ReporteVetaArticulo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            ReporteVetaArticulo.ForeColor = Color.White;
            ReporteVetaArticulo.Location = new Point(972, 0);
            ReporteVetaArticulo.Margin = new Padding(4, 3, 4, 3);
            ReporteVetaArticulo.Name = "ReporteVetaArticulo";
            ReporteVetaArticulo.Size = new Size(162, 73);
            ReporteVetaArticulo.TabIndex = 15;
            ReporteVetaArticulo.Text = "Reporte Venta Articulo";
            ReporteVetaArticulo.TextAlign = ContentAlignment.BottomCenter;
            ReporteVetaArticulo.UseVisualStyleBackColor = false;
            ReporteVetaArticulo.Visible = false;
            ReporteVetaArticulo.Click += btnReporteVetaArticulo_Click;
            // 
            // barButInformeBancario
            // 
            barButInformeBancario.BackColor = Color.Transparent;
            barButInformeBancario.BackgroundImage = Properties.Resources.IconosCAJAS_11;
            barButInformeBancario.BackgroundImageLayout = ImageLayout.Zoom;
            barButInformeBancario.Dock = DockStyle.Left;
            barButInformeBancario.FlatAppearance.BorderColor = Color.Black;
            barButInformeBancario.FlatAppearance.BorderSize = 2;
            barButInformeBancario.FlatAppearance.MouseDownBackColor = Color.Black;
            barButInformeBancario.FlatAppearance.MouseOverBackColor = Color.Silver;
            barButInformeBancario.FlatStyle = FlatStyle.Flat;
            barButInformeBancario.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            barButInformeBancario.ForeColor = Color.White;
            barButInformeBancario.Location = new Point(810, 0);
            barButInformeBancario.Margin = new Padding(4, 3, 4, 3);
            barButInformeBancario.Name = "barButInformeBancario";
            barButInformeBancario.Size = new Size(162, 73);
            barButInformeBancario.TabIndex = 14;
            barButInformeBancario.Text = "Informe Bancario";
            barButInformeBancario.TextAlign = ContentAlignment.BottomCenter;
            barButInformeBancario.UseVisualStyleBackColor = false;
            barButInformeBancario.Visible = false;
            // 
            // barButtonItemRepPagFactComp
            // 
            barButtonItemRepPagFactComp.BackColor = Color.Transparent;
            barButtonItemRepPagFactComp.BackgroundImage = Properties.Resources.IconosCAJAS_11;
            barButtonItemRepPagFactComp.BackgroundImageLayout = ImageLayout.Zoom;
            barButtonItemRepPagFactComp.Dock = DockStyle.Left;
            barButtonItemRepPagFactComp.FlatAppearance.BorderColor = Color.Black;
            barButtonItemRepPagFactComp.FlatAppearance.BorderSize = 2;
            barButtonItemRepPagFactComp.FlatAppearance.MouseDownBackColor = Color.Black;
            barButtonItemRepPagFactComp.FlatAppearance.MouseOverBackColor = Color.Silver;
            barButtonItemRepPagFactComp.FlatStyle = FlatStyle.Flat;
            barButtonItemRepPagFactComp.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            barButtonItemRepPagFactComp.ForeColor = Color.White;
            barButtonItemRepPagFactComp.Location = new Point(648, 0);
            barButtonItemRepPagFactComp.Margin = new Padding(4, 3, 4, 3);
            barButtonItemRepPagFactComp.Name = "barButtonItemRepPagFactComp";
            barButtonItemRepPagFactComp.Size = new Size(162, 73);
            barButtonItemRepPagFactComp.TabIndex = 13;
            barButtonItemRepPagFactComp.Text = "Reporte Pagos Facturas CxP";
            barButtonItemRepPagFactComp.TextAlign = ContentAlignment.BottomCenter;
            barButtonItemRepPagFactComp.UseVisualStyleBackColor = false;
            barButtonItemRepPagFactComp.Visible = false;
            barButtonItemRepPagFactComp.Click += barButtonItemRepPagFactComp_Click;
            // 
            // barButtonRepFacComp
            // 
            barButtonRepFacComp.BackColor = Color.Transparent;
            barButtonRepFacComp.BackgroundImage = Properties.Resources.IconosCAJAS_11;
            barButtonRepFacComp.BackgroundImageLayout = ImageLayout.Zoom;
            barButtonRepFacComp.Dock = DockStyle.Left;
            barButtonRepFacComp.FlatAppearance.BorderColor = Color.Black;
            barButtonRepFacComp.FlatAppearance.BorderSize = 2;
            barButtonRepFacComp.FlatAppearance.MouseDownBackColor = Color.Black;
            barButtonRepFacComp.FlatAppearance.MouseOverBackColor = Color.Silver;
            barButtonRepFacComp.FlatStyle = FlatStyle.Flat;
            barButtonRepFacComp.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            barButtonRepFacComp.ForeColor = Color.White;
            barButtonRepFacComp.Location = new Point(486, 0);
            barButtonRepFacComp.Margin = new Padding(4, 3, 4, 3);
            barButtonRepFacComp.Name = "barButtonRepFacComp";
            barButtonRepFacComp.Size = new Size(162, 73);
            barButtonRepFacComp.TabIndex = 12;
            barButtonRepFacComp.Text = "Reporte Facturas Compra";
            barButtonRepFacComp.TextAlign = ContentAlignment.BottomCenter;
            barButtonRepFacComp.UseVisualStyleBackColor = false;
            barButtonRepFacComp.Visible = false;
            barButtonRepFacComp.Click += barButtonRepFacComp_Click;
            // 
            // barButtonItemReporteFacturas
            // 
            barButtonItemReporteFacturas.BackColor = Color.Transparent;
            barButtonItemReporteFacturas.BackgroundImage = Properties.Resources.IconosCAJAS_11;
            barButtonItemReporteFacturas.BackgroundImageLayout = ImageLayout.Zoom;
            barButtonItemReporteFacturas.Dock = DockStyle.Left;
            barButtonItemReporteFacturas.FlatAppearance.BorderColor = Color.Black;
            barButtonItemReporteFacturas.FlatAppearance.BorderSize = 2;
            barButtonItemReporteFacturas.FlatAppearance.MouseDownBackColor = Color.Black;
            barButtonItemReporteFacturas.FlatAppearance.MouseOverBackColor = Color.Silver;
            barButtonItemReporteFacturas.FlatStyle = FlatStyle.Flat;
            barButtonItemReporteFacturas.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            barButtonItemReporteFacturas.ForeColor = Color.White;
            barButtonItemReporteFacturas.Location = new Point(324, 0);
            barButtonItemReporteFacturas.Margin = new Padding(4, 3, 4, 3);
            barButtonItemReporteFacturas.Name = "barButtonItemReporteFacturas";
            barButtonItemReporteFacturas.Size = new Size(162, 73);
            barButtonItemReporteFacturas.TabIndex = 11;
            barButtonItemReporteFacturas.Text = "Repote de Facturas Detallada";
            barButtonItemReporteFacturas.TextAlign = ContentAlignment.BottomCenter;
            barButtonItemReporteFacturas.UseVisualStyleBackColor = false;
            barButtonItemReporteFacturas.Visible = false;
            barButtonItemReporteFacturas.Click += barButtonItemReporteFacturas_Click;
            // 
            // buttInformePagos
            // 
            buttInformePagos.BackColor = Color.Transparent;
            buttInformePagos.BackgroundImage = Properties.Resources.IconosCAJAS_11;
            buttInformePagos.BackgroundImageLayout = ImageLayout.Zoom;
            buttInformePagos.Dock = DockStyle.Left;
            buttInformePagos.FlatAppearance.BorderColor = Color.Black;
            buttInformePagos.FlatAppearance.BorderSize = 2;
            buttInformePagos.FlatAppearance.MouseDownBackColor = Color.Black;
            buttInformePagos.FlatAppearance.MouseOverBackColor = Color.Silver;
            buttInformePagos.FlatStyle = FlatStyle.Flat;
            buttInformePagos.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            buttInformePagos.ForeColor = Color.White;
            buttInformePagos.Location = new Point(162, 0);
            buttInformePagos.Margin = new Padding(4, 3, 4, 3);
            buttInformePagos.Name = "buttInformePagos";
            buttInformePagos.Size = new Size(162, 73);
            buttInformePagos.TabIndex = 10;
            buttInformePagos.Text = "Reporte de Pagos CxC";
            buttInformePagos.TextAlign = ContentAlignment.BottomCenter;
            buttInformePagos.UseVisualStyleBackColor = false;
            buttInformePagos.Visible = false;
            buttInformePagos.Click += buttInformePagos_Click;
            // 
            // barButtonItemInformeGeneral
            // 
            barButtonItemInformeGeneral.BackColor = Color.Transparent;
            barButtonItemInformeGeneral.BackgroundImage = Properties.Resources.sales_report_256;
            barButtonItemInformeGeneral.BackgroundImageLayout = ImageLayout.Zoom;
            barButtonItemInformeGeneral.Dock = DockStyle.Left;
            barButtonItemInformeGeneral.FlatAppearance.BorderColor = Color.Black;
            barButtonItemInformeGeneral.FlatAppearance.BorderSize = 2;
            barButtonItemInformeGeneral.FlatAppearance.MouseDownBackColor = Color.Black;
            barButtonItemInformeGeneral.FlatAppearance.MouseOverBackColor = Color.Silver;
            barButtonItemInformeGeneral.FlatStyle = FlatStyle.Flat;
            barButtonItemInformeGeneral.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            barButtonItemInformeGeneral.ForeColor = Color.White;
            barButtonItemInformeGeneral.Location = new Point(0, 0);
            barButtonItemInformeGeneral.Margin = new Padding(4, 3, 4, 3);
            barButtonItemInformeGeneral.Name = "barButtonItemInformeGeneral";
            barButtonItemInformeGeneral.Size = new Size(162, 73);
            barButtonItemInformeGeneral.TabIndex = 9;
            barButtonItemInformeGeneral.Text = "Informe General";
            barButtonItemInformeGeneral.TextAlign = ContentAlignment.BottomCenter;
            barButtonItemInformeGeneral.UseVisualStyleBackColor = false;
            barButtonItemInformeGeneral.Visible = false;
            barButtonItemInformeGeneral.Click += barButtonItemInformeGeneral_Click;
            // 
            // TabHistorial
            // 
            TabHistorial.AutoScroll = true;
            TabHistorial.BackColor = Color.SlateGray;
            TabHistorial.Controls.Add(panel1Historial);
            TabHistorial.Location = new Point(4, 29);
            TabHistorial.Margin = new Padding(4);
            TabHistorial.Name = "TabHistorial";
            TabHistorial.Padding = new Padding(4);
            TabHistorial.Size = new Size(1275, 116);
            TabHistorial.TabIndex = 0;
            TabHistorial.Text = "  Historiales  ";
            // 
            // panel1Historial
            // 
            panel1Historial.AutoScroll = true;
            panel1Historial.BackColor = Color.SlateGray;
            panel1Historial.Controls.Add(historialConduce);
            panel1Historial.Controls.Add(hitorialVentasVendedores);
            panel1Historial.Controls.Add(btnRegistroActividad);
            panel1Historial.Controls.Add(historialCotizacionButton);
            panel1Historial.Controls.Add(barButtonItemHistDocumentCancelado);
            panel1Historial.Controls.Add(barButtonItemHistorialDebitoODevolucion);
            panel1Historial.Controls.Add(barButtonItemHistorialNotaCredito);
            panel1Historial.Controls.Add(barButtonItemFactFormales);
            panel1Historial.Controls.Add(barButtonItemHistorialEgreso);
            panel1Historial.Controls.Add(barButtonItemHistorialIngresos);
            panel1Historial.Controls.Add(barButtonItemHistorialFactCompra);
            panel1Historial.Controls.Add(barButtonItemHistorialCuentasPorCobrar);
            panel1Historial.Controls.Add(barButtonItemHisCuentaPagar);
            panel1Historial.Dock = DockStyle.Top;
            panel1Historial.Location = new Point(4, 4);
            panel1Historial.Margin = new Padding(4, 3, 4, 3);
            panel1Historial.Name = "panel1Historial";
            panel1Historial.Size = new Size(1267, 90);
            panel1Historial.TabIndex = 21;
            // 
            // historialConduce
            // 
            historialConduce.BackColor = Color.Transparent;
            historialConduce.BackgroundImage = Properties.Resources.Reporte_I;
            historialConduce.BackgroundImageLayout = ImageLayout.Zoom;
            historialConduce.Dock = DockStyle.Left;
            historialConduce.FlatAppearance.BorderColor = Color.Black;
            historialConduce.FlatAppearance.BorderSize = 2;
            historialConduce.FlatAppearance.MouseDownBackColor = Color.Black;
            historialConduce.FlatAppearance.MouseOverBackColor = Color.Silver;
            historialConduce.FlatStyle = FlatStyle.Flat;
            historialConduce.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            historialConduce.ForeColor = Color.White;
            historialConduce.Location = new Point(1944, 0);
            historialConduce.Margin = new Padding(4, 3, 4, 3);
            historialConduce.Name = "historialConduce";
            historialConduce.Size = new Size(162, 73);
            historialConduce.TabIndex = 23;
            historialConduce.Text = "Historial conduce";
            historialConduce.TextAlign = ContentAlignment.BottomCenter;
            historialConduce.UseVisualStyleBackColor = false;
            historialConduce.Visible = false;
            historialConduce.Click += button1_Click_1;
            // 
            // hitorialVentasVendedores
            // 
            hitorialVentasVendedores.BackColor = Color.Transparent;
            hitorialVentasVendedores.BackgroundImage = Properties.Resources.Reporte_I;
            hitorialVentasVendedores.BackgroundImageLayout = ImageLayout.Zoom;
            hitorialVentasVendedores.Dock = DockStyle.Left;
            hitorialVentasVendedores.FlatAppearance.BorderColor = Color.Black;
            hitorialVentasVendedores.FlatAppearance.BorderSize = 2;
            hitorialVentasVendedores.FlatAppearance.MouseDownBackColor = Color.Black;
            hitorialVentasVendedores.FlatAppearance.MouseOverBackColor = Color.Silver;
            hitorialVentasVendedores.FlatStyle = FlatStyle.Flat;
            hitorialVentasVendedores.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            hitorialVentasVendedores.ForeColor = Color.White;
            hitorialVentasVendedores.Location = new Point(1782, 0);
            hitorialVentasVendedores.Margin = new Padding(4, 3, 4, 3);
            hitorialVentasVendedores.Name = "hitorialVentasVendedores";
            hitorialVentasVendedores.Size = new Size(162, 73);
            hitorialVentasVendedores.TabIndex = 22;
            hitorialVentasVendedores.Text = "Historial Ventas Vendedores";
            hitorialVentasVendedores.TextAlign = ContentAlignment.BottomCenter;
            hitorialVentasVendedores.UseVisualStyleBackColor = false;
            hitorialVentasVendedores.Visible = false;
            hitorialVentasVendedores.Click += btnHitorialVentasVendedores_Click;
            // 
            // btnRegistroActividad
            // 
            btnRegistroActividad.BackColor = Color.Transparent;
            btnRegistroActividad.BackgroundImage = Properties.Resources.cencelado1;
            btnRegistroActividad.BackgroundImageLayout = ImageLayout.Zoom;
            btnRegistroActividad.Dock = DockStyle.Left;
            btnRegistroActividad.FlatAppearance.BorderColor = Color.Black;
            btnRegistroActividad.FlatAppearance.BorderSize = 2;
            btnRegistroActividad.FlatAppearance.MouseDownBackColor = Color.Black;
            btnRegistroActividad.FlatAppearance.MouseOverBackColor = Color.Silver;
            btnRegistroActividad.FlatStyle = FlatStyle.Flat;
            btnRegistroActividad.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            btnRegistroActividad.ForeColor = Color.White;
            btnRegistroActividad.Location = new Point(1620, 0);
            btnRegistroActividad.Margin = new Padding(4, 3, 4, 3);
            btnRegistroActividad.Name = "btnRegistroActividad";
            btnRegistroActividad.Size = new Size(162, 73);
            btnRegistroActividad.TabIndex = 24;
            btnRegistroActividad.Text = "Registro Actividad";
            btnRegistroActividad.TextAlign = ContentAlignment.BottomCenter;
            btnRegistroActividad.UseVisualStyleBackColor = false;
            btnRegistroActividad.Visible = false;
            btnRegistroActividad.Click += btnHistorialConduce_Click;
            // 
            // historialCotizacionButton
            // 
            historialCotizacionButton.BackColor = Color.Transparent;
            historialCotizacionButton.BackgroundImage = Properties.Resources.reporte;
            historialCotizacionButton.BackgroundImageLayout = ImageLayout.Zoom;
            historialCotizacionButton.Dock = DockStyle.Left;
            historialCotizacionButton.FlatAppearance.BorderColor = Color.Black;
            historialCotizacionButton.FlatAppearance.BorderSize = 2;
            historialCotizacionButton.FlatAppearance.MouseDownBackColor = Color.Black;
            historialCotizacionButton.FlatAppearance.MouseOverBackColor = Color.Silver;
            historialCotizacionButton.FlatStyle = FlatStyle.Flat;
            historialCotizacionButton.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            historialCotizacionButton.ForeColor = Color.White;
            historialCotizacionButton.Location = new Point(1458, 0);
            historialCotizacionButton.Margin = new Padding(4, 3, 4, 3);
            historialCotizacionButton.Name = "historialCotizacionButton";
            historialCotizacionButton.Size = new Size(162, 73);
            historialCotizacionButton.TabIndex = 21;
            historialCotizacionButton.Text = "Historial de Cotizacion";
            historialCotizacionButton.TextAlign = ContentAlignment.BottomCenter;
            historialCotizacionButton.UseVisualStyleBackColor = false;
            historialCotizacionButton.Click += historialCotizacionButton_Click;
            // 
            // barButtonItemHistDocumentCancelado
            // 
            barButtonItemHistDocumentCancelado.BackColor = Color.Transparent;
            barButtonItemHistDocumentCancelado.BackgroundImage = Properties.Resources.cencelado1;
            barButtonItemHistDocumentCancelado.BackgroundImageLayout = ImageLayout.Zoom;
            barButtonItemHistDocumentCancelado.Dock = DockStyle.Left;
            barButtonItemHistDocumentCancelado.FlatAppearance.BorderColor = Color.Black;
            barButtonItemHistDocumentCancelado.FlatAppearance.BorderSize = 2;
            barButtonItemHistDocumentCancelado.FlatAppearance.MouseDownBackColor = Color.Black;
            barButtonItemHistDocumentCancelado.FlatAppearance.MouseOverBackColor = Color.Silver;
            barButtonItemHistDocumentCancelado.FlatStyle = FlatStyle.Flat;
            barButtonItemHistDocumentCancelado.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            barButtonItemHistDocumentCancelado.ForeColor = Color.White;
            barButtonItemHistDocumentCancelado.Location = new Point(1296, 0);
            barButtonItemHistDocumentCancelado.Margin = new Padding(4, 3, 4, 3);
            barButtonItemHistDocumentCancelado.Name = "barButtonItemHistDocumentCancelado";
            barButtonItemHistDocumentCancelado.Size = new Size(162, 73);
            barButtonItemHistDocumentCancelado.TabIndex = 20;
            barButtonItemHistDocumentCancelado.Text = "Historial Dodumentos Cancelados";
            barButtonItemHistDocumentCancelado.TextAlign = ContentAlignment.BottomCenter;
            barButtonItemHistDocumentCancelado.UseVisualStyleBackColor = false;
            barButtonItemHistDocumentCancelado.Visible = false;
            barButtonItemHistDocumentCancelado.Click += barButtonItemHistDocumentCancelado_Click;
            // 
            // barButtonItemHistorialDebitoODevolucion
            // 
            barButtonItemHistorialDebitoODevolucion.BackColor = Color.Transparent;
            barButtonItemHistorialDebitoODevolucion.BackgroundImage = Properties.Resources.retouren;
            barButtonItemHistorialDebitoODevolucion.BackgroundImageLayout = ImageLayout.Zoom;
            barButtonItemHistorialDebitoODevolucion.Dock = DockStyle.Left;
            barButtonItemHistorialDebitoODevolucion.FlatAppearance.BorderColor = Color.Black;
            barButtonItemHistorialDebitoODevolucion.FlatAppearance.BorderSize = 2;
            barButtonItemHistorialDebitoODevolucion.FlatAppearance.MouseDownBackColor = Color.Black;
            barButtonItemHistorialDebitoODevolucion.FlatAppearance.MouseOverBackColor = Color.Silver;
            barButtonItemHistorialDebitoODevolucion.FlatStyle = FlatStyle.Flat;
            barButtonItemHistorialDebitoODevolucion.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            barButtonItemHistorialDebitoODevolucion.ForeColor = Color.White;
            barButtonItemHistorialDebitoODevolucion.Location = new Point(1134, 0);
            barButtonItemHistorialDebitoODevolucion.Margin = new Padding(4, 3, 4, 3);
            barButtonItemHistorialDebitoODevolucion.Name = "barButtonItemHistorialDebitoODevolucion";
            barButtonItemHistorialDebitoODevolucion.Size = new Size(162, 73);
            barButtonItemHistorialDebitoODevolucion.TabIndex = 19;
            barButtonItemHistorialDebitoODevolucion.Text = "Historial Debito o Devolucion";
            barButtonItemHistorialDebitoODevolucion.TextAlign = ContentAlignment.BottomCenter;
            barButtonItemHistorialDebitoODevolucion.UseVisualStyleBackColor = false;
            barButtonItemHistorialDebitoODevolucion.Visible = false;
            barButtonItemHistorialDebitoODevolucion.Click += barButtonItemHistorialDebitoODevolucion_Click;
            // 
            // barButtonItemHistorialNotaCredito
            // 
            barButtonItemHistorialNotaCredito.BackColor = Color.Transparent;
            barButtonItemHistorialNotaCredito.BackgroundImageLayout = ImageLayout.Zoom;
            barButtonItemHistorialNotaCredito.Dock = DockStyle.Left;
            barButtonItemHistorialNotaCredito.FlatAppearance.BorderColor = Color.Black;
            barButtonItemHistorialNotaCredito.FlatAppearance.BorderSize = 2;
            barButtonItemHistorialNotaCredito.FlatAppearance.MouseDownBackColor = Color.Black;
            barButtonItemHistorialNotaCredito.FlatAppearance.MouseOverBackColor = Color.Silver;
            barButtonItemHistorialNotaCredito.FlatStyle = FlatStyle.Flat;
            barButtonItemHistorialNotaCredito.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            barButtonItemHistorialNotaCredito.ForeColor = Color.White;
            barButtonItemHistorialNotaCredito.Location = new Point(972, 0);
            barButtonItemHistorialNotaCredito.Margin = new Padding(4, 3, 4, 3);
            barButtonItemHistorialNotaCredito.Name = "barButtonItemHistorialNotaCredito";
            barButtonItemHistorialNotaCredito.Size = new Size(162, 73);
            barButtonItemHistorialNotaCredito.TabIndex = 18;
            barButtonItemHistorialNotaCredito.Text = "Historial de Nota de Credito";
            barButtonItemHistorialNotaCredito.TextAlign = ContentAlignment.BottomCenter;
            barButtonItemHistorialNotaCredito.UseVisualStyleBackColor = false;
            barButtonItemHistorialNotaCredito.Visible = false;
            barButtonItemHistorialNotaCredito.Click += barButtonItemHistorialNotaCredito_Click;
            // 
            // barButtonItemFactFormales
            // 
            barButtonItemFactFormales.BackColor = Color.Transparent;
            barButtonItemFactFormales.BackgroundImage = Properties.Resources.dgi;
            barButtonItemFactFormales.BackgroundImageLayout = ImageLayout.Zoom;
            barButtonItemFactFormales.Dock = DockStyle.Left;
            barButtonItemFactFormales.FlatAppearance.BorderColor = Color.Black;
            barButtonItemFactFormales.FlatAppearance.BorderSize = 2;
            barButtonItemFactFormales.FlatAppearance.MouseDownBackColor = Color.Black;
            barButtonItemFactFormales.FlatAppearance.MouseOverBackColor = Color.Silver;
            barButtonItemFactFormales.FlatStyle = FlatStyle.Flat;
            barButtonItemFactFormales.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            barButtonItemFactFormales.ForeColor = Color.White;
            barButtonItemFactFormales.Location = new Point(810, 0);
            barButtonItemFactFormales.Margin = new Padding(4, 3, 4, 3);
            barButtonItemFactFormales.Name = "barButtonItemFactFormales";
            barButtonItemFactFormales.Size = new Size(162, 73);
            barButtonItemFactFormales.TabIndex = 17;
            barButtonItemFactFormales.Text = "Facturas Formales";
            barButtonItemFactFormales.TextAlign = ContentAlignment.BottomCenter;
            barButtonItemFactFormales.UseVisualStyleBackColor = false;
            barButtonItemFactFormales.Visible = false;
            barButtonItemFactFormales.Click += barButtonItemFactFormales_Click;
            // 
            // barButtonItemHistorialEgreso
            // 
            barButtonItemHistorialEgreso.BackColor = Color.Transparent;
            barButtonItemHistorialEgreso.BackgroundImage = Properties.Resources.factura__1_;
            barButtonItemHistorialEgreso.BackgroundImageLayout = ImageLayout.Zoom;
            barButtonItemHistorialEgreso.Dock = DockStyle.Left;
            barButtonItemHistorialEgreso.FlatAppearance.BorderColor = Color.Black;
            barButtonItemHistorialEgreso.FlatAppearance.BorderSize = 2;
            barButtonItemHistorialEgreso.FlatAppearance.MouseDownBackColor = Color.Black;
            barButtonItemHistorialEgreso.FlatAppearance.MouseOverBackColor = Color.Silver;
            barButtonItemHistorialEgreso.FlatStyle = FlatStyle.Flat;
            barButtonItemHistorialEgreso.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            barButtonItemHistorialEgreso.ForeColor = Color.White;
            barButtonItemHistorialEgreso.Location = new Point(648, 0);
            barButtonItemHistorialEgreso.Margin = new Padding(4, 3, 4, 3);
            barButtonItemHistorialEgreso.Name = "barButtonItemHistorialEgreso";
            barButtonItemHistorialEgreso.Size = new Size(162, 73);
            barButtonItemHistorialEgreso.TabIndex = 16;
            barButtonItemHistorialEgreso.Text = "Historial Egreso ";
            barButtonItemHistorialEgreso.TextAlign = ContentAlignment.BottomCenter;
            barButtonItemHistorialEgreso.UseVisualStyleBackColor = false;
            barButtonItemHistorialEgreso.Visible = false;
            barButtonItemHistorialEgreso.Click += barButtonItemHistorialEgreso_Click;
            // 
            // barButtonItemHistorialIngresos
            // 
            barButtonItemHistorialIngresos.BackColor = Color.Transparent;
            barButtonItemHistorialIngresos.BackgroundImage = Properties.Resources.factura;
            barButtonItemHistorialIngresos.BackgroundImageLayout = ImageLayout.Zoom;
            barButtonItemHistorialIngresos.Dock = DockStyle.Left;
            barButtonItemHistorialIngresos.FlatAppearance.BorderColor = Color.Black;
            barButtonItemHistorialIngresos.FlatAppearance.BorderSize = 2;
            barButtonItemHistorialIngresos.FlatAppearance.MouseDownBackColor = Color.Black;
            barButtonItemHistorialIngresos.FlatAppearance.MouseOverBackColor = Color.Silver;
            barButtonItemHistorialIngresos.FlatStyle = FlatStyle.Flat;
            barButtonItemHistorialIngresos.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            barButtonItemHistorialIngresos.ForeColor = Color.White;
            barButtonItemHistorialIngresos.Location = new Point(486, 0);
            barButtonItemHistorialIngresos.Margin = new Padding(4, 3, 4, 3);
            barButtonItemHistorialIngresos.Name = "barButtonItemHistorialIngresos";
            barButtonItemHistorialIngresos.Size = new Size(162, 73);
            barButtonItemHistorialIngresos.TabIndex = 15;
            barButtonItemHistorialIngresos.Text = "Historial de Ingresos";
            barButtonItemHistorialIngresos.TextAlign = ContentAlignment.BottomCenter;
            barButtonItemHistorialIngresos.UseVisualStyleBackColor = false;
            barButtonItemHistorialIngresos.Visible = false;
            barButtonItemHistorialIngresos.Click += barButtonItemHistorialIngresos_Click;
            // 
            // barButtonItemHistorialFactCompra
            // 
            barButtonItemHistorialFactCompra.BackColor = Color.Transparent;
            barButtonItemHistorialFactCompra.BackgroundImage = Properties.Resources.opt3_recepcion_factura_electronica;
            barButtonItemHistorialFactCompra.BackgroundImageLayout = ImageLayout.Zoom;
            barButtonItemHistorialFactCompra.Dock = DockStyle.Left;
        }
        #endregion
    }
}
