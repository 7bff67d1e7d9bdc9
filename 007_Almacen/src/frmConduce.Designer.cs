namespace Almacen
{
    partial class frmConduce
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
            this.panelBuscar = new System.Windows.Forms.Panel();
            this.labelFactura = new System.Windows.Forms.Label();
            this.textBoxFactura = new System.Windows.Forms.TextBox();
            this.buttonBuscar = new System.Windows.Forms.Button();
            this.labelCliente = new System.Windows.Forms.Label();
            this.dataGridViewArticulos = new System.Windows.Forms.DataGridView();
            this.panelAbajo = new System.Windows.Forms.Panel();
            this.checkBoxMatricial = new System.Windows.Forms.CheckBox();
            this.buttonGuardar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewArticulos)).BeginInit();
            this.panelTitulo.SuspendLayout();
            this.panelBuscar.SuspendLayout();
            this.panelAbajo.SuspendLayout();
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
            this.labelTitulo.Text = "Conduce";
            // 
            // panelBuscar
            // 
            this.panelBuscar.Controls.Add(this.labelFactura);
            this.panelBuscar.Controls.Add(this.textBoxFactura);
            this.panelBuscar.Controls.Add(this.buttonBuscar);
            this.panelBuscar.Controls.Add(this.labelCliente);
            this.panelBuscar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBuscar.Name = "panelBuscar";
            this.panelBuscar.Size = new System.Drawing.Size(1359, 55);
            this.panelBuscar.TabIndex = 1;
            // 
            // labelFactura
            // 
            this.labelFactura.AutoSize = true;
            this.labelFactura.Location = new System.Drawing.Point(12, 18);
            this.labelFactura.Name = "labelFactura";
            this.labelFactura.Text = "Factura";
            // 
            // textBoxFactura
            // 
            this.textBoxFactura.Location = new System.Drawing.Point(90, 15);
            this.textBoxFactura.Name = "textBoxFactura";
            this.textBoxFactura.Size = new System.Drawing.Size(150, 24);
            this.textBoxFactura.TabIndex = 2;
            this.textBoxFactura.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFactura_KeyDown);
            // 
            // buttonBuscar
            // 
            this.buttonBuscar.Location = new System.Drawing.Point(255, 11);
            this.buttonBuscar.Name = "buttonBuscar";
            this.buttonBuscar.Size = new System.Drawing.Size(110, 32);
            this.buttonBuscar.TabIndex = 3;
            this.buttonBuscar.Text = "Buscar";
            this.buttonBuscar.Click += new System.EventHandler(this.buttonBuscar_Click);
            // 
            // labelCliente
            // 
            this.labelCliente.AutoSize = true;
            this.labelCliente.Location = new System.Drawing.Point(390, 18);
            this.labelCliente.Name = "labelCliente";
            this.labelCliente.Text = "";
            // 
            // dataGridViewArticulos
            // 
            this.dataGridViewArticulos.AllowUserToAddRows = false;
            this.dataGridViewArticulos.AllowUserToDeleteRows = false;
            this.dataGridViewArticulos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewArticulos.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewArticulos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewArticulos.Name = "dataGridViewArticulos";
            this.dataGridViewArticulos.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewArticulos_DataBindingComplete);
            this.dataGridViewArticulos.RowHeadersVisible = false;
            this.dataGridViewArticulos.TabIndex = 4;
            // 
            // panelAbajo
            // 
            this.panelAbajo.Controls.Add(this.checkBoxMatricial);
            this.panelAbajo.Controls.Add(this.buttonGuardar);
            this.panelAbajo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelAbajo.Name = "panelAbajo";
            this.panelAbajo.Size = new System.Drawing.Size(1359, 60);
            this.panelAbajo.TabIndex = 5;
            // 
            // checkBoxMatricial
            // 
            this.checkBoxMatricial.AutoSize = true;
            this.checkBoxMatricial.Checked = true;
            this.checkBoxMatricial.Location = new System.Drawing.Point(12, 20);
            this.checkBoxMatricial.Name = "checkBoxMatricial";
            this.checkBoxMatricial.TabIndex = 6;
            this.checkBoxMatricial.Text = "Matricial";
            // 
            // buttonGuardar
            // 
            this.buttonGuardar.Location = new System.Drawing.Point(150, 10);
            this.buttonGuardar.Name = "buttonGuardar";
            this.buttonGuardar.Size = new System.Drawing.Size(200, 40);
            this.buttonGuardar.TabIndex = 7;
            this.buttonGuardar.Text = "Guardar e imprimir";
            this.buttonGuardar.Click += new System.EventHandler(this.buttonGuardar_Click);
            // 
            // frmConduce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1359, 712);
            this.Controls.Add(this.dataGridViewArticulos);
            this.Controls.Add(this.panelAbajo);
            this.Controls.Add(this.panelBuscar);
            this.Controls.Add(this.panelTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmConduce";
            this.Text = "Conduce";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewArticulos)).EndInit();
            this.panelTitulo.ResumeLayout(false);
            this.panelTitulo.PerformLayout();
            this.panelBuscar.ResumeLayout(false);
            this.panelBuscar.PerformLayout();
            this.panelAbajo.ResumeLayout(false);
            this.panelAbajo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitulo;
        private System.Windows.Forms.Label labelTitulo;
        private System.Windows.Forms.Panel panelBuscar;
        private System.Windows.Forms.Label labelFactura;
        private System.Windows.Forms.TextBox textBoxFactura;
        private System.Windows.Forms.Button buttonBuscar;
        private System.Windows.Forms.Label labelCliente;
        private System.Windows.Forms.DataGridView dataGridViewArticulos;
        private System.Windows.Forms.Panel panelAbajo;
        private System.Windows.Forms.CheckBox checkBoxMatricial;
        private System.Windows.Forms.Button buttonGuardar;
    }
}
