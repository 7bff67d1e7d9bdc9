using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class Factura_de_Compra
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelTitulo;
        private Label label1;
        private ComboBox comboBoxProveedor;
        private Label label2;
        private TextBox textBoxNoFactura;
        private Label label3;
        private TextBox textBoxNCF;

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
            comboBoxProveedor = new ComboBox();
            label2 = new Label();
            textBoxNoFactura = new TextBox();
            label3 = new Label();
            textBoxNCF = new TextBox();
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
            labelTitulo.Text = "Factura de Compra";
            labelTitulo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(20, 83);
            label1.Name = "label1";
            label1.Text = "Proveedor:";
            // 
            // comboBoxProveedor
            // 
            comboBoxProveedor.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxProveedor.Location = new Point(220, 80);
            comboBoxProveedor.Name = "comboBoxProveedor";
            comboBoxProveedor.Size = new Size(400, 26);
            comboBoxProveedor.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(20, 123);
            label2.Name = "label2";
            label2.Text = "No. factura:";
            // 
            // textBoxNoFactura
            // 
            textBoxNoFactura.Location = new Point(220, 120);
            textBoxNoFactura.Name = "textBoxNoFactura";
            textBoxNoFactura.Size = new Size(400, 26);
            textBoxNoFactura.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(20, 163);
            label3.Name = "label3";
            label3.Text = "NCF:";
            // 
            // textBoxNCF
            // 
            textBoxNCF.Location = new Point(220, 160);
            textBoxNCF.Name = "textBoxNCF";
            textBoxNCF.Size = new Size(400, 26);
            textBoxNCF.TabIndex = 2;
            // 
            // Factura_de_Compra
            // 
            ClientSize = new Size(1000, 650);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = "Factura de Compra";
            Controls.Add(textBoxNCF);
            Controls.Add(label3);
            Controls.Add(textBoxNoFactura);
            Controls.Add(label2);
            Controls.Add(comboBoxProveedor);
            Controls.Add(label1);
            Controls.Add(labelTitulo);
            Name = "Factura_de_Compra";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
