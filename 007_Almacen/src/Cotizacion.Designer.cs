using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class Cotizacion
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelTitulo;
        private Label label1;
        private ComboBox comboBoxID;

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
            labelTitulo.Text = "Cotizacion";
            labelTitulo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(20, 83);
            label1.Name = "label1";
            label1.Text = "Cliente:";
            // 
            // comboBoxID
            // 
            comboBoxID.Location = new Point(220, 80);
            comboBoxID.Name = "comboBoxID";
            comboBoxID.Size = new Size(260, 26);
            comboBoxID.TabIndex = 0;
            // 
            // Cotizacion
            // 
            ClientSize = new Size(1000, 650);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = "Cotizacion";
            Controls.Add(comboBoxID);
            Controls.Add(label1);
            Controls.Add(labelTitulo);
            Name = "Cotizacion";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
