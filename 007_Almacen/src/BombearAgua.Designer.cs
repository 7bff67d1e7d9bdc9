using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class BombearAgua
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelTitulo;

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
            labelTitulo.Text = "Bombear Agua";
            labelTitulo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // BombearAgua
            // 
            ClientSize = new Size(1000, 650);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = "Bombear Agua";
            Controls.Add(labelTitulo);
            Name = "BombearAgua";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
