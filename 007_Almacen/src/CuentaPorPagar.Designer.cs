using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class CuentaPorPagar
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelTitulo;
        private Panel panelDatos;
        private Label label1;
        private ComboBox comboBoxProveedor;
        private Label label2;
        private ComboBox comboBoxTipo;
        private Label label3;
        private TextBox textBoxNoCheque;
        private Label label4;
        private TextBox textBoxBanco;
        private Label label5;
        private DateTimePicker dateTimePickerEndorse;
        private DataGridView dataGridViewFacturas;
        private Panel panelTotal;
        private Label label6;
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
            comboBoxProveedor = new ComboBox();
            label2 = new Label();
            comboBoxTipo = new ComboBox();
            label3 = new Label();
            textBoxNoCheque = new TextBox();
            label4 = new Label();
            textBoxBanco = new TextBox();
            label5 = new Label();
            dateTimePickerEndorse = new DateTimePicker();
            dataGridViewFacturas = new DataGridView();
            panelTotal = new Panel();
            label6 = new Label();
            textBoxTotal = new TextBox();
            buttonGuardar = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridViewFacturas).BeginInit();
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
            labelTitulo.Text = "Cuenta por Pagar";
            labelTitulo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelDatos
            // 
            panelDatos.Controls.Add(label1);
            panelDatos.Controls.Add(comboBoxProveedor);
            panelDatos.Controls.Add(label2);
            panelDatos.Controls.Add(comboBoxTipo);
            panelDatos.Controls.Add(label3);
            panelDatos.Controls.Add(textBoxNoCheque);
            panelDatos.Controls.Add(label4);
            panelDatos.Controls.Add(textBoxBanco);
            panelDatos.Controls.Add(label5);
            panelDatos.Controls.Add(dateTimePickerEndorse);
            panelDatos.Dock = DockStyle.Top;
            panelDatos.Name = "panelDatos";
            panelDatos.Size = new Size(1000, 95);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(20, 13);
            label1.Name = "label1";
            label1.Text = "Proveedor:";
            // 
            // comboBoxProveedor
            // 
            comboBoxProveedor.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxProveedor.Location = new Point(130, 10);
            comboBoxProveedor.Name = "comboBoxProveedor";
            comboBoxProveedor.Size = new Size(400, 26);
            comboBoxProveedor.TabIndex = 0;
            comboBoxProveedor.SelectedIndexChanged += comboBoxProveedor_SelectedIndexChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(560, 13);
            label2.Name = "label2";
            label2.Text = "Tipo de pago:";
            // 
            // comboBoxTipo
            // 
            comboBoxTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxTipo.Items.AddRange(new object[] { "Efectivo", "Cheque", "Transferencia" });
            comboBoxTipo.Location = new Point(690, 10);
            comboBoxTipo.Name = "comboBoxTipo";
            comboBoxTipo.Size = new Size(180, 26);
            comboBoxTipo.TabIndex = 1;
            comboBoxTipo.SelectedIndexChanged += comboBoxTipo_SelectedIndexChanged;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(20, 53);
            label3.Name = "label3";
            label3.Text = "No. cheque:";
            // 
            // textBoxNoCheque
            // 
            textBoxNoCheque.Location = new Point(130, 50);
            textBoxNoCheque.MaxLength = 45;
            textBoxNoCheque.Name = "textBoxNoCheque";
            textBoxNoCheque.Size = new Size(150, 26);
            textBoxNoCheque.TabIndex = 2;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(300, 53);
            label4.Name = "label4";
            label4.Text = "Banco:";
            // 
            // textBoxBanco
            // 
            textBoxBanco.Location = new Point(370, 50);
            textBoxBanco.MaxLength = 45;
            textBoxBanco.Name = "textBoxBanco";
            textBoxBanco.Size = new Size(160, 26);
            textBoxBanco.TabIndex = 3;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(560, 53);
            label5.Name = "label5";
            label5.Text = "Fecha cheque:";
            // 
            // dateTimePickerEndorse
            // 
            dateTimePickerEndorse.Format = DateTimePickerFormat.Short;
            dateTimePickerEndorse.Location = new Point(690, 50);
            dateTimePickerEndorse.Name = "dateTimePickerEndorse";
            dateTimePickerEndorse.Size = new Size(180, 26);
            dateTimePickerEndorse.TabIndex = 4;
            // 
            // dataGridViewFacturas
            // 
            dataGridViewFacturas.AllowUserToAddRows = false;
            dataGridViewFacturas.AllowUserToDeleteRows = false;
            dataGridViewFacturas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewFacturas.BackgroundColor = Color.White;
            dataGridViewFacturas.Dock = DockStyle.Fill;
            dataGridViewFacturas.Name = "dataGridViewFacturas";
            dataGridViewFacturas.DataBindingComplete += dataGridViewFacturas_DataBindingComplete;
            dataGridViewFacturas.RowHeadersVisible = false;
            dataGridViewFacturas.TabIndex = 5;
            dataGridViewFacturas.CellEndEdit += dataGridViewFacturas_CellEndEdit;
            // 
            // panelTotal
            // 
            panelTotal.Controls.Add(label6);
            panelTotal.Controls.Add(textBoxTotal);
            panelTotal.Controls.Add(buttonGuardar);
            panelTotal.Dock = DockStyle.Bottom;
            panelTotal.Name = "panelTotal";
            panelTotal.Size = new Size(1000, 60);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(20, 20);
            label6.Name = "label6";
            label6.Text = "Total a pagar:";
            // 
            // textBoxTotal
            // 
            textBoxTotal.Location = new Point(150, 17);
            textBoxTotal.Name = "textBoxTotal";
            textBoxTotal.ReadOnly = true;
            textBoxTotal.Size = new Size(150, 26);
            textBoxTotal.Text = "0";
            // 
            // buttonGuardar
            // 
            buttonGuardar.Location = new Point(330, 10);
            buttonGuardar.Name = "buttonGuardar";
            buttonGuardar.Size = new Size(160, 40);
            buttonGuardar.TabIndex = 6;
            buttonGuardar.Text = "Pagar";
            buttonGuardar.Click += buttonGuardar_Click;
            // 
            // CuentaPorPagar
            // 
            ClientSize = new Size(1000, 650);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = "Cuenta por Pagar";
            Controls.Add(dataGridViewFacturas);
            Controls.Add(panelTotal);
            Controls.Add(panelDatos);
            Controls.Add(labelTitulo);
            Name = "CuentaPorPagar";
            ((System.ComponentModel.ISupportInitialize)dataGridViewFacturas).EndInit();
            panelDatos.ResumeLayout(false);
            panelDatos.PerformLayout();
            panelTotal.ResumeLayout(false);
            panelTotal.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
