namespace Almacen
{
    partial class frmVendedorVentas
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTitulo = new System.Windows.Forms.Panel();
            this.labelTitulo = new System.Windows.Forms.Label();
            this.panelCampos = new System.Windows.Forms.Panel();
            this.labelDateTimePickerDesde = new System.Windows.Forms.Label();
            this.dateTimePickerDesde = new System.Windows.Forms.DateTimePicker();
            this.labelDateTimePickerHasta = new System.Windows.Forms.Label();
            this.dateTimePickerHasta = new System.Windows.Forms.DateTimePicker();
            this.buttonBuscar = new System.Windows.Forms.Button();
            this.buttonImprimir = new System.Windows.Forms.Button();
            this.labelVendedor = new System.Windows.Forms.Label();
            this.comboBoxVendedor = new System.Windows.Forms.ComboBox();
            this.labelComision = new System.Windows.Forms.Label();
            this.textBoxComision = new System.Windows.Forms.TextBox();
            this.buttonGenerarReporte = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.labelTotales = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panelTitulo.SuspendLayout();
            this.panelCampos.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitulo
            // 
            this.panelTitulo.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelTitulo.Controls.Add(this.labelTitulo);
            this.panelTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitulo.Location = new System.Drawing.Point(0, 0);
            this.panelTitulo.Name = "panelTitulo";
            this.panelTitulo.Size = new System.Drawing.Size(1359, 65);
            this.panelTitulo.TabIndex = 0;
            // 
            // labelTitulo
            // 
            this.labelTitulo.AutoSize = true;
            this.labelTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.labelTitulo.ForeColor = System.Drawing.Color.White;
            this.labelTitulo.Location = new System.Drawing.Point(12, 15);
            this.labelTitulo.Name = "labelTitulo";
            this.labelTitulo.TabIndex = 0;
            this.labelTitulo.Text = "Ventas Vendedores";
            // 
            // labelDateTimePickerDesde
            // 
            this.labelDateTimePickerDesde.AutoSize = true;
            this.labelDateTimePickerDesde.Location = new System.Drawing.Point(12, 12);
            this.labelDateTimePickerDesde.Name = "labelDateTimePickerDesde";
            this.labelDateTimePickerDesde.TabIndex = 1;
            this.labelDateTimePickerDesde.Text = "Desde";
            // 
            // dateTimePickerDesde
            // 
            this.dateTimePickerDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDesde.Location = new System.Drawing.Point(12, 32);
            this.dateTimePickerDesde.Name = "dateTimePickerDesde";
            this.dateTimePickerDesde.Size = new System.Drawing.Size(130, 24);
            this.dateTimePickerDesde.TabIndex = 2;
            // 
            // labelDateTimePickerHasta
            // 
            this.labelDateTimePickerHasta.AutoSize = true;
            this.labelDateTimePickerHasta.Location = new System.Drawing.Point(157, 12);
            this.labelDateTimePickerHasta.Name = "labelDateTimePickerHasta";
            this.labelDateTimePickerHasta.TabIndex = 3;
            this.labelDateTimePickerHasta.Text = "Hasta";
            // 
            // dateTimePickerHasta
            // 
            this.dateTimePickerHasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerHasta.Location = new System.Drawing.Point(157, 32);
            this.dateTimePickerHasta.Name = "dateTimePickerHasta";
            this.dateTimePickerHasta.Size = new System.Drawing.Size(130, 24);
            this.dateTimePickerHasta.TabIndex = 4;
            // 
            // buttonBuscar
            // 
            this.buttonBuscar.Location = new System.Drawing.Point(302, 28);
            this.buttonBuscar.Name = "buttonBuscar";
            this.buttonBuscar.Size = new System.Drawing.Size(110, 32);
            this.buttonBuscar.TabIndex = 5;
            this.buttonBuscar.Text = "Buscar";
            this.buttonBuscar.UseVisualStyleBackColor = true;
            this.buttonBuscar.Click += new System.EventHandler(this.buttonBuscar_Click);
            // 
            // buttonImprimir
            // 
            this.buttonImprimir.Location = new System.Drawing.Point(427, 28);
            this.buttonImprimir.Name = "buttonImprimir";
            this.buttonImprimir.Size = new System.Drawing.Size(110, 32);
            this.buttonImprimir.TabIndex = 6;
            this.buttonImprimir.Text = "Imprimir";
            this.buttonImprimir.UseVisualStyleBackColor = true;
            this.buttonImprimir.Click += new System.EventHandler(this.buttonImprimir_Click);
            // 
            // labelVendedor
            // 
            this.labelVendedor.AutoSize = true;
            this.labelVendedor.Location = new System.Drawing.Point(567, 12);
            this.labelVendedor.Name = "labelVendedor";
            this.labelVendedor.TabIndex = 7;
            this.labelVendedor.Text = "Vendedor";
            // 
            // comboBoxVendedor
            // 
            this.comboBoxVendedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVendedor.Location = new System.Drawing.Point(567, 32);
            this.comboBoxVendedor.Name = "comboBoxVendedor";
            this.comboBoxVendedor.Size = new System.Drawing.Size(220, 24);
            this.comboBoxVendedor.TabIndex = 8;
            // 
            // labelComision
            // 
            this.labelComision.AutoSize = true;
            this.labelComision.Location = new System.Drawing.Point(802, 12);
            this.labelComision.Name = "labelComision";
            this.labelComision.TabIndex = 9;
            this.labelComision.Text = "% Comision";
            // 
            // textBoxComision
            // 
            this.textBoxComision.Location = new System.Drawing.Point(802, 32);
            this.textBoxComision.Name = "textBoxComision";
            this.textBoxComision.Size = new System.Drawing.Size(80, 24);
            this.textBoxComision.TabIndex = 10;
            // 
            // buttonGenerarReporte
            // 
            this.buttonGenerarReporte.Location = new System.Drawing.Point(897, 28);
            this.buttonGenerarReporte.Name = "buttonGenerarReporte";
            this.buttonGenerarReporte.Size = new System.Drawing.Size(150, 32);
            this.buttonGenerarReporte.TabIndex = 11;
            this.buttonGenerarReporte.Text = "Generar Reporte";
            this.buttonGenerarReporte.UseVisualStyleBackColor = true;
            this.buttonGenerarReporte.Click += new System.EventHandler(this.buttonGenerarReporte_Click);
            // 
            // panelCampos
            // 
            this.panelCampos.Controls.Add(this.labelDateTimePickerDesde);
            this.panelCampos.Controls.Add(this.dateTimePickerDesde);
            this.panelCampos.Controls.Add(this.labelDateTimePickerHasta);
            this.panelCampos.Controls.Add(this.dateTimePickerHasta);
            this.panelCampos.Controls.Add(this.buttonBuscar);
            this.panelCampos.Controls.Add(this.buttonImprimir);
            this.panelCampos.Controls.Add(this.labelVendedor);
            this.panelCampos.Controls.Add(this.comboBoxVendedor);
            this.panelCampos.Controls.Add(this.labelComision);
            this.panelCampos.Controls.Add(this.textBoxComision);
            this.panelCampos.Controls.Add(this.buttonGenerarReporte);
            this.panelCampos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCampos.Location = new System.Drawing.Point(0, 65);
            this.panelCampos.Name = "panelCampos";
            this.panelCampos.Size = new System.Drawing.Size(1359, 70);
            this.panelCampos.TabIndex = 7;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(800, 400);
            this.dataGridView1.TabIndex = 8;
            // 
            // labelTotales
            // 
            this.labelTotales.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelTotales.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.labelTotales.Location = new System.Drawing.Point(0, 672);
            this.labelTotales.Name = "labelTotales";
            this.labelTotales.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.labelTotales.Size = new System.Drawing.Size(1359, 40);
            this.labelTotales.TabIndex = 9;
            this.labelTotales.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmVendedorVentas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1359, 712);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.labelTotales);
            this.Controls.Add(this.panelCampos);
            this.Controls.Add(this.panelTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmVendedorVentas";
            this.Text = "Ventas Vendedores";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.VisibleChanged += new System.EventHandler(this.frmVendedorVentas_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panelTitulo.ResumeLayout(false);
            this.panelTitulo.PerformLayout();
            this.panelCampos.ResumeLayout(false);
            this.panelCampos.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitulo;
        private System.Windows.Forms.Label labelTitulo;
        private System.Windows.Forms.Panel panelCampos;
        private System.Windows.Forms.Label labelDateTimePickerDesde;
        private System.Windows.Forms.DateTimePicker dateTimePickerDesde;
        private System.Windows.Forms.Label labelDateTimePickerHasta;
        private System.Windows.Forms.DateTimePicker dateTimePickerHasta;
        private System.Windows.Forms.Button buttonBuscar;
        private System.Windows.Forms.Button buttonImprimir;
        private System.Windows.Forms.Label labelVendedor;
        private System.Windows.Forms.ComboBox comboBoxVendedor;
        private System.Windows.Forms.Label labelComision;
        private System.Windows.Forms.TextBox textBoxComision;
        private System.Windows.Forms.Button buttonGenerarReporte;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label labelTotales;
    }
}
