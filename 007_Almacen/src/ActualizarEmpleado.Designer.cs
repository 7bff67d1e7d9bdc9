using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class ActualizarEmpleado
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelTitulo;
        private Label label1;
        public ComboBox comboBoxID;
        private Label label2;
        public TextBox textBoxNombre;
        private Label label3;
        public TextBox textBoxApellido;
        private Label label4;
        public MaskedTextBox maskedTextBoxCedula;
        private Label label5;
        public TextBox textBoxDIreccion;
        private Label label6;
        public MaskedTextBox maskedTextBoxTel;
        private Label label7;
        public TextBox textBoxNombreContacto;
        private Label label8;
        public MaskedTextBox maskedTextBoxTelContacto;
        private Label label9;
        public TextBox textBoxFechIngreso;
        private Label label10;
        public TextBox textBoxSueldo;
        private Label label11;
        public ComboBox textBoxCargo;
        private Label label12;
        public ComboBox comboBoxEstado;
        private Label label13;
        public TextBox textBoxPassword;
        private Label label14;
        public TextBox textBoxCorfirmarContrasena;
        public CheckBox checkBoxTipoUsuario;
        public CheckBox App;
        private Button buttonActualizar;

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
            textBoxApellido = new TextBox();
            label4 = new Label();
            maskedTextBoxCedula = new MaskedTextBox();
            label5 = new Label();
            textBoxDIreccion = new TextBox();
            label6 = new Label();
            maskedTextBoxTel = new MaskedTextBox();
            label7 = new Label();
            textBoxNombreContacto = new TextBox();
            label8 = new Label();
            maskedTextBoxTelContacto = new MaskedTextBox();
            label9 = new Label();
            textBoxFechIngreso = new TextBox();
            label10 = new Label();
            textBoxSueldo = new TextBox();
            label11 = new Label();
            textBoxCargo = new ComboBox();
            label12 = new Label();
            comboBoxEstado = new ComboBox();
            label13 = new Label();
            textBoxPassword = new TextBox();
            label14 = new Label();
            textBoxCorfirmarContrasena = new TextBox();
            checkBoxTipoUsuario = new CheckBox();
            App = new CheckBox();
            buttonActualizar = new Button();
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
            labelTitulo.Text = "Actualizar Empleado";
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
            comboBoxID.Enabled = false;
            comboBoxID.Location = new Point(220, 80);
            comboBoxID.Name = "comboBoxID";
            comboBoxID.Size = new Size(260, 26);
            comboBoxID.TabIndex = 0;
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
            label3.Text = "Apellido:";
            // 
            // textBoxApellido
            // 
            textBoxApellido.Location = new Point(220, 160);
            textBoxApellido.Name = "textBoxApellido";
            textBoxApellido.Size = new Size(260, 26);
            textBoxApellido.TabIndex = 2;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(20, 203);
            label4.Name = "label4";
            label4.Text = "Cedula:";
            // 
            // maskedTextBoxCedula
            // 
            maskedTextBoxCedula.Location = new Point(220, 200);
            maskedTextBoxCedula.Mask = "000-0000000-0";
            maskedTextBoxCedula.Name = "maskedTextBoxCedula";
            maskedTextBoxCedula.Size = new Size(260, 26);
            maskedTextBoxCedula.TabIndex = 3;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(20, 243);
            label5.Name = "label5";
            label5.Text = "Direccion:";
            // 
            // textBoxDIreccion
            // 
            textBoxDIreccion.Location = new Point(220, 240);
            textBoxDIreccion.Name = "textBoxDIreccion";
            textBoxDIreccion.Size = new Size(260, 26);
            textBoxDIreccion.TabIndex = 4;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(20, 283);
            label6.Name = "label6";
            label6.Text = "Telefono:";
            // 
            // maskedTextBoxTel
            // 
            maskedTextBoxTel.Location = new Point(220, 280);
            maskedTextBoxTel.Mask = "(999)000-0000";
            maskedTextBoxTel.Name = "maskedTextBoxTel";
            maskedTextBoxTel.Size = new Size(260, 26);
            maskedTextBoxTel.TabIndex = 5;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(20, 323);
            label7.Name = "label7";
            label7.Text = "Nombre contacto:";
            // 
            // textBoxNombreContacto
            // 
            textBoxNombreContacto.Location = new Point(220, 320);
            textBoxNombreContacto.Name = "textBoxNombreContacto";
            textBoxNombreContacto.Size = new Size(260, 26);
            textBoxNombreContacto.TabIndex = 6;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(20, 363);
            label8.Name = "label8";
            label8.Text = "Tel. contacto:";
            // 
            // maskedTextBoxTelContacto
            // 
            maskedTextBoxTelContacto.Location = new Point(220, 360);
            maskedTextBoxTelContacto.Mask = "(999)000-0000";
            maskedTextBoxTelContacto.Name = "maskedTextBoxTelContacto";
            maskedTextBoxTelContacto.Size = new Size(260, 26);
            maskedTextBoxTelContacto.TabIndex = 7;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(520, 83);
            label9.Name = "label9";
            label9.Text = "Fecha ingreso:";
            // 
            // textBoxFechIngreso
            // 
            textBoxFechIngreso.Location = new Point(720, 80);
            textBoxFechIngreso.Name = "textBoxFechIngreso";
            textBoxFechIngreso.ReadOnly = true;
            textBoxFechIngreso.Size = new Size(260, 26);
            textBoxFechIngreso.TabIndex = 8;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(520, 123);
            label10.Name = "label10";
            label10.Text = "Sueldo:";
            // 
            // textBoxSueldo
            // 
            textBoxSueldo.Location = new Point(720, 120);
            textBoxSueldo.Name = "textBoxSueldo";
            textBoxSueldo.Size = new Size(260, 26);
            textBoxSueldo.TabIndex = 9;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(520, 163);
            label11.Name = "label11";
            label11.Text = "Cargo:";
            // 
            // textBoxCargo
            // 
            textBoxCargo.Items.AddRange(new object[] { "Administrador", "Vendedor", "Chofer", "Secretaria", "Atencion al cliente", "Auxiliar", "Gerente", "Contador", "Sereno", "Seguridad", "Otros" });
            textBoxCargo.Location = new Point(720, 160);
            textBoxCargo.Name = "textBoxCargo";
            textBoxCargo.Size = new Size(260, 26);
            textBoxCargo.TabIndex = 10;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(520, 203);
            label12.Name = "label12";
            label12.Text = "Estado:";
            // 
            // comboBoxEstado
            // 
            comboBoxEstado.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEstado.Items.AddRange(new object[] { "Activo", "Cancelado" });
            comboBoxEstado.Location = new Point(720, 200);
            comboBoxEstado.Name = "comboBoxEstado";
            comboBoxEstado.Size = new Size(260, 26);
            comboBoxEstado.TabIndex = 11;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(520, 243);
            label13.Name = "label13";
            label13.Text = "Contraseña:";
            // 
            // textBoxPassword
            // 
            textBoxPassword.Location = new Point(720, 240);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.PasswordChar = '*';
            textBoxPassword.Size = new Size(260, 26);
            textBoxPassword.TabIndex = 12;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(520, 283);
            label14.Name = "label14";
            label14.Text = "Confirmar contraseña:";
            // 
            // textBoxCorfirmarContrasena
            // 
            textBoxCorfirmarContrasena.Location = new Point(720, 280);
            textBoxCorfirmarContrasena.Name = "textBoxCorfirmarContrasena";
            textBoxCorfirmarContrasena.PasswordChar = '*';
            textBoxCorfirmarContrasena.Size = new Size(260, 26);
            textBoxCorfirmarContrasena.TabIndex = 13;
            // 
            // checkBoxTipoUsuario
            // 
            checkBoxTipoUsuario.AutoSize = true;
            checkBoxTipoUsuario.Location = new Point(720, 320);
            checkBoxTipoUsuario.Name = "checkBoxTipoUsuario";
            checkBoxTipoUsuario.TabIndex = 14;
            checkBoxTipoUsuario.Text = "Empleado sin Usuario";
            checkBoxTipoUsuario.CheckedChanged += checkBoxTipoUsuario_CheckedChanged;
            // 
            // App
            // 
            App.AutoSize = true;
            App.Location = new Point(720, 360);
            App.Name = "App";
            App.TabIndex = 15;
            App.Text = "App";
            // 
            // buttonActualizar
            // 
            buttonActualizar.Location = new Point(720, 410);
            buttonActualizar.Name = "buttonActualizar";
            buttonActualizar.Size = new Size(260, 40);
            buttonActualizar.TabIndex = 16;
            buttonActualizar.Text = "Actualizar";
            buttonActualizar.Click += buttonActualizar_Click;
            // 
            // ActualizarEmpleado
            // 
            ClientSize = new Size(1000, 650);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = "Actualizar Empleado";
            Controls.Add(buttonActualizar);
            Controls.Add(App);
            Controls.Add(checkBoxTipoUsuario);
            Controls.Add(textBoxCorfirmarContrasena);
            Controls.Add(label14);
            Controls.Add(textBoxPassword);
            Controls.Add(label13);
            Controls.Add(comboBoxEstado);
            Controls.Add(label12);
            Controls.Add(textBoxCargo);
            Controls.Add(label11);
            Controls.Add(textBoxSueldo);
            Controls.Add(label10);
            Controls.Add(textBoxFechIngreso);
            Controls.Add(label9);
            Controls.Add(maskedTextBoxTelContacto);
            Controls.Add(label8);
            Controls.Add(textBoxNombreContacto);
            Controls.Add(label7);
            Controls.Add(maskedTextBoxTel);
            Controls.Add(label6);
            Controls.Add(textBoxDIreccion);
            Controls.Add(label5);
            Controls.Add(maskedTextBoxCedula);
            Controls.Add(label4);
            Controls.Add(textBoxApellido);
            Controls.Add(label3);
            Controls.Add(textBoxNombre);
            Controls.Add(label2);
            Controls.Add(comboBoxID);
            Controls.Add(label1);
            Controls.Add(labelTitulo);
            Name = "ActualizarEmpleado";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
