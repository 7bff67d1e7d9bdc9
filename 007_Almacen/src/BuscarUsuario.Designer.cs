using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class BuscarUsuario
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelTitulo;
        private Label label1;
        public ComboBox comboBoxID;
        private Label label2;
        private TextBox textBoxNombre;
        private Label label3;
        private TextBox textBoxCedula;
        private Label label4;
        private TextBox textBoxDIreccion;
        private Label label5;
        private TextBox textBoxTelefono;
        private Label label6;
        private TextBox textBoxNombreContacto;
        private Label label7;
        private TextBox textBoxTelContacto;
        private Label label8;
        private TextBox textBoxMaxAcreditar;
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
            comboBoxID = new ComboBox();
            label2 = new Label();
            textBoxNombre = new TextBox();
            label3 = new Label();
            textBoxCedula = new TextBox();
            label4 = new Label();
            textBoxDIreccion = new TextBox();
            label5 = new Label();
            textBoxTelefono = new TextBox();
            label6 = new Label();
            textBoxNombreContacto = new TextBox();
            label7 = new Label();
            textBoxTelContacto = new TextBox();
            label8 = new Label();
            textBoxMaxAcreditar = new TextBox();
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
            labelTitulo.Text = "Cliente";
            labelTitulo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(20, 83);
            label1.Name = "label1";
            label1.Text = "Codigo:";
            // 
            // comboBoxID
            // 
            comboBoxID.Location = new Point(220, 80);
            comboBoxID.Name = "comboBoxID";
            comboBoxID.Size = new Size(260, 26);
            comboBoxID.TabIndex = 0;
            comboBoxID.TextChanged += comboBoxID_TextChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(20, 123);
            label2.Name = "label2";
            label2.Text = "Nombre:";
            // 
            // textBoxNombre
            // 
            textBoxNombre.Location = new Point(220, 120);
            textBoxNombre.Name = "textBoxNombre";
            textBoxNombre.Size = new Size(260, 26);
            textBoxNombre.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(20, 163);
            label3.Name = "label3";
            label3.Text = "Cedula / RNC:";
            // 
            // textBoxCedula
            // 
            textBoxCedula.Location = new Point(220, 160);
            textBoxCedula.Name = "textBoxCedula";
            textBoxCedula.Size = new Size(260, 26);
            textBoxCedula.TabIndex = 2;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(20, 203);
            label4.Name = "label4";
            label4.Text = "Direccion:";
            // 
            // textBoxDIreccion
            // 
            textBoxDIreccion.Location = new Point(220, 200);
            textBoxDIreccion.Name = "textBoxDIreccion";
            textBoxDIreccion.Size = new Size(260, 26);
            textBoxDIreccion.TabIndex = 3;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(20, 243);
            label5.Name = "label5";
            label5.Text = "Telefono:";
            // 
            // textBoxTelefono
            // 
            textBoxTelefono.Location = new Point(220, 240);
            textBoxTelefono.Name = "textBoxTelefono";
            textBoxTelefono.Size = new Size(260, 26);
            textBoxTelefono.TabIndex = 4;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(20, 283);
            label6.Name = "label6";
            label6.Text = "Nombre contacto:";
            // 
            // textBoxNombreContacto
            // 
            textBoxNombreContacto.Location = new Point(220, 280);
            textBoxNombreContacto.Name = "textBoxNombreContacto";
            textBoxNombreContacto.Size = new Size(260, 26);
            textBoxNombreContacto.TabIndex = 5;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(20, 323);
            label7.Name = "label7";
            label7.Text = "Tel. contacto:";
            // 
            // textBoxTelContacto
            // 
            textBoxTelContacto.Location = new Point(220, 320);
            textBoxTelContacto.Name = "textBoxTelContacto";
            textBoxTelContacto.Size = new Size(260, 26);
            textBoxTelContacto.TabIndex = 6;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(20, 363);
            label8.Name = "label8";
            label8.Text = "Maximo a acreditar:";
            // 
            // textBoxMaxAcreditar
            // 
            textBoxMaxAcreditar.Location = new Point(220, 360);
            textBoxMaxAcreditar.Name = "textBoxMaxAcreditar";
            textBoxMaxAcreditar.Size = new Size(260, 26);
            textBoxMaxAcreditar.TabIndex = 7;
            // 
            // buttonGuardar
            // 
            buttonGuardar.Location = new Point(220, 410);
            buttonGuardar.Name = "buttonGuardar";
            buttonGuardar.Size = new Size(160, 40);
            buttonGuardar.TabIndex = 8;
            buttonGuardar.Text = "Guardar";
            buttonGuardar.Click += buttonGuardar_Click;
            // 
            // BuscarUsuario
            // 
            ClientSize = new Size(1000, 650);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = "Buscar Cliente";
            Controls.Add(buttonGuardar);
            Controls.Add(textBoxMaxAcreditar);
            Controls.Add(label8);
            Controls.Add(textBoxTelContacto);
            Controls.Add(label7);
            Controls.Add(textBoxNombreContacto);
            Controls.Add(label6);
            Controls.Add(textBoxTelefono);
            Controls.Add(label5);
            Controls.Add(textBoxDIreccion);
            Controls.Add(label4);
            Controls.Add(textBoxCedula);
            Controls.Add(label3);
            Controls.Add(textBoxNombre);
            Controls.Add(label2);
            Controls.Add(comboBoxID);
            Controls.Add(label1);
            Controls.Add(labelTitulo);
            Name = "BuscarUsuario";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
