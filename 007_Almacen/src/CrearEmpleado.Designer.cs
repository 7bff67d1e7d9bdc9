using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class CrearEmpleado
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label labelNombre;
        private Label labelCedula;
        private Button buttonCancelar;
        private PictureBox pictureBox1;
        private TextBox textBoxDIreccion;
        private Label labelDireccion;
        private Button btnEditar;
        private Label labelTelefono;
        private TextBox textBoxNombre;
        private TextBox textBoxNombreContacto;
        private Label labelNombreContacto;
        private Button buttonAgregar;
        private Label labelTelefonoContacto;
        private Label label2;
        private TextBox textBoxApellido;
        private Label label3;
        private Label label1;
        private TextBox textBoxUsuario;
        private Label label4;
        private TextBox textBoxCorfirmarContrasena;
        private Label label5;
        private Label label6;
        private GroupBox groupBox1;
        private TextBox textBoxSueldo;
        private Label label7;
        private Label label8;
        private CheckBox checkBoxTipoUsuario;
        private Label labelCedu;
        private Panel panel1;
        private Label label12;
        public TextBox textBoxFechIngreso;
        private Label label10;
        public ComboBox comboBoxID;
        private Label label9;
        private MaskedTextBox maskedTextBoxTel;
        private MaskedTextBox maskedTextBoxTelContacto;
        private MaskedTextBox maskedTextBoxCedula;
        public TextBox textBoxPassword;
        private CheckBox App;
        private ComboBox textBoxCargo;
        private CheckBox ckVer;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel3;
        public DataGridView dataGridViewArticulos;
        private Panel panel2;
        private TextBox textBoxBusqueda;
        public ComboBox comboBoxEstado;
        private Label label11;

        /// <summary>
        /// Clean up any resources being used.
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

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            labelNombre = new Label();
            labelCedula = new Label();
            buttonCancelar = new Button();
            textBoxDIreccion = new TextBox();
            labelDireccion = new Label();
            btnEditar = new Button();
            labelTelefono = new Label();
            textBoxNombre = new TextBox();
            textBoxNombreContacto = new TextBox();
            labelNombreContacto = new Label();
            buttonAgregar = new Button();
            labelTelefonoContacto = new Label();
            label2 = new Label();
            textBoxApellido = new TextBox();
            label3 = new Label();
            label1 = new Label();
            textBoxUsuario = new TextBox();
            label4 = new Label();
            textBoxCorfirmarContrasena = new TextBox();
            label5 = new Label();
            label6 = new Label();
            groupBox1 = new GroupBox();
            comboBoxEstado = new ComboBox();
            label11 = new Label();
            label10 = new Label();
            textBoxFechIngreso = new TextBox();
            comboBoxID = new ComboBox();
            label9 = new Label();
            textBoxPassword = new TextBox();
            ckVer = new CheckBox();
            textBoxCargo = new ComboBox();
            App = new CheckBox();
            maskedTextBoxCedula = new MaskedTextBox();
            maskedTextBoxTelContacto = new MaskedTextBox();
            maskedTextBoxTel = new MaskedTextBox();
            checkBoxTipoUsuario = new CheckBox();
            pictureBox1 = new PictureBox();
            textBoxSueldo = new TextBox();
            label8 = new Label();
            label7 = new Label();
            labelCedu = new Label();
            panel1 = new Panel();
            label12 = new Label();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            panel3 = new Panel();
            dataGridViewArticulos = new DataGridView();
            panel2 = new Panel();
            textBoxBusqueda = new TextBox();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            panel1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewArticulos).BeginInit();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // labelNombre
            // 
            labelNombre.AutoSize = true;
            labelNombre.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            labelNombre.ForeColor = Color.Black;
            labelNombre.Location = new Point(158, 62);
            labelNombre.Margin = new Padding(4, 0, 4, 0);
            labelNombre.Name = "labelNombre";
            labelNombre.Size = new Size(97, 24);
            labelNombre.TabIndex = 12;
            labelNombre.Text = "Nombre :";
            labelNombre.Click += labelNombre_Click;
            // 
            // labelCedula
            // 
            labelCedula.AutoSize = true;
            labelCedula.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            labelCedula.ForeColor = Color.Black;
            labelCedula.Location = new Point(161, 142);
            labelCedula.Margin = new Padding(4, 0, 4, 0);
            labelCedula.Name = "labelCedula";
            labelCedula.Size = new Size(94, 24);
            labelCedula.TabIndex = 14;
            labelCedula.Text = "Cedula  :";
            // 
            // buttonCancelar
            // 
            buttonCancelar.BackColor = Color.White;
            buttonCancelar.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point);
            buttonCancelar.ForeColor = Color.Crimson;
            buttonCancelar.Location = new Point(949, 602);
            buttonCancelar.Margin = new Padding(4, 3, 4, 3);
            buttonCancelar.Name = "buttonCancelar";
            buttonCancelar.Size = new Size(172, 43);
            buttonCancelar.TabIndex = 16;
            buttonCancelar.Text = "Cancelar";
            buttonCancelar.UseVisualStyleBackColor = false;
            buttonCancelar.Click += buttonCancelar_Click;
            // 
            // textBoxDIreccion
            // 
            textBoxDIreccion.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            textBoxDIreccion.ForeColor = Color.Black;
            textBoxDIreccion.Location = new Point(278, 183);
            textBoxDIreccion.Margin = new Padding(4, 3, 4, 3);
            textBoxDIreccion.MaxLength = 50;
            textBoxDIreccion.Name = "textBoxDIreccion";
            textBoxDIreccion.Size = new Size(358, 29);
            textBoxDIreccion.TabIndex = 4;
            // 
            // labelDireccion
            // 
            labelDireccion.AutoSize = true;
            labelDireccion.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            labelDireccion.ForeColor = Color.Black;
            labelDireccion.Location = new Point(141, 183);
            labelDireccion.Margin = new Padding(4, 0, 4, 0);
            labelDireccion.Name = "labelDireccion";
            labelDireccion.Size = new Size(111, 24);
            labelDireccion.TabIndex = 17;
            labelDireccion.Text = "Direccion :";
            // 
            // btnEditar
            // 
            btnEditar.BackColor = Color.White;
            btnEditar.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point);
            btnEditar.Location = new Point(771, 602);
            btnEditar.Margin = new Padding(4, 3, 4, 3);
            btnEditar.Name = "btnEditar";
            btnEditar.Size = new Size(172, 43);
            btnEditar.TabIndex = 15;
            btnEditar.TabStop = false;
            btnEditar.Text = "Editar";
            btnEditar.UseVisualStyleBackColor = false;
            btnEditar.Click += buttonLimpiar_Click;
            // 
            // labelTelefono
            // 
            labelTelefono.AutoSize = true;
            labelTelefono.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            labelTelefono.ForeColor = Color.Black;
            labelTelefono.Location = new Point(148, 223);
            labelTelefono.Margin = new Padding(4, 0, 4, 0);
            labelTelefono.Name = "labelTelefono";
            labelTelefono.Size = new Size(105, 24);
            labelTelefono.TabIndex = 19;
            labelTelefono.Text = "Telefono :";
            // 
            // textBoxNombre
            // 
            textBoxNombre.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            textBoxNombre.ForeColor = Color.Black;
            textBoxNombre.Location = new Point(278, 62);
            textBoxNombre.Margin = new Padding(4, 3, 4, 3);
            textBoxNombre.MaxLength = 50;
            textBoxNombre.Name = "textBoxNombre";
            textBoxNombre.Size = new Size(356, 29);
            textBoxNombre.TabIndex = 1;
            // 
            // textBoxNombreContacto
            // 
            textBoxNombreContacto.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            textBoxNombreContacto.ForeColor = Color.Black;
            textBoxNombreContacto.Location = new Point(278, 468);
            textBoxNombreContacto.Margin = new Padding(4, 3, 4, 3);
            textBoxNombreContacto.MaxLength = 50;
            textBoxNombreContacto.Name = "textBoxNombreContacto";
            textBoxNombreContacto.Size = new Size(359, 29);
            textBoxNombreContacto.TabIndex = 11;
            // 
            // labelNombreContacto
            // 
            labelNombreContacto.AutoSize = true;
            labelNombreContacto.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            labelNombreContacto.ForeColor = Color.Black;
            labelNombreContacto.Location = new Point(20, 471);
            labelNombreContacto.Margin = new Padding(4, 0, 4, 0);
            labelNombreContacto.Name = "labelNombreContacto";
            labelNombreContacto.Size = new Size(215, 24);
            labelNombreContacto.TabIndex = 16;
            labelNombreContacto.Text = "Nombre de Contacto :";
            // 
            // buttonAgregar
            // 
            buttonAgregar.BackColor = Color.White;
            buttonAgregar.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point);
            buttonAgregar.Location = new Point(593, 602);
            buttonAgregar.Margin = new Padding(4, 3, 4, 3);
            buttonAgregar.Name = "buttonAgregar";
            buttonAgregar.Size = new Size(172, 43);
            buttonAgregar.TabIndex = 14;
            buttonAgregar.Text = "Agregar";
            buttonAgregar.UseVisualStyleBackColor = false;
            buttonAgregar.Click += buttonAgregar_Click;
            // 
            // labelTelefonoContacto
            // 
            labelTelefonoContacto.AutoSize = true;
            labelTelefonoContacto.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            labelTelefonoContacto.ForeColor = Color.Black;
            labelTelefonoContacto.Location = new Point(60, 508);
            labelTelefonoContacto.Margin = new Padding(4, 0, 4, 0);
            labelTelefonoContacto.Name = "labelTelefonoContacto";
            labelTelefonoContacto.Size = new Size(181, 24);
            labelTelefonoContacto.TabIndex = 13;
            labelTelefonoContacto.Text = "Tel. del Contacto :";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label2.ForeColor = Color.Black;
            label2.Location = new Point(155, 102);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(99, 24);
            label2.TabIndex = 12;
            label2.Text = "Apellido :";
            // 
            // textBoxApellido
            // 
            textBoxApellido.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            textBoxApellido.ForeColor = Color.Black;
            textBoxApellido.Location = new Point(278, 102);
            textBoxApellido.Margin = new Padding(4, 3, 4, 3);
            textBoxApellido.MaxLength = 50;
            textBoxApellido.Name = "textBoxApellido";
            textBoxApellido.Size = new Size(356, 29);
            textBoxApellido.TabIndex = 2;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label3.ForeColor = Color.Black;
            label3.Location = new Point(121, 387);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new Size(128, 24);
            label3.TabIndex = 19;
            label3.Text = "Contraseña :";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label1.ForeColor = Color.Black;
            label1.Location = new Point(33, 348);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(204, 24);
            label1.TabIndex = 19;
            label1.Text = "Nombre de Usuario :";
            // 
            // textBoxUsuario
            // 
            textBoxUsuario.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            textBoxUsuario.ForeColor = Color.Black;
            textBoxUsuario.Location = new Point(278, 348);
            textBoxUsuario.Margin = new Padding(4, 3, 4, 3);
            textBoxUsuario.MaxLength = 50;
            textBoxUsuario.Name = "textBoxUsuario";
            textBoxUsuario.Size = new Size(257, 29);
            textBoxUsuario.TabIndex = 8;
            textBoxUsuario.TextChanged += textBoxUsuario_TextChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label4.ForeColor = Color.Black;
            label4.Location = new Point(13, 427);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new Size(221, 24);
            label4.TabIndex = 19;
            label4.Text = "confirmar Contraseña :";
            // 
            // textBoxCorfirmarContrasena
            // 
            textBoxCorfirmarContrasena.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            textBoxCorfirmarContrasena.ForeColor = Color.Black;
            textBoxCorfirmarContrasena.Location = new Point(278, 427);
            textBoxCorfirmarContrasena.Margin = new Padding(4, 3, 4, 3);
            textBoxCorfirmarContrasena.MaxLength = 50;
            textBoxCorfirmarContrasena.Name = "textBoxCorfirmarContrasena";
            textBoxCorfirmarContrasena.PasswordChar = '*';
            textBoxCorfirmarContrasena.Size = new Size(257, 29);
            textBoxCorfirmarContrasena.TabIndex = 10;
            textBoxCorfirmarContrasena.UseSystemPasswordChar = true;
            textBoxCorfirmarContrasena.TextChanged += textBox1_TextChanged;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label5.ForeColor = Color.Red;
            label5.Location = new Point(543, 351);
            label5.Margin = new Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new Size(0, 24);
            label5.TabIndex = 19;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label6.ForeColor = Color.Red;
            label6.Location = new Point(543, 431);
            label6.Margin = new Padding(4, 0, 4, 0);
            label6.Name = "label6";
            label6.Size = new Size(0, 24);
            label6.TabIndex = 19;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(comboBoxEstado);
            groupBox1.Controls.Add(label11);
            groupBox1.Controls.Add(label10);
            groupBox1.Controls.Add(textBoxFechIngreso);
            groupBox1.Controls.Add(comboBoxID);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(textBoxPassword);
            groupBox1.Controls.Add(ckVer);
            groupBox1.Controls.Add(textBoxCargo);
            groupBox1.Controls.Add(App);
            groupBox1.Controls.Add(maskedTextBoxCedula);
            groupBox1.Controls.Add(maskedTextBoxTelContacto);
            groupBox1.Controls.Add(maskedTextBoxTel);
            groupBox1.Controls.Add(checkBoxTipoUsuario);
            groupBox1.Controls.Add(textBoxNombre);
            groupBox1.Controls.Add(pictureBox1);
            groupBox1.Controls.Add(buttonCancelar);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(labelTelefonoContacto);
            groupBox1.Controls.Add(btnEditar);
            groupBox1.Controls.Add(buttonAgregar);
            groupBox1.Controls.Add(labelNombre);
            groupBox1.Controls.Add(labelCedula);
            groupBox1.Controls.Add(labelNombreContacto);
            groupBox1.Controls.Add(textBoxNombreContacto);
            groupBox1.Controls.Add(textBoxSueldo);
            groupBox1.Controls.Add(textBoxApellido);
            groupBox1.Controls.Add(label8);
            groupBox1.Controls.Add(textBoxDIreccion);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(labelTelefono);
            groupBox1.Controls.Add(labelDireccion);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(labelCedu);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(textBoxCorfirmarContrasena);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(textBoxUsuario);
            groupBox1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            groupBox1.Location = new Point(22, 6);
            groupBox1.Margin = new Padding(4, 3, 4, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(4, 3, 4, 3);
            groupBox1.Size = new Size(1129, 814);
            groupBox1.TabIndex = 26;
            groupBox1.TabStop = false;
            groupBox1.Text = "Datos Empleados";
            // 
            // comboBoxEstado
            // 
            comboBoxEstado.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEstado.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            comboBoxEstado.FormattingEnabled = true;
            comboBoxEstado.Items.AddRange(new object[] { "Activo", "Cancelado" });
            comboBoxEstado.Location = new Point(253, 647);
            comboBoxEstado.Margin = new Padding(4, 3, 4, 3);
            comboBoxEstado.Name = "comboBoxEstado";
            comboBoxEstado.Size = new Size(258, 28);
            comboBoxEstado.TabIndex = 64;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            label11.ForeColor = Color.Black;
            label11.Location = new Point(153, 651);
            label11.Margin = new Padding(4, 0, 4, 0);
            label11.Name = "label11";
            label11.Size = new Size(71, 20);
            label11.TabIndex = 63;
            label11.Text = "Estado:";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            label10.ForeColor = Color.Black;
            label10.Location = new Point(49, 692);
            label10.Margin = new Padding(4, 0, 4, 0);
            label10.Name = "label10";
            label10.Size = new Size(160, 20);
            label10.TabIndex = 62;
            label10.Text = "Fecha de Ingreso :";
            // 
            // textBoxFechIngreso
            // 
            textBoxFechIngreso.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            textBoxFechIngreso.ForeColor = Color.Black;
            textBoxFechIngreso.Location = new Point(253, 692);
            textBoxFechIngreso.Margin = new Padding(4, 3, 4, 3);
            textBoxFechIngreso.Name = "textBoxFechIngreso";
            textBoxFechIngreso.ReadOnly = true;
            textBoxFechIngreso.Size = new Size(258, 26);
            textBoxFechIngreso.TabIndex = 61;
            // 
            // comboBoxID
            // 
            comboBoxID.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxID.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            comboBoxID.ForeColor = Color.Black;
            comboBoxID.FormattingEnabled = true;
            comboBoxID.Location = new Point(277, 28);
            comboBoxID.Margin = new Padding(4, 3, 4, 3);
            comboBoxID.Name = "comboBoxID";
            comboBoxID.Size = new Size(258, 28);
            comboBoxID.TabIndex = 59;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            label9.ForeColor = Color.Black;
            label9.Location = new Point(170, 31);
            label9.Margin = new Padding(4, 0, 4, 0);
            label9.Name = "label9";
            label9.Size = new Size(75, 20);
            label9.TabIndex = 60;
            label9.Text = "Codigo :";
            // 
            // textBoxPassword
            // 
            textBoxPassword.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            textBoxPassword.ForeColor = Color.Black;
            textBoxPassword.Location = new Point(277, 389);
            textBoxPassword.Margin = new Padding(4, 3, 4, 3);
            textBoxPassword.MaxLength = 50;
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.Size = new Size(258, 26);
            textBoxPassword.TabIndex = 58;
            textBoxPassword.UseSystemPasswordChar = true;
            // 
            // ckVer
            // 
            ckVer.AutoSize = true;
            ckVer.Location = new Point(542, 389);
            ckVer.Name = "ckVer";
            ckVer.Size = new Size(62, 28);
            ckVer.TabIndex = 57;
            ckVer.Text = "Ver";
            ckVer.UseVisualStyleBackColor = true;
            ckVer.CheckedChanged += ckVer_CheckedChanged;
            // 
            // textBoxCargo
            // 
            textBoxCargo.FormattingEnabled = true;
            textBoxCargo.Items.AddRange(new object[] { "Vendedor", "Chofer", "Secretaria", "Atencion al cliente", "Auxiliar", "Gerente", "Contador", "Sereno", "Seguridad", "Otros" });
            textBoxCargo.Location = new Point(278, 264);
            textBoxCargo.Margin = new Padding(4, 3, 4, 3);
            textBoxCargo.Name = "textBoxCargo";
            textBoxCargo.Size = new Size(257, 32);
            textBoxCargo.TabIndex = 28;
            textBoxCargo.SelectedIndexChanged += textBoxCargo_SelectedIndexChanged;
            // 
            // App
            // 
            App.AutoSize = true;
            App.Location = new Point(278, 588);
            App.Margin = new Padding(4, 3, 4, 3);
            App.Name = "App";
            App.Size = new Size(67, 28);
            App.TabIndex = 27;
            App.Text = "App";
            App.UseVisualStyleBackColor = true;
            // 
            // maskedTextBoxCedula
            // 
            maskedTextBoxCedula.Location = new Point(278, 142);
            maskedTextBoxCedula.Margin = new Padding(4, 3, 4, 3);
            maskedTextBoxCedula.Mask = "000-0000000-0";
            maskedTextBoxCedula.Name = "maskedTextBoxCedula";
            maskedTextBoxCedula.Size = new Size(201, 29);
            maskedTextBoxCedula.TabIndex = 3;
            maskedTextBoxCedula.MaskInputRejected += maskedTextBoxCedula_MaskInputRejected;
            maskedTextBoxCedula.TextChanged += maskedTextBoxCedula_TextChanged;
            // 
            // maskedTextBoxTelContacto
            // 
            maskedTextBoxTelContacto.Location = new Point(278, 508);
            maskedTextBoxTelContacto.Margin = new Padding(4, 3, 4, 3);
            maskedTextBoxTelContacto.Mask = "(999)000-0000";
            maskedTextBoxTelContacto.Name = "maskedTextBoxTelContacto";
            maskedTextBoxTelContacto.Size = new Size(170, 29);
            maskedTextBoxTelContacto.TabIndex = 12;
            // 
            // maskedTextBoxTel
            // 
            maskedTextBoxTel.Location = new Point(278, 223);
            maskedTextBoxTel.Margin = new Padding(4, 3, 4, 3);
            maskedTextBoxTel.Mask = "(999)000-0000";
            maskedTextBoxTel.Name = "maskedTextBoxTel";
            maskedTextBoxTel.Size = new Size(170, 29);
            maskedTextBoxTel.TabIndex = 5;
            // 
            // checkBoxTipoUsuario
            // 
            checkBoxTipoUsuario.AutoSize = true;
            checkBoxTipoUsuario.Location = new Point(278, 549);
            checkBoxTipoUsuario.Margin = new Padding(4, 3, 4, 3);
            checkBoxTipoUsuario.Name = "checkBoxTipoUsuario";
            checkBoxTipoUsuario.Size = new Size(234, 28);
            checkBoxTipoUsuario.TabIndex = 26;
            checkBoxTipoUsuario.Text = "Empleado sin Usuario";
            checkBoxTipoUsuario.UseVisualStyleBackColor = true;
            checkBoxTipoUsuario.CheckedChanged += checkBoxTipoUsuario_CheckedChanged;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.construction_worker_37654;
            pictureBox1.Location = new Point(770, 17);
            pictureBox1.Margin = new Padding(4, 3, 4, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(300, 249);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 25;
            pictureBox1.TabStop = false;
            // 
            // textBoxSueldo
            // 
            textBoxSueldo.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            textBoxSueldo.ForeColor = Color.Black;
            textBoxSueldo.Location = new Point(278, 307);
            textBoxSueldo.Margin = new Padding(4, 3, 4, 3);
            textBoxSueldo.Name = "textBoxSueldo";
            textBoxSueldo.Size = new Size(257, 29);
            textBoxSueldo.TabIndex = 7;
            textBoxSueldo.TextChanged += textBoxSueldo_TextChanged;
            textBoxSueldo.KeyPress += textBoxSueldo_KeyPress;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label8.ForeColor = Color.Black;
            label8.Location = new Point(180, 264);
            label8.Margin = new Padding(4, 0, 4, 0);
            label8.Name = "label8";
            label8.Size = new Size(78, 24);
            label8.TabIndex = 19;
            label8.Text = "Cargo :";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label7.ForeColor = Color.Black;
            label7.Location = new Point(62, 307);
            label7.Margin = new Padding(4, 0, 4, 0);
            label7.Name = "label7";
            label7.Size = new Size(179, 24);
            label7.TabIndex = 19;
            label7.Text = "Sueldo  Mensual :";
            // 
            // labelCedu
            // 
            labelCedu.AutoSize = true;
            labelCedu.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            labelCedu.ForeColor = Color.Red;
            labelCedu.Location = new Point(543, 146);
            labelCedu.Margin = new Padding(4, 0, 4, 0);
            labelCedu.Name = "labelCedu";
            labelCedu.Size = new Size(0, 24);
            labelCedu.TabIndex = 19;
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.ControlDarkDark;
            panel1.Controls.Add(label12);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(4, 3, 4, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(1340, 59);
            panel1.TabIndex = 43;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("Segoe UI", 21.75F, FontStyle.Bold, GraphicsUnit.Point);
            label12.ForeColor = Color.White;
            label12.Location = new Point(2, -1);
            label12.Margin = new Padding(4, 0, 4, 0);
            label12.Name = "label12";
            label12.Size = new Size(235, 40);
            label12.TabIndex = 13;
            label12.Text = "Crear Empleado";
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            tabControl1.Location = new Point(0, 59);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(1340, 886);
            tabControl1.TabIndex = 44;
            // 
            // tabPage1
            // 
            tabPage1.AutoScroll = true;
            tabPage1.Controls.Add(groupBox1);
            tabPage1.Location = new Point(4, 34);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(1332, 848);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Empleados";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(panel3);
            tabPage2.Controls.Add(panel2);
            tabPage2.Location = new Point(4, 34);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(1332, 848);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Lista";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            panel3.Controls.Add(dataGridViewArticulos);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(3, 80);
            panel3.Margin = new Padding(4, 3, 4, 3);
            panel3.Name = "panel3";
            panel3.Size = new Size(1326, 765);
            panel3.TabIndex = 55;
            // 
            // dataGridViewArticulos
            // 
            dataGridViewArticulos.AllowUserToAddRows = false;
            dataGridViewArticulos.AllowUserToDeleteRows = false;
            dataGridViewArticulos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewArticulos.BackgroundColor = Color.White;
            dataGridViewArticulos.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewArticulos.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            dataGridViewArticulos.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dataGridViewArticulos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewArticulos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dataGridViewArticulos.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewArticulos.Dock = DockStyle.Fill;
            dataGridViewArticulos.Location = new Point(0, 0);
            dataGridViewArticulos.Margin = new Padding(4, 3, 4, 3);
            dataGridViewArticulos.Name = "dataGridViewArticulos";
            dataGridViewArticulos.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 30F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            dataGridViewArticulos.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewArticulos.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            dataGridViewArticulos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewArticulos.Size = new Size(1326, 765);
            dataGridViewArticulos.TabIndex = 50;
            dataGridViewArticulos.CellDoubleClick += dataGridViewArticulos_CellDoubleClick;
            // 
            // panel2
            // 
            panel2.BackColor = SystemColors.ControlDarkDark;
            panel2.Controls.Add(textBoxBusqueda);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(3, 3);
            panel2.Margin = new Padding(4, 3, 4, 3);
            panel2.Name = "panel2";
            panel2.Size = new Size(1326, 77);
            panel2.TabIndex = 54;
            // 
            // textBoxBusqueda
            // 
            textBoxBusqueda.Anchor = AnchorStyles.Left;
            textBoxBusqueda.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            textBoxBusqueda.Location = new Point(24, 26);
            textBoxBusqueda.Margin = new Padding(4, 3, 4, 3);
            textBoxBusqueda.Name = "textBoxBusqueda";
            textBoxBusqueda.Size = new Size(854, 29);
            textBoxBusqueda.TabIndex = 49;
            textBoxBusqueda.TextChanged += textBoxBusqueda_TextChanged;
            // 
            // CrearEmpleado
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(1340, 945);
            Controls.Add(tabControl1);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(4, 3, 4, 3);
            Name = "CrearEmpleado";
            Text = "CrearEmpleado";
            WindowState = FormWindowState.Maximized;
            Load += CrearEmpleado_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridViewArticulos).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
