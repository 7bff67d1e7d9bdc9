using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class CrearAdministrador
    {
        private System.ComponentModel.IContainer components = null;

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox textBoxNombre;
        private TextBox textBoxApellido;
        private TextBox textBoxUsuario;
        private TextBox textBoxPassword;
        private TextBox textBoxConfirmar;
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
            textBoxNombre = new TextBox();
            textBoxApellido = new TextBox();
            textBoxUsuario = new TextBox();
            textBoxPassword = new TextBox();
            textBoxConfirmar = new TextBox();
            buttonAceptar = new Button();
            buttonCancelar = new Button();
            SuspendLayout();
            // 
            // label1 .. label5
            // 
            label1.AutoSize = true;
            label1.Location = new Point(20, 23);
            label1.Text = "Nombre:";
            label2.AutoSize = true;
            label2.Location = new Point(20, 63);
            label2.Text = "Apellido:";
            label3.AutoSize = true;
            label3.Location = new Point(20, 103);
            label3.Text = "Usuario:";
            label4.AutoSize = true;
            label4.Location = new Point(20, 143);
            label4.Text = "Contraseña:";
            label5.AutoSize = true;
            label5.Location = new Point(20, 183);
            label5.Text = "Confirmar:";
            // 
            // textBoxNombre
            // 
            textBoxNombre.Location = new Point(160, 20);
            textBoxNombre.Name = "textBoxNombre";
            textBoxNombre.Size = new Size(230, 26);
            textBoxNombre.TabIndex = 0;
            // 
            // textBoxApellido
            // 
            textBoxApellido.Location = new Point(160, 60);
            textBoxApellido.Name = "textBoxApellido";
            textBoxApellido.Size = new Size(230, 26);
            textBoxApellido.TabIndex = 1;
            // 
            // textBoxUsuario
            // 
            textBoxUsuario.Location = new Point(160, 100);
            textBoxUsuario.Name = "textBoxUsuario";
            textBoxUsuario.Size = new Size(230, 26);
            textBoxUsuario.TabIndex = 2;
            // 
            // textBoxPassword
            // 
            textBoxPassword.Location = new Point(160, 140);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.PasswordChar = '*';
            textBoxPassword.Size = new Size(230, 26);
            textBoxPassword.TabIndex = 3;
            // 
            // textBoxConfirmar
            // 
            textBoxConfirmar.Location = new Point(160, 180);
            textBoxConfirmar.Name = "textBoxConfirmar";
            textBoxConfirmar.PasswordChar = '*';
            textBoxConfirmar.Size = new Size(230, 26);
            textBoxConfirmar.TabIndex = 4;
            // 
            // buttonAceptar
            // 
            buttonAceptar.Location = new Point(160, 225);
            buttonAceptar.Name = "buttonAceptar";
            buttonAceptar.Size = new Size(110, 34);
            buttonAceptar.TabIndex = 5;
            buttonAceptar.Text = "Crear";
            buttonAceptar.Click += buttonAceptar_Click;
            // 
            // buttonCancelar
            // 
            buttonCancelar.DialogResult = DialogResult.Cancel;
            buttonCancelar.Location = new Point(280, 225);
            buttonCancelar.Name = "buttonCancelar";
            buttonCancelar.Size = new Size(110, 34);
            buttonCancelar.TabIndex = 6;
            buttonCancelar.Text = "Cancelar";
            // 
            // CrearAdministrador
            // 
            AcceptButton = buttonAceptar;
            CancelButton = buttonCancelar;
            ClientSize = new Size(410, 275);
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(label3);
            Controls.Add(label4);
            Controls.Add(label5);
            Controls.Add(textBoxNombre);
            Controls.Add(textBoxApellido);
            Controls.Add(textBoxUsuario);
            Controls.Add(textBoxPassword);
            Controls.Add(textBoxConfirmar);
            Controls.Add(buttonAceptar);
            Controls.Add(buttonCancelar);
            Font = new Font("Microsoft Sans Serif", 12F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CrearAdministrador";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Crear Administrador";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
