using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class BuscarRegistro
    {
        private System.ComponentModel.IContainer components = null;

        private Panel panel1;
        private Label label1;
        private TextBox textBoxBusqueda;
        public DataGridView dataGridViewArticulos;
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
            textBoxBusqueda = new TextBox();
            dataGridViewArticulos = new DataGridView();
            panel2 = new Panel();
            buttonAceptar = new Button();
            buttonCancelar = new Button();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewArticulos).BeginInit();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(label1);
            panel1.Controls.Add(textBoxBusqueda);
            panel1.Dock = DockStyle.Top;
            panel1.Name = "panel1";
            panel1.Size = new Size(900, 50);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Text = "Buscar:";
            // 
            // textBoxBusqueda
            // 
            textBoxBusqueda.Location = new Point(90, 12);
            textBoxBusqueda.Name = "textBoxBusqueda";
            textBoxBusqueda.Size = new Size(420, 26);
            textBoxBusqueda.TabIndex = 0;
            textBoxBusqueda.TextChanged += textBoxBusqueda_TextChanged;
            // 
            // dataGridViewArticulos
            // 
            dataGridViewArticulos.AllowUserToAddRows = false;
            dataGridViewArticulos.AllowUserToDeleteRows = false;
            dataGridViewArticulos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewArticulos.Dock = DockStyle.Fill;
            dataGridViewArticulos.MultiSelect = false;
            dataGridViewArticulos.Name = "dataGridViewArticulos";
            dataGridViewArticulos.ReadOnly = true;
            dataGridViewArticulos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewArticulos.TabIndex = 1;
            dataGridViewArticulos.CellDoubleClick += dataGridViewArticulos_CellDoubleClick;
            // 
            // panel2
            // 
            panel2.Controls.Add(buttonAceptar);
            panel2.Controls.Add(buttonCancelar);
            panel2.Dock = DockStyle.Bottom;
            panel2.Name = "panel2";
            panel2.Size = new Size(900, 50);
            // 
            // buttonAceptar
            // 
            buttonAceptar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonAceptar.Location = new Point(660, 8);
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
            buttonCancelar.Location = new Point(780, 8);
            buttonCancelar.Name = "buttonCancelar";
            buttonCancelar.Size = new Size(110, 34);
            buttonCancelar.TabIndex = 3;
            buttonCancelar.Text = "Cancelar";
            // 
            // BuscarRegistro
            // 
            AcceptButton = buttonAceptar;
            CancelButton = buttonCancelar;
            ClientSize = new Size(900, 550);
            Controls.Add(dataGridViewArticulos);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Font = new Font("Microsoft Sans Serif", 12F);
            Name = "BuscarRegistro";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Buscar";
            VisibleChanged += BuscarRegistro_VisibleChanged;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewArticulos).EndInit();
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
