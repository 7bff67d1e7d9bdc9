using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class Facturas
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelTitulo;
        private Panel panel1;
        private Label label1;
        public ComboBox comboBoxPeriodo;
        private Label label2;
        public ComboBox comboBoxestado;
        private DataGridView dataGridView1;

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
            panel1 = new Panel();
            label1 = new Label();
            comboBoxPeriodo = new ComboBox();
            label2 = new Label();
            comboBoxestado = new ComboBox();
            dataGridView1 = new DataGridView();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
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
            labelTitulo.Text = "Facturas";
            labelTitulo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            panel1.Controls.Add(label1);
            panel1.Controls.Add(comboBoxPeriodo);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(comboBoxestado);
            panel1.Dock = DockStyle.Top;
            panel1.Name = "panel1";
            panel1.Size = new Size(1000, 50);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(20, 15);
            label1.Name = "label1";
            label1.Text = "Periodo:";
            // 
            // comboBoxPeriodo
            // 
            comboBoxPeriodo.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxPeriodo.Items.AddRange(new object[] { "Dia", "Mes", "Año" });
            comboBoxPeriodo.Location = new Point(110, 12);
            comboBoxPeriodo.Name = "comboBoxPeriodo";
            comboBoxPeriodo.Size = new Size(180, 26);
            comboBoxPeriodo.TabIndex = 0;
            comboBoxPeriodo.SelectedIndexChanged += comboBox_SelectedIndexChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(330, 15);
            label2.Name = "label2";
            label2.Text = "Estado:";
            // 
            // comboBoxestado
            // 
            comboBoxestado.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxestado.Items.AddRange(new object[] { "Todas", "pago", "adeudado", "pendiente", "Cancelado" });
            comboBoxestado.Location = new Point(410, 12);
            comboBoxestado.Name = "comboBoxestado";
            comboBoxestado.Size = new Size(180, 26);
            comboBoxestado.TabIndex = 1;
            comboBoxestado.SelectedIndexChanged += comboBox_SelectedIndexChanged;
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
            // Facturas
            // 
            ClientSize = new Size(1000, 650);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = "Facturas";
            Controls.Add(dataGridView1);
            Controls.Add(panel1);
            Controls.Add(labelTitulo);
            Name = "Facturas";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
