namespace Almacen
{
    partial class MostrarDetalleFactura
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Client data at the top, the invoice lines in the middle (the grid gets its columns from
        /// the caller: Compras clones its own, the viewers bind a query), payment and buttons at the
        /// bottom. The cash, change and Cobrar controls start hidden; the payment caller shows them.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelArriba = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.labelCodigo = new System.Windows.Forms.Label();
            this.labelNombre = new System.Windows.Forms.Label();
            this.labelCedulaRNC = new System.Windows.Forms.Label();
            this.labelTelefono = new System.Windows.Forms.Label();
            this.labelDireccion = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbEfectivo = new System.Windows.Forms.RadioButton();
            this.rbTarjeta = new System.Windows.Forms.RadioButton();
            this.rbCheque = new System.Windows.Forms.RadioButton();
            this.rbTransferencia = new System.Windows.Forms.RadioButton();
            this.ckPagoPendiente = new System.Windows.Forms.CheckBox();
            this.checkBoxTipoImpresora = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxTotal = new System.Windows.Forms.TextBox();
            this.labelEfectivo = new System.Windows.Forms.Label();
            this.textBoxEfectivo = new System.Windows.Forms.TextBox();
            this.labelVuelta = new System.Windows.Forms.Label();
            this.textBoxVuelta = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonCobrar = new System.Windows.Forms.Button();
            this.buttonReimprimir = new System.Windows.Forms.Button();
            this.btnConvertir = new System.Windows.Forms.Button();
            this.btnNotac = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDocument2 = new System.Drawing.Printing.PrintDocument();
            this.printDocument3 = new System.Drawing.Printing.PrintDocument();
            this.printDocument4 = new System.Drawing.Printing.PrintDocument();
            this.printDocument5 = new System.Drawing.Printing.PrintDocument();
            this.printDocument6 = new System.Drawing.Printing.PrintDocument();
            this.printDocumentConduce = new System.Drawing.Printing.PrintDocument();
            this.printDocumentConducePeq = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.panelArriba.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelArriba: client
            // 
            this.panelArriba.BackColor = System.Drawing.Color.SteelBlue;
            this.panelArriba.Controls.Add(this.label1);
            this.panelArriba.Controls.Add(this.labelCodigo);
            this.panelArriba.Controls.Add(this.labelNombre);
            this.panelArriba.Controls.Add(this.labelCedulaRNC);
            this.panelArriba.Controls.Add(this.labelTelefono);
            this.panelArriba.Controls.Add(this.labelDireccion);
            this.panelArriba.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelArriba.ForeColor = System.Drawing.Color.White;
            this.panelArriba.Location = new System.Drawing.Point(0, 0);
            this.panelArriba.Name = "panelArriba";
            this.panelArriba.Size = new System.Drawing.Size(820, 90);
            this.panelArriba.TabIndex = 0;
            this.panelArriba.Paint += new System.Windows.Forms.PaintEventHandler(this.panelArriba_Paint);
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(10, 5);
            this.label1.Name = "label1";
            this.label1.Text = "Detalle de factura";
            this.labelCodigo.AutoSize = true;
            this.labelCodigo.Location = new System.Drawing.Point(10, 40);
            this.labelCodigo.Name = "labelCodigo";
            this.labelCodigo.Text = "Cod:";
            this.labelNombre.AutoSize = true;
            this.labelNombre.Location = new System.Drawing.Point(220, 40);
            this.labelNombre.Name = "labelNombre";
            this.labelNombre.Text = "Nomb:";
            this.labelCedulaRNC.AutoSize = true;
            this.labelCedulaRNC.Location = new System.Drawing.Point(10, 65);
            this.labelCedulaRNC.Name = "labelCedulaRNC";
            this.labelCedulaRNC.Text = "RNC o Ced:";
            this.labelTelefono.AutoSize = true;
            this.labelTelefono.Location = new System.Drawing.Point(220, 65);
            this.labelTelefono.Name = "labelTelefono";
            this.labelTelefono.Text = "Tel:";
            this.labelDireccion.AutoSize = true;
            this.labelDireccion.Location = new System.Drawing.Point(430, 65);
            this.labelDireccion.Name = "labelDireccion";
            this.labelDireccion.Text = "Dir:";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 90);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(820, 340);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.TabStop = false;
            // 
            // panel2: payment
            // 
            this.panel2.Controls.Add(this.rbEfectivo);
            this.panel2.Controls.Add(this.rbTarjeta);
            this.panel2.Controls.Add(this.rbCheque);
            this.panel2.Controls.Add(this.rbTransferencia);
            this.panel2.Controls.Add(this.ckPagoPendiente);
            this.panel2.Controls.Add(this.checkBoxTipoImpresora);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.textBoxTotal);
            this.panel2.Controls.Add(this.labelEfectivo);
            this.panel2.Controls.Add(this.textBoxEfectivo);
            this.panel2.Controls.Add(this.labelVuelta);
            this.panel2.Controls.Add(this.textBoxVuelta);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 430);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(820, 80);
            this.panel2.TabIndex = 2;
            this.rbEfectivo.Size = new System.Drawing.Size(100, 24);
            this.rbEfectivo.Checked = true;
            this.rbEfectivo.Location = new System.Drawing.Point(10, 10);
            this.rbEfectivo.Name = "rbEfectivo";
            this.rbEfectivo.TabIndex = 0;
            this.rbEfectivo.TabStop = true;
            this.rbEfectivo.Text = "Efectivo";
            this.rbEfectivo.UseVisualStyleBackColor = true;
            this.rbTarjeta.Size = new System.Drawing.Size(100, 24);
            this.rbTarjeta.Location = new System.Drawing.Point(115, 10);
            this.rbTarjeta.Name = "rbTarjeta";
            this.rbTarjeta.TabIndex = 1;
            this.rbTarjeta.Text = "Tarjeta";
            this.rbTarjeta.UseVisualStyleBackColor = true;
            this.rbCheque.Size = new System.Drawing.Size(100, 24);
            this.rbCheque.Location = new System.Drawing.Point(220, 10);
            this.rbCheque.Name = "rbCheque";
            this.rbCheque.TabIndex = 2;
            this.rbCheque.Text = "Cheque";
            this.rbCheque.UseVisualStyleBackColor = true;
            this.rbTransferencia.Size = new System.Drawing.Size(130, 24);
            this.rbTransferencia.Location = new System.Drawing.Point(325, 10);
            this.rbTransferencia.Name = "rbTransferencia";
            this.rbTransferencia.TabIndex = 3;
            this.rbTransferencia.Text = "Transferencia";
            this.rbTransferencia.UseVisualStyleBackColor = true;
            this.ckPagoPendiente.Size = new System.Drawing.Size(140, 24);
            this.ckPagoPendiente.Location = new System.Drawing.Point(470, 10);
            this.ckPagoPendiente.Name = "ckPagoPendiente";
            this.ckPagoPendiente.TabIndex = 4;
            this.ckPagoPendiente.Text = "Pago pendiente";
            this.ckPagoPendiente.UseVisualStyleBackColor = true;
            this.ckPagoPendiente.CheckedChanged += new System.EventHandler(this.ckPagoPendiente_CheckedChanged);
            this.checkBoxTipoImpresora.Size = new System.Drawing.Size(140, 24);
            this.checkBoxTipoImpresora.Location = new System.Drawing.Point(620, 10);
            this.checkBoxTipoImpresora.Name = "checkBoxTipoImpresora";
            this.checkBoxTipoImpresora.TabIndex = 5;
            this.checkBoxTipoImpresora.Text = "Imp. Matricial";
            this.checkBoxTipoImpresora.UseVisualStyleBackColor = true;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(10, 46);
            this.label2.Name = "label2";
            this.label2.Text = "Total:";
            this.textBoxTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.textBoxTotal.Location = new System.Drawing.Point(70, 42);
            this.textBoxTotal.Name = "textBoxTotal";
            this.textBoxTotal.ReadOnly = true;
            this.textBoxTotal.Size = new System.Drawing.Size(170, 26);
            this.textBoxTotal.TabStop = false;
            this.labelEfectivo.AutoSize = true;
            this.labelEfectivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelEfectivo.Location = new System.Drawing.Point(260, 46);
            this.labelEfectivo.Name = "labelEfectivo";
            this.labelEfectivo.Text = "Efectivo:";
            this.labelEfectivo.Visible = false;
            this.textBoxEfectivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.textBoxEfectivo.Location = new System.Drawing.Point(345, 42);
            this.textBoxEfectivo.Name = "textBoxEfectivo";
            this.textBoxEfectivo.Size = new System.Drawing.Size(150, 26);
            this.textBoxEfectivo.TabIndex = 6;
            this.textBoxEfectivo.Visible = false;
            this.textBoxEfectivo.TextChanged += new System.EventHandler(this.textBoxEfectivo_TextChanged);
            this.textBoxEfectivo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEfectivo_KeyPress);
            this.labelVuelta.AutoSize = true;
            this.labelVuelta.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelVuelta.Location = new System.Drawing.Point(515, 46);
            this.labelVuelta.Name = "labelVuelta";
            this.labelVuelta.Text = "Vuelta:";
            this.labelVuelta.Visible = false;
            this.textBoxVuelta.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.textBoxVuelta.Location = new System.Drawing.Point(590, 42);
            this.textBoxVuelta.Name = "textBoxVuelta";
            this.textBoxVuelta.ReadOnly = true;
            this.textBoxVuelta.Size = new System.Drawing.Size(150, 26);
            this.textBoxVuelta.TabStop = false;
            this.textBoxVuelta.Text = "0";
            this.textBoxVuelta.Visible = false;
            this.textBoxVuelta.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // panel3: buttons
            // 
            this.panel3.Controls.Add(this.buttonCobrar);
            this.panel3.Controls.Add(this.buttonReimprimir);
            this.panel3.Controls.Add(this.btnConvertir);
            this.panel3.Controls.Add(this.btnNotac);
            this.panel3.Controls.Add(this.btnCancelar);
            this.panel3.Controls.Add(this.textBox1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 510);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(820, 50);
            this.panel3.TabIndex = 3;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            this.buttonCobrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.buttonCobrar.Location = new System.Drawing.Point(10, 8);
            this.buttonCobrar.Name = "buttonCobrar";
            this.buttonCobrar.Size = new System.Drawing.Size(140, 34);
            this.buttonCobrar.TabIndex = 0;
            this.buttonCobrar.Text = "Cobrar";
            this.buttonCobrar.UseVisualStyleBackColor = true;
            this.buttonCobrar.Visible = false;
            this.buttonCobrar.Click += new System.EventHandler(this.buttonCobrar_Click);
            this.buttonReimprimir.Location = new System.Drawing.Point(160, 8);
            this.buttonReimprimir.Name = "buttonReimprimir";
            this.buttonReimprimir.Size = new System.Drawing.Size(120, 34);
            this.buttonReimprimir.TabIndex = 1;
            this.buttonReimprimir.Text = "Reimprimir";
            this.buttonReimprimir.UseVisualStyleBackColor = true;
            this.buttonReimprimir.Visible = false;
            this.buttonReimprimir.Click += new System.EventHandler(this.buttonReimprimir_Click);
            this.btnConvertir.Location = new System.Drawing.Point(290, 8);
            this.btnConvertir.Name = "btnConvertir";
            this.btnConvertir.Size = new System.Drawing.Size(120, 34);
            this.btnConvertir.TabIndex = 2;
            this.btnConvertir.Text = "Convertir";
            this.btnConvertir.UseVisualStyleBackColor = true;
            this.btnConvertir.Click += new System.EventHandler(this.btnConvertir_Click);
            this.btnNotac.Location = new System.Drawing.Point(420, 8);
            this.btnNotac.Name = "btnNotac";
            this.btnNotac.Size = new System.Drawing.Size(120, 34);
            this.btnNotac.TabIndex = 3;
            this.btnNotac.Text = "Nota de crédito";
            this.btnNotac.UseVisualStyleBackColor = true;
            this.btnNotac.Click += new System.EventHandler(this.btnNotac_Click);
            this.btnCancelar.Location = new System.Drawing.Point(690, 8);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(120, 34);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            this.textBox1.Location = new System.Drawing.Point(560, 15);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(20, 20);
            this.textBox1.Visible = false;
            // 
            // printing: 1 dot-matrix sale, 2 receipt sale, 3 dot-matrix purchase, 6 receipt purchase,
            // Conduce/ConducePeq delivery note; 4 and 5 have no page handler
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument2.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument2_PrintPage);
            this.printDocument3.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument3_PrintPage);
            this.printDocument6.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument6_PrintPage);
            this.printDocumentConduce.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentConduce_PrintPage);
            this.printDocumentConducePeq.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentConducePeq_PrintPage);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(700, 800);
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            this.printPreviewDialog1.Load += new System.EventHandler(this.printPreviewDialog1_Load);
            // 
            // MostrarDetalleFactura
            // 
            this.AcceptButton = this.buttonCobrar;
            this.ClientSize = new System.Drawing.Size(820, 560);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelArriba);
            this.Name = "MostrarDetalleFactura";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Detalle de factura";
            this.Load += new System.EventHandler(this.MostrarDetalleFactura_Load);
            this.panelArriba.ResumeLayout(false);
            this.panelArriba.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
