using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class CambioPrecio
    {
        private System.ComponentModel.IContainer components = null;

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        public TextBox textBoxPrecioActual;
        public TextBox textBoxPrecioestablecido;
        public TextBox textBoxMinimopermitido;
        public TextBox textBoxNuevoprecio;
        public TextBox txtPromocion;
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
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            textBoxPrecioActual = new TextBox();
            textBoxPrecioestablecido = new TextBox();
            textBoxMinimopermitido = new TextBox();
            textBoxNuevoprecio = new TextBox();
            txtPromocion = new TextBox();
            buttonAceptar = new Button();
            buttonCancelar = new Button();
            SuspendLayout();
            // 
            // label1 .. label5
            // 
            label1.AutoSize = true;
            label1.Location = new Point(20, 23);
            label1.Text = "Precio actual:";
            label2.AutoSize = true;
            label2.Location = new Point(20, 63);
            label2.Text = "Precio establecido:";
            label3.AutoSize = true;
            label3.Location = new Point(20, 103);
            label3.Text = "Minimo permitido:";
            label4.AutoSize = true;
            label4.Location = new Point(20, 143);
            label4.Text = "Nuevo precio:";
            label5.AutoSize = true;
            label5.Location = new Point(20, 183);
            label5.Text = "Promocion (cantidad):";
            // 
            // textBoxPrecioActual
            // 
            textBoxPrecioActual.Location = new Point(210, 20);
            textBoxPrecioActual.Name = "textBoxPrecioActual";
            textBoxPrecioActual.ReadOnly = true;
            textBoxPrecioActual.Size = new Size(180, 26);
            textBoxPrecioActual.TabStop = false;
            // 
            // textBoxPrecioestablecido
            // 
            textBoxPrecioestablecido.Location = new Point(210, 60);
            textBoxPrecioestablecido.Name = "textBoxPrecioestablecido";
            textBoxPrecioestablecido.ReadOnly = true;
            textBoxPrecioestablecido.Size = new Size(180, 26);
            textBoxPrecioestablecido.TabStop = false;
            // 
            // textBoxMinimopermitido
            // 
            textBoxMinimopermitido.Location = new Point(210, 100);
            textBoxMinimopermitido.Name = "textBoxMinimopermitido";
            textBoxMinimopermitido.ReadOnly = true;
            textBoxMinimopermitido.Size = new Size(180, 26);
            textBoxMinimopermitido.TabStop = false;
            // 
            // textBoxNuevoprecio
            // 
            textBoxNuevoprecio.Location = new Point(210, 140);
            textBoxNuevoprecio.Name = "textBoxNuevoprecio";
            textBoxNuevoprecio.Size = new Size(180, 26);
            textBoxNuevoprecio.TabIndex = 0;
            // 
            // txtPromocion
            // 
            txtPromocion.Location = new Point(210, 180);
            txtPromocion.Name = "txtPromocion";
            txtPromocion.Size = new Size(180, 26);
            txtPromocion.TabIndex = 1;
            // 
            // buttonAceptar
            // 
            buttonAceptar.Location = new Point(160, 225);
            buttonAceptar.Name = "buttonAceptar";
            buttonAceptar.Size = new Size(110, 34);
            buttonAceptar.TabIndex = 2;
            buttonAceptar.Text = "Aceptar";
            buttonAceptar.Click += buttonAceptar_Click;
            // 
            // buttonCancelar
            // 
            buttonCancelar.DialogResult = DialogResult.Cancel;
            buttonCancelar.Location = new Point(280, 225);
            buttonCancelar.Name = "buttonCancelar";
            buttonCancelar.Size = new Size(110, 34);
            buttonCancelar.TabIndex = 3;
            buttonCancelar.Text = "Cancelar";
            // 
            // CambioPrecio
            // 
            AcceptButton = buttonAceptar;
            CancelButton = buttonCancelar;
            ClientSize = new Size(410, 275);
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(label3);
            Controls.Add(label4);
            Controls.Add(label5);
            Controls.Add(textBoxPrecioActual);
            Controls.Add(textBoxPrecioestablecido);
            Controls.Add(textBoxMinimopermitido);
            Controls.Add(textBoxNuevoprecio);
            Controls.Add(txtPromocion);
            Controls.Add(buttonAceptar);
            Controls.Add(buttonCancelar);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CambioPrecio";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Cambio de Precio";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
