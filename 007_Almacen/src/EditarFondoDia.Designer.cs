using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class EditarFondoDia
    {
        private System.ComponentModel.IContainer components = null;

        private Label label1;
        public TextBox textBoxMonto;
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
            textBoxMonto = new TextBox();
            buttonAceptar = new Button();
            buttonCancelar = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(20, 23);
            label1.Name = "label1";
            label1.Text = "Fondo inicial:";
            // 
            // textBoxMonto
            // 
            textBoxMonto.Location = new Point(140, 20);
            textBoxMonto.Name = "textBoxMonto";
            textBoxMonto.Size = new Size(170, 26);
            textBoxMonto.TabIndex = 0;
            // 
            // buttonAceptar
            // 
            buttonAceptar.DialogResult = DialogResult.OK;
            buttonAceptar.Location = new Point(80, 65);
            buttonAceptar.Name = "buttonAceptar";
            buttonAceptar.Size = new Size(110, 34);
            buttonAceptar.TabIndex = 1;
            buttonAceptar.Text = "Aceptar";
            // 
            // buttonCancelar
            // 
            buttonCancelar.DialogResult = DialogResult.Cancel;
            buttonCancelar.Location = new Point(200, 65);
            buttonCancelar.Name = "buttonCancelar";
            buttonCancelar.Size = new Size(110, 34);
            buttonCancelar.TabIndex = 2;
            buttonCancelar.Text = "Cancelar";
            // 
            // EditarFondoDia
            // 
            AcceptButton = buttonAceptar;
            CancelButton = buttonCancelar;
            ClientSize = new Size(330, 115);
            Controls.Add(label1);
            Controls.Add(textBoxMonto);
            Controls.Add(buttonAceptar);
            Controls.Add(buttonCancelar);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditarFondoDia";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Editar Fondo del Dia";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
