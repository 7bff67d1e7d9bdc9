namespace Almacen
{
    partial class HacerReciboIngreso
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Client and invoice choice at the top, payment method below it, the invoice grid (its
        /// columns come from BuscarDatos' query plus "Abono") and totals and buttons at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.checkTodos = new System.Windows.Forms.CheckBox();
            this.checkBoxTipoImpresora = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxIDCliente = new System.Windows.Forms.ComboBox();
            this.buttonBuscar = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxIDFactura = new System.Windows.Forms.ComboBox();
            this.buttonBuscarFactura = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxNombre = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.chSoloVencida = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxTipoPago = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxNoCheque = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxNombreBanco = new System.Windows.Forms.ComboBox();
            this.wer = new System.Windows.Forms.Label();
            this.cbVendedor = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxAdeudado = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxpPagado = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxPendiente = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.txtDistribuir = new System.Windows.Forms.TextBox();
            this.btnDistribuir = new System.Windows.Forms.Button();
            this.checkbPagarTodo = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTotalAbonado = new System.Windows.Forms.TextBox();
            this.btmGuardar = new System.Windows.Forms.Button();
            this.btnCobrar = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDocument2 = new System.Drawing.Printing.PrintDocument();
            this.printDocumentPeq = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1: account statement
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.checkTodos);
            this.panel1.Controls.Add(this.checkBoxTipoImpresora);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 40);
            this.panel1.TabIndex = 0;
            this.button1.Location = new System.Drawing.Point(10, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(130, 28);
            this.button1.TabIndex = 0;
            this.button1.Text = "Estado de cuenta";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.checkTodos.AutoSize = true;
            this.checkTodos.Location = new System.Drawing.Point(155, 11);
            this.checkTodos.Name = "checkTodos";
            this.checkTodos.TabIndex = 1;
            this.checkTodos.Text = "Todas las facturas";
            this.checkTodos.UseVisualStyleBackColor = true;
            this.checkBoxTipoImpresora.AutoSize = true;
            this.checkBoxTipoImpresora.Location = new System.Drawing.Point(300, 11);
            this.checkBoxTipoImpresora.Name = "checkBoxTipoImpresora";
            this.checkBoxTipoImpresora.TabIndex = 2;
            this.checkBoxTipoImpresora.Text = "Imp. Matricial";
            this.checkBoxTipoImpresora.UseVisualStyleBackColor = true;
            this.checkBoxTipoImpresora.CheckedChanged += new System.EventHandler(this.checkBoxTipoImpresora_CheckedChanged);
            // 
            // panel2: client and invoice
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkSlateGray;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.comboBoxIDCliente);
            this.panel2.Controls.Add(this.buttonBuscar);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.comboBoxIDFactura);
            this.panel2.Controls.Add(this.buttonBuscarFactura);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.textBoxNombre);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.txtTelefono);
            this.panel2.Controls.Add(this.chSoloVencida);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.ForeColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(0, 40);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1000, 72);
            this.panel2.TabIndex = 1;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 13);
            this.label2.Name = "label2";
            this.label2.Text = "Cliente:";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            this.comboBoxIDCliente.ForeColor = System.Drawing.Color.Black;
            this.comboBoxIDCliente.Location = new System.Drawing.Point(75, 10);
            this.comboBoxIDCliente.Name = "comboBoxIDCliente";
            this.comboBoxIDCliente.Size = new System.Drawing.Size(260, 21);
            this.comboBoxIDCliente.TabIndex = 0;
            this.comboBoxIDCliente.SelectedIndexChanged += new System.EventHandler(this.comboBoxIDCliente_SelectedIndexChanged);
            this.buttonBuscar.ForeColor = System.Drawing.Color.Black;
            this.buttonBuscar.Location = new System.Drawing.Point(340, 8);
            this.buttonBuscar.Name = "buttonBuscar";
            this.buttonBuscar.Size = new System.Drawing.Size(75, 25);
            this.buttonBuscar.TabIndex = 1;
            this.buttonBuscar.Text = "Buscar";
            this.buttonBuscar.UseVisualStyleBackColor = true;
            this.buttonBuscar.Click += new System.EventHandler(this.buttonBuscar_Click);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(440, 13);
            this.label3.Name = "label3";
            this.label3.Text = "Factura:";
            this.comboBoxIDFactura.ForeColor = System.Drawing.Color.Black;
            this.comboBoxIDFactura.Location = new System.Drawing.Point(500, 10);
            this.comboBoxIDFactura.Name = "comboBoxIDFactura";
            this.comboBoxIDFactura.Size = new System.Drawing.Size(150, 21);
            this.comboBoxIDFactura.TabIndex = 2;
            this.comboBoxIDFactura.SelectedIndexChanged += new System.EventHandler(this.comboBoxIDFactura_SelectedIndexChanged);
            this.buttonBuscarFactura.ForeColor = System.Drawing.Color.Black;
            this.buttonBuscarFactura.Location = new System.Drawing.Point(655, 8);
            this.buttonBuscarFactura.Name = "buttonBuscarFactura";
            this.buttonBuscarFactura.Size = new System.Drawing.Size(110, 25);
            this.buttonBuscarFactura.TabIndex = 3;
            this.buttonBuscarFactura.Text = "Buscar factura";
            this.buttonBuscarFactura.UseVisualStyleBackColor = true;
            this.buttonBuscarFactura.Click += new System.EventHandler(this.buttonBuscarFactura_Click);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 43);
            this.label5.Name = "label5";
            this.label5.Text = "Nombre:";
            this.textBoxNombre.ForeColor = System.Drawing.Color.Black;
            this.textBoxNombre.Location = new System.Drawing.Point(75, 40);
            this.textBoxNombre.Name = "textBoxNombre";
            this.textBoxNombre.ReadOnly = true;
            this.textBoxNombre.Size = new System.Drawing.Size(340, 20);
            this.textBoxNombre.TabStop = false;
            this.textBoxNombre.TextChanged += new System.EventHandler(this.textBoxNombre_TextChanged);
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(440, 43);
            this.label11.Name = "label11";
            this.label11.Text = "Teléfono:";
            this.txtTelefono.ForeColor = System.Drawing.Color.Black;
            this.txtTelefono.Location = new System.Drawing.Point(500, 40);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.ReadOnly = true;
            this.txtTelefono.Size = new System.Drawing.Size(150, 20);
            this.txtTelefono.TabStop = false;
            this.chSoloVencida.AutoSize = true;
            this.chSoloVencida.Location = new System.Drawing.Point(660, 42);
            this.chSoloVencida.Name = "chSoloVencida";
            this.chSoloVencida.TabIndex = 4;
            this.chSoloVencida.Text = "Solo vencidas";
            this.chSoloVencida.CheckedChanged += new System.EventHandler(this.chSoloVencida_CheckedChanged);
            // 
            // panel5: payment method and seller
            // 
            this.panel5.BackColor = System.Drawing.Color.DarkSlateGray;
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.comboBoxTipoPago);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Controls.Add(this.textBoxNoCheque);
            this.panel5.Controls.Add(this.label10);
            this.panel5.Controls.Add(this.textBoxNombreBanco);
            this.panel5.Controls.Add(this.wer);
            this.panel5.Controls.Add(this.cbVendedor);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.ForeColor = System.Drawing.Color.White;
            this.panel5.Location = new System.Drawing.Point(0, 112);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1000, 40);
            this.panel5.TabIndex = 2;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 13);
            this.label8.Name = "label8";
            this.label8.Text = "Método de pago:";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            this.comboBoxTipoPago.Enabled = false;
            this.comboBoxTipoPago.ForeColor = System.Drawing.Color.Black;
            this.comboBoxTipoPago.Items.AddRange(new object[] { "Efectivo", "Cheque", "Transferencia", "Deposito" });
            this.comboBoxTipoPago.Location = new System.Drawing.Point(105, 10);
            this.comboBoxTipoPago.Name = "comboBoxTipoPago";
            this.comboBoxTipoPago.Size = new System.Drawing.Size(130, 21);
            this.comboBoxTipoPago.TabIndex = 0;
            this.comboBoxTipoPago.SelectedIndexChanged += new System.EventHandler(this.comboBoxTipoPago_SelectedIndexChanged);
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(250, 13);
            this.label9.Name = "label9";
            this.label9.Text = "No. cheque:";
            this.textBoxNoCheque.Enabled = false;
            this.textBoxNoCheque.ForeColor = System.Drawing.Color.Black;
            this.textBoxNoCheque.Location = new System.Drawing.Point(325, 10);
            this.textBoxNoCheque.Name = "textBoxNoCheque";
            this.textBoxNoCheque.Size = new System.Drawing.Size(120, 20);
            this.textBoxNoCheque.TabIndex = 1;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(460, 13);
            this.label10.Name = "label10";
            this.label10.Text = "Banco:";
            this.textBoxNombreBanco.Enabled = false;
            this.textBoxNombreBanco.ForeColor = System.Drawing.Color.Black;
            this.textBoxNombreBanco.Location = new System.Drawing.Point(505, 10);
            this.textBoxNombreBanco.Name = "textBoxNombreBanco";
            this.textBoxNombreBanco.Size = new System.Drawing.Size(160, 21);
            this.textBoxNombreBanco.TabIndex = 2;
            this.wer.AutoSize = true;
            this.wer.Location = new System.Drawing.Point(680, 13);
            this.wer.Name = "wer";
            this.wer.Text = "Vendedor:";
            this.cbVendedor.ForeColor = System.Drawing.Color.Black;
            this.cbVendedor.Location = new System.Drawing.Point(745, 10);
            this.cbVendedor.Name = "cbVendedor";
            this.cbVendedor.Size = new System.Drawing.Size(230, 21);
            this.cbVendedor.TabIndex = 3;
            this.cbVendedor.SelectedIndexChanged += new System.EventHandler(this.cbVendedor_SelectedIndexChanged);
            // 
            // dataGridView1: bound by BuscarDatos (Codigo., FechaFactura, Adeudado, pagado,
            // Pendiente) plus the editable "Abono" column it adds
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 152);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(1000, 358);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // panel3: totals of the client's open invoices
            // 
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.textBoxAdeudado);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.textBoxpPagado);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.textBoxPendiente);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 510);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1000, 40);
            this.panel3.TabIndex = 4;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 13);
            this.label6.Name = "label6";
            this.label6.Text = "Adeudado:";
            this.textBoxAdeudado.Location = new System.Drawing.Point(80, 10);
            this.textBoxAdeudado.Name = "textBoxAdeudado";
            this.textBoxAdeudado.ReadOnly = true;
            this.textBoxAdeudado.Size = new System.Drawing.Size(130, 20);
            this.textBoxAdeudado.TabStop = false;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(230, 13);
            this.label7.Name = "label7";
            this.label7.Text = "Pagado:";
            this.textBoxpPagado.Location = new System.Drawing.Point(290, 10);
            this.textBoxpPagado.Name = "textBoxpPagado";
            this.textBoxpPagado.ReadOnly = true;
            this.textBoxpPagado.Size = new System.Drawing.Size(130, 20);
            this.textBoxpPagado.TabStop = false;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(440, 13);
            this.label4.Name = "label4";
            this.label4.Text = "Pendiente:";
            this.textBoxPendiente.Location = new System.Drawing.Point(510, 10);
            this.textBoxPendiente.Name = "textBoxPendiente";
            this.textBoxPendiente.ReadOnly = true;
            this.textBoxPendiente.Size = new System.Drawing.Size(130, 20);
            this.textBoxPendiente.TabStop = false;
            // 
            // panel4: amounts to pay and buttons
            // 
            this.panel4.Controls.Add(this.label17);
            this.panel4.Controls.Add(this.txtDistribuir);
            this.panel4.Controls.Add(this.btnDistribuir);
            this.panel4.Controls.Add(this.checkbPagarTodo);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.txtTotalAbonado);
            this.panel4.Controls.Add(this.btmGuardar);
            this.panel4.Controls.Add(this.btnCobrar);
            this.panel4.Controls.Add(this.textBox1);
            this.panel4.Controls.Add(this.textBox2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 550);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1000, 50);
            this.panel4.TabIndex = 5;
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 18);
            this.label17.Name = "label17";
            this.label17.Text = "Distribuir:";
            this.txtDistribuir.Location = new System.Drawing.Point(75, 15);
            this.txtDistribuir.Name = "txtDistribuir";
            this.txtDistribuir.Size = new System.Drawing.Size(110, 20);
            this.txtDistribuir.TabIndex = 0;
            this.txtDistribuir.TextChanged += new System.EventHandler(this.txtDistribuir_TextChanged);
            this.btnDistribuir.Location = new System.Drawing.Point(190, 12);
            this.btnDistribuir.Name = "btnDistribuir";
            this.btnDistribuir.Size = new System.Drawing.Size(85, 26);
            this.btnDistribuir.TabIndex = 1;
            this.btnDistribuir.Text = "Distribuir";
            this.btnDistribuir.UseVisualStyleBackColor = true;
            this.btnDistribuir.Click += new System.EventHandler(this.btnDistribuir_Click);
            this.checkbPagarTodo.AutoSize = true;
            this.checkbPagarTodo.Location = new System.Drawing.Point(290, 17);
            this.checkbPagarTodo.Name = "checkbPagarTodo";
            this.checkbPagarTodo.TabIndex = 2;
            this.checkbPagarTodo.Text = "Pagar todo";
            this.checkbPagarTodo.UseVisualStyleBackColor = true;
            this.checkbPagarTodo.CheckedChanged += new System.EventHandler(this.checkbPagarTodo_CheckedChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(390, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Total abonado:";
            this.txtTotalAbonado.Location = new System.Drawing.Point(480, 15);
            this.txtTotalAbonado.Name = "txtTotalAbonado";
            this.txtTotalAbonado.ReadOnly = true;
            this.txtTotalAbonado.Size = new System.Drawing.Size(130, 20);
            this.txtTotalAbonado.TabStop = false;
            this.btmGuardar.Location = new System.Drawing.Point(720, 9);
            this.btmGuardar.Name = "btmGuardar";
            this.btmGuardar.Size = new System.Drawing.Size(110, 32);
            this.btmGuardar.TabIndex = 3;
            this.btmGuardar.Text = "Guardar";
            this.btmGuardar.UseVisualStyleBackColor = true;
            this.btmGuardar.Click += new System.EventHandler(this.btmGuardar_Click);
            this.btnCobrar.Location = new System.Drawing.Point(840, 9);
            this.btnCobrar.Name = "btnCobrar";
            this.btnCobrar.Size = new System.Drawing.Size(140, 32);
            this.btnCobrar.TabIndex = 4;
            this.btnCobrar.Text = "Cobrar";
            this.btnCobrar.UseVisualStyleBackColor = true;
            this.btnCobrar.Click += new System.EventHandler(this.btnCobrar_Click);
            this.textBox1.Location = new System.Drawing.Point(620, 15);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(20, 20);
            this.textBox1.Visible = false;
            this.textBox2.Location = new System.Drawing.Point(645, 15);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(20, 20);
            this.textBox2.Visible = false;
            // 
            // printing
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument2.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument2_PrintPage);
            this.printDocumentPeq.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentPeq_PrintPage);
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // HacerReciboIngreso
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HacerReciboIngreso";
            this.Text = "Recibo de Ingreso";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.EstadoCuenta_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
