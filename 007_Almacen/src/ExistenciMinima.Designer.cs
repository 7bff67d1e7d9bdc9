using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class ExistenciMinima
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelTitulo;
        private Panel panelCampos;
        private Button buttonImprimir;
        private DataGridView dataGridView1;
        private Label labelTotales;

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
            panelCampos = new Panel();
            buttonImprimir = new Button();
            dataGridView1 = new DataGridView();
            labelTotales = new Label();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            panelCampos.SuspendLayout();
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
            labelTitulo.Text = "Existencia Minima";
            labelTitulo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonImprimir
            // 
            buttonImprimir.Location = new Point(12, 8);
            buttonImprimir.Name = "buttonImprimir";
            buttonImprimir.Size = new Size(110, 32);
            buttonImprimir.Text = "Imprimir";
            buttonImprimir.UseVisualStyleBackColor = true;
            buttonImprimir.Click += buttonImprimir_Click;
            // 
            // panelCampos
            // 
            panelCampos.Controls.Add(buttonImprimir);
            panelCampos.Dock = DockStyle.Top;
            panelCampos.Name = "panelCampos";
            panelCampos.Size = new Size(1000, 48);
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // labelTotales
            // 
            labelTotales.Dock = DockStyle.Bottom;
            labelTotales.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            labelTotales.Name = "labelTotales";
            labelTotales.Padding = new Padding(12, 0, 0, 0);
            labelTotales.Size = new Size(1000, 40);
            labelTotales.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ExistenciMinima
            // 
            ClientSize = new Size(1000, 650);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = "Existencia Minima";
            Controls.Add(dataGridView1);
            Controls.Add(labelTotales);
            Controls.Add(panelCampos);
            Controls.Add(labelTitulo);
            Name = "ExistenciMinima";
            VisibleChanged += ExistenciMinima_VisibleChanged;
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            panelCampos.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
