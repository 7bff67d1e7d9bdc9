using System.Drawing;
using System.Windows.Forms;

namespace Almacen
{
    partial class ConfigurarImpresora
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private MySqlConnector.MySqlConnection MySqlConnection1 = new MySqlConnector.MySqlConnection(ConexionDB.obtenerConexion());
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            label6 = new Label();
            label1 = new Label();
            label2 = new Label();
            comboBoxMatricial = new ComboBox();
            comboBoxPtoVta = new ComboBox();
            label3 = new Label();
            comboBoxLaserColor = new ComboBox();
            label4 = new Label();
            comboBoxPDF = new ComboBox();
            label5 = new Label();
            txtamanopapel = new TextBox();
            btnAceptar = new Button();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.ControlDarkDark;
            panel1.Controls.Add(label6);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(4, 3, 4, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(874, 74);
            panel1.TabIndex = 95;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Dock = DockStyle.Top;
            label6.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point);
            label6.ForeColor = Color.White;
            label6.Location = new Point(0, 0);
            label6.Margin = new Padding(4, 0, 4, 0);
            label6.Name = "label6";
            label6.Size = new Size(389, 31);
            label6.TabIndex = 12;
            label6.Text = "CONFIGURAR IMPRESORA";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label1.Location = new Point(40, 122);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(218, 24);
            label1.TabIndex = 96;
            label1.Text = "Matricial 8 1/2 x 5 1/2 :";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label2.Location = new Point(103, 172);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(164, 24);
            label2.TabIndex = 96;
            label2.Text = "Imp de Pto. Vta :";
            // 
            // comboBoxMatricial
            // 
            comboBoxMatricial.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxMatricial.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            comboBoxMatricial.FormattingEnabled = true;
            comboBoxMatricial.Location = new Point(301, 119);
            comboBoxMatricial.Margin = new Padding(4, 3, 4, 3);
            comboBoxMatricial.Name = "comboBoxMatricial";
            comboBoxMatricial.Size = new Size(415, 32);
            comboBoxMatricial.TabIndex = 97;
            comboBoxMatricial.SelectedIndexChanged += comboBoxMatricial_SelectedIndexChanged;
            // 
            // comboBoxPtoVta
            // 
            comboBoxPtoVta.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxPtoVta.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            comboBoxPtoVta.FormattingEnabled = true;
            comboBoxPtoVta.Location = new Point(301, 168);
            comboBoxPtoVta.Margin = new Padding(4, 3, 4, 3);
            comboBoxPtoVta.Name = "comboBoxPtoVta";
            comboBoxPtoVta.Size = new Size(415, 32);
            comboBoxPtoVta.TabIndex = 97;
            comboBoxPtoVta.SelectedIndexChanged += comboBoxPtoVta_SelectedIndexChanged;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label3.Location = new Point(76, 216);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new Size(187, 24);
            label3.TabIndex = 96;
            label3.Text = "Imp Laser o Color :";
            // 
            // comboBoxLaserColor
            // 
            comboBoxLaserColor.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxLaserColor.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            comboBoxLaserColor.FormattingEnabled = true;
            comboBoxLaserColor.Location = new Point(301, 212);
            comboBoxLaserColor.Margin = new Padding(4, 3, 4, 3);
            comboBoxLaserColor.Name = "comboBoxLaserColor";
            comboBoxLaserColor.Size = new Size(415, 32);
            comboBoxLaserColor.TabIndex = 97;
            comboBoxLaserColor.SelectedIndexChanged += comboBoxLaserColor_SelectedIndexChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label4.Location = new Point(175, 260);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new Size(102, 24);
            label4.TabIndex = 96;
            label4.Text = "Imp PDF :";
            // 
            // comboBoxPDF
            // 
            comboBoxPDF.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxPDF.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
            comboBoxPDF.FormattingEnabled = true;
            comboBoxPDF.Location = new Point(301, 256);
            comboBoxPDF.Margin = new Padding(4, 3, 4, 3);
            comboBoxPDF.Name = "comboBoxPDF";
            comboBoxPDF.Size = new Size(415, 32);
            comboBoxPDF.TabIndex = 97;
            comboBoxPDF.SelectedIndexChanged += comboBoxPDF_SelectedIndexChanged;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            label5.Location = new Point(71, 299);
            label5.Margin = new Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new Size(191, 24);
            label5.TabIndex = 98;
            label5.Text = "Tamaño del papel :";
            // 
            // txtamanopapel
            // 
            txtamanopapel.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            txtamanopapel.Location = new Point(301, 305);
            txtamanopapel.Margin = new Padding(4, 3, 4, 3);
            txtamanopapel.Name = "txtamanopapel";
            txtamanopapel.Size = new Size(202, 29);
            txtamanopapel.TabIndex = 99;
            // 
            // btnAceptar
            // 
            btnAceptar.BackColor = Color.LightGray;
            btnAceptar.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            btnAceptar.Location = new Point(723, 356);
            btnAceptar.Margin = new Padding(4, 3, 4, 3);
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Size = new Size(138, 39);
            btnAceptar.TabIndex = 100;
            btnAceptar.Text = "Aceptar";
            btnAceptar.UseVisualStyleBackColor = false;
            btnAceptar.Click += btnAceptar_Click;
            // 
            // ConfigurarImpresora
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(874, 407);
            Controls.Add(btnAceptar);
            Controls.Add(txtamanopapel);
            Controls.Add(label5);
            Controls.Add(comboBoxPDF);
            Controls.Add(comboBoxLaserColor);
            Controls.Add(label4);
            Controls.Add(comboBoxPtoVta);
            Controls.Add(label3);
            Controls.Add(comboBoxMatricial);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Margin = new Padding(4, 3, 4, 3);
            Name = "ConfigurarImpresora";
            Text = "ConfigurarImpresora";
            Load += ConfigurarImpresora_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public static bool ArticulosSinDisponivilidad { get; internal set; }
        private System.Windows.Forms.ComboBox comboBoxMatricial;
        private System.Windows.Forms.ComboBox comboBoxPtoVta;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxLaserColor;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxPDF;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtamanopapel;
        private System.Windows.Forms.Button btnAceptar;
    }
}
