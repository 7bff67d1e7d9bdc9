namespace Almacen
{
    partial class InformeGeneral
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
            this.labelTextBoxVentas = new System.Windows.Forms.Label();
            this.textBoxVentas = new System.Windows.Forms.TextBox();
            this.labelTextBoxCompras = new System.Windows.Forms.Label();
            this.textBoxCompras = new System.Windows.Forms.TextBox();
            this.labelTextBoxDesembolsos = new System.Windows.Forms.Label();
            this.textBoxDesembolsos = new System.Windows.Forms.TextBox();
            this.labelTextBoxPorCobrar = new System.Windows.Forms.Label();
            this.textBoxPorCobrar = new System.Windows.Forms.TextBox();
            this.labelTextBoxPorPagar = new System.Windows.Forms.Label();
            this.textBoxPorPagar = new System.Windows.Forms.TextBox();
            this.buttonBuscar = new System.Windows.Forms.Button();
            this.buttonImprimir = new System.Windows.Forms.Button();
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
            this.labelTitulo.Text = "Informe General";
            // 
            // labelDateTimePickerDesde
            // 
            this.labelDateTimePickerDesde.AutoSize = true;
            this.labelDateTimePickerDesde.Location = new System.Drawing.Point(12, 23);
            this.labelDateTimePickerDesde.Name = "labelDateTimePickerDesde";
            this.labelDateTimePickerDesde.TabIndex = 1;
            this.labelDateTimePickerDesde.Text = "Desde";
            // 
            // dateTimePickerDesde
            // 
            this.dateTimePickerDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDesde.Location = new System.Drawing.Point(160, 20);
            this.dateTimePickerDesde.Name = "dateTimePickerDesde";
            this.dateTimePickerDesde.Size = new System.Drawing.Size(260, 24);
            this.dateTimePickerDesde.TabIndex = 2;
            // 
            // labelDateTimePickerHasta
            // 
            this.labelDateTimePickerHasta.AutoSize = true;
            this.labelDateTimePickerHasta.Location = new System.Drawing.Point(12, 59);
            this.labelDateTimePickerHasta.Name = "labelDateTimePickerHasta";
            this.labelDateTimePickerHasta.TabIndex = 3;
            this.labelDateTimePickerHasta.Text = "Hasta";
            // 
            // dateTimePickerHasta
            // 
            this.dateTimePickerHasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerHasta.Location = new System.Drawing.Point(160, 56);
            this.dateTimePickerHasta.Name = "dateTimePickerHasta";
            this.dateTimePickerHasta.Size = new System.Drawing.Size(260, 24);
            this.dateTimePickerHasta.TabIndex = 4;
            // 
            // labelTextBoxVentas
            // 
            this.labelTextBoxVentas.AutoSize = true;
            this.labelTextBoxVentas.Location = new System.Drawing.Point(12, 95);
            this.labelTextBoxVentas.Name = "labelTextBoxVentas";
            this.labelTextBoxVentas.TabIndex = 5;
            this.labelTextBoxVentas.Text = "Ventas";
            // 
            // textBoxVentas
            // 
            this.textBoxVentas.ReadOnly = true;
            this.textBoxVentas.Location = new System.Drawing.Point(160, 92);
            this.textBoxVentas.Name = "textBoxVentas";
            this.textBoxVentas.Size = new System.Drawing.Size(260, 24);
            this.textBoxVentas.TabIndex = 6;
            // 
            // labelTextBoxCompras
            // 
            this.labelTextBoxCompras.AutoSize = true;
            this.labelTextBoxCompras.Location = new System.Drawing.Point(12, 131);
            this.labelTextBoxCompras.Name = "labelTextBoxCompras";
            this.labelTextBoxCompras.TabIndex = 7;
            this.labelTextBoxCompras.Text = "Compras";
            // 
            // textBoxCompras
            // 
            this.textBoxCompras.ReadOnly = true;
            this.textBoxCompras.Location = new System.Drawing.Point(160, 128);
            this.textBoxCompras.Name = "textBoxCompras";
            this.textBoxCompras.Size = new System.Drawing.Size(260, 24);
            this.textBoxCompras.TabIndex = 8;
            // 
            // labelTextBoxDesembolsos
            // 
            this.labelTextBoxDesembolsos.AutoSize = true;
            this.labelTextBoxDesembolsos.Location = new System.Drawing.Point(12, 167);
            this.labelTextBoxDesembolsos.Name = "labelTextBoxDesembolsos";
            this.labelTextBoxDesembolsos.TabIndex = 9;
            this.labelTextBoxDesembolsos.Text = "Desembolsos";
            // 
            // textBoxDesembolsos
            // 
            this.textBoxDesembolsos.ReadOnly = true;
            this.textBoxDesembolsos.Location = new System.Drawing.Point(160, 164);
            this.textBoxDesembolsos.Name = "textBoxDesembolsos";
            this.textBoxDesembolsos.Size = new System.Drawing.Size(260, 24);
            this.textBoxDesembolsos.TabIndex = 10;
            // 
            // labelTextBoxPorCobrar
            // 
            this.labelTextBoxPorCobrar.AutoSize = true;
            this.labelTextBoxPorCobrar.Location = new System.Drawing.Point(12, 203);
            this.labelTextBoxPorCobrar.Name = "labelTextBoxPorCobrar";
            this.labelTextBoxPorCobrar.TabIndex = 11;
            this.labelTextBoxPorCobrar.Text = "Cuentas por cobrar";
            // 
            // textBoxPorCobrar
            // 
            this.textBoxPorCobrar.ReadOnly = true;
            this.textBoxPorCobrar.Location = new System.Drawing.Point(160, 200);
            this.textBoxPorCobrar.Name = "textBoxPorCobrar";
            this.textBoxPorCobrar.Size = new System.Drawing.Size(260, 24);
            this.textBoxPorCobrar.TabIndex = 12;
            // 
            // labelTextBoxPorPagar
            // 
            this.labelTextBoxPorPagar.AutoSize = true;
            this.labelTextBoxPorPagar.Location = new System.Drawing.Point(12, 239);
            this.labelTextBoxPorPagar.Name = "labelTextBoxPorPagar";
            this.labelTextBoxPorPagar.TabIndex = 13;
            this.labelTextBoxPorPagar.Text = "Cuentas por pagar";
            // 
            // textBoxPorPagar
            // 
            this.textBoxPorPagar.ReadOnly = true;
            this.textBoxPorPagar.Location = new System.Drawing.Point(160, 236);
            this.textBoxPorPagar.Name = "textBoxPorPagar";
            this.textBoxPorPagar.Size = new System.Drawing.Size(260, 24);
            this.textBoxPorPagar.TabIndex = 14;
            // 
            // buttonBuscar
            // 
            this.buttonBuscar.Location = new System.Drawing.Point(160, 272);
            this.buttonBuscar.Name = "buttonBuscar";
            this.buttonBuscar.Size = new System.Drawing.Size(110, 24);
            this.buttonBuscar.TabIndex = 15;
            this.buttonBuscar.Text = "Buscar";
            this.buttonBuscar.UseVisualStyleBackColor = true;
            this.buttonBuscar.Click += new System.EventHandler(this.buttonBuscar_Click);
            // 
            // buttonImprimir
            // 
            this.buttonImprimir.Location = new System.Drawing.Point(285, 272);
            this.buttonImprimir.Name = "buttonImprimir";
            this.buttonImprimir.Size = new System.Drawing.Size(110, 24);
            this.buttonImprimir.TabIndex = 16;
            this.buttonImprimir.Text = "Imprimir";
            this.buttonImprimir.UseVisualStyleBackColor = true;
            this.buttonImprimir.Click += new System.EventHandler(this.buttonImprimir_Click);
            // 
            // panelCampos
            // 
            this.panelCampos.Controls.Add(this.labelDateTimePickerDesde);
            this.panelCampos.Controls.Add(this.dateTimePickerDesde);
            this.panelCampos.Controls.Add(this.labelDateTimePickerHasta);
            this.panelCampos.Controls.Add(this.dateTimePickerHasta);
            this.panelCampos.Controls.Add(this.labelTextBoxVentas);
            this.panelCampos.Controls.Add(this.textBoxVentas);
            this.panelCampos.Controls.Add(this.labelTextBoxCompras);
            this.panelCampos.Controls.Add(this.textBoxCompras);
            this.panelCampos.Controls.Add(this.labelTextBoxDesembolsos);
            this.panelCampos.Controls.Add(this.textBoxDesembolsos);
            this.panelCampos.Controls.Add(this.labelTextBoxPorCobrar);
            this.panelCampos.Controls.Add(this.textBoxPorCobrar);
            this.panelCampos.Controls.Add(this.labelTextBoxPorPagar);
            this.panelCampos.Controls.Add(this.textBoxPorPagar);
            this.panelCampos.Controls.Add(this.buttonBuscar);
            this.panelCampos.Controls.Add(this.buttonImprimir);
            this.panelCampos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCampos.Location = new System.Drawing.Point(0, 65);
            this.panelCampos.Name = "panelCampos";
            this.panelCampos.Size = new System.Drawing.Size(1359, 318);
            this.panelCampos.TabIndex = 17;
            // 
            // InformeGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1359, 712);
            this.Controls.Add(this.panelCampos);
            this.Controls.Add(this.panelTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "InformeGeneral";
            this.Text = "Informe General";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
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
        private System.Windows.Forms.Label labelTextBoxVentas;
        private System.Windows.Forms.TextBox textBoxVentas;
        private System.Windows.Forms.Label labelTextBoxCompras;
        private System.Windows.Forms.TextBox textBoxCompras;
        private System.Windows.Forms.Label labelTextBoxDesembolsos;
        private System.Windows.Forms.TextBox textBoxDesembolsos;
        private System.Windows.Forms.Label labelTextBoxPorCobrar;
        private System.Windows.Forms.TextBox textBoxPorCobrar;
        private System.Windows.Forms.Label labelTextBoxPorPagar;
        private System.Windows.Forms.TextBox textBoxPorPagar;
        private System.Windows.Forms.Button buttonBuscar;
        private System.Windows.Forms.Button buttonImprimir;
    }
}
