namespace Almacen
{
    partial class GastoMenorcs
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
            this.labelTextBoxConcepto = new System.Windows.Forms.Label();
            this.textBoxConcepto = new System.Windows.Forms.TextBox();
            this.labelTextBoxEntregadoA = new System.Windows.Forms.Label();
            this.textBoxEntregadoA = new System.Windows.Forms.TextBox();
            this.labelTextBoxTipoGasto = new System.Windows.Forms.Label();
            this.textBoxTipoGasto = new System.Windows.Forms.TextBox();
            this.labelTextBoxTotal = new System.Windows.Forms.Label();
            this.textBoxTotal = new System.Windows.Forms.TextBox();
            this.buttonAceptar = new System.Windows.Forms.Button();
            this.buttonCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTextBoxConcepto
            // 
            this.labelTextBoxConcepto.AutoSize = true;
            this.labelTextBoxConcepto.Location = new System.Drawing.Point(12, 23);
            this.labelTextBoxConcepto.Name = "labelTextBoxConcepto";
            this.labelTextBoxConcepto.TabIndex = 0;
            this.labelTextBoxConcepto.Text = "Concepto";
            // 
            // textBoxConcepto
            // 
            this.textBoxConcepto.Location = new System.Drawing.Point(160, 20);
            this.textBoxConcepto.Name = "textBoxConcepto";
            this.textBoxConcepto.Size = new System.Drawing.Size(260, 24);
            this.textBoxConcepto.TabIndex = 1;
            // 
            // labelTextBoxEntregadoA
            // 
            this.labelTextBoxEntregadoA.AutoSize = true;
            this.labelTextBoxEntregadoA.Location = new System.Drawing.Point(12, 59);
            this.labelTextBoxEntregadoA.Name = "labelTextBoxEntregadoA";
            this.labelTextBoxEntregadoA.TabIndex = 2;
            this.labelTextBoxEntregadoA.Text = "Entregado a";
            // 
            // textBoxEntregadoA
            // 
            this.textBoxEntregadoA.Location = new System.Drawing.Point(160, 56);
            this.textBoxEntregadoA.Name = "textBoxEntregadoA";
            this.textBoxEntregadoA.Size = new System.Drawing.Size(260, 24);
            this.textBoxEntregadoA.TabIndex = 3;
            // 
            // labelTextBoxTipoGasto
            // 
            this.labelTextBoxTipoGasto.AutoSize = true;
            this.labelTextBoxTipoGasto.Location = new System.Drawing.Point(12, 95);
            this.labelTextBoxTipoGasto.Name = "labelTextBoxTipoGasto";
            this.labelTextBoxTipoGasto.TabIndex = 4;
            this.labelTextBoxTipoGasto.Text = "Tipo de gasto";
            // 
            // textBoxTipoGasto
            // 
            this.textBoxTipoGasto.Location = new System.Drawing.Point(160, 92);
            this.textBoxTipoGasto.Name = "textBoxTipoGasto";
            this.textBoxTipoGasto.Size = new System.Drawing.Size(260, 24);
            this.textBoxTipoGasto.TabIndex = 5;
            // 
            // labelTextBoxTotal
            // 
            this.labelTextBoxTotal.AutoSize = true;
            this.labelTextBoxTotal.Location = new System.Drawing.Point(12, 131);
            this.labelTextBoxTotal.Name = "labelTextBoxTotal";
            this.labelTextBoxTotal.TabIndex = 6;
            this.labelTextBoxTotal.Text = "Total";
            // 
            // textBoxTotal
            // 
            this.textBoxTotal.Location = new System.Drawing.Point(160, 128);
            this.textBoxTotal.Name = "textBoxTotal";
            this.textBoxTotal.Size = new System.Drawing.Size(260, 24);
            this.textBoxTotal.TabIndex = 7;
            // 
            // buttonAceptar
            // 
            this.buttonAceptar.Click += new System.EventHandler(this.buttonAceptar_Click);
            this.buttonAceptar.Location = new System.Drawing.Point(190, 172);
            this.buttonAceptar.Name = "buttonAceptar";
            this.buttonAceptar.Size = new System.Drawing.Size(110, 32);
            this.buttonAceptar.TabIndex = 8;
            this.buttonAceptar.Text = "Aceptar";
            this.buttonAceptar.UseVisualStyleBackColor = true;
            // 
            // buttonCancelar
            // 
            this.buttonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancelar.Location = new System.Drawing.Point(310, 172);
            this.buttonCancelar.Name = "buttonCancelar";
            this.buttonCancelar.Size = new System.Drawing.Size(110, 32);
            this.buttonCancelar.TabIndex = 9;
            this.buttonCancelar.Text = "Cancelar";
            this.buttonCancelar.UseVisualStyleBackColor = true;
            // 
            // GastoMenorcs
            // 
            this.AcceptButton = this.buttonAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancelar;
            this.ClientSize = new System.Drawing.Size(440, 224);
            this.Controls.Add(this.labelTextBoxConcepto);
            this.Controls.Add(this.textBoxConcepto);
            this.Controls.Add(this.labelTextBoxEntregadoA);
            this.Controls.Add(this.textBoxEntregadoA);
            this.Controls.Add(this.labelTextBoxTipoGasto);
            this.Controls.Add(this.textBoxTipoGasto);
            this.Controls.Add(this.labelTextBoxTotal);
            this.Controls.Add(this.textBoxTotal);
            this.Controls.Add(this.buttonAceptar);
            this.Controls.Add(this.buttonCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GastoMenorcs";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gasto Menor";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTextBoxConcepto;
        private System.Windows.Forms.TextBox textBoxConcepto;
        private System.Windows.Forms.Label labelTextBoxEntregadoA;
        private System.Windows.Forms.TextBox textBoxEntregadoA;
        private System.Windows.Forms.Label labelTextBoxTipoGasto;
        private System.Windows.Forms.TextBox textBoxTipoGasto;
        private System.Windows.Forms.Label labelTextBoxTotal;
        private System.Windows.Forms.TextBox textBoxTotal;
        private System.Windows.Forms.Button buttonAceptar;
        private System.Windows.Forms.Button buttonCancelar;
    }
}
