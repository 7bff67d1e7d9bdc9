using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class ConfiguracionEmpresa
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelTitulo;
        private Label label1;
        private TextBox textBoxNombre;
        private Label label2;
        private TextBox textBoxDireccion;
        private Label label3;
        private TextBox textBoxTelefono;
        private Label label4;
        private TextBox textBoxRNC;
        private Label label5;
        private TextBox textBoxEslogan;
        private Label label6;
        private DateTimePicker dtpVencimientoComprobante;
        private CheckBox ckMostrarInformacion;
        private CheckBox ckEsperarVuelta;
        public CheckBox ckArticulosDisponibles;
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
            textBoxDireccion = new TextBox();
            label3 = new Label();
            textBoxTelefono = new TextBox();
            label4 = new Label();
            textBoxRNC = new TextBox();
            label5 = new Label();
            textBoxEslogan = new TextBox();
            label6 = new Label();
            dtpVencimientoComprobante = new DateTimePicker();
            ckMostrarInformacion = new CheckBox();
            ckEsperarVuelta = new CheckBox();
            ckArticulosDisponibles = new CheckBox();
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
            labelTitulo.Text = "Configuracion General";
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
            textBoxNombre.Size = new Size(400, 26);
            textBoxNombre.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(20, 123);
            label2.Name = "label2";
            label2.Text = "Direccion:";
            // 
            // textBoxDireccion
            // 
            textBoxDireccion.Location = new Point(220, 120);
            textBoxDireccion.Name = "textBoxDireccion";
            textBoxDireccion.Size = new Size(400, 26);
            textBoxDireccion.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(20, 163);
            label3.Name = "label3";
            label3.Text = "Telefono:";
            // 
            // textBoxTelefono
            // 
            textBoxTelefono.Location = new Point(220, 160);
            textBoxTelefono.Name = "textBoxTelefono";
            textBoxTelefono.Size = new Size(400, 26);
            textBoxTelefono.TabIndex = 2;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(20, 203);
            label4.Name = "label4";
            label4.Text = "RNC:";
            // 
            // textBoxRNC
            // 
            textBoxRNC.Location = new Point(220, 200);
            textBoxRNC.Name = "textBoxRNC";
            textBoxRNC.Size = new Size(400, 26);
            textBoxRNC.TabIndex = 3;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(20, 243);
            label5.Name = "label5";
            label5.Text = "Eslogan:";
            // 
            // textBoxEslogan
            // 
            textBoxEslogan.Location = new Point(220, 240);
            textBoxEslogan.Name = "textBoxEslogan";
            textBoxEslogan.Size = new Size(400, 26);
            textBoxEslogan.TabIndex = 4;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(20, 283);
            label6.Name = "label6";
            label6.Text = "Vence comprobante:";
            // 
            // dtpVencimientoComprobante
            // 
            dtpVencimientoComprobante.Format = DateTimePickerFormat.Short;
            dtpVencimientoComprobante.Location = new Point(220, 280);
            dtpVencimientoComprobante.Name = "dtpVencimientoComprobante";
            dtpVencimientoComprobante.Size = new Size(200, 26);
            dtpVencimientoComprobante.TabIndex = 5;
            // 
            // ckMostrarInformacion
            // 
            ckMostrarInformacion.AutoSize = true;
            ckMostrarInformacion.Checked = true;
            ckMostrarInformacion.Location = new Point(220, 320);
            ckMostrarInformacion.Name = "ckMostrarInformacion";
            ckMostrarInformacion.TabIndex = 6;
            ckMostrarInformacion.Text = "Mostrar datos de la empresa en facturas sin NCF";
            // 
            // ckEsperarVuelta
            // 
            ckEsperarVuelta.AutoSize = true;
            ckEsperarVuelta.Checked = true;
            ckEsperarVuelta.Location = new Point(220, 355);
            ckEsperarVuelta.Name = "ckEsperarVuelta";
            ckEsperarVuelta.TabIndex = 7;
            ckEsperarVuelta.Text = "Pedir efectivo recibido y vuelta al vender";
            // 
            // ckArticulosDisponibles
            // 
            ckArticulosDisponibles.AutoSize = true;
            ckArticulosDisponibles.Location = new Point(220, 390);
            ckArticulosDisponibles.Name = "ckArticulosDisponibles";
            ckArticulosDisponibles.TabIndex = 8;
            ckArticulosDisponibles.Text = "Vender articulos sin disponibilidad";
            // 
            // buttonGuardar
            // 
            buttonGuardar.Location = new Point(220, 430);
            buttonGuardar.Name = "buttonGuardar";
            buttonGuardar.Size = new Size(130, 34);
            buttonGuardar.TabIndex = 9;
            buttonGuardar.Text = "Guardar";
            buttonGuardar.Click += buttonGuardar_Click;
            // 
            // ConfiguracionEmpresa
            // 
            ClientSize = new Size(1000, 650);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = "Configuracion General";
            Controls.Add(buttonGuardar);
            Controls.Add(ckArticulosDisponibles);
            Controls.Add(ckEsperarVuelta);
            Controls.Add(ckMostrarInformacion);
            Controls.Add(dtpVencimientoComprobante);
            Controls.Add(label6);
            Controls.Add(textBoxEslogan);
            Controls.Add(label5);
            Controls.Add(textBoxRNC);
            Controls.Add(label4);
            Controls.Add(textBoxTelefono);
            Controls.Add(label3);
            Controls.Add(textBoxDireccion);
            Controls.Add(label2);
            Controls.Add(textBoxNombre);
            Controls.Add(label1);
            Controls.Add(labelTitulo);
            Name = "ConfiguracionEmpresa";
            Load += ConfiguracionEmpresa_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
