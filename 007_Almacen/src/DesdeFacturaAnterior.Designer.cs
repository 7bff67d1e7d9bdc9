using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class DesdeFacturaAnterior
    {
        private System.ComponentModel.IContainer components = null;

        private Panel panel1;
        public Label label1;
        public TextBox textBox1;
        public DataGridView dataGridView1;
        private Panel panel2;
        private Button buttonAceptar;
        private Button buttonCancelar;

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
            panel1 = new Panel();
            label1 = new Label();
            textBox1 = new TextBox();
            dataGridView1 = new DataGridView();
            panel2 = new Panel();
            buttonAceptar = new Button();
            buttonCancelar = new Button();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(label1);
            panel1.Controls.Add(textBox1);
            panel1.Dock = DockStyle.Top;
            panel1.Name = "panel1";
            panel1.Size = new Size(700, 50);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Text = "No Factura";
            // 
            // textBox1
            // 
            textBox1.Location = new Point(150, 12);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(250, 26);
            textBox1.TabIndex = 0;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.TabIndex = 1;
            dataGridView1.CellClick += dataGridView1_CellClick;
            dataGridView1.CellDoubleClick += dataGridView1_CellDoubleClick;
            // 
            // panel2
            // 
            panel2.Controls.Add(buttonAceptar);
            panel2.Controls.Add(buttonCancelar);
            panel2.Dock = DockStyle.Bottom;
            panel2.Name = "panel2";
            panel2.Size = new Size(700, 50);
            // 
            // buttonAceptar
            // 
            buttonAceptar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonAceptar.Location = new Point(460, 8);
            buttonAceptar.Name = "buttonAceptar";
            buttonAceptar.Size = new Size(110, 34);
            buttonAceptar.TabIndex = 2;
            buttonAceptar.Text = "Aceptar";
            buttonAceptar.Click += buttonAceptar_Click;
            // 
            // buttonCancelar
            // 
            buttonCancelar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonCancelar.DialogResult = DialogResult.Cancel;
            buttonCancelar.Location = new Point(580, 8);
            buttonCancelar.Name = "buttonCancelar";
            buttonCancelar.Size = new Size(110, 34);
            buttonCancelar.TabIndex = 3;
            buttonCancelar.Text = "Cancelar";
            // 
            // DesdeFacturaAnterior
            // 
            AcceptButton = buttonAceptar;
            CancelButton = buttonCancelar;
            ClientSize = new Size(700, 450);
            Controls.Add(dataGridView1);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Font = new Font("Microsoft Sans Serif", 12F);
            Name = "DesdeFacturaAnterior";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Desde Factura Anterior";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
