using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class Cotizacion
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelTitulo;
        private Panel panelCliente;
        private Label label1;
        private ComboBox comboBoxID;
        private Label label2;
        private TextBox textBoxNombre;
        private Label label3;
        private TextBox textBoxRNC;
        private Label label4;
        private TextBox textBoxDireccion;
        private Label label5;
        private TextBox textBoxTelefono;
        private Label label6;
        private TextBox textBoxCodigo;
        private Label label7;
        private TextBox textBoxCantidad;
        private ComboBox comboBoxP_D;
        private Button buttonAgregar;
        private Button buttonQuitar;
        private DataGridView dataGridViewCotizacion;
        private DataGridViewTextBoxColumn ColumnID;
        private DataGridViewTextBoxColumn ColumnCodigo;
        private DataGridViewTextBoxColumn ColumnNombre;
        private DataGridViewTextBoxColumn ColumnCantidad;
        private DataGridViewTextBoxColumn ColumnP_D;
        private DataGridViewTextBoxColumn ColumnPrecio;
        private DataGridViewTextBoxColumn ColumnGravado;
        private DataGridViewTextBoxColumn ColumnTasa;
        private DataGridViewTextBoxColumn ColumnTotal;
        private Panel panelTotales;
        private Label label8;
        private TextBox textBoxITBIS;
        private Label label9;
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
            panelCliente = new Panel();
            label1 = new Label();
            comboBoxID = new ComboBox();
            label2 = new Label();
            textBoxNombre = new TextBox();
            label3 = new Label();
            textBoxRNC = new TextBox();
            label4 = new Label();
            textBoxDireccion = new TextBox();
            label5 = new Label();
            textBoxTelefono = new TextBox();
            label6 = new Label();
            textBoxCodigo = new TextBox();
            label7 = new Label();
            textBoxCantidad = new TextBox();
            comboBoxP_D = new ComboBox();
            buttonAgregar = new Button();
            buttonQuitar = new Button();
            dataGridViewCotizacion = new DataGridView();
            ColumnID = new DataGridViewTextBoxColumn();
            ColumnCodigo = new DataGridViewTextBoxColumn();
            ColumnNombre = new DataGridViewTextBoxColumn();
            ColumnCantidad = new DataGridViewTextBoxColumn();
            ColumnP_D = new DataGridViewTextBoxColumn();
            ColumnPrecio = new DataGridViewTextBoxColumn();
            ColumnGravado = new DataGridViewTextBoxColumn();
            ColumnTasa = new DataGridViewTextBoxColumn();
            ColumnTotal = new DataGridViewTextBoxColumn();
            panelTotales = new Panel();
            label8 = new Label();
            textBoxITBIS = new TextBox();
            label9 = new Label();
            textBoxTotal = new TextBox();
            buttonGuardar = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridViewCotizacion).BeginInit();
            panelCliente.SuspendLayout();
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
            labelTitulo.Text = "Cotizacion";
            labelTitulo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelCliente
            // 
            panelCliente.Controls.Add(label1);
            panelCliente.Controls.Add(comboBoxID);
            panelCliente.Controls.Add(label2);
            panelCliente.Controls.Add(textBoxNombre);
            panelCliente.Controls.Add(label3);
            panelCliente.Controls.Add(textBoxRNC);
            panelCliente.Controls.Add(label4);
            panelCliente.Controls.Add(textBoxDireccion);
            panelCliente.Controls.Add(label5);
            panelCliente.Controls.Add(textBoxTelefono);
            panelCliente.Controls.Add(label6);
            panelCliente.Controls.Add(textBoxCodigo);
            panelCliente.Controls.Add(label7);
            panelCliente.Controls.Add(textBoxCantidad);
            panelCliente.Controls.Add(comboBoxP_D);
            panelCliente.Controls.Add(buttonAgregar);
            panelCliente.Controls.Add(buttonQuitar);
            panelCliente.Dock = DockStyle.Top;
            panelCliente.Name = "panelCliente";
            panelCliente.Size = new Size(1000, 170);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(20, 13);
            label1.Name = "label1";
            label1.Text = "Cliente:";
            // 
            // comboBoxID
            // 
            comboBoxID.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxID.Location = new Point(130, 10);
            comboBoxID.Name = "comboBoxID";
            comboBoxID.Size = new Size(200, 26);
            comboBoxID.TabIndex = 0;
            comboBoxID.SelectedIndexChanged += comboBoxID_SelectedIndexChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(350, 13);
            label2.Name = "label2";
            label2.Text = "Nombre:";
            // 
            // textBoxNombre
            // 
            textBoxNombre.Location = new Point(450, 10);
            textBoxNombre.MaxLength = 45;
            textBoxNombre.Name = "textBoxNombre";
            textBoxNombre.Size = new Size(300, 26);
            textBoxNombre.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(20, 53);
            label3.Name = "label3";
            label3.Text = "RNC:";
            // 
            // textBoxRNC
            // 
            textBoxRNC.Location = new Point(130, 50);
            textBoxRNC.MaxLength = 45;
            textBoxRNC.Name = "textBoxRNC";
            textBoxRNC.Size = new Size(200, 26);
            textBoxRNC.TabIndex = 2;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(350, 53);
            label4.Name = "label4";
            label4.Text = "Direccion:";
            // 
            // textBoxDireccion
            // 
            textBoxDireccion.Location = new Point(450, 50);
            textBoxDireccion.MaxLength = 100;
            textBoxDireccion.Name = "textBoxDireccion";
            textBoxDireccion.Size = new Size(300, 26);
            textBoxDireccion.TabIndex = 3;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(770, 53);
            label5.Name = "label5";
            label5.Text = "Telefono:";
            // 
            // textBoxTelefono
            // 
            textBoxTelefono.Location = new Point(860, 50);
            textBoxTelefono.MaxLength = 13;
            textBoxTelefono.Name = "textBoxTelefono";
            textBoxTelefono.Size = new Size(130, 26);
            textBoxTelefono.TabIndex = 4;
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
            textBoxCodigo.Size = new Size(200, 26);
            textBoxCodigo.TabIndex = 5;
            textBoxCodigo.KeyDown += textBoxCodigo_KeyDown;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(350, 113);
            label7.Name = "label7";
            label7.Text = "Cantidad:";
            // 
            // textBoxCantidad
            // 
            textBoxCantidad.Location = new Point(450, 110);
            textBoxCantidad.Name = "textBoxCantidad";
            textBoxCantidad.Size = new Size(80, 26);
            textBoxCantidad.TabIndex = 6;
            textBoxCantidad.Text = "1";
            // 
            // comboBoxP_D
            // 
            comboBoxP_D.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxP_D.Items.AddRange(new object[] { "Detalle", "Pormayor" });
            comboBoxP_D.Location = new Point(545, 110);
            comboBoxP_D.Name = "comboBoxP_D";
            comboBoxP_D.Size = new Size(120, 26);
            comboBoxP_D.TabIndex = 7;
            // 
            // buttonAgregar
            // 
            buttonAgregar.Location = new Point(680, 106);
            buttonAgregar.Name = "buttonAgregar";
            buttonAgregar.Size = new Size(110, 34);
            buttonAgregar.TabIndex = 8;
            buttonAgregar.Text = "Agregar";
            buttonAgregar.Click += buttonAgregar_Click;
            // 
            // buttonQuitar
            // 
            buttonQuitar.Location = new Point(800, 106);
            buttonQuitar.Name = "buttonQuitar";
            buttonQuitar.Size = new Size(110, 34);
            buttonQuitar.TabIndex = 9;
            buttonQuitar.Text = "Quitar";
            buttonQuitar.Click += buttonQuitar_Click;
            // 
            // dataGridViewCotizacion
            // 
            dataGridViewCotizacion.AllowUserToAddRows = false;
            dataGridViewCotizacion.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCotizacion.BackgroundColor = Color.White;
            dataGridViewCotizacion.Columns.AddRange(new DataGridViewColumn[] { ColumnID, ColumnCodigo, ColumnNombre, ColumnCantidad, ColumnP_D, ColumnPrecio, ColumnGravado, ColumnTasa, ColumnTotal });
            dataGridViewCotizacion.Dock = DockStyle.Fill;
            dataGridViewCotizacion.Name = "dataGridViewCotizacion";
            dataGridViewCotizacion.ReadOnly = true;
            dataGridViewCotizacion.RowHeadersVisible = false;
            dataGridViewCotizacion.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewCotizacion.TabIndex = 10;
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
            ColumnP_D.HeaderText = "P/D";
            ColumnP_D.Name = "ColumnP_D";
            ColumnPrecio.HeaderText = "Precio";
            ColumnPrecio.Name = "ColumnPrecio";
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
            panelTotales.Controls.Add(label8);
            panelTotales.Controls.Add(textBoxITBIS);
            panelTotales.Controls.Add(label9);
            panelTotales.Controls.Add(textBoxTotal);
            panelTotales.Controls.Add(buttonGuardar);
            panelTotales.Dock = DockStyle.Bottom;
            panelTotales.Name = "panelTotales";
            panelTotales.Size = new Size(1000, 60);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(20, 20);
            label8.Name = "label8";
            label8.Text = "ITBIS:";
            // 
            // textBoxITBIS
            // 
            textBoxITBIS.Location = new Point(90, 17);
            textBoxITBIS.Name = "textBoxITBIS";
            textBoxITBIS.ReadOnly = true;
            textBoxITBIS.Size = new Size(150, 26);
            textBoxITBIS.Text = "0";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(260, 20);
            label9.Name = "label9";
            label9.Text = "Total:";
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
            // Cotizacion
            // 
            ClientSize = new Size(1000, 650);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = "Cotizacion";
            Controls.Add(dataGridViewCotizacion);
            Controls.Add(panelTotales);
            Controls.Add(panelCliente);
            Controls.Add(labelTitulo);
            Name = "Cotizacion";
            ((System.ComponentModel.ISupportInitialize)dataGridViewCotizacion).EndInit();
            panelCliente.ResumeLayout(false);
            panelCliente.PerformLayout();
            panelTotales.ResumeLayout(false);
            panelTotales.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
