namespace Almacen
{
    partial class NotaDeCredito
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
            this.labelTextBoxCodifo = new System.Windows.Forms.Label();
            this.textBoxCodifo = new System.Windows.Forms.TextBox();
            this.labelTextBoxBuscPorNombre = new System.Windows.Forms.Label();
            this.textBoxBuscPorNombre = new System.Windows.Forms.TextBox();
            this.labelTextBoxRNC = new System.Windows.Forms.Label();
            this.textBoxRNC = new System.Windows.Forms.TextBox();
            this.labelTextBoxDireccion = new System.Windows.Forms.Label();
            this.textBoxDireccion = new System.Windows.Forms.TextBox();
            this.labelTextBoxTelefono = new System.Windows.Forms.Label();
            this.textBoxTelefono = new System.Windows.Forms.TextBox();
            this.lbCodFactura = new System.Windows.Forms.Label();
            this.dataGridViewArticulos = new System.Windows.Forms.DataGridView();
            this.panelTotal = new System.Windows.Forms.Panel();
            this.labelTotalNota = new System.Windows.Forms.Label();
            this.textBoxTotalNota = new System.Windows.Forms.TextBox();
            this.buttonGuardar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewArticulos)).BeginInit();
            this.panelTitulo.SuspendLayout();
            this.panelCampos.SuspendLayout();
            this.panelTotal.SuspendLayout();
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
            this.labelTitulo.Text = "Nota de Credito";
            // 
            // labelTextBoxCodifo
            // 
            this.labelTextBoxCodifo.AutoSize = true;
            this.labelTextBoxCodifo.Location = new System.Drawing.Point(12, 12);
            this.labelTextBoxCodifo.Name = "labelTextBoxCodifo";
            this.labelTextBoxCodifo.TabIndex = 1;
            this.labelTextBoxCodifo.Text = "Codigo cliente";
            // 
            // textBoxCodifo
            // 
            this.textBoxCodifo.Location = new System.Drawing.Point(12, 32);
            this.textBoxCodifo.Name = "textBoxCodifo";
            this.textBoxCodifo.Size = new System.Drawing.Size(110, 24);
            this.textBoxCodifo.TabIndex = 2;
            // 
            // labelTextBoxBuscPorNombre
            // 
            this.labelTextBoxBuscPorNombre.AutoSize = true;
            this.labelTextBoxBuscPorNombre.Location = new System.Drawing.Point(137, 12);
            this.labelTextBoxBuscPorNombre.Name = "labelTextBoxBuscPorNombre";
            this.labelTextBoxBuscPorNombre.TabIndex = 3;
            this.labelTextBoxBuscPorNombre.Text = "Nombre";
            // 
            // textBoxBuscPorNombre
            // 
            this.textBoxBuscPorNombre.Location = new System.Drawing.Point(137, 32);
            this.textBoxBuscPorNombre.Name = "textBoxBuscPorNombre";
            this.textBoxBuscPorNombre.Size = new System.Drawing.Size(220, 24);
            this.textBoxBuscPorNombre.TabIndex = 4;
            // 
            // labelTextBoxRNC
            // 
            this.labelTextBoxRNC.AutoSize = true;
            this.labelTextBoxRNC.Location = new System.Drawing.Point(372, 12);
            this.labelTextBoxRNC.Name = "labelTextBoxRNC";
            this.labelTextBoxRNC.TabIndex = 5;
            this.labelTextBoxRNC.Text = "RNC";
            // 
            // textBoxRNC
            // 
            this.textBoxRNC.Location = new System.Drawing.Point(372, 32);
            this.textBoxRNC.Name = "textBoxRNC";
            this.textBoxRNC.Size = new System.Drawing.Size(140, 24);
            this.textBoxRNC.TabIndex = 6;
            // 
            // labelTextBoxDireccion
            // 
            this.labelTextBoxDireccion.AutoSize = true;
            this.labelTextBoxDireccion.Location = new System.Drawing.Point(527, 12);
            this.labelTextBoxDireccion.Name = "labelTextBoxDireccion";
            this.labelTextBoxDireccion.TabIndex = 7;
            this.labelTextBoxDireccion.Text = "Direccion";
            // 
            // textBoxDireccion
            // 
            this.textBoxDireccion.Location = new System.Drawing.Point(527, 32);
            this.textBoxDireccion.Name = "textBoxDireccion";
            this.textBoxDireccion.Size = new System.Drawing.Size(220, 24);
            this.textBoxDireccion.TabIndex = 8;
            // 
            // labelTextBoxTelefono
            // 
            this.labelTextBoxTelefono.AutoSize = true;
            this.labelTextBoxTelefono.Location = new System.Drawing.Point(762, 12);
            this.labelTextBoxTelefono.Name = "labelTextBoxTelefono";
            this.labelTextBoxTelefono.TabIndex = 9;
            this.labelTextBoxTelefono.Text = "Telefono";
            // 
            // textBoxTelefono
            // 
            this.textBoxTelefono.Location = new System.Drawing.Point(762, 32);
            this.textBoxTelefono.Name = "textBoxTelefono";
            this.textBoxTelefono.Size = new System.Drawing.Size(130, 24);
            this.textBoxTelefono.TabIndex = 10;
            // 
            // lbCodFactura
            // 
            this.lbCodFactura.AutoSize = true;
            this.lbCodFactura.Location = new System.Drawing.Point(907, 34);
            this.lbCodFactura.Name = "lbCodFactura";
            this.lbCodFactura.TabIndex = 11;
            this.lbCodFactura.Text = "";
            // 
            // panelCampos
            // 
            this.panelCampos.Controls.Add(this.labelTextBoxCodifo);
            this.panelCampos.Controls.Add(this.textBoxCodifo);
            this.panelCampos.Controls.Add(this.labelTextBoxBuscPorNombre);
            this.panelCampos.Controls.Add(this.textBoxBuscPorNombre);
            this.panelCampos.Controls.Add(this.labelTextBoxRNC);
            this.panelCampos.Controls.Add(this.textBoxRNC);
            this.panelCampos.Controls.Add(this.labelTextBoxDireccion);
            this.panelCampos.Controls.Add(this.textBoxDireccion);
            this.panelCampos.Controls.Add(this.labelTextBoxTelefono);
            this.panelCampos.Controls.Add(this.textBoxTelefono);
            this.panelCampos.Controls.Add(this.lbCodFactura);
            this.panelCampos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCampos.Location = new System.Drawing.Point(0, 65);
            this.panelCampos.Name = "panelCampos";
            this.panelCampos.Size = new System.Drawing.Size(1359, 70);
            this.panelCampos.TabIndex = 12;
            // 
            // dataGridViewArticulos
            // 
            this.dataGridViewArticulos.AllowUserToAddRows = false;
            this.dataGridViewArticulos.AllowUserToDeleteRows = false;
            this.dataGridViewArticulos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewArticulos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewArticulos.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewArticulos.MultiSelect = false;
            this.dataGridViewArticulos.Name = "dataGridViewArticulos";
            this.dataGridViewArticulos.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewArticulos_DataBindingComplete);
            this.dataGridViewArticulos.Size = new System.Drawing.Size(800, 400);
            this.dataGridViewArticulos.TabIndex = 13;
            this.dataGridViewArticulos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewArticulos_CellEndEdit);
            // 
            // panelTotal
            // 
            this.panelTotal.Controls.Add(this.labelTotalNota);
            this.panelTotal.Controls.Add(this.textBoxTotalNota);
            this.panelTotal.Controls.Add(this.buttonGuardar);
            this.panelTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelTotal.Name = "panelTotal";
            this.panelTotal.Size = new System.Drawing.Size(1359, 60);
            this.panelTotal.TabIndex = 14;
            // 
            // labelTotalNota
            // 
            this.labelTotalNota.AutoSize = true;
            this.labelTotalNota.Location = new System.Drawing.Point(12, 20);
            this.labelTotalNota.Name = "labelTotalNota";
            this.labelTotalNota.Text = "Total nota";
            // 
            // textBoxTotalNota
            // 
            this.textBoxTotalNota.Location = new System.Drawing.Point(110, 17);
            this.textBoxTotalNota.Name = "textBoxTotalNota";
            this.textBoxTotalNota.ReadOnly = true;
            this.textBoxTotalNota.Size = new System.Drawing.Size(150, 24);
            this.textBoxTotalNota.Text = "0";
            // 
            // buttonGuardar
            // 
            this.buttonGuardar.Location = new System.Drawing.Point(290, 10);
            this.buttonGuardar.Name = "buttonGuardar";
            this.buttonGuardar.Size = new System.Drawing.Size(160, 40);
            this.buttonGuardar.TabIndex = 15;
            this.buttonGuardar.Text = "Guardar";
            this.buttonGuardar.Click += new System.EventHandler(this.buttonGuardar_Click);
            // 
            // NotaDeCredito
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1359, 712);
            this.Controls.Add(this.dataGridViewArticulos);
            this.Controls.Add(this.panelTotal);
            this.Controls.Add(this.panelCampos);
            this.Controls.Add(this.panelTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NotaDeCredito";
            this.Text = "Nota de Credito";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewArticulos)).EndInit();
            this.panelTitulo.ResumeLayout(false);
            this.panelTitulo.PerformLayout();
            this.panelCampos.ResumeLayout(false);
            this.panelCampos.PerformLayout();
            this.panelTotal.ResumeLayout(false);
            this.panelTotal.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTitulo;
        private System.Windows.Forms.Label labelTitulo;
        private System.Windows.Forms.Panel panelCampos;
        private System.Windows.Forms.Label labelTextBoxCodifo;
        public System.Windows.Forms.TextBox textBoxCodifo;
        private System.Windows.Forms.Label labelTextBoxBuscPorNombre;
        public System.Windows.Forms.TextBox textBoxBuscPorNombre;
        private System.Windows.Forms.Label labelTextBoxRNC;
        public System.Windows.Forms.TextBox textBoxRNC;
        private System.Windows.Forms.Label labelTextBoxDireccion;
        public System.Windows.Forms.TextBox textBoxDireccion;
        private System.Windows.Forms.Label labelTextBoxTelefono;
        public System.Windows.Forms.TextBox textBoxTelefono;
        public System.Windows.Forms.Label lbCodFactura;
        private System.Windows.Forms.DataGridView dataGridViewArticulos;
        private System.Windows.Forms.Panel panelTotal;
        private System.Windows.Forms.Label labelTotalNota;
        private System.Windows.Forms.TextBox textBoxTotalNota;
        private System.Windows.Forms.Button buttonGuardar;
    }
}
