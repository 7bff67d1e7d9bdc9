using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class Factura_de_Compra
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelTitulo;
        private Panel panelDatos;
        private Label label1;
        private ComboBox comboBoxProveedor;
        private Label label2;
        private TextBox textBoxNoFactura;
        private Label label3;
        private TextBox textBoxNCF;
        private Label label4;
        private ComboBox comboBoxTipoFactura;
        private Label label5;
        private DateTimePicker dateTimePickerLimite;
        private Label label6;
        private TextBox textBoxCodigo;
        private Label label7;
        private TextBox textBoxCantidad;
        private Label label8;
        private TextBox textBoxCosto;
        private Button buttonAgregar;
        private Button buttonQuitar;
        private DataGridView dataGridViewCompra;
        private DataGridViewTextBoxColumn ColumnID;
        private DataGridViewTextBoxColumn ColumnCodigo;
        private DataGridViewTextBoxColumn ColumnNombre;
        private DataGridViewTextBoxColumn ColumnCantidad;
        private DataGridViewTextBoxColumn ColumnFormato;
        private DataGridViewTextBoxColumn ColumnCosto;
        private DataGridViewTextBoxColumn ColumnPrecioVenta;
        private DataGridViewTextBoxColumn ColumnGravado;
        private DataGridViewTextBoxColumn ColumnTasa;
        private DataGridViewTextBoxColumn ColumnTotal;
        private Panel panelTotales;
        private Label label9;
        private TextBox textBoxITBIS;
        private Label label10;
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
            textBoxNoFactura = new TextBox();
            label3 = new Label();
            textBoxNCF = new TextBox();
            label4 = new Label();
            comboBoxTipoFactura = new ComboBox();
            label5 = new Label();
            dateTimePickerLimite = new DateTimePicker();
            label6 = new Label();
            textBoxCodigo = new TextBox();
            label7 = new Label();
            textBoxCantidad = new TextBox();
            label8 = new Label();
            textBoxCosto = new TextBox();
            buttonAgregar = new Button();
            buttonQuitar = new Button();
            dataGridViewCompra = new DataGridView();
            ColumnID = new DataGridViewTextBoxColumn();
            ColumnCodigo = new DataGridViewTextBoxColumn();
            ColumnNombre = new DataGridViewTextBoxColumn();
            ColumnCantidad = new DataGridViewTextBoxColumn();
            ColumnFormato = new DataGridViewTextBoxColumn();
            ColumnCosto = new DataGridViewTextBoxColumn();
            ColumnPrecioVenta = new DataGridViewTextBoxColumn();
            ColumnGravado = new DataGridViewTextBoxColumn();
            ColumnTasa = new DataGridViewTextBoxColumn();
            ColumnTotal = new DataGridViewTextBoxColumn();
            panelTotales = new Panel();
            label9 = new Label();
            textBoxITBIS = new TextBox();
            label10 = new Label();
            textBoxTotal = new TextBox();
            buttonGuardar = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridViewCompra).BeginInit();
            panelDatos.SuspendLayout();
            panelTotales.SuspendLayout();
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
            // panelDatos
            // 
            panelDatos.Controls.Add(label1);
            panelDatos.Controls.Add(comboBoxProveedor);
            panelDatos.Controls.Add(label2);
            panelDatos.Controls.Add(textBoxNoFactura);
            panelDatos.Controls.Add(label3);
            panelDatos.Controls.Add(textBoxNCF);
            panelDatos.Controls.Add(label4);
            panelDatos.Controls.Add(comboBoxTipoFactura);
            panelDatos.Controls.Add(label5);
            panelDatos.Controls.Add(dateTimePickerLimite);
            panelDatos.Controls.Add(label6);
            panelDatos.Controls.Add(textBoxCodigo);
            panelDatos.Controls.Add(label7);
            panelDatos.Controls.Add(textBoxCantidad);
            panelDatos.Controls.Add(label8);
            panelDatos.Controls.Add(textBoxCosto);
            panelDatos.Controls.Add(buttonAgregar);
            panelDatos.Controls.Add(buttonQuitar);
            panelDatos.Dock = DockStyle.Top;
            panelDatos.Name = "panelDatos";
            panelDatos.Size = new Size(1000, 170);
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
            comboBoxProveedor.Size = new Size(320, 26);
            comboBoxProveedor.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(470, 13);
            label2.Name = "label2";
            label2.Text = "No. factura:";
            // 
            // textBoxNoFactura
            // 
            textBoxNoFactura.Location = new Point(580, 10);
            textBoxNoFactura.MaxLength = 45;
            textBoxNoFactura.Name = "textBoxNoFactura";
            textBoxNoFactura.Size = new Size(160, 26);
            textBoxNoFactura.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(760, 13);
            label3.Name = "label3";
            label3.Text = "NCF:";
            // 
            // textBoxNCF
            // 
            textBoxNCF.Location = new Point(820, 10);
            textBoxNCF.MaxLength = 50;
            textBoxNCF.Name = "textBoxNCF";
            textBoxNCF.Size = new Size(170, 26);
            textBoxNCF.TabIndex = 2;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(20, 53);
            label4.Name = "label4";
            label4.Text = "Tipo:";
            // 
            // comboBoxTipoFactura
            // 
            comboBoxTipoFactura.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxTipoFactura.Items.AddRange(new object[] { "Contado", "Credito" });
            comboBoxTipoFactura.Location = new Point(130, 50);
            comboBoxTipoFactura.Name = "comboBoxTipoFactura";
            comboBoxTipoFactura.Size = new Size(160, 26);
            comboBoxTipoFactura.TabIndex = 3;
            comboBoxTipoFactura.SelectedIndexChanged += comboBoxTipoFactura_SelectedIndexChanged;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(470, 53);
            label5.Name = "label5";
            label5.Text = "Limite pago:";
            // 
            // dateTimePickerLimite
            // 
            dateTimePickerLimite.Enabled = false;
            dateTimePickerLimite.Format = DateTimePickerFormat.Short;
            dateTimePickerLimite.Location = new Point(580, 50);
            dateTimePickerLimite.Name = "dateTimePickerLimite";
            dateTimePickerLimite.Size = new Size(160, 26);
            dateTimePickerLimite.TabIndex = 4;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(20, 113);
            label6.Name = "label6";
            label6.Text = "Codigo:";
            // 
            // textBoxCodigo
            // 
            textBoxCodigo.Location = new Point(130, 110);
            textBoxCodigo.Name = "textBoxCodigo";
            textBoxCodigo.Size = new Size(160, 26);
            textBoxCodigo.TabIndex = 5;
            textBoxCodigo.KeyDown += textBoxCodigo_KeyDown;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(300, 113);
            label7.Name = "label7";
            label7.Text = "Cantidad:";
            // 
            // textBoxCantidad
            // 
            textBoxCantidad.Location = new Point(390, 110);
            textBoxCantidad.Name = "textBoxCantidad";
            textBoxCantidad.Size = new Size(70, 26);
            textBoxCantidad.TabIndex = 6;
            textBoxCantidad.Text = "1";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(470, 113);
            label8.Name = "label8";
            label8.Text = "Costo:";
            // 
            // textBoxCosto
            // 
            textBoxCosto.Location = new Point(540, 110);
            textBoxCosto.Name = "textBoxCosto";
            textBoxCosto.Size = new Size(100, 26);
            textBoxCosto.TabIndex = 7;
            // 
            // buttonAgregar
            // 
            buttonAgregar.Location = new Point(660, 106);
            buttonAgregar.Name = "buttonAgregar";
            buttonAgregar.Size = new Size(110, 34);
            buttonAgregar.TabIndex = 8;
            buttonAgregar.Text = "Agregar";
            buttonAgregar.Click += buttonAgregar_Click;
            // 
            // buttonQuitar
            // 
            buttonQuitar.Location = new Point(780, 106);
            buttonQuitar.Name = "buttonQuitar";
            buttonQuitar.Size = new Size(110, 34);
            buttonQuitar.TabIndex = 9;
            buttonQuitar.Text = "Quitar";
            buttonQuitar.Click += buttonQuitar_Click;
            // 
            // dataGridViewCompra
            // 
            dataGridViewCompra.AllowUserToAddRows = false;
            dataGridViewCompra.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCompra.BackgroundColor = Color.White;
            dataGridViewCompra.Columns.AddRange(new DataGridViewColumn[] { ColumnID, ColumnCodigo, ColumnNombre, ColumnCantidad, ColumnFormato, ColumnCosto, ColumnPrecioVenta, ColumnGravado, ColumnTasa, ColumnTotal });
            dataGridViewCompra.Dock = DockStyle.Fill;
            dataGridViewCompra.Name = "dataGridViewCompra";
            dataGridViewCompra.ReadOnly = true;
            dataGridViewCompra.RowHeadersVisible = false;
            dataGridViewCompra.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewCompra.TabIndex = 10;
            // 
            // columns
            // 
            ColumnID.HeaderText = "ID";
            ColumnID.Name = "ColumnID";
            ColumnID.Visible = false;
            ColumnCodigo.HeaderText = "Codigo";
            ColumnCodigo.Name = "ColumnCodigo";
            ColumnNombre.FillWeight = 250F;
            ColumnNombre.HeaderText = "Nombre";
            ColumnNombre.Name = "ColumnNombre";
            ColumnCantidad.HeaderText = "Cantidad";
            ColumnCantidad.Name = "ColumnCantidad";
            ColumnFormato.HeaderText = "Formato";
            ColumnFormato.Name = "ColumnFormato";
            ColumnCosto.HeaderText = "Costo";
            ColumnCosto.Name = "ColumnCosto";
            ColumnPrecioVenta.HeaderText = "Precio venta";
            ColumnPrecioVenta.Name = "ColumnPrecioVenta";
            ColumnPrecioVenta.Visible = false;
            ColumnGravado.HeaderText = "Gravado";
            ColumnGravado.Name = "ColumnGravado";
            ColumnGravado.Visible = false;
            ColumnTasa.HeaderText = "ITBIS %";
            ColumnTasa.Name = "ColumnTasa";
            ColumnTotal.HeaderText = "Total";
            ColumnTotal.Name = "ColumnTotal";
            // 
            // panelTotales
            // 
            panelTotales.Controls.Add(label9);
            panelTotales.Controls.Add(textBoxITBIS);
            panelTotales.Controls.Add(label10);
            panelTotales.Controls.Add(textBoxTotal);
            panelTotales.Controls.Add(buttonGuardar);
            panelTotales.Dock = DockStyle.Bottom;
            panelTotales.Name = "panelTotales";
            panelTotales.Size = new Size(1000, 60);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(20, 20);
            label9.Name = "label9";
            label9.Text = "ITBIS:";
            // 
            // textBoxITBIS
            // 
            textBoxITBIS.Location = new Point(90, 17);
            textBoxITBIS.Name = "textBoxITBIS";
            textBoxITBIS.ReadOnly = true;
            textBoxITBIS.Size = new Size(150, 26);
            textBoxITBIS.Text = "0";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(260, 20);
            label10.Name = "label10";
            label10.Text = "Total:";
            // 
            // textBoxTotal
            // 
            textBoxTotal.Location = new Point(330, 17);
            textBoxTotal.Name = "textBoxTotal";
            textBoxTotal.ReadOnly = true;
            textBoxTotal.Size = new Size(150, 26);
            textBoxTotal.Text = "0";
            // 
            // buttonGuardar
            // 
            buttonGuardar.Location = new Point(520, 10);
            buttonGuardar.Name = "buttonGuardar";
            buttonGuardar.Size = new Size(160, 40);
            buttonGuardar.TabIndex = 11;
            buttonGuardar.Text = "Guardar";
            buttonGuardar.Click += buttonGuardar_Click;
            // 
            // Factura_de_Compra
            // 
            ClientSize = new Size(1000, 650);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = "Factura de Compra";
            Controls.Add(dataGridViewCompra);
            Controls.Add(panelTotales);
            Controls.Add(panelDatos);
            Controls.Add(labelTitulo);
            Name = "Factura_de_Compra";
            VisibleChanged += Factura_de_Compra_VisibleChanged;
            ((System.ComponentModel.ISupportInitialize)dataGridViewCompra).EndInit();
            panelDatos.ResumeLayout(false);
            panelDatos.PerformLayout();
            panelTotales.ResumeLayout(false);
            panelTotales.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
