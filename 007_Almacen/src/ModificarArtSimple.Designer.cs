namespace Almacen
{
    partial class ModificarArtSimple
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
            this.labelTextBoxDescripcion = new System.Windows.Forms.Label();
            this.textBoxDescripcion = new System.Windows.Forms.TextBox();
            this.labelTextBoxPrecioCompra = new System.Windows.Forms.Label();
            this.textBoxPrecioCompra = new System.Windows.Forms.TextBox();
            this.labelTextBoxMargenSimple = new System.Windows.Forms.Label();
            this.textBoxMargenSimple = new System.Windows.Forms.TextBox();
            this.labelTextBoxPrecioVenta = new System.Windows.Forms.Label();
            this.textBoxPrecioVenta = new System.Windows.Forms.TextBox();
            this.labelTxtPrecioMinimo = new System.Windows.Forms.Label();
            this.txtPrecioMinimo = new System.Windows.Forms.TextBox();
            this.labelTextMargenMinimo = new System.Windows.Forms.Label();
            this.textMargenMinimo = new System.Windows.Forms.TextBox();
            this.labelTextBoxDisponible = new System.Windows.Forms.Label();
            this.textBoxDisponible = new System.Windows.Forms.TextBox();
            this.labelTextBoxExistenciaminima = new System.Windows.Forms.Label();
            this.textBoxExistenciaminima = new System.Windows.Forms.TextBox();
            this.labelComboBoxFormatoSimple = new System.Windows.Forms.Label();
            this.comboBoxFormatoSimple = new System.Windows.Forms.ComboBox();
            this.labelComboBoxCategoria = new System.Windows.Forms.Label();
            this.comboBoxCategoria = new System.Windows.Forms.ComboBox();
            this.labelComboBoxItbis = new System.Windows.Forms.Label();
            this.comboBoxItbis = new System.Windows.Forms.ComboBox();
            this.checkBoxGravadoItbisSimple = new System.Windows.Forms.CheckBox();
            this.Ledcheck = new System.Windows.Forms.CheckBox();
            this.buttonActualizar = new System.Windows.Forms.Button();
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
            this.labelTitulo.Text = "Modificar Articulo";
            // 
            // labelTextBoxCodigo
            // 
            this.labelTextBoxCodigo.AutoSize = true;
            this.labelTextBoxCodigo.Location = new System.Drawing.Point(12, 23);
            this.labelTextBoxCodigo.Name = "labelTextBoxCodigo";
            this.labelTextBoxCodigo.TabIndex = 1;
            this.labelTextBoxCodigo.Text = "Codigo";
            // 
            // textBoxCodigo
            // 
            this.textBoxCodigo.Location = new System.Drawing.Point(160, 20);
            this.textBoxCodigo.Name = "textBoxCodigo";
            this.textBoxCodigo.Size = new System.Drawing.Size(260, 24);
            this.textBoxCodigo.TabIndex = 2;
            // 
            // labelTextBoxNombre
            // 
            this.labelTextBoxNombre.AutoSize = true;
            this.labelTextBoxNombre.Location = new System.Drawing.Point(12, 59);
            this.labelTextBoxNombre.Name = "labelTextBoxNombre";
            this.labelTextBoxNombre.TabIndex = 3;
            this.labelTextBoxNombre.Text = "Nombre";
            // 
            // textBoxNombre
            // 
            this.textBoxNombre.Location = new System.Drawing.Point(160, 56);
            this.textBoxNombre.Name = "textBoxNombre";
            this.textBoxNombre.Size = new System.Drawing.Size(260, 24);
            this.textBoxNombre.TabIndex = 4;
            // 
            // labelTextBoxDescripcion
            // 
            this.labelTextBoxDescripcion.AutoSize = true;
            this.labelTextBoxDescripcion.Location = new System.Drawing.Point(12, 95);
            this.labelTextBoxDescripcion.Name = "labelTextBoxDescripcion";
            this.labelTextBoxDescripcion.TabIndex = 5;
            this.labelTextBoxDescripcion.Text = "Descripcion";
            // 
            // textBoxDescripcion
            // 
            this.textBoxDescripcion.Location = new System.Drawing.Point(160, 92);
            this.textBoxDescripcion.Name = "textBoxDescripcion";
            this.textBoxDescripcion.Size = new System.Drawing.Size(260, 24);
            this.textBoxDescripcion.TabIndex = 6;
            // 
            // labelTextBoxPrecioCompra
            // 
            this.labelTextBoxPrecioCompra.AutoSize = true;
            this.labelTextBoxPrecioCompra.Location = new System.Drawing.Point(12, 131);
            this.labelTextBoxPrecioCompra.Name = "labelTextBoxPrecioCompra";
            this.labelTextBoxPrecioCompra.TabIndex = 7;
            this.labelTextBoxPrecioCompra.Text = "Precio compra";
            // 
            // textBoxPrecioCompra
            // 
            this.textBoxPrecioCompra.Location = new System.Drawing.Point(160, 128);
            this.textBoxPrecioCompra.Name = "textBoxPrecioCompra";
            this.textBoxPrecioCompra.Size = new System.Drawing.Size(260, 24);
            this.textBoxPrecioCompra.TabIndex = 8;
            // 
            // labelTextBoxMargenSimple
            // 
            this.labelTextBoxMargenSimple.AutoSize = true;
            this.labelTextBoxMargenSimple.Location = new System.Drawing.Point(12, 167);
            this.labelTextBoxMargenSimple.Name = "labelTextBoxMargenSimple";
            this.labelTextBoxMargenSimple.TabIndex = 9;
            this.labelTextBoxMargenSimple.Text = "Margen";
            // 
            // textBoxMargenSimple
            // 
            this.textBoxMargenSimple.Location = new System.Drawing.Point(160, 164);
            this.textBoxMargenSimple.Name = "textBoxMargenSimple";
            this.textBoxMargenSimple.Size = new System.Drawing.Size(260, 24);
            this.textBoxMargenSimple.TabIndex = 10;
            // 
            // labelTextBoxPrecioVenta
            // 
            this.labelTextBoxPrecioVenta.AutoSize = true;
            this.labelTextBoxPrecioVenta.Location = new System.Drawing.Point(12, 203);
            this.labelTextBoxPrecioVenta.Name = "labelTextBoxPrecioVenta";
            this.labelTextBoxPrecioVenta.TabIndex = 11;
            this.labelTextBoxPrecioVenta.Text = "Precio venta";
            // 
            // textBoxPrecioVenta
            // 
            this.textBoxPrecioVenta.Location = new System.Drawing.Point(160, 200);
            this.textBoxPrecioVenta.Name = "textBoxPrecioVenta";
            this.textBoxPrecioVenta.Size = new System.Drawing.Size(260, 24);
            this.textBoxPrecioVenta.TabIndex = 12;
            // 
            // labelTxtPrecioMinimo
            // 
            this.labelTxtPrecioMinimo.AutoSize = true;
            this.labelTxtPrecioMinimo.Location = new System.Drawing.Point(12, 239);
            this.labelTxtPrecioMinimo.Name = "labelTxtPrecioMinimo";
            this.labelTxtPrecioMinimo.TabIndex = 13;
            this.labelTxtPrecioMinimo.Text = "Precio minimo";
            // 
            // txtPrecioMinimo
            // 
            this.txtPrecioMinimo.Location = new System.Drawing.Point(160, 236);
            this.txtPrecioMinimo.Name = "txtPrecioMinimo";
            this.txtPrecioMinimo.Size = new System.Drawing.Size(260, 24);
            this.txtPrecioMinimo.TabIndex = 14;
            // 
            // labelTextMargenMinimo
            // 
            this.labelTextMargenMinimo.AutoSize = true;
            this.labelTextMargenMinimo.Location = new System.Drawing.Point(12, 275);
            this.labelTextMargenMinimo.Name = "labelTextMargenMinimo";
            this.labelTextMargenMinimo.TabIndex = 15;
            this.labelTextMargenMinimo.Text = "Margen minimo";
            // 
            // textMargenMinimo
            // 
            this.textMargenMinimo.Location = new System.Drawing.Point(160, 272);
            this.textMargenMinimo.Name = "textMargenMinimo";
            this.textMargenMinimo.Size = new System.Drawing.Size(260, 24);
            this.textMargenMinimo.TabIndex = 16;
            // 
            // labelTextBoxDisponible
            // 
            this.labelTextBoxDisponible.AutoSize = true;
            this.labelTextBoxDisponible.Location = new System.Drawing.Point(12, 311);
            this.labelTextBoxDisponible.Name = "labelTextBoxDisponible";
            this.labelTextBoxDisponible.TabIndex = 17;
            this.labelTextBoxDisponible.Text = "Disponible";
            // 
            // textBoxDisponible
            // 
            this.textBoxDisponible.Location = new System.Drawing.Point(160, 308);
            this.textBoxDisponible.Name = "textBoxDisponible";
            this.textBoxDisponible.Size = new System.Drawing.Size(260, 24);
            this.textBoxDisponible.TabIndex = 18;
            // 
            // labelTextBoxExistenciaminima
            // 
            this.labelTextBoxExistenciaminima.AutoSize = true;
            this.labelTextBoxExistenciaminima.Location = new System.Drawing.Point(12, 347);
            this.labelTextBoxExistenciaminima.Name = "labelTextBoxExistenciaminima";
            this.labelTextBoxExistenciaminima.TabIndex = 19;
            this.labelTextBoxExistenciaminima.Text = "Existencia minima";
            // 
            // textBoxExistenciaminima
            // 
            this.textBoxExistenciaminima.Location = new System.Drawing.Point(160, 344);
            this.textBoxExistenciaminima.Name = "textBoxExistenciaminima";
            this.textBoxExistenciaminima.Size = new System.Drawing.Size(260, 24);
            this.textBoxExistenciaminima.TabIndex = 20;
            // 
            // labelComboBoxFormatoSimple
            // 
            this.labelComboBoxFormatoSimple.AutoSize = true;
            this.labelComboBoxFormatoSimple.Location = new System.Drawing.Point(12, 383);
            this.labelComboBoxFormatoSimple.Name = "labelComboBoxFormatoSimple";
            this.labelComboBoxFormatoSimple.TabIndex = 21;
            this.labelComboBoxFormatoSimple.Text = "Formato";
            // 
            // comboBoxFormatoSimple
            // 
            this.comboBoxFormatoSimple.Location = new System.Drawing.Point(160, 380);
            this.comboBoxFormatoSimple.Name = "comboBoxFormatoSimple";
            this.comboBoxFormatoSimple.Size = new System.Drawing.Size(260, 24);
            this.comboBoxFormatoSimple.TabIndex = 22;
            // 
            // labelComboBoxCategoria
            // 
            this.labelComboBoxCategoria.AutoSize = true;
            this.labelComboBoxCategoria.Location = new System.Drawing.Point(12, 419);
            this.labelComboBoxCategoria.Name = "labelComboBoxCategoria";
            this.labelComboBoxCategoria.TabIndex = 23;
            this.labelComboBoxCategoria.Text = "Categoria";
            // 
            // comboBoxCategoria
            // 
            this.comboBoxCategoria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCategoria.Location = new System.Drawing.Point(160, 416);
            this.comboBoxCategoria.Name = "comboBoxCategoria";
            this.comboBoxCategoria.Size = new System.Drawing.Size(260, 24);
            this.comboBoxCategoria.TabIndex = 24;
            // 
            // labelComboBoxItbis
            // 
            this.labelComboBoxItbis.AutoSize = true;
            this.labelComboBoxItbis.Location = new System.Drawing.Point(12, 455);
            this.labelComboBoxItbis.Name = "labelComboBoxItbis";
            this.labelComboBoxItbis.TabIndex = 25;
            this.labelComboBoxItbis.Text = "Grupo ITBIS";
            // 
            // comboBoxItbis
            // 
            this.comboBoxItbis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxItbis.Location = new System.Drawing.Point(160, 452);
            this.comboBoxItbis.Name = "comboBoxItbis";
            this.comboBoxItbis.Size = new System.Drawing.Size(260, 24);
            this.comboBoxItbis.TabIndex = 26;
            // 
            // checkBoxGravadoItbisSimple
            // 
            this.checkBoxGravadoItbisSimple.AutoSize = true;
            this.checkBoxGravadoItbisSimple.Location = new System.Drawing.Point(160, 488);
            this.checkBoxGravadoItbisSimple.Name = "checkBoxGravadoItbisSimple";
            this.checkBoxGravadoItbisSimple.TabIndex = 27;
            this.checkBoxGravadoItbisSimple.Text = "Gravado ITBIS";
            // 
            // Ledcheck
            // 
            this.Ledcheck.AutoSize = true;
            this.Ledcheck.Location = new System.Drawing.Point(160, 524);
            this.Ledcheck.Name = "Ledcheck";
            this.Ledcheck.TabIndex = 28;
            this.Ledcheck.Text = "Articulo LED";
            // 
            // buttonActualizar
            // 
            this.buttonActualizar.Location = new System.Drawing.Point(160, 560);
            this.buttonActualizar.Name = "buttonActualizar";
            this.buttonActualizar.Size = new System.Drawing.Size(140, 34);
            this.buttonActualizar.TabIndex = 29;
            this.buttonActualizar.Text = "Actualizar";
            this.buttonActualizar.UseVisualStyleBackColor = true;
            this.buttonActualizar.Click += new System.EventHandler(this.buttonActualizar_Click);
            // 
            // panelCampos
            // 
            this.panelCampos.Controls.Add(this.labelTextBoxCodigo);
            this.panelCampos.Controls.Add(this.textBoxCodigo);
            this.panelCampos.Controls.Add(this.labelTextBoxNombre);
            this.panelCampos.Controls.Add(this.textBoxNombre);
            this.panelCampos.Controls.Add(this.labelTextBoxDescripcion);
            this.panelCampos.Controls.Add(this.textBoxDescripcion);
            this.panelCampos.Controls.Add(this.labelTextBoxPrecioCompra);
            this.panelCampos.Controls.Add(this.textBoxPrecioCompra);
            this.panelCampos.Controls.Add(this.labelTextBoxMargenSimple);
            this.panelCampos.Controls.Add(this.textBoxMargenSimple);
            this.panelCampos.Controls.Add(this.labelTextBoxPrecioVenta);
            this.panelCampos.Controls.Add(this.textBoxPrecioVenta);
            this.panelCampos.Controls.Add(this.labelTxtPrecioMinimo);
            this.panelCampos.Controls.Add(this.txtPrecioMinimo);
            this.panelCampos.Controls.Add(this.labelTextMargenMinimo);
            this.panelCampos.Controls.Add(this.textMargenMinimo);
            this.panelCampos.Controls.Add(this.labelTextBoxDisponible);
            this.panelCampos.Controls.Add(this.textBoxDisponible);
            this.panelCampos.Controls.Add(this.labelTextBoxExistenciaminima);
            this.panelCampos.Controls.Add(this.textBoxExistenciaminima);
            this.panelCampos.Controls.Add(this.labelComboBoxFormatoSimple);
            this.panelCampos.Controls.Add(this.comboBoxFormatoSimple);
            this.panelCampos.Controls.Add(this.labelComboBoxCategoria);
            this.panelCampos.Controls.Add(this.comboBoxCategoria);
            this.panelCampos.Controls.Add(this.labelComboBoxItbis);
            this.panelCampos.Controls.Add(this.comboBoxItbis);
            this.panelCampos.Controls.Add(this.checkBoxGravadoItbisSimple);
            this.panelCampos.Controls.Add(this.Ledcheck);
            this.panelCampos.Controls.Add(this.buttonActualizar);
            this.panelCampos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCampos.Location = new System.Drawing.Point(0, 65);
            this.panelCampos.Name = "panelCampos";
            this.panelCampos.Size = new System.Drawing.Size(1359, 610);
            this.panelCampos.TabIndex = 29;
            // 
            // ModificarArtSimple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1359, 712);
            this.Controls.Add(this.panelCampos);
            this.Controls.Add(this.panelTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ModificarArtSimple";
            this.Text = "Modificar Articulo";
            this.Load += new System.EventHandler(this.ModificarArtSimple_Load);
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
        private System.Windows.Forms.Label labelTextBoxCodigo;
        public System.Windows.Forms.TextBox textBoxCodigo;
        private System.Windows.Forms.Label labelTextBoxNombre;
        public System.Windows.Forms.TextBox textBoxNombre;
        private System.Windows.Forms.Label labelTextBoxDescripcion;
        public System.Windows.Forms.TextBox textBoxDescripcion;
        private System.Windows.Forms.Label labelTextBoxPrecioCompra;
        public System.Windows.Forms.TextBox textBoxPrecioCompra;
        private System.Windows.Forms.Label labelTextBoxMargenSimple;
        public System.Windows.Forms.TextBox textBoxMargenSimple;
        private System.Windows.Forms.Label labelTextBoxPrecioVenta;
        public System.Windows.Forms.TextBox textBoxPrecioVenta;
        private System.Windows.Forms.Label labelTxtPrecioMinimo;
        public System.Windows.Forms.TextBox txtPrecioMinimo;
        private System.Windows.Forms.Label labelTextMargenMinimo;
        public System.Windows.Forms.TextBox textMargenMinimo;
        private System.Windows.Forms.Label labelTextBoxDisponible;
        public System.Windows.Forms.TextBox textBoxDisponible;
        private System.Windows.Forms.Label labelTextBoxExistenciaminima;
        public System.Windows.Forms.TextBox textBoxExistenciaminima;
        private System.Windows.Forms.Label labelComboBoxFormatoSimple;
        public System.Windows.Forms.ComboBox comboBoxFormatoSimple;
        private System.Windows.Forms.Label labelComboBoxCategoria;
        public System.Windows.Forms.ComboBox comboBoxCategoria;
        private System.Windows.Forms.Label labelComboBoxItbis;
        public System.Windows.Forms.ComboBox comboBoxItbis;
        public System.Windows.Forms.CheckBox checkBoxGravadoItbisSimple;
        public System.Windows.Forms.CheckBox Ledcheck;
        private System.Windows.Forms.Button buttonActualizar;
    }
}
