using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class DescuentoNomina
    {
        private System.ComponentModel.IContainer components = null;

        private Label labelDeuda;
        private Label label1;
        public TextBox textBoxCantidad;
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
            labelDeuda = new Label();
            label1 = new Label();
            textBoxCantidad = new TextBox();
            buttonAceptar = new Button();
            buttonCancelar = new Button();
            SuspendLayout();
            // 
            // labelDeuda
            // 
            labelDeuda.AutoSize = true;
            labelDeuda.Location = new Point(20, 20);
            labelDeuda.Name = "labelDeuda";
            labelDeuda.Text = "Deuda:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(20, 63);
            label1.Name = "label1";
            label1.Text = "Descontar:";
            // 
            // textBoxCantidad
            // 
            textBoxCantidad.Location = new Point(130, 60);
            textBoxCantidad.Name = "textBoxCantidad";
            textBoxCantidad.Size = new Size(180, 26);
            textBoxCantidad.TabIndex = 0;
            // 
            // buttonAceptar
            // 
            buttonAceptar.Location = new Point(80, 105);
            buttonAceptar.Name = "buttonAceptar";
            buttonAceptar.Size = new Size(110, 34);
            buttonAceptar.TabIndex = 1;
            buttonAceptar.Text = "Aceptar";
            buttonAceptar.Click += buttonAceptar_Click;
            // 
            // buttonCancelar
            // 
            buttonCancelar.DialogResult = DialogResult.Cancel;
            buttonCancelar.Location = new Point(200, 105);
            buttonCancelar.Name = "buttonCancelar";
            buttonCancelar.Size = new Size(110, 34);
            buttonCancelar.TabIndex = 2;
            buttonCancelar.Text = "Cancelar";
            // 
            // DescuentoNomina
            // 
            AcceptButton = buttonAceptar;
            CancelButton = buttonCancelar;
            ClientSize = new Size(330, 155);
            Controls.Add(labelDeuda);
            Controls.Add(label1);
            Controls.Add(textBoxCantidad);
            Controls.Add(buttonAceptar);
            Controls.Add(buttonCancelar);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DescuentoNomina";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Descuento Nomina";
            Load += DescuentoNomina_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
