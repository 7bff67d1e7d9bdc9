namespace Almacen
{
    partial class frmModobDialog
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelDateTimePicker1 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.labelDateTimePicker2 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.radioButtonF = new System.Windows.Forms.RadioButton();
            this.radioButtonB = new System.Windows.Forms.RadioButton();
            this.radioButtonT = new System.Windows.Forms.RadioButton();
            this.buttonAceptar = new System.Windows.Forms.Button();
            this.buttonCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelDateTimePicker1
            // 
            this.labelDateTimePicker1.AutoSize = true;
            this.labelDateTimePicker1.Location = new System.Drawing.Point(12, 23);
            this.labelDateTimePicker1.Name = "labelDateTimePicker1";
            this.labelDateTimePicker1.TabIndex = 0;
            this.labelDateTimePicker1.Text = "Desde";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(160, 20);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(260, 24);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // labelDateTimePicker2
            // 
            this.labelDateTimePicker2.AutoSize = true;
            this.labelDateTimePicker2.Location = new System.Drawing.Point(12, 59);
            this.labelDateTimePicker2.Name = "labelDateTimePicker2";
            this.labelDateTimePicker2.TabIndex = 2;
            this.labelDateTimePicker2.Text = "Hasta";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(160, 56);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(260, 24);
            this.dateTimePicker2.TabIndex = 3;
            // 
            // radioButtonF
            // 
            this.radioButtonF.AutoSize = true;
            this.radioButtonF.Location = new System.Drawing.Point(160, 92);
            this.radioButtonF.Name = "radioButtonF";
            this.radioButtonF.TabIndex = 4;
            this.radioButtonF.Text = "F";
            // 
            // radioButtonB
            // 
            this.radioButtonB.AutoSize = true;
            this.radioButtonB.Location = new System.Drawing.Point(160, 128);
            this.radioButtonB.Name = "radioButtonB";
            this.radioButtonB.TabIndex = 5;
            this.radioButtonB.Text = "B";
            // 
            // radioButtonT
            // 
            this.radioButtonT.Checked = true;
            this.radioButtonT.AutoSize = true;
            this.radioButtonT.Location = new System.Drawing.Point(160, 164);
            this.radioButtonT.Name = "radioButtonT";
            this.radioButtonT.TabIndex = 6;
            this.radioButtonT.Text = "Todos";
            // 
            // buttonAceptar
            // 
            this.buttonAceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAceptar.Location = new System.Drawing.Point(190, 208);
            this.buttonAceptar.Name = "buttonAceptar";
            this.buttonAceptar.Size = new System.Drawing.Size(110, 32);
            this.buttonAceptar.TabIndex = 7;
            this.buttonAceptar.Text = "Aceptar";
            this.buttonAceptar.UseVisualStyleBackColor = true;
            // 
            // buttonCancelar
            // 
            this.buttonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancelar.Location = new System.Drawing.Point(310, 208);
            this.buttonCancelar.Name = "buttonCancelar";
            this.buttonCancelar.Size = new System.Drawing.Size(110, 32);
            this.buttonCancelar.TabIndex = 8;
            this.buttonCancelar.Text = "Cancelar";
            this.buttonCancelar.UseVisualStyleBackColor = true;
            // 
            // frmModobDialog
            // 
            this.AcceptButton = this.buttonAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancelar;
            this.ClientSize = new System.Drawing.Size(440, 260);
            this.Controls.Add(this.labelDateTimePicker1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.labelDateTimePicker2);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.radioButtonF);
            this.Controls.Add(this.radioButtonB);
            this.Controls.Add(this.radioButtonT);
            this.Controls.Add(this.buttonAceptar);
            this.Controls.Add(this.buttonCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmModobDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Estado de Cuenta";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelDateTimePicker1;
        public System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label labelDateTimePicker2;
        public System.Windows.Forms.DateTimePicker dateTimePicker2;
        public System.Windows.Forms.RadioButton radioButtonF;
        public System.Windows.Forms.RadioButton radioButtonB;
        private System.Windows.Forms.RadioButton radioButtonT;
        private System.Windows.Forms.Button buttonAceptar;
        private System.Windows.Forms.Button buttonCancelar;
    }
}
