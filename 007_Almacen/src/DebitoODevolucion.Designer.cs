using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class DebitoODevolucion
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelTitulo;
        private Panel panelDatos;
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
        private DataGridView dataGridViewArticulos;
        private Panel panelTotal;
        private Label label8;
        private TextBox textBoxTotal;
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
            panelDatos = new Panel();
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
            dataGridViewArticulos = new DataGridView();
            panelTotal = new Panel();
            label8 = new Label();
            textBoxTotal = new TextBox();
            buttonGuardar = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridViewArticulos).BeginInit();
            panelDatos.SuspendLayout();
            panelTotal.SuspendLayout();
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
            // panelDatos
            // 
            panelDatos.Controls.Add(label1);
            panelDatos.Controls.Add(textBoxNoFactura);
            panelDatos.Controls.Add(label2);
            panelDatos.Controls.Add(textBoxNCF);
            panelDatos.Controls.Add(label3);
            panelDatos.Controls.Add(textBoxIDProveedor);
            panelDatos.Controls.Add(label4);
            panelDatos.Controls.Add(textBoxNombre);
            panelDatos.Controls.Add(label5);
            panelDatos.Controls.Add(textBoxRNC);
            panelDatos.Controls.Add(label6);
            panelDatos.Controls.Add(textBoxDIreccion);
            panelDatos.Controls.Add(label7);
            panelDatos.Controls.Add(textBoxTelefono);
            panelDatos.Dock = DockStyle.Top;
            panelDatos.Name = "panelDatos";
            panelDatos.Size = new Size(1000, 130);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(20, 13);
            label1.Name = "label1";
            label1.Text = "No. factura:";
            // 
            // textBoxNoFactura
            // 
            textBoxNoFactura.Location = new Point(140, 10);
            textBoxNoFactura.Name = "textBoxNoFactura";
            textBoxNoFactura.ReadOnly = true;
            textBoxNoFactura.Size = new Size(180, 26);
            textBoxNoFactura.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(340, 13);
            label2.Name = "label2";
            label2.Text = "NCF:";
            // 
            // textBoxNCF
            // 
            textBoxNCF.Location = new Point(440, 10);
            textBoxNCF.Name = "textBoxNCF";
            textBoxNCF.ReadOnly = true;
            textBoxNCF.Size = new Size(180, 26);
            textBoxNCF.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(640, 13);
            label3.Name = "label3";
            label3.Text = "Proveedor:";
            // 
            // textBoxIDProveedor
            // 
            textBoxIDProveedor.Location = new Point(750, 10);
            textBoxIDProveedor.Name = "textBoxIDProveedor";
            textBoxIDProveedor.ReadOnly = true;
            textBoxIDProveedor.Size = new Size(180, 26);
            textBoxIDProveedor.TabIndex = 2;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(20, 53);
            label4.Name = "label4";
            label4.Text = "Nombre:";
            // 
            // textBoxNombre
            // 
            textBoxNombre.Location = new Point(140, 50);
            textBoxNombre.Name = "textBoxNombre";
            textBoxNombre.ReadOnly = true;
            textBoxNombre.Size = new Size(180, 26);
            textBoxNombre.TabIndex = 3;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(340, 53);
            label5.Name = "label5";
            label5.Text = "RNC:";
            // 
            // textBoxRNC
            // 
            textBoxRNC.Location = new Point(440, 50);
            textBoxRNC.Name = "textBoxRNC";
            textBoxRNC.ReadOnly = true;
            textBoxRNC.Size = new Size(180, 26);
            textBoxRNC.TabIndex = 4;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(640, 53);
            label6.Name = "label6";
            label6.Text = "Direccion:";
            // 
            // textBoxDIreccion
            // 
            textBoxDIreccion.Location = new Point(750, 50);
            textBoxDIreccion.Name = "textBoxDIreccion";
            textBoxDIreccion.ReadOnly = true;
            textBoxDIreccion.Size = new Size(180, 26);
            textBoxDIreccion.TabIndex = 5;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(20, 93);
            label7.Name = "label7";
            label7.Text = "Telefono:";
            // 
            // textBoxTelefono
            // 
            textBoxTelefono.Location = new Point(140, 90);
            textBoxTelefono.Name = "textBoxTelefono";
            textBoxTelefono.ReadOnly = true;
            textBoxTelefono.Size = new Size(180, 26);
            textBoxTelefono.TabIndex = 6;
            // 
            // dataGridViewArticulos
            // 
            dataGridViewArticulos.AllowUserToAddRows = false;
            dataGridViewArticulos.AllowUserToDeleteRows = false;
            dataGridViewArticulos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewArticulos.BackgroundColor = Color.White;
            dataGridViewArticulos.Dock = DockStyle.Fill;
            dataGridViewArticulos.Name = "dataGridViewArticulos";
            dataGridViewArticulos.DataBindingComplete += dataGridViewArticulos_DataBindingComplete;
            dataGridViewArticulos.RowHeadersVisible = false;
            dataGridViewArticulos.TabIndex = 7;
            dataGridViewArticulos.CellEndEdit += dataGridViewArticulos_CellEndEdit;
            // 
            // panelTotal
            // 
            panelTotal.Controls.Add(label8);
            panelTotal.Controls.Add(textBoxTotal);
            panelTotal.Controls.Add(buttonGuardar);
            panelTotal.Dock = DockStyle.Bottom;
            panelTotal.Name = "panelTotal";
            panelTotal.Size = new Size(1000, 60);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(20, 20);
            label8.Name = "label8";
            label8.Text = "Total devuelto:";
            // 
            // textBoxTotal
            // 
            textBoxTotal.Location = new Point(160, 17);
            textBoxTotal.Name = "textBoxTotal";
            textBoxTotal.ReadOnly = true;
            textBoxTotal.Size = new Size(150, 26);
            textBoxTotal.Text = "0";
            // 
            // buttonGuardar
            // 
            buttonGuardar.Location = new Point(340, 10);
            buttonGuardar.Name = "buttonGuardar";
            buttonGuardar.Size = new Size(160, 40);
            buttonGuardar.TabIndex = 8;
            buttonGuardar.Text = "Guardar";
            buttonGuardar.Click += buttonGuardar_Click;
            // 
            // DebitoODevolucion
            // 
            ClientSize = new Size(1000, 650);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = "Debito o Devolucion";
            Controls.Add(dataGridViewArticulos);
            Controls.Add(panelTotal);
            Controls.Add(panelDatos);
            Controls.Add(labelTitulo);
            Name = "DebitoODevolucion";
            VisibleChanged += DebitoODevolucion_VisibleChanged;
            ((System.ComponentModel.ISupportInitialize)dataGridViewArticulos).EndInit();
            panelDatos.ResumeLayout(false);
            panelDatos.PerformLayout();
            panelTotal.ResumeLayout(false);
            panelTotal.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
