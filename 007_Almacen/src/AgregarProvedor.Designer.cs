using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class AgregarProvedor
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelTitulo;
        private Label label1;
        private TextBox textBoxCodigo;
        private Label label2;
        private TextBox textBoxNombre;
        private Label label3;
        private TextBox textBoxRNC;
        private Label label4;
        private TextBox textBoxDIreccion;
        private Label label5;
        private MaskedTextBox maskedTextBoxTel;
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
            textBoxCodigo = new TextBox();
            label2 = new Label();
            textBoxNombre = new TextBox();
            label3 = new Label();
            textBoxRNC = new TextBox();
            label4 = new Label();
            textBoxDIreccion = new TextBox();
            label5 = new Label();
            maskedTextBoxTel = new MaskedTextBox();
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
            labelTitulo.Text = "Agregar Proveedor";
            labelTitulo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(20, 83);
            label1.Name = "label1";
            label1.Text = "Codigo:";
            // 
            // textBoxCodigo
            // 
            textBoxCodigo.Location = new Point(220, 80);
            textBoxCodigo.Name = "textBoxCodigo";
            textBoxCodigo.Size = new Size(260, 26);
            textBoxCodigo.TabIndex = 0;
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
            label3.Text = "RNC:";
            // 
            // textBoxRNC
            // 
            textBoxRNC.Location = new Point(220, 160);
            textBoxRNC.Name = "textBoxRNC";
            textBoxRNC.Size = new Size(260, 26);
            textBoxRNC.TabIndex = 2;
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
            // maskedTextBoxTel
            // 
            maskedTextBoxTel.Location = new Point(220, 240);
            maskedTextBoxTel.Mask = "(999)000-0000";
            maskedTextBoxTel.Name = "maskedTextBoxTel";
            maskedTextBoxTel.Size = new Size(260, 26);
            maskedTextBoxTel.TabIndex = 4;
            // 
            // buttonGuardar
            // 
            buttonGuardar.Location = new Point(220, 290);
            buttonGuardar.Name = "buttonGuardar";
            buttonGuardar.Size = new Size(160, 40);
            buttonGuardar.TabIndex = 5;
            buttonGuardar.Text = "Guardar";
            buttonGuardar.Click += buttonGuardar_Click;
            // 
            // AgregarProvedor
            // 
            ClientSize = new Size(1000, 650);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = "Agregar Proveedor";
            Controls.Add(maskedTextBoxTel);
            Controls.Add(label5);
            Controls.Add(textBoxDIreccion);
            Controls.Add(label4);
            Controls.Add(textBoxRNC);
            Controls.Add(label3);
            Controls.Add(textBoxNombre);
            Controls.Add(label2);
            Controls.Add(textBoxCodigo);
            Controls.Add(label1);
            Controls.Add(labelTitulo);
            Controls.Add(buttonGuardar);
            Name = "AgregarProvedor";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
