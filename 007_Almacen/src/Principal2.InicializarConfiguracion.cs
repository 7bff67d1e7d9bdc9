using System;
using System.Windows.Forms;

namespace Almacen
{
    public partial class Principal2 : Form
    {
        //---------------------------------------------------------------------------------------------------------------------------->
        //--------------------------------------------------Metodos de Inicializacion y Enlace de botones-------------------------->
        //---------------------------------------------------------------------------------------------------------------------------->

        #region Initialize-Components
        //inicializa la interface metodo de C#
            private void InitializeComponentPart4()
            {
            this.barButtonItemHistorialFactCompra.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.barButtonItemHistorialFactCompra.FlatAppearance.BorderSize = 2;
            this.barButtonItemHistorialFactCompra.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.barButtonItemHistorialFactCompra.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.barButtonItemHistorialFactCompra.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.barButtonItemHistorialFactCompra.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.barButtonItemHistorialFactCompra.ForeColor = System.Drawing.Color.White;
            this.barButtonItemHistorialFactCompra.Location = new System.Drawing.Point(324, 0);
            this.barButtonItemHistorialFactCompra.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.barButtonItemHistorialFactCompra.Name = "barButtonItemHistorialFactCompra";
            this.barButtonItemHistorialFactCompra.Size = new System.Drawing.Size(162, 73);
            this.barButtonItemHistorialFactCompra.TabIndex = 14;
            this.barButtonItemHistorialFactCompra.Text = "Historial Factura Compra";
            this.barButtonItemHistorialFactCompra.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.barButtonItemHistorialFactCompra.UseVisualStyleBackColor = false;
            this.barButtonItemHistorialFactCompra.Visible = false;
            this.barButtonItemHistorialFactCompra.Click += new System.EventHandler(this.barButtonItemHistorialFactCompra_Click);
            // 
            // barButtonItemHistorialCuentasPorCobrar
            // 
            this.barButtonItemHistorialCuentasPorCobrar.BackColor = System.Drawing.Color.Transparent;
            this.barButtonItemHistorialCuentasPorCobrar.BackgroundImage = global::Almacen.Properties.Resources.Flecha__1_;
            this.barButtonItemHistorialCuentasPorCobrar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.barButtonItemHistorialCuentasPorCobrar.Dock = System.Windows.Forms.DockStyle.Left;
            this.barButtonItemHistorialCuentasPorCobrar.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.barButtonItemHistorialCuentasPorCobrar.FlatAppearance.BorderSize = 2;
            this.barButtonItemHistorialCuentasPorCobrar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.barButtonItemHistorialCuentasPorCobrar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.barButtonItemHistorialCuentasPorCobrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.barButtonItemHistorialCuentasPorCobrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.barButtonItemHistorialCuentasPorCobrar.ForeColor = System.Drawing.Color.White;
            this.barButtonItemHistorialCuentasPorCobrar.Location = new System.Drawing.Point(162, 0);
            this.barButtonItemHistorialCuentasPorCobrar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.barButtonItemHistorialCuentasPorCobrar.Name = "barButtonItemHistorialCuentasPorCobrar";
            this.barButtonItemHistorialCuentasPorCobrar.Size = new System.Drawing.Size(162, 73);
            this.barButtonItemHistorialCuentasPorCobrar.TabIndex = 13;
            this.barButtonItemHistorialCuentasPorCobrar.Text = "Historial Cuentas por Cobrar";
            this.barButtonItemHistorialCuentasPorCobrar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.barButtonItemHistorialCuentasPorCobrar.UseVisualStyleBackColor = false;
            this.barButtonItemHistorialCuentasPorCobrar.Visible = false;
            this.barButtonItemHistorialCuentasPorCobrar.Click += new System.EventHandler(this.barButtonItemHistorialCuentasPorCobrar_Click);
            // 
            // barButtonItemHisCuentaPagar
            // 
            this.barButtonItemHisCuentaPagar.BackColor = System.Drawing.Color.Transparent;
            this.barButtonItemHisCuentaPagar.BackgroundImage = global::Almacen.Properties.Resources.Flecha;
            this.barButtonItemHisCuentaPagar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.barButtonItemHisCuentaPagar.Dock = System.Windows.Forms.DockStyle.Left;
            this.barButtonItemHisCuentaPagar.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.barButtonItemHisCuentaPagar.FlatAppearance.BorderSize = 2;
            this.barButtonItemHisCuentaPagar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.barButtonItemHisCuentaPagar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.barButtonItemHisCuentaPagar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.barButtonItemHisCuentaPagar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.barButtonItemHisCuentaPagar.ForeColor = System.Drawing.Color.White;
            this.barButtonItemHisCuentaPagar.Location = new System.Drawing.Point(0, 0);
            this.barButtonItemHisCuentaPagar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.barButtonItemHisCuentaPagar.Name = "barButtonItemHisCuentaPagar";
            this.barButtonItemHisCuentaPagar.Size = new System.Drawing.Size(162, 73);
            this.barButtonItemHisCuentaPagar.TabIndex = 12;
            this.barButtonItemHisCuentaPagar.Text = "Historial de Cuenta por Pagar";
            this.barButtonItemHisCuentaPagar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.barButtonItemHisCuentaPagar.UseVisualStyleBackColor = false;
            this.barButtonItemHisCuentaPagar.Visible = false;
            this.barButtonItemHisCuentaPagar.Click += new System.EventHandler(this.barButtonItemHisCuentaPagar_Click);
            // 
            // TabConfig
            // 
            this.TabConfig.AutoScroll = true;
            this.TabConfig.BackColor = System.Drawing.Color.SlateGray;
            this.TabConfig.Controls.Add(this.panelConfiguracion);
            this.TabConfig.Location = new System.Drawing.Point(4, 29);
            this.TabConfig.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TabConfig.Name = "TabConfig";
            this.TabConfig.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TabConfig.Size = new System.Drawing.Size(1275, 116);
            this.TabConfig.TabIndex = 1;
            this.TabConfig.Text = "  Configuracion  ";
            // 
            // panelConfiguracion
            // 
            this.panelConfiguracion.AutoScroll = true;
            this.panelConfiguracion.BackColor = System.Drawing.Color.SlateGray;
            this.panelConfiguracion.Controls.Add(this.configActualizar);
            this.panelConfiguracion.Controls.Add(this.CopiaSeguridad);
            this.panelConfiguracion.Controls.Add(this.FormatosCompra);
            this.panelConfiguracion.Controls.Add(this.configTBIS);
            this.panelConfiguracion.Controls.Add(this.ConfImpresora);
            this.panelConfiguracion.Controls.Add(this.ConfNCF);
            this.panelConfiguracion.Controls.Add(this.Privilegios);
            this.panelConfiguracion.Controls.Add(this.CongGeneral);
            this.panelConfiguracion.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelConfiguracion.Location = new System.Drawing.Point(4, 4);
            this.panelConfiguracion.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelConfiguracion.Name = "panelConfiguracion";
            this.panelConfiguracion.Size = new System.Drawing.Size(1267, 90);
            this.panelConfiguracion.TabIndex = 22;
            // 
            // configActualizar
            // 
            this.configActualizar.BackColor = System.Drawing.Color.Transparent;
            this.configActualizar.BackgroundImage = global::Almacen.Properties.Resources.flecha_verde;
            this.configActualizar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.configActualizar.Dock = System.Windows.Forms.DockStyle.Left;
            this.configActualizar.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.configActualizar.FlatAppearance.BorderSize = 2;
            this.configActualizar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.configActualizar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.configActualizar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.configActualizar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.configActualizar.ForeColor = System.Drawing.Color.White;
            this.configActualizar.Location = new System.Drawing.Point(1134, 0);
            this.configActualizar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.configActualizar.Name = "configActualizar";
            this.configActualizar.Size = new System.Drawing.Size(162, 73);
            this.configActualizar.TabIndex = 19;
            this.configActualizar.Text = "Actualizar";
            this.configActualizar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.configActualizar.UseVisualStyleBackColor = false;
            this.configActualizar.Visible = false;
            this.configActualizar.Click += new System.EventHandler(this.btnActualizar_Click);
            // 
            // CopiaSeguridad
            // 
            this.CopiaSeguridad.BackColor = System.Drawing.Color.Transparent;
            this.CopiaSeguridad.BackgroundImage = global::Almacen.Properties.Resources.DB;
            this.CopiaSeguridad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CopiaSeguridad.Dock = System.Windows.Forms.DockStyle.Left;
            this.CopiaSeguridad.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.CopiaSeguridad.FlatAppearance.BorderSize = 2;
            this.CopiaSeguridad.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.CopiaSeguridad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.CopiaSeguridad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CopiaSeguridad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.CopiaSeguridad.ForeColor = System.Drawing.Color.White;
            this.CopiaSeguridad.Location = new System.Drawing.Point(972, 0);
            this.CopiaSeguridad.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CopiaSeguridad.Name = "CopiaSeguridad";
            this.CopiaSeguridad.Size = new System.Drawing.Size(162, 73);
            this.CopiaSeguridad.TabIndex = 18;
            this.CopiaSeguridad.Text = "Copia de Seguridad";
            this.CopiaSeguridad.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.CopiaSeguridad.UseVisualStyleBackColor = false;
            this.CopiaSeguridad.Visible = false;
            this.CopiaSeguridad.Click += new System.EventHandler(this.barButtonItemCopiaSeguridad_Click);
            // 
            // FormatosCompra
            // 
            this.FormatosCompra.BackColor = System.Drawing.Color.Transparent;
            this.FormatosCompra.BackgroundImage = global::Almacen.Properties.Resources.unnamed;
            this.FormatosCompra.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.FormatosCompra.Dock = System.Windows.Forms.DockStyle.Left;
            this.FormatosCompra.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.FormatosCompra.FlatAppearance.BorderSize = 2;
            this.FormatosCompra.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.FormatosCompra.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.FormatosCompra.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FormatosCompra.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.FormatosCompra.ForeColor = System.Drawing.Color.White;
            this.FormatosCompra.Location = new System.Drawing.Point(810, 0);
            this.FormatosCompra.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.FormatosCompra.Name = "FormatosCompra";
            this.FormatosCompra.Size = new System.Drawing.Size(162, 73);
            this.FormatosCompra.TabIndex = 17;
            this.FormatosCompra.Text = "Formatos de Compra";
            this.FormatosCompra.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.FormatosCompra.UseVisualStyleBackColor = false;
            this.FormatosCompra.Visible = false;
            this.FormatosCompra.Click += new System.EventHandler(this.barButtonItemFormatos_Click);
            // 
            // configTBIS
            // 
            this.configTBIS.BackColor = System.Drawing.Color.Transparent;
            this.configTBIS.BackgroundImage = global::Almacen.Properties.Resources.dgi;
            this.configTBIS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.configTBIS.Dock = System.Windows.Forms.DockStyle.Left;
            this.configTBIS.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.configTBIS.FlatAppearance.BorderSize = 2;
            this.configTBIS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.configTBIS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.configTBIS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.configTBIS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.configTBIS.ForeColor = System.Drawing.Color.White;
            this.configTBIS.Location = new System.Drawing.Point(648, 0);
            this.configTBIS.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.configTBIS.Name = "configTBIS";
            this.configTBIS.Size = new System.Drawing.Size(162, 73);
            this.configTBIS.TabIndex = 16;
            this.configTBIS.Text = "ITBIS";
            this.configTBIS.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.configTBIS.UseVisualStyleBackColor = false;
            this.configTBIS.Visible = false;
            this.configTBIS.Click += new System.EventHandler(this.barButtonItemITBIS_Click);
            // 
            // ConfImpresora
            // 
            this.ConfImpresora.BackColor = System.Drawing.Color.Transparent;
            this.ConfImpresora.BackgroundImage = global::Almacen.Properties.Resources.printer_64;
            this.ConfImpresora.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ConfImpresora.Dock = System.Windows.Forms.DockStyle.Left;
            this.ConfImpresora.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ConfImpresora.FlatAppearance.BorderSize = 2;
            this.ConfImpresora.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.ConfImpresora.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.ConfImpresora.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ConfImpresora.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.ConfImpresora.ForeColor = System.Drawing.Color.White;
            this.ConfImpresora.Location = new System.Drawing.Point(486, 0);
            this.ConfImpresora.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ConfImpresora.Name = "ConfImpresora";
            this.ConfImpresora.Size = new System.Drawing.Size(162, 73);
            this.ConfImpresora.TabIndex = 15;
            this.ConfImpresora.Text = "Conf Impresora";
            this.ConfImpresora.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ConfImpresora.UseVisualStyleBackColor = false;
            this.ConfImpresora.Click += new System.EventHandler(this.barButtonItemConfImpresora_Click);
            // 
            // ConfNCF
            // 
            this.ConfNCF.BackColor = System.Drawing.Color.Transparent;
            this.ConfNCF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ConfNCF.Dock = System.Windows.Forms.DockStyle.Left;
            this.ConfNCF.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ConfNCF.FlatAppearance.BorderSize = 2;
            this.ConfNCF.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.ConfNCF.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.ConfNCF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ConfNCF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.ConfNCF.ForeColor = System.Drawing.Color.White;
            this.ConfNCF.Location = new System.Drawing.Point(324, 0);
            this.ConfNCF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ConfNCF.Name = "ConfNCF";
            this.ConfNCF.Size = new System.Drawing.Size(162, 73);
            this.ConfNCF.TabIndex = 14;
            this.ConfNCF.Text = "Configurar NCFs";
            this.ConfNCF.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ConfNCF.UseVisualStyleBackColor = false;
            this.ConfNCF.Visible = false;
            this.ConfNCF.Click += new System.EventHandler(this.barButtonItemConfNCF_Click);
            // 
            // Privilegios
            // 
            this.Privilegios.BackColor = System.Drawing.Color.Transparent;
            this.Privilegios.BackgroundImage = global::Almacen.Properties.Resources.check_box;
            this.Privilegios.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Privilegios.Dock = System.Windows.Forms.DockStyle.Left;
            this.Privilegios.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.Privilegios.FlatAppearance.BorderSize = 2;
            this.Privilegios.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.Privilegios.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.Privilegios.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Privilegios.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.Privilegios.ForeColor = System.Drawing.Color.White;
            this.Privilegios.Location = new System.Drawing.Point(162, 0);
            this.Privilegios.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Privilegios.Name = "Privilegios";
            this.Privilegios.Size = new System.Drawing.Size(162, 73);
            this.Privilegios.TabIndex = 13;
            this.Privilegios.Text = "Privilegio de Empleados";
            this.Privilegios.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Privilegios.UseVisualStyleBackColor = false;
            this.Privilegios.Visible = false;
            this.Privilegios.Click += new System.EventHandler(this.barButtonItemPrivilegios_Click);
            // 
            // CongGeneral
            // 
            this.CongGeneral.BackColor = System.Drawing.Color.Transparent;
            this.CongGeneral.BackgroundImage = global::Almacen.Properties.Resources.grey_new_seo_05_512;
            this.CongGeneral.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CongGeneral.Dock = System.Windows.Forms.DockStyle.Left;
            this.CongGeneral.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.CongGeneral.FlatAppearance.BorderSize = 2;
            this.CongGeneral.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.CongGeneral.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.CongGeneral.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CongGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.CongGeneral.ForeColor = System.Drawing.Color.White;
            this.CongGeneral.Location = new System.Drawing.Point(0, 0);
            this.CongGeneral.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CongGeneral.Name = "CongGeneral";
            this.CongGeneral.Size = new System.Drawing.Size(162, 73);
            this.CongGeneral.TabIndex = 12;
            this.CongGeneral.Text = "General";
            this.CongGeneral.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.CongGeneral.UseVisualStyleBackColor = false;
            this.CongGeneral.Visible = false;
            this.CongGeneral.Click += new System.EventHandler(this.buttonCongGeneral_Click);
            // 
            // TabDesembolso
            // 
            this.TabDesembolso.AutoScroll = true;
            this.TabDesembolso.BackColor = System.Drawing.Color.SlateGray;
            this.TabDesembolso.Controls.Add(this.panelDesembolso);
            this.TabDesembolso.Location = new System.Drawing.Point(4, 29);
            this.TabDesembolso.Name = "TabDesembolso";
            this.TabDesembolso.Size = new System.Drawing.Size(1275, 116);
            this.TabDesembolso.TabIndex = 2;
            this.TabDesembolso.Text = "  Desembolso  ";
            // 
            // panelDesembolso
            // 
            this.panelDesembolso.AutoScroll = true;
            this.panelDesembolso.BackColor = System.Drawing.Color.SlateGray;
            this.panelDesembolso.Controls.Add(this.barButtonItemcalcularprestaciones);
            this.panelDesembolso.Controls.Add(this.barButtonItemNomina);
            this.panelDesembolso.Controls.Add(this.barButtonItemRepDesembolso);
            this.panelDesembolso.Controls.Add(this.barButtonItemGastosmenores);
            this.panelDesembolso.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDesembolso.Location = new System.Drawing.Point(0, 0);
            this.panelDesembolso.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelDesembolso.Name = "panelDesembolso";
            this.panelDesembolso.Size = new System.Drawing.Size(1275, 90);
            this.panelDesembolso.TabIndex = 20;
            // 
            // barButtonItemcalcularprestaciones
            // 
            this.barButtonItemcalcularprestaciones.BackColor = System.Drawing.Color.Transparent;
            this.barButtonItemcalcularprestaciones.BackgroundImage = global::Almacen.Properties.Resources.prueba;
            this.barButtonItemcalcularprestaciones.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.barButtonItemcalcularprestaciones.Dock = System.Windows.Forms.DockStyle.Left;
            this.barButtonItemcalcularprestaciones.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.barButtonItemcalcularprestaciones.FlatAppearance.BorderSize = 2;
            this.barButtonItemcalcularprestaciones.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.barButtonItemcalcularprestaciones.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.barButtonItemcalcularprestaciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.barButtonItemcalcularprestaciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.barButtonItemcalcularprestaciones.ForeColor = System.Drawing.Color.White;
            this.barButtonItemcalcularprestaciones.Location = new System.Drawing.Point(486, 0);
            this.barButtonItemcalcularprestaciones.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.barButtonItemcalcularprestaciones.Name = "barButtonItemcalcularprestaciones";
            this.barButtonItemcalcularprestaciones.Size = new System.Drawing.Size(162, 90);
            this.barButtonItemcalcularprestaciones.TabIndex = 15;
            this.barButtonItemcalcularprestaciones.Text = "AQUI";
            this.barButtonItemcalcularprestaciones.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.barButtonItemcalcularprestaciones.UseVisualStyleBackColor = false;
            this.barButtonItemcalcularprestaciones.Visible = false;
            
            // 
            // barButtonItemNomina
            // 
            this.barButtonItemNomina.BackColor = System.Drawing.Color.Transparent;
            this.barButtonItemNomina.BackgroundImage = global::Almacen.Properties.Resources.dinero_icono_01__1_;
            this.barButtonItemNomina.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.barButtonItemNomina.Dock = System.Windows.Forms.DockStyle.Left;
            this.barButtonItemNomina.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.barButtonItemNomina.FlatAppearance.BorderSize = 2;
            this.barButtonItemNomina.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.barButtonItemNomina.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.barButtonItemNomina.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.barButtonItemNomina.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.barButtonItemNomina.ForeColor = System.Drawing.Color.White;
            this.barButtonItemNomina.Location = new System.Drawing.Point(324, 0);
            this.barButtonItemNomina.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.barButtonItemNomina.Name = "barButtonItemNomina";
            this.barButtonItemNomina.Size = new System.Drawing.Size(162, 90);
            this.barButtonItemNomina.TabIndex = 14;
            this.barButtonItemNomina.Text = "Nomina";
            this.barButtonItemNomina.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.barButtonItemNomina.UseVisualStyleBackColor = false;
            this.barButtonItemNomina.Visible = false;
            this.barButtonItemNomina.Click += new System.EventHandler(this.barButtonItemNomina_Click);
            // 
            // barButtonItemRepDesembolso
            // 
            this.barButtonItemRepDesembolso.BackColor = System.Drawing.Color.Transparent;
            this.barButtonItemRepDesembolso.BackgroundImage = global::Almacen.Properties.Resources.Reporte_I;
            this.barButtonItemRepDesembolso.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.barButtonItemRepDesembolso.Dock = System.Windows.Forms.DockStyle.Left;
            this.barButtonItemRepDesembolso.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.barButtonItemRepDesembolso.FlatAppearance.BorderSize = 2;
            this.barButtonItemRepDesembolso.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.barButtonItemRepDesembolso.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.barButtonItemRepDesembolso.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.barButtonItemRepDesembolso.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.barButtonItemRepDesembolso.ForeColor = System.Drawing.Color.White;
            this.barButtonItemRepDesembolso.Location = new System.Drawing.Point(162, 0);
            this.barButtonItemRepDesembolso.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.barButtonItemRepDesembolso.Name = "barButtonItemRepDesembolso";
            this.barButtonItemRepDesembolso.Size = new System.Drawing.Size(162, 90);
            this.barButtonItemRepDesembolso.TabIndex = 13;
            this.barButtonItemRepDesembolso.Text = "Reporte de desembolso";
            this.barButtonItemRepDesembolso.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.barButtonItemRepDesembolso.UseVisualStyleBackColor = false;
            this.barButtonItemRepDesembolso.Visible = false;
            this.barButtonItemRepDesembolso.Click += new System.EventHandler(this.barButtonItemRepDesembolso_Click);
            // 
            // barButtonItemGastosmenores
            // 
            this.barButtonItemGastosmenores.BackColor = System.Drawing.Color.Transparent;
            this.barButtonItemGastosmenores.BackgroundImage = global::Almacen.Properties.Resources.icon_info_money;
            this.barButtonItemGastosmenores.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.barButtonItemGastosmenores.Dock = System.Windows.Forms.DockStyle.Left;
            this.barButtonItemGastosmenores.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.barButtonItemGastosmenores.FlatAppearance.BorderSize = 2;
            this.barButtonItemGastosmenores.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.barButtonItemGastosmenores.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.barButtonItemGastosmenores.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.barButtonItemGastosmenores.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.barButtonItemGastosmenores.ForeColor = System.Drawing.Color.White;
            this.barButtonItemGastosmenores.Location = new System.Drawing.Point(0, 0);
            this.barButtonItemGastosmenores.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.barButtonItemGastosmenores.Name = "barButtonItemGastosmenores";
            this.barButtonItemGastosmenores.Size = new System.Drawing.Size(162, 90);
            this.barButtonItemGastosmenores.TabIndex = 12;
            this.barButtonItemGastosmenores.Text = "Hacer desembolso";
            this.barButtonItemGastosmenores.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.barButtonItemGastosmenores.UseVisualStyleBackColor = false;
            this.barButtonItemGastosmenores.Visible = false;
            this.barButtonItemGastosmenores.Click += new System.EventHandler(this.barButtonItemGastosmenores_Click);
            // 
            // TabAnulacion
            // 
            this.TabAnulacion.AutoScroll = true;
            this.TabAnulacion.BackColor = System.Drawing.Color.SlateGray;
            this.TabAnulacion.Controls.Add(this.panel1Anular);
            this.TabAnulacion.Location = new System.Drawing.Point(4, 29);
            this.TabAnulacion.Name = "TabAnulacion";
            this.TabAnulacion.Size = new System.Drawing.Size(1275, 116);
            this.TabAnulacion.TabIndex = 3;
            this.TabAnulacion.Text = "  Anulacion  ";
            // 
            // panel1Anular
            // 
            this.panel1Anular.AutoScroll = true;
            this.panel1Anular.BackColor = System.Drawing.Color.SlateGray;
            this.panel1Anular.Controls.Add(this.barButtonItemAnularFactura);
            this.panel1Anular.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1Anular.Location = new System.Drawing.Point(0, 0);
            this.panel1Anular.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel1Anular.Name = "panel1Anular";
            this.panel1Anular.Size = new System.Drawing.Size(1275, 90);
            this.panel1Anular.TabIndex = 19;
            // 
            // barButtonItemAnularFactura
            // 
            this.barButtonItemAnularFactura.BackColor = System.Drawing.Color.Transparent;
            this.barButtonItemAnularFactura.BackgroundImage = global::Almacen.Properties.Resources.cancelar_icono_9428_128;
            this.barButtonItemAnularFactura.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.barButtonItemAnularFactura.Dock = System.Windows.Forms.DockStyle.Left;
            this.barButtonItemAnularFactura.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.barButtonItemAnularFactura.FlatAppearance.BorderSize = 2;
            this.barButtonItemAnularFactura.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.barButtonItemAnularFactura.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.barButtonItemAnularFactura.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.barButtonItemAnularFactura.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.barButtonItemAnularFactura.ForeColor = System.Drawing.Color.White;
            this.barButtonItemAnularFactura.Location = new System.Drawing.Point(0, 0);
            this.barButtonItemAnularFactura.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.barButtonItemAnularFactura.Name = "barButtonItemAnularFactura";
            this.barButtonItemAnularFactura.Size = new System.Drawing.Size(162, 90);
            this.barButtonItemAnularFactura.TabIndex = 12;
            this.barButtonItemAnularFactura.Text = "Anular Documento";
            this.barButtonItemAnularFactura.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.barButtonItemAnularFactura.UseVisualStyleBackColor = false;
            this.barButtonItemAnularFactura.Visible = false;
            this.barButtonItemAnularFactura.Click += new System.EventHandler(this.barButtonItemAnularFactura_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipText = "Ejemplo";
            this.notifyIcon1.BalloonTipTitle = "Ejemplo2";
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel2);
            this.panel4.Controls.Add(this.tabControl1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1283, 701);
            this.panel4.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panelFondo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 167);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1283, 534);
            this.panel2.TabIndex = 162;
            // 
            // timerFacturasOnline
            // 
            this.timerFacturasOnline.Interval = 10000;
            this.timerFacturasOnline.Tick += new System.EventHandler(this.timerFacturasOnline_Tick);
            // 
            // TimerBackUp
            // 
            this.TimerBackUp.Interval = 10800000;
            this.TimerBackUp.Tick += new System.EventHandler(this.TimerBackUp_Tick);
            // 
            // timer_preventa_notificacion
            // 
            this.timer_preventa_notificacion.Interval = 9000;
            this.timer_preventa_notificacion.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // timer_pago_notificacion
            // 
            this.timer_pago_notificacion.Interval = 9000;
            this.timer_pago_notificacion.Tick += new System.EventHandler(this.timer_pago_notificacion_Tick);
            // 
            // timer_solicitudes_online
            // 
            this.timer_solicitudes_online.Interval = 9000;
            this.timer_solicitudes_online.Tick += new System.EventHandler(this.timer_solicitudes_online_Tick);
            // 
            // Principal2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1283, 701);
            this.Controls.Add(this.panel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "Principal2";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "FacturaNext";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.Principal2_Activated);
            this.Deactivate += new System.EventHandler(this.Principal2_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Principal2_FormClosing);
            this.Load += new System.EventHandler(this.Principal2_Load);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.Principal2_DragOver);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Principal2_MouseMove);
            this.Move += new System.EventHandler(this.Principal2_Move);
            this.panelFondo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.TabFacturar.ResumeLayout(false);
            this.panelFacturar.ResumeLayout(false);
            this.TabFacturas.ResumeLayout(false);
            this.panelFacturas.ResumeLayout(false);
            this.TabClientes.ResumeLayout(false);
            this.panelCliente.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.TabEmpleados.ResumeLayout(false);
            this.panelEmpleado.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.TabProveedores.ResumeLayout(false);
            this.paneProveedores.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            this.panel24.ResumeLayout(false);
            this.TabInventario.ResumeLayout(false);
            this.panelInventario.ResumeLayout(false);
            this.panelInventario.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.panelAlertas.ResumeLayout(false);
            this.TabInforme.ResumeLayout(false);
            this.panel1Informe.ResumeLayout(false);
            this.TabHistorial.ResumeLayout(false);
            this.panel1Historial.ResumeLayout(false);
            this.TabConfig.ResumeLayout(false);
            this.panelConfiguracion.ResumeLayout(false);
            this.TabDesembolso.ResumeLayout(false);
            this.panelDesembolso.ResumeLayout(false);
            this.TabAnulacion.ResumeLayout(false);
            this.panel1Anular.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
