using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class Formato
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelTitulo;
        private DataGridView dataGridView1;
        private Panel panelAgregar;
        private Label labelNombre;
        private TextBox textBoxNombre;
        private Button buttonAgregar;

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
            dataGridView1 = new DataGridView();
            panelAgregar = new Panel();
            labelNombre = new Label();
            textBoxNombre = new TextBox();
            buttonAgregar = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            panelAgregar.SuspendLayout();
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
            labelTitulo.Text = "Formatos de Compra";
            labelTitulo.TextAlign = ContentAlignment.MiddleLeft;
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
            // panelAgregar
            // 
            panelAgregar.Controls.Add(labelNombre);
            panelAgregar.Controls.Add(textBoxNombre);
            panelAgregar.Controls.Add(buttonAgregar);
            panelAgregar.Dock = DockStyle.Bottom;
            panelAgregar.Name = "panelAgregar";
            panelAgregar.Size = new Size(1000, 60);
            // 
            // labelNombre
            // 
            labelNombre.AutoSize = true;
            labelNombre.Location = new Point(20, 20);
            labelNombre.Name = "labelNombre";
            labelNombre.Text = "Formato:";
            // 
            // textBoxNombre
            // 
            textBoxNombre.Location = new Point(110, 17);
            textBoxNombre.MaxLength = 50;
            textBoxNombre.Name = "textBoxNombre";
            textBoxNombre.Size = new Size(250, 26);
            textBoxNombre.TabIndex = 1;
            // 
            // buttonAgregar
            // 
            buttonAgregar.Location = new Point(380, 10);
            buttonAgregar.Name = "buttonAgregar";
            buttonAgregar.Size = new Size(130, 40);
            buttonAgregar.TabIndex = 2;
            buttonAgregar.Text = "Agregar";
            buttonAgregar.Click += buttonAgregar_Click;
            // 
            // Formato
            // 
            ClientSize = new Size(1000, 650);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = "Formatos de Compra";
            Controls.Add(dataGridView1);
            Controls.Add(panelAgregar);
            Controls.Add(labelTitulo);
            Name = "Formato";
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            panelAgregar.ResumeLayout(false);
            panelAgregar.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
