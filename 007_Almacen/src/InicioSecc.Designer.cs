namespace Almacen
{
    partial class InicioSecc
    {
        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxUsuario = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxPass = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checPrinipal = new System.Windows.Forms.CheckBox();
            this.buttonIniciar = new System.Windows.Forms.Button();
            this.btnLicencia = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lbEstadoLicencia = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbVersionDB = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnConsultas = new System.Windows.Forms.Button();
            this.btnConifg = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(801, 120);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.Location = new System.Drawing.Point(250, 145);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(222, 31);
            this.label1.TabIndex = 1;
            this.label1.Text = "Inicio de Sesión";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label2.Location = new System.Drawing.Point(250, 210);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Usuario";
            // 
            // comboBoxUsuario
            // 
            this.comboBoxUsuario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.comboBoxUsuario.FormattingEnabled = true;
            this.comboBoxUsuario.Location = new System.Drawing.Point(250, 235);
            this.comboBoxUsuario.Name = "comboBoxUsuario";
            this.comboBoxUsuario.Size = new System.Drawing.Size(300, 28);
            this.comboBoxUsuario.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.label3.Location = new System.Drawing.Point(250, 275);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Contraseña";
            // 
            // textBoxPass
            // 
            this.textBoxPass.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.textBoxPass.Location = new System.Drawing.Point(250, 300);
            this.textBoxPass.Name = "textBoxPass";
            this.textBoxPass.PasswordChar = '*';
            this.textBoxPass.Size = new System.Drawing.Size(300, 26);
            this.textBoxPass.TabIndex = 5;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(250, 340);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(83, 19);
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(250, 340);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(91, 19);
            this.checkBox2.TabIndex = 7;
            this.checkBox2.Text = "Modo mixto";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checPrinipal
            // 
            this.checPrinipal.AutoSize = true;
            this.checPrinipal.Location = new System.Drawing.Point(400, 340);
            this.checPrinipal.Name = "checPrinipal";
            this.checPrinipal.Size = new System.Drawing.Size(122, 19);
            this.checPrinipal.TabIndex = 8;
            this.checPrinipal.Text = "Almacén principal";
            this.checPrinipal.UseVisualStyleBackColor = true;
            this.checPrinipal.CheckedChanged += new System.EventHandler(this.checPrinipal_CheckedChanged);
            // 
            // buttonIniciar
            // 
            this.buttonIniciar.BackColor = System.Drawing.Color.SteelBlue;
            this.buttonIniciar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonIniciar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.buttonIniciar.ForeColor = System.Drawing.Color.White;
            this.buttonIniciar.Location = new System.Drawing.Point(250, 375);
            this.buttonIniciar.Name = "buttonIniciar";
            this.buttonIniciar.Size = new System.Drawing.Size(300, 45);
            this.buttonIniciar.TabIndex = 9;
            this.buttonIniciar.Text = "Iniciar";
            this.buttonIniciar.UseVisualStyleBackColor = false;
            this.buttonIniciar.Click += new System.EventHandler(this.buttonIniciar_Click);
            // 
            // btnLicencia
            // 
            this.btnLicencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnLicencia.Location = new System.Drawing.Point(250, 430);
            this.btnLicencia.Name = "btnLicencia";
            this.btnLicencia.Size = new System.Drawing.Size(300, 40);
            this.btnLicencia.TabIndex = 10;
            this.btnLicencia.Text = "Activar Licencia";
            this.btnLicencia.UseVisualStyleBackColor = true;
            this.btnLicencia.Visible = false;
            this.btnLicencia.Click += new System.EventHandler(this.btnLicencia_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.DarkRed;
            this.label4.Location = new System.Drawing.Point(250, 480);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(300, 15);
            this.label4.TabIndex = 11;
            this.label4.Text = "El periodo de prueba terminó: escriba la clave de licencia";
            this.label4.Visible = false;
            // 
            // lbEstadoLicencia
            // 
            this.lbEstadoLicencia.AutoSize = true;
            this.lbEstadoLicencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lbEstadoLicencia.ForeColor = System.Drawing.Color.DarkRed;
            this.lbEstadoLicencia.Location = new System.Drawing.Point(20, 520);
            this.lbEstadoLicencia.Name = "lbEstadoLicencia";
            this.lbEstadoLicencia.Size = new System.Drawing.Size(0, 16);
            this.lbEstadoLicencia.TabIndex = 12;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 585);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 15);
            this.label10.TabIndex = 13;
            this.label10.Text = "Version:";
            this.label10.Click += new System.EventHandler(this.label10_Click);
            // 
            // lbVersionDB
            // 
            this.lbVersionDB.AutoSize = true;
            this.lbVersionDB.Location = new System.Drawing.Point(150, 585);
            this.lbVersionDB.Name = "lbVersionDB";
            this.lbVersionDB.Size = new System.Drawing.Size(13, 15);
            this.lbVersionDB.TabIndex = 14;
            this.lbVersionDB.Text = "0";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(200, 581);
            this.txtServer.Name = "txtServer";
            this.txtServer.ReadOnly = true;
            this.txtServer.Size = new System.Drawing.Size(120, 23);
            this.txtServer.TabIndex = 15;
            this.txtServer.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(340, 575);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(140, 30);
            this.button1.TabIndex = 16;
            this.button1.Text = "Leer CSV";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnConsultas
            // 
            this.btnConsultas.Location = new System.Drawing.Point(490, 575);
            this.btnConsultas.Name = "btnConsultas";
            this.btnConsultas.Size = new System.Drawing.Size(140, 30);
            this.btnConsultas.TabIndex = 17;
            this.btnConsultas.Text = "Importar Artículos";
            this.btnConsultas.UseVisualStyleBackColor = true;
            this.btnConsultas.Click += new System.EventHandler(this.btnConsultas_Click);
            // 
            // btnConifg
            // 
            this.btnConifg.Location = new System.Drawing.Point(640, 575);
            this.btnConifg.Name = "btnConifg";
            this.btnConifg.Size = new System.Drawing.Size(140, 30);
            this.btnConifg.TabIndex = 18;
            this.btnConifg.Text = "Configurar";
            this.btnConifg.UseVisualStyleBackColor = true;
            this.btnConifg.Click += new System.EventHandler(this.btnConifg_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Silver;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Location = new System.Drawing.Point(756, 530);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.TabIndex = 19;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // InicioSecc
            // 
            this.AcceptButton = this.buttonIniciar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(801, 616);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.btnConifg);
            this.Controls.Add(this.btnConsultas);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.lbVersionDB);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lbEstadoLicencia);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnLicencia);
            this.Controls.Add(this.buttonIniciar);
            this.Controls.Add(this.checPrinipal);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.textBoxPass);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxUsuario);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "InicioSecc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UnknownVars";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InicioSecc_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
