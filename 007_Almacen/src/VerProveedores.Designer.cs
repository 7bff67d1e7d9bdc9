namespace Almacen
{
    partial class VerProveedores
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
            this.labelTextBoxCodigo = new System.Windows.Forms.Label();
            this.textBoxCodigo = new System.Windows.Forms.TextBox();
            this.labelTextBoxNombre = new System.Windows.Forms.Label();
            this.textBoxNombre = new System.Windows.Forms.TextBox();
            this.labelTextBoxRNC = new System.Windows.Forms.Label();
            this.textBoxRNC = new System.Windows.Forms.TextBox();
            this.labelTextBoxDIreccion = new System.Windows.Forms.Label();
            this.textBoxDIreccion = new System.Windows.Forms.TextBox();
            this.labelMaskedTextBoxTel = new System.Windows.Forms.Label();
            this.maskedTextBoxTel = new System.Windows.Forms.MaskedTextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.buttonGuardar = new System.Windows.Forms.Button();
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
            this.labelTitulo.Text = "Proveedor";
            // 
            // labelTextBoxCodigo
            // 
            this.labelTextBoxCodigo.AutoSize = true;
            this.labelTextBoxCodigo.Location = new System.Drawing.Point(12, 12);
            this.labelTextBoxCodigo.Name = "labelTextBoxCodigo";
            this.labelTextBoxCodigo.TabIndex = 1;
            this.labelTextBoxCodigo.Text = "Codigo";
            // 
            // textBoxCodigo
            // 
            this.textBoxCodigo.Location = new System.Drawing.Point(12, 32);
            this.textBoxCodigo.Name = "textBoxCodigo";
            this.textBoxCodigo.Size = new System.Drawing.Size(100, 24);
            this.textBoxCodigo.TabIndex = 2;
            // 
            // labelTextBoxNombre
            // 
            this.labelTextBoxNombre.AutoSize = true;
            this.labelTextBoxNombre.Location = new System.Drawing.Point(127, 12);
            this.labelTextBoxNombre.Name = "labelTextBoxNombre";
            this.labelTextBoxNombre.TabIndex = 3;
            this.labelTextBoxNombre.Text = "Nombre";
            // 
            // textBoxNombre
            // 
            this.textBoxNombre.Location = new System.Drawing.Point(127, 32);
            this.textBoxNombre.Name = "textBoxNombre";
            this.textBoxNombre.Size = new System.Drawing.Size(220, 24);
            this.textBoxNombre.TabIndex = 4;
            // 
            // labelTextBoxRNC
            // 
            this.labelTextBoxRNC.AutoSize = true;
            this.labelTextBoxRNC.Location = new System.Drawing.Point(362, 12);
            this.labelTextBoxRNC.Name = "labelTextBoxRNC";
            this.labelTextBoxRNC.TabIndex = 5;
            this.labelTextBoxRNC.Text = "RNC";
            // 
            // textBoxRNC
            // 
            this.textBoxRNC.Location = new System.Drawing.Point(362, 32);
            this.textBoxRNC.Name = "textBoxRNC";
            this.textBoxRNC.Size = new System.Drawing.Size(140, 24);
            this.textBoxRNC.TabIndex = 6;
            // 
            // labelTextBoxDIreccion
            // 
            this.labelTextBoxDIreccion.AutoSize = true;
            this.labelTextBoxDIreccion.Location = new System.Drawing.Point(517, 12);
            this.labelTextBoxDIreccion.Name = "labelTextBoxDIreccion";
            this.labelTextBoxDIreccion.TabIndex = 7;
            this.labelTextBoxDIreccion.Text = "Direccion";
            // 
            // textBoxDIreccion
            // 
            this.textBoxDIreccion.Location = new System.Drawing.Point(517, 32);
            this.textBoxDIreccion.Name = "textBoxDIreccion";
            this.textBoxDIreccion.Size = new System.Drawing.Size(250, 24);
            this.textBoxDIreccion.TabIndex = 8;
            // 
            // labelMaskedTextBoxTel
            // 
            this.labelMaskedTextBoxTel.AutoSize = true;
            this.labelMaskedTextBoxTel.Location = new System.Drawing.Point(782, 12);
            this.labelMaskedTextBoxTel.Name = "labelMaskedTextBoxTel";
            this.labelMaskedTextBoxTel.TabIndex = 9;
            this.labelMaskedTextBoxTel.Text = "Telefono";
            // 
            // maskedTextBoxTel
            // 
            this.maskedTextBoxTel.Mask = "(999)000-0000";
            this.maskedTextBoxTel.Location = new System.Drawing.Point(782, 32);
            this.maskedTextBoxTel.Name = "maskedTextBoxTel";
            this.maskedTextBoxTel.Size = new System.Drawing.Size(130, 24);
            this.maskedTextBoxTel.TabIndex = 10;
            // 
            // panelCampos
            // 
            this.panelCampos.Controls.Add(this.labelTextBoxCodigo);
            this.panelCampos.Controls.Add(this.textBoxCodigo);
            this.panelCampos.Controls.Add(this.labelTextBoxNombre);
            this.panelCampos.Controls.Add(this.textBoxNombre);
            this.panelCampos.Controls.Add(this.labelTextBoxRNC);
            this.panelCampos.Controls.Add(this.textBoxRNC);
            this.panelCampos.Controls.Add(this.labelTextBoxDIreccion);
            this.panelCampos.Controls.Add(this.textBoxDIreccion);
            this.panelCampos.Controls.Add(this.labelMaskedTextBoxTel);
            this.panelCampos.Controls.Add(this.maskedTextBoxTel);
            this.panelCampos.Controls.Add(this.buttonGuardar);
            this.panelCampos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCampos.Location = new System.Drawing.Point(0, 65);
            this.panelCampos.Name = "panelCampos";
            this.panelCampos.Size = new System.Drawing.Size(1359, 70);
            this.panelCampos.TabIndex = 11;
            // 
            // buttonGuardar
            // 
            this.buttonGuardar.Location = new System.Drawing.Point(930, 25);
            this.buttonGuardar.Name = "buttonGuardar";
            this.buttonGuardar.Size = new System.Drawing.Size(130, 34);
            this.buttonGuardar.TabIndex = 13;
            this.buttonGuardar.Text = "Guardar";
            this.buttonGuardar.Click += new System.EventHandler(this.buttonGuardar_Click);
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
            this.dataGridView1.TabIndex = 12;
            // 
            // VerProveedores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1359, 712);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panelCampos);
            this.Controls.Add(this.panelTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "VerProveedores";
            this.Text = "Proveedor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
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
        private System.Windows.Forms.Label labelTextBoxCodigo;
        public System.Windows.Forms.TextBox textBoxCodigo;
        private System.Windows.Forms.Label labelTextBoxNombre;
        public System.Windows.Forms.TextBox textBoxNombre;
        private System.Windows.Forms.Label labelTextBoxRNC;
        public System.Windows.Forms.TextBox textBoxRNC;
        private System.Windows.Forms.Label labelTextBoxDIreccion;
        public System.Windows.Forms.TextBox textBoxDIreccion;
        private System.Windows.Forms.Label labelMaskedTextBoxTel;
        public System.Windows.Forms.MaskedTextBox maskedTextBoxTel;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button buttonGuardar;
    }
}
