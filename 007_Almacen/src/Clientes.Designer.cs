using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class Clientes
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelTitulo;
        private Label label1;
        public TextBox textBoxNombre;
        private Label label2;
        public TextBox textBoxCedula;
        private Label label3;
        public TextBox textBoxDIreccion;
        private Label label4;
        public MaskedTextBox maskedTextBoxTelefono;
        private Label label5;
        public TextBox textBoxNombreContacto;
        private Label label6;
        public MaskedTextBox maskedTextBoxTelContacto;
        private Label label7;
        public ComboBox cbVendedor;
        private Label label8;
        private TextBox textBoxMaxAcreditar;
        private Label label9;
        private ComboBox comboBoxTipoNCF;
        private Label label10;
        private TextBox textBoxProvincia;
        private Label label11;
        private TextBox textBoxRegion;
        private Label label12;
        private TextBox textBoxCorreo;
        private Label label13;
        private TextBox textBoxFacturasPermitidas;
        private Button buttonGuardar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelTitulo = new Label();
            label1 = new Label();
            textBoxNombre = new TextBox();
            label2 = new Label();
            textBoxCedula = new TextBox();
            label3 = new Label();
            textBoxDIreccion = new TextBox();
            label4 = new Label();
            maskedTextBoxTelefono = new MaskedTextBox();
            label5 = new Label();
            textBoxNombreContacto = new TextBox();
            label6 = new Label();
            maskedTextBoxTelContacto = new MaskedTextBox();
            label7 = new Label();
            cbVendedor = new ComboBox();
            label8 = new Label();
            textBoxMaxAcreditar = new TextBox();
            label9 = new Label();
            comboBoxTipoNCF = new ComboBox();
            label10 = new Label();
            textBoxProvincia = new TextBox();
            label11 = new Label();
            textBoxRegion = new TextBox();
            label12 = new Label();
            textBoxCorreo = new TextBox();
            label13 = new Label();
            textBoxFacturasPermitidas = new TextBox();
            buttonGuardar = new Button();
            SuspendLayout();
            // 
            // labelTitulo
            // 
            labelTitulo.BackColor = SystemColors.ControlDarkDark;
            labelTitulo.Dock = DockStyle.Top;
            labelTitulo.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold);
            labelTitulo.ForeColor = Color.White;
            labelTitulo.Name = "labelTitulo";
            labelTitulo.Size = new Size(1000, 50);
            labelTitulo.Text = "Agregar Cliente";
            labelTitulo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(20, 83);
            label1.Name = "label1";
            label1.Text = "Nombre:";
            // 
            // textBoxNombre
            // 
            textBoxNombre.Location = new Point(220, 80);
            textBoxNombre.Name = "textBoxNombre";
            textBoxNombre.MaxLength = 100;
            textBoxNombre.Size = new Size(260, 26);
            textBoxNombre.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(20, 123);
            label2.Name = "label2";
            label2.Text = "Cedula / RNC:";
            // 
            // textBoxCedula
            // 
            textBoxCedula.Location = new Point(220, 120);
            textBoxCedula.Name = "textBoxCedula";
            textBoxCedula.Size = new Size(260, 26);
            textBoxCedula.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(20, 163);
            label3.Name = "label3";
            label3.Text = "Direccion:";
            // 
            // textBoxDIreccion
            // 
            textBoxDIreccion.Location = new Point(220, 160);
            textBoxDIreccion.Name = "textBoxDIreccion";
            textBoxDIreccion.Size = new Size(260, 26);
            textBoxDIreccion.TabIndex = 2;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(20, 203);
            label4.Name = "label4";
            label4.Text = "Telefono:";
            // 
            // maskedTextBoxTelefono
            // 
            maskedTextBoxTelefono.Location = new Point(220, 200);
            maskedTextBoxTelefono.Mask = "(999)000-0000";
            maskedTextBoxTelefono.Name = "maskedTextBoxTelefono";
            maskedTextBoxTelefono.Size = new Size(260, 26);
            maskedTextBoxTelefono.TabIndex = 3;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(20, 243);
            label5.Name = "label5";
            label5.Text = "Nombre contacto:";
            // 
            // textBoxNombreContacto
            // 
            textBoxNombreContacto.Location = new Point(220, 240);
            textBoxNombreContacto.Name = "textBoxNombreContacto";
            textBoxNombreContacto.Size = new Size(260, 26);
            textBoxNombreContacto.TabIndex = 4;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(20, 283);
            label6.Name = "label6";
            label6.Text = "Tel. contacto:";
            // 
            // maskedTextBoxTelContacto
            // 
            maskedTextBoxTelContacto.Location = new Point(220, 280);
            maskedTextBoxTelContacto.Mask = "(999)000-0000";
            maskedTextBoxTelContacto.Name = "maskedTextBoxTelContacto";
            maskedTextBoxTelContacto.Size = new Size(260, 26);
            maskedTextBoxTelContacto.TabIndex = 5;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(20, 323);
            label7.Name = "label7";
            label7.Text = "Vendedor:";
            // 
            // cbVendedor
            // 
            cbVendedor.DropDownStyle = ComboBoxStyle.DropDownList;
            cbVendedor.Location = new Point(220, 320);
            cbVendedor.Name = "cbVendedor";
            cbVendedor.Size = new Size(260, 26);
            cbVendedor.TabIndex = 6;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(520, 83);
            label8.Name = "label8";
            label8.Text = "Maximo a acreditar:";
            // 
            // textBoxMaxAcreditar
            // 
            textBoxMaxAcreditar.Location = new Point(720, 80);
            textBoxMaxAcreditar.Name = "textBoxMaxAcreditar";
            textBoxMaxAcreditar.Size = new Size(260, 26);
            textBoxMaxAcreditar.TabIndex = 7;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(520, 123);
            label9.Name = "label9";
            label9.Text = "Tipo de NCF:";
            // 
            // comboBoxTipoNCF
            // 
            comboBoxTipoNCF.Location = new Point(720, 120);
            comboBoxTipoNCF.Name = "comboBoxTipoNCF";
            comboBoxTipoNCF.Size = new Size(260, 26);
            comboBoxTipoNCF.TabIndex = 8;
            comboBoxTipoNCF.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(520, 163);
            label10.Name = "label10";
            label10.Text = "Provincia:";
            // 
            // textBoxProvincia
            // 
            textBoxProvincia.Location = new Point(720, 160);
            textBoxProvincia.Name = "textBoxProvincia";
            textBoxProvincia.Size = new Size(260, 26);
            textBoxProvincia.TabIndex = 9;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(520, 203);
            label11.Name = "label11";
            label11.Text = "Region:";
            // 
            // textBoxRegion
            // 
            textBoxRegion.Location = new Point(720, 200);
            textBoxRegion.Name = "textBoxRegion";
            textBoxRegion.Size = new Size(260, 26);
            textBoxRegion.TabIndex = 10;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(520, 243);
            label12.Name = "label12";
            label12.Text = "Correo:";
            // 
            // textBoxCorreo
            // 
            textBoxCorreo.Location = new Point(720, 240);
            textBoxCorreo.Name = "textBoxCorreo";
            textBoxCorreo.Size = new Size(260, 26);
            textBoxCorreo.TabIndex = 11;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(520, 283);
            label13.Name = "label13";
            label13.Text = "Facturas permitidas:";
            // 
            // textBoxFacturasPermitidas
            // 
            textBoxFacturasPermitidas.Location = new Point(720, 280);
            textBoxFacturasPermitidas.Name = "textBoxFacturasPermitidas";
            textBoxFacturasPermitidas.Size = new Size(260, 26);
            textBoxFacturasPermitidas.TabIndex = 12;
            // 
            // buttonGuardar
            // 
            buttonGuardar.Location = new Point(220, 380);
            buttonGuardar.Name = "buttonGuardar";
            buttonGuardar.Size = new Size(160, 40);
            buttonGuardar.TabIndex = 13;
            buttonGuardar.Text = "Guardar";
            buttonGuardar.Click += buttonGuardar_Click;
            // 
            // Clientes
            // 
            ClientSize = new Size(1000, 650);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = "Clientes";
            Controls.Add(textBoxMaxAcreditar);
            Controls.Add(label8);
            Controls.Add(comboBoxTipoNCF);
            Controls.Add(label9);
            Controls.Add(textBoxProvincia);
            Controls.Add(label10);
            Controls.Add(textBoxRegion);
            Controls.Add(label11);
            Controls.Add(textBoxCorreo);
            Controls.Add(label12);
            Controls.Add(textBoxFacturasPermitidas);
            Controls.Add(label13);
            Controls.Add(buttonGuardar);
            Controls.Add(cbVendedor);
            Controls.Add(label7);
            Controls.Add(maskedTextBoxTelContacto);
            Controls.Add(label6);
            Controls.Add(textBoxNombreContacto);
            Controls.Add(label5);
            Controls.Add(maskedTextBoxTelefono);
            Controls.Add(label4);
            Controls.Add(textBoxDIreccion);
            Controls.Add(label3);
            Controls.Add(textBoxCedula);
            Controls.Add(label2);
            Controls.Add(textBoxNombre);
            Controls.Add(label1);
            Controls.Add(labelTitulo);
            Name = "Clientes";
            Load += Clientes_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
