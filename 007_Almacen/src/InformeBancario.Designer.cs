namespace Almacen
{
    partial class InformeBancario
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public InformeBancario()
        {
            InitializeComponent();
        }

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
            txtbalanceAct = new TextBox();
            label9 = new Label();
            SuspendLayout();
            // 
            // txtbalanceAct
            // 
            txtbalanceAct.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtbalanceAct.Location = new Point(603, 385);
            txtbalanceAct.Name = "txtbalanceAct";
            txtbalanceAct.ReadOnly = true;
            txtbalanceAct.Size = new Size(207, 29);
            txtbalanceAct.TabIndex = 123;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label9.ForeColor = Color.Black;
            label9.Location = new Point(442, 388);
            label9.Name = "label9";
            label9.Size = new Size(155, 24);
            label9.TabIndex = 122;
            label9.Text = "Balance Actual:";
            // 
            // InformeBancario
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(822, 421);
            Controls.Add(txtbalanceAct);
            Controls.Add(label9);
            Name = "InformeBancario";
            Text = "InformeBancario";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private TextBox txtbalanceAct;
        private Label label9;
    }
}
