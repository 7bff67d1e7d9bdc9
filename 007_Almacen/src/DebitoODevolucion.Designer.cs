using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class DebitoODevolucion
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelTitulo;
        private Label label1;
        public TextBox textBoxNoFactura;
        private Label label2;
        public TextBox textBoxNCF;
        private Label label3;
        public TextBox textBoxIDProveedor;
        private Label label4;
        public TextBox textBoxNombre;
        private Label label5;
        public TextBox textBoxRNC;
        private Label label6;
        public TextBox textBoxDIreccion;
        private Label label7;
        public TextBox textBoxTelefono;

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
            textBoxNoFactura = new TextBox();
            label2 = new Label();
            textBoxNCF = new TextBox();
            label3 = new Label();
            textBoxIDProveedor = new TextBox();
            label4 = new Label();
            textBoxNombre = new TextBox();
            label5 = new Label();
            textBoxRNC = new TextBox();
            label6 = new Label();
            textBoxDIreccion = new TextBox();
            label7 = new Label();
            textBoxTelefono = new TextBox();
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
            labelTitulo.Text = "Debito o Devolucion";
            labelTitulo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(20, 83);
            label1.Name = "label1";
            label1.Text = "No. factura:";
            // 
            // textBoxNoFactura
            // 
            textBoxNoFactura.Location = new Point(220, 80);
            textBoxNoFactura.Name = "textBoxNoFactura";
            textBoxNoFactura.ReadOnly = true;
            textBoxNoFactura.Size = new Size(260, 26);
            textBoxNoFactura.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(20, 123);
            label2.Name = "label2";
            label2.Text = "NCF:";
            // 
            // textBoxNCF
            // 
            textBoxNCF.Location = new Point(220, 120);
            textBoxNCF.Name = "textBoxNCF";
            textBoxNCF.ReadOnly = true;
            textBoxNCF.Size = new Size(260, 26);
            textBoxNCF.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(20, 163);
            label3.Name = "label3";
            label3.Text = "Codigo proveedor:";
            // 
            // textBoxIDProveedor
            // 
            textBoxIDProveedor.Location = new Point(220, 160);
            textBoxIDProveedor.Name = "textBoxIDProveedor";
            textBoxIDProveedor.ReadOnly = true;
            textBoxIDProveedor.Size = new Size(260, 26);
            textBoxIDProveedor.TabIndex = 2;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(20, 203);
            label4.Name = "label4";
            label4.Text = "Proveedor:";
            // 
            // textBoxNombre
            // 
            textBoxNombre.Location = new Point(220, 200);
            textBoxNombre.Name = "textBoxNombre";
            textBoxNombre.ReadOnly = true;
            textBoxNombre.Size = new Size(260, 26);
            textBoxNombre.TabIndex = 3;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(20, 243);
            label5.Name = "label5";
            label5.Text = "RNC:";
            // 
            // textBoxRNC
            // 
            textBoxRNC.Location = new Point(220, 240);
            textBoxRNC.Name = "textBoxRNC";
            textBoxRNC.ReadOnly = true;
            textBoxRNC.Size = new Size(260, 26);
            textBoxRNC.TabIndex = 4;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(20, 283);
            label6.Name = "label6";
            label6.Text = "Direccion:";
            // 
            // textBoxDIreccion
            // 
            textBoxDIreccion.Location = new Point(220, 280);
            textBoxDIreccion.Name = "textBoxDIreccion";
            textBoxDIreccion.ReadOnly = true;
            textBoxDIreccion.Size = new Size(260, 26);
            textBoxDIreccion.TabIndex = 5;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(20, 323);
            label7.Name = "label7";
            label7.Text = "Telefono:";
            // 
            // textBoxTelefono
            // 
            textBoxTelefono.Location = new Point(220, 320);
            textBoxTelefono.Name = "textBoxTelefono";
            textBoxTelefono.ReadOnly = true;
            textBoxTelefono.Size = new Size(260, 26);
            textBoxTelefono.TabIndex = 6;
            // 
            // DebitoODevolucion
            // 
            ClientSize = new Size(1000, 650);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = "Debito o Devolucion";
            Controls.Add(textBoxTelefono);
            Controls.Add(label7);
            Controls.Add(textBoxDIreccion);
            Controls.Add(label6);
            Controls.Add(textBoxRNC);
            Controls.Add(label5);
            Controls.Add(textBoxNombre);
            Controls.Add(label4);
            Controls.Add(textBoxIDProveedor);
            Controls.Add(label3);
            Controls.Add(textBoxNCF);
            Controls.Add(label2);
            Controls.Add(textBoxNoFactura);
            Controls.Add(label1);
            Controls.Add(labelTitulo);
            Name = "DebitoODevolucion";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
