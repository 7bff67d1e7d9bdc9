using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class Articulos
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelTitulo;
        private Label label1;
        private TextBox textBoxCodigo;
        private Label label2;
        private TextBox textBoxNombre;
        private Label label3;
        private TextBox textBoxDescripcion;
        private Label label4;
        private TextBox textBoxPrecioCompra;
        private Label label5;
        private TextBox textBoxMargen;
        private Label label6;
        private TextBox textBoxPrecioVenta;
        private Label label7;
        private TextBox textBoxDisponible;
        private Label label8;
        private TextBox textBoxExistenciaminima;
        private Label label9;
        private ComboBox comboBoxCategoria;
        private Label label10;
        private ComboBox comboBoxItbis;
        private Label label11;
        private ComboBox comboBoxFormatoCompra;
        private Label label12;
        private ComboBox comboBoxFormatoDetalle;
        private Label label13;
        private ComboBox comboBoxSubProducto;
        private CheckBox checkBoxGravadoItbis;
        private Label label14;
        private TextBox textBoxPrecioPormayor;
        private Label label15;
        private TextBox textBoxUnidades;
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
            label1 = new Label();
            textBoxCodigo = new TextBox();
            label2 = new Label();
            textBoxNombre = new TextBox();
            label3 = new Label();
            textBoxDescripcion = new TextBox();
            label4 = new Label();
            textBoxPrecioCompra = new TextBox();
            label5 = new Label();
            textBoxMargen = new TextBox();
            label6 = new Label();
            textBoxPrecioVenta = new TextBox();
            label7 = new Label();
            textBoxDisponible = new TextBox();
            label8 = new Label();
            textBoxExistenciaminima = new TextBox();
            label9 = new Label();
            comboBoxCategoria = new ComboBox();
            label10 = new Label();
            comboBoxItbis = new ComboBox();
            label11 = new Label();
            comboBoxFormatoCompra = new ComboBox();
            label12 = new Label();
            comboBoxFormatoDetalle = new ComboBox();
            label13 = new Label();
            comboBoxSubProducto = new ComboBox();
            checkBoxGravadoItbis = new CheckBox();
            label14 = new Label();
            textBoxPrecioPormayor = new TextBox();
            label15 = new Label();
            textBoxUnidades = new TextBox();
            buttonGuardar = new Button();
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
            labelTitulo.Text = "Agregar Articulo";
            labelTitulo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(20, 83);
            label1.Name = "label1";
            label1.Text = "Codigo:";
            // 
            // textBoxCodigo
            // 
            textBoxCodigo.Location = new Point(220, 80);
            textBoxCodigo.Name = "textBoxCodigo";
            textBoxCodigo.Size = new Size(260, 26);
            textBoxCodigo.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(20, 123);
            label2.Name = "label2";
            label2.Text = "Nombre:";
            // 
            // textBoxNombre
            // 
            textBoxNombre.Location = new Point(220, 120);
            textBoxNombre.Name = "textBoxNombre";
            textBoxNombre.Size = new Size(260, 26);
            textBoxNombre.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(20, 163);
            label3.Name = "label3";
            label3.Text = "Descripcion:";
            // 
            // textBoxDescripcion
            // 
            textBoxDescripcion.Location = new Point(220, 160);
            textBoxDescripcion.Name = "textBoxDescripcion";
            textBoxDescripcion.Size = new Size(260, 26);
            textBoxDescripcion.TabIndex = 2;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(20, 203);
            label4.Name = "label4";
            label4.Text = "Precio compra:";
            // 
            // textBoxPrecioCompra
            // 
            textBoxPrecioCompra.Location = new Point(220, 200);
            textBoxPrecioCompra.Name = "textBoxPrecioCompra";
            textBoxPrecioCompra.Size = new Size(260, 26);
            textBoxPrecioCompra.TabIndex = 3;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(20, 243);
            label5.Name = "label5";
            label5.Text = "Margen:";
            // 
            // textBoxMargen
            // 
            textBoxMargen.Location = new Point(220, 240);
            textBoxMargen.Name = "textBoxMargen";
            textBoxMargen.Size = new Size(260, 26);
            textBoxMargen.TabIndex = 4;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(20, 283);
            label6.Name = "label6";
            label6.Text = "Precio venta:";
            // 
            // textBoxPrecioVenta
            // 
            textBoxPrecioVenta.Location = new Point(220, 280);
            textBoxPrecioVenta.Name = "textBoxPrecioVenta";
            textBoxPrecioVenta.Size = new Size(260, 26);
            textBoxPrecioVenta.TabIndex = 5;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(20, 323);
            label7.Name = "label7";
            label7.Text = "Disponible:";
            // 
            // textBoxDisponible
            // 
            textBoxDisponible.Location = new Point(220, 320);
            textBoxDisponible.Name = "textBoxDisponible";
            textBoxDisponible.Size = new Size(260, 26);
            textBoxDisponible.TabIndex = 6;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(20, 363);
            label8.Name = "label8";
            label8.Text = "Existencia minima:";
            // 
            // textBoxExistenciaminima
            // 
            textBoxExistenciaminima.Location = new Point(220, 360);
            textBoxExistenciaminima.Name = "textBoxExistenciaminima";
            textBoxExistenciaminima.Size = new Size(260, 26);
            textBoxExistenciaminima.TabIndex = 7;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(520, 83);
            label9.Name = "label9";
            label9.Text = "Categoria:";
            // 
            // comboBoxCategoria
            // 
            comboBoxCategoria.Location = new Point(720, 80);
            comboBoxCategoria.Name = "comboBoxCategoria";
            comboBoxCategoria.Size = new Size(260, 26);
            comboBoxCategoria.TabIndex = 8;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(520, 123);
            label10.Name = "label10";
            label10.Text = "Grupo ITBIS:";
            // 
            // comboBoxItbis
            // 
            comboBoxItbis.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxItbis.Location = new Point(720, 120);
            comboBoxItbis.Name = "comboBoxItbis";
            comboBoxItbis.Size = new Size(260, 26);
            comboBoxItbis.TabIndex = 9;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(520, 163);
            label11.Name = "label11";
            label11.Text = "Formato compra:";
            // 
            // comboBoxFormatoCompra
            // 
            comboBoxFormatoCompra.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxFormatoCompra.Location = new Point(720, 160);
            comboBoxFormatoCompra.Name = "comboBoxFormatoCompra";
            comboBoxFormatoCompra.Size = new Size(260, 26);
            comboBoxFormatoCompra.TabIndex = 10;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(520, 203);
            label12.Name = "label12";
            label12.Text = "Formato detalle:";
            // 
            // comboBoxFormatoDetalle
            // 
            comboBoxFormatoDetalle.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxFormatoDetalle.Location = new Point(720, 200);
            comboBoxFormatoDetalle.Name = "comboBoxFormatoDetalle";
            comboBoxFormatoDetalle.Size = new Size(260, 26);
            comboBoxFormatoDetalle.TabIndex = 11;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(520, 243);
            label13.Name = "label13";
            label13.Text = "Articulo padre:";
            // 
            // comboBoxSubProducto
            // 
            comboBoxSubProducto.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSubProducto.Location = new Point(720, 240);
            comboBoxSubProducto.Name = "comboBoxSubProducto";
            comboBoxSubProducto.Size = new Size(260, 26);
            comboBoxSubProducto.TabIndex = 12;
            // 
            // checkBoxGravadoItbis
            // 
            checkBoxGravadoItbis.AutoSize = true;
            checkBoxGravadoItbis.Location = new Point(720, 280);
            checkBoxGravadoItbis.Name = "checkBoxGravadoItbis";
            checkBoxGravadoItbis.TabIndex = 13;
            checkBoxGravadoItbis.Text = "Gravado ITBIS";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(520, 323);
            label14.Name = "label14";
            label14.Text = "Precio por mayor:";
            // 
            // textBoxPrecioPormayor
            // 
            textBoxPrecioPormayor.Location = new Point(720, 320);
            textBoxPrecioPormayor.Name = "textBoxPrecioPormayor";
            textBoxPrecioPormayor.Size = new Size(260, 26);
            textBoxPrecioPormayor.TabIndex = 15;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(520, 363);
            label15.Name = "label15";
            label15.Text = "Unidades:";
            // 
            // textBoxUnidades
            // 
            textBoxUnidades.Location = new Point(720, 360);
            textBoxUnidades.Name = "textBoxUnidades";
            textBoxUnidades.Size = new Size(260, 26);
            textBoxUnidades.TabIndex = 16;
            // 
            // buttonGuardar
            // 
            buttonGuardar.Location = new Point(220, 410);
            buttonGuardar.Name = "buttonGuardar";
            buttonGuardar.Size = new Size(160, 40);
            buttonGuardar.TabIndex = 17;
            buttonGuardar.Text = "Guardar";
            buttonGuardar.Click += buttonGuardar_Click;
            // 
            // Articulos
            // 
            ClientSize = new Size(1000, 650);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            Text = "Articulos";
            Controls.Add(checkBoxGravadoItbis);
            Controls.Add(comboBoxSubProducto);
            Controls.Add(label13);
            Controls.Add(comboBoxFormatoDetalle);
            Controls.Add(label12);
            Controls.Add(comboBoxFormatoCompra);
            Controls.Add(label11);
            Controls.Add(comboBoxItbis);
            Controls.Add(label10);
            Controls.Add(comboBoxCategoria);
            Controls.Add(label9);
            Controls.Add(textBoxExistenciaminima);
            Controls.Add(label8);
            Controls.Add(textBoxDisponible);
            Controls.Add(label7);
            Controls.Add(textBoxPrecioVenta);
            Controls.Add(label6);
            Controls.Add(textBoxMargen);
            Controls.Add(label5);
            Controls.Add(textBoxPrecioCompra);
            Controls.Add(label4);
            Controls.Add(textBoxDescripcion);
            Controls.Add(label3);
            Controls.Add(textBoxNombre);
            Controls.Add(label2);
            Controls.Add(textBoxCodigo);
            Controls.Add(label1);
            Controls.Add(labelTitulo);
            Controls.Add(buttonGuardar);
            Controls.Add(textBoxUnidades);
            Controls.Add(label15);
            Controls.Add(textBoxPrecioPormayor);
            Controls.Add(label14);
            Name = "Articulos";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
