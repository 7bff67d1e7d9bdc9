/*
 * Shows the active employees from the empleados table (every row except id 1 and those whose
 * estado is 'Cancelado') in a grid, lets the user set a per-employee deduction, and prints a
 * half-month payroll sheet. Cargar fills the grid and then calls CargarDeuda to total it, and the
 * grid's click handler saves a descuento and reloads. The report button prints or previews the
 * sheet, then moves every pending descuento into deuda and reloads. The PrintPage handler keeps
 * iniciarDesde and CuncurrentY between calls so the rows can be split across pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using MySqlConnector;


namespace Almacen
{
    public class Nomina : Form
    {
        private DataGridView dataGridView1;
        private Panel panel1;
        private Label label1;
        private Button buttonReporte;
        private PrintDocument printDocument1;
        private PrintDialog printDialog1;
        private PrintPreviewDialog printPreviewDialog1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewButtonColumn Column7;
        private Panel panel2;
        private Label label2;

        /// <summary>
        /// Shared connection for Cargar, the deduction update and the post-report update; commands
        /// open and close it around each ExecuteNonQuery.
        /// </summary>
        MySqlConnection MySqlConnection1 = new MySqlConnection(ConexionDB.obtenerConexion());
        int itemperpage = 0;
        /// <summary>
        /// Vertical drawing position on the current page, carried across PrintPage calls.
        /// </summary>
        int CuncurrentY = 0;
        /// <summary>
        /// Index of the first employee row to draw on the next page; 0 means a fresh report, which
        /// also triggers the company header block.
        /// </summary>
        int iniciarDesde = 0;
        private System.ComponentModel.IContainer components = null;
        public Nomina()
        {
            InitializeComponent();
        }

        private void Nomina_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resets the pagination state so a repeated report starts again at row 0 with the header.
        /// </summary>
        private void buttonReporte_Click(object sender, EventArgs e)
        {
            itemperpage = 0;
            CuncurrentY = 0;
            iniciarDesde = 0;
            printPreviewDialog1.Document = printDocument1;
            printPreviewDialog1.WindowState = FormWindowState.Maximized;
            // The value "Virtual" selects the on-screen preview; any other value is used as the
            // printer name and printed with no preview.
            if (ConfigurarImpresora.Matricial != "Virtual")
            {
                printDocument1.PrinterSettings.PrinterName = ConfigurarImpresora.Matricial;
                printDocument1.Print();
            }
            else
            {
                printPreviewDialog1.ShowDialog();
            }
            // Closing first puts the shared connection in a known closed state before Open.
            MySqlConnection1.Close();
            MySqlCommand Comando = new MySqlCommand();
            // No WHERE clause, so every employee row is affected; for example deuda 500 with
            // descuento 100 becomes deuda 400 and descuento 0. This runs after printing, so the
            // sheet shows the deduction before it is applied.
            Comando.CommandText = " UPDATE empleados SET deuda = (deuda- descuento),  descuento = 0 ";
            Comando.CommandType = CommandType.Text;
            Comando.Connection = (MySqlConnection1);
            MySqlConnection1.Open();
            Comando.ExecuteNonQuery();
            MySqlConnection1.Close();
            // Reloads the grid so the new deuda values and the cleared deductions are shown.
            Cargar();
            FuncionesPropias.InsertarRegistro(0,"Reporte nomina",  "Reporte nomina");
        }

        /// <summary>
        /// Called once per page; it returns early with HasMorePages set when the page is full and
        /// resumes from iniciarDesde on the next call.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e1)
        {

           
            
            Font Letra = new Font("Times New Roman", 9);
            SolidBrush brush = new SolidBrush(Color.Black);
            // A local connection that hides the field of the same name, used only by the adapters
            // in this handler.
            MySqlConnection MySqlConnection1 = new MySqlConnection(ConexionDB.obtenerConexion());

            Font Fuente = new Font("Times New Roman", 14);
            StringFormat centro = new StringFormat();
            centro.Alignment = StringAlignment.Center;
            
            // Width of the centred header box, which starts at xInicial 50 and so spans x 50 to
            // 810.
            int ancho = 760;

         

            float m = 50, xInicial = 50;
            // Only the first page draws the company data, the title and the date.
            if (iniciarDesde == 0)
            {
                CuncurrentY = 0;
                MySqlDataAdapter adapter = new MySqlDataAdapter(" SELECT * FROM datosempresa ", MySqlConnection1);
                DataSet DataSet1 = new DataSet();
                adapter.Fill(DataSet1);
                // Uses the first row of datosempresa and its first four columns in order; an empty
                // table throws here.
                string EncabesadoDatosEmpresa = DataSet1.Tables[0].Rows[0][0].ToString();
                string EncabesadoDatosEmpresa2 = DataSet1.Tables[0].Rows[0][1].ToString();
                string EncabesadoDatosEmpresa3 = "Tel: " + DataSet1.Tables[0].Rows[0][2].ToString();
                string EncabesadoDatosEmpresa4 = "RCN: " + DataSet1.Tables[0].Rows[0][3].ToString();
               
                CuncurrentY += 20;
                float alto = e1.Graphics.MeasureString(EncabesadoDatosEmpresa, Fuente, ancho, centro).Height;
                RectangleF de = new RectangleF(xInicial, CuncurrentY, ancho, alto);
                e1.Graphics.DrawString(EncabesadoDatosEmpresa, Fuente, Brushes.Black, de, centro);
                CuncurrentY += 20;
                alto = e1.Graphics.MeasureString(EncabesadoDatosEmpresa2, Fuente, ancho, centro).Height;
                de = new RectangleF(xInicial, CuncurrentY, ancho, alto);
                e1.Graphics.DrawString(EncabesadoDatosEmpresa2, Fuente, Brushes.Black, de, centro);
                CuncurrentY += 25;
                alto = e1.Graphics.MeasureString(EncabesadoDatosEmpresa3, Letra, ancho, centro).Height;
                de = new RectangleF(xInicial, CuncurrentY, ancho, alto);
                e1.Graphics.DrawString(EncabesadoDatosEmpresa3, Letra, Brushes.Black, de, centro);
                CuncurrentY += 20;
                alto = e1.Graphics.MeasureString(EncabesadoDatosEmpresa4, Letra, ancho, centro).Height;
                de = new RectangleF(xInicial, CuncurrentY, ancho, alto);
                e1.Graphics.DrawString(EncabesadoDatosEmpresa4, Letra, Brushes.Black, de, centro);

                CuncurrentY += 40;
                // Near for the title and then Far for the date puts both on the same line, at the
                // left and right edges of the box.
                centro.Alignment = StringAlignment.Near;
                alto = e1.Graphics.MeasureString("Pago de Nomina Quincenal", Fuente, ancho, centro).Height;
                de = new RectangleF(xInicial, CuncurrentY, ancho, alto);
                e1.Graphics.DrawString("Pago de Nomina Quincenal", Fuente, Brushes.Black, de, centro);
                centro.Alignment = StringAlignment.Far;

                // The date comes from the database server's clock, not the local machine.
                MySqlDataAdapter adapter2 = new MySqlDataAdapter(" SELECT NOW()", MySqlConnection1);
                DataSet DataSet2 = new DataSet();
                adapter2.Fill(DataSet2);
                alto = e1.Graphics.MeasureString("Fecha: " + DataSet2.Tables[0].Rows[0][0].ToString(), Fuente, ancho, centro).Height;
                de = new RectangleF(xInicial, CuncurrentY, ancho, alto);
                e1.Graphics.DrawString("Fecha: " + DataSet2.Tables[0].Rows[0][0].ToString(), Fuente, Brushes.Black, de, centro);

                CuncurrentY += 40;


            }

            // Re-queried on every page with the same filter and column order as Cargar; index 5 is
            // the half-month salary (sueldo/2) and index 6 is the deduction.
            MySqlDataAdapter adapter3 = new MySqlDataAdapter(" SELECT id, CONCAT (nombre ,' ',  apellido) AS Nombre " +
                " ,cargo,FORMAT(sueldo, 2) AS Sueldo, FORMAT(deuda, 2) AS Deuda, FORMAT((sueldo/2), 2) " +
                " AS 'Salario Quincenal',FORMAT(Descuento, 2) AS Descuento FROM empleados  " +
                " WHERE id <>1 and estado<>'Cancelado'", MySqlConnection1);
            DataSet DataSet = new DataSet();
            adapter3.Fill(DataSet);

            // A turquoise band behind the column titles, drawn on every page because it sits
            // outside the header block.
            Pen p = new Pen(Color.Turquoise, 15);
            Rectangle r = new Rectangle(0, CuncurrentY, 1000, 10);
            e1.Graphics.DrawRectangle(p, r);

            e1.Graphics.DrawString("Nombre", Letra, Brushes.Black, 50, CuncurrentY);
            e1.Graphics.DrawString("Cargo", Letra, Brushes.Black, 250, CuncurrentY);
            e1.Graphics.DrawString("Sueldo", Letra, Brushes.Black, 330, CuncurrentY);
            e1.Graphics.DrawString("Descuento", Letra, Brushes.Black, 400, CuncurrentY);
            e1.Graphics.DrawString("Sal. Quincenal", Letra, Brushes.Black, 500, CuncurrentY);
            e1.Graphics.DrawString("Tot. Cobrado", Letra, Brushes.Black, 600, CuncurrentY);
            e1.Graphics.DrawString("Firma", Letra, Brushes.Black, 700, CuncurrentY);

            CuncurrentY += 35;

            // Starts from the row saved by the previous page, or from 0.
            for (int h = iniciarDesde; h < DataSet.Tables[0].Rows.Count; h++)
            {

                // Rows are drawn while the position is under 1000. Otherwise the current index is
                // saved, the next page is requested, and that page starts at y 40 without the
                // company header.
                if (CuncurrentY < 1000)
                {
                    // Leaving 0 here while rows still fit means a finished report leaves the state
                    // ready for the next one.
                    iniciarDesde = 0;
                    e1.HasMorePages = false;

                }
                else
                {
                    iniciarDesde = h;
                    e1.HasMorePages = true;
                    CuncurrentY = 40;
                    return;
                }

                // Cell borders whose left edges match the x positions of the column titles; each
                // cell is 30 high, starting 10 above the text.
                p = new Pen(Color.Black, 1);
                r = new Rectangle(50, CuncurrentY - 10, 200, 30);
                e1.Graphics.DrawRectangle(p, r);


                p = new Pen(Color.Black, 1);
                r = new Rectangle(250, CuncurrentY - 10, 80, 30);
                e1.Graphics.DrawRectangle(p, r);

                p = new Pen(Color.Black, 1);
                r = new Rectangle(330, CuncurrentY - 10, 70, 30);
                e1.Graphics.DrawRectangle(p, r);


                p = new Pen(Color.Black, 1);
                r = new Rectangle(400, CuncurrentY - 10, 100, 30);
                e1.Graphics.DrawRectangle(p, r);

                p = new Pen(Color.Black, 1);
                r = new Rectangle(500, CuncurrentY - 10, 100, 30);
                e1.Graphics.DrawRectangle(p, r);


                p = new Pen(Color.Black, 1);
                r = new Rectangle(600, CuncurrentY - 10, 100, 30);
                e1.Graphics.DrawRectangle(p, r);


                p = new Pen(Color.Black, 1);
                r = new Rectangle(700, CuncurrentY - 10, 120, 30);
                e1.Graphics.DrawRectangle(p, r);
          
                //  Nombre
                if (DataSet.Tables[0].Rows[h][1].ToString().Length < 18)
                {
                    // Names shorter than 18 characters are drawn whole; longer ones are cut to
                    // their first 18.
                    e1.Graphics.DrawString(DataSet.Tables[0].Rows[h][1].ToString(), Letra, Brushes.Black, 50, CuncurrentY);
                }
                else
                {
                    e1.Graphics.DrawString(DataSet.Tables[0].Rows[h][1].ToString().Substring(0, 18), Letra, Brushes.Black, 50, CuncurrentY);
                }

              
                // Cargo

                if (DataSet.Tables[0].Rows[h][2].ToString().Length < 15)
                {
                    // A cargo shorter than 15 characters is drawn whole; a longer one is cut to
                    // its first 8.
                    e1.Graphics.DrawString(DataSet.Tables[0].Rows[h][2].ToString(), Letra, Brushes.Black, 250, CuncurrentY);
                }
                else
                {
                    e1.Graphics.DrawString(DataSet.Tables[0].Rows[h][2].ToString().Substring(0, 8), Letra, Brushes.Black, 250, CuncurrentY);
                }


                // The Descuento title sits at x 400 and Sal. Quincenal at 500, so index 6 is drawn
                // before index 5.
                e1.Graphics.DrawString(DataSet.Tables[0].Rows[h][3].ToString(), Letra, Brushes.Black, 330, CuncurrentY);
                e1.Graphics.DrawString(DataSet.Tables[0].Rows[h][6].ToString(), Letra, Brushes.Black, 400, CuncurrentY);
                e1.Graphics.DrawString(DataSet.Tables[0].Rows[h][5].ToString(), Letra, Brushes.Black, 500, CuncurrentY);

                // Amount collected is the half-month salary minus the deduction: sueldo 1000 gives
                // 500.00, and with descuento 100.00 this prints 400 in the current culture's
                // currency format.
                e1.Graphics.DrawString((float.Parse(DataSet.Tables[0].Rows[h][5].ToString()) - (float.Parse(DataSet.Tables[0].Rows[h][6].ToString()))).ToString("C"), Letra, Brushes.Black, 600, CuncurrentY);
                





                CuncurrentY += 30;

                // After the last employee row, a signature line and its caption are drawn below
                // the table.
                if (h == DataSet.Tables[0].Rows.Count - 1)
                {
                    centro.Alignment = StringAlignment.Center;
                    CuncurrentY += 40;
                    float alto = e1.Graphics.MeasureString("___________________________", Fuente, ancho, centro).Height;
                    RectangleF de = new RectangleF(xInicial, CuncurrentY, ancho, alto);
                    e1.Graphics.DrawString("___________________________", Fuente, Brushes.Black, de, centro);
                    CuncurrentY += 20;
                    alto = e1.Graphics.MeasureString("Firma del Administrador", Fuente, ancho, centro).Height;
                    de = new RectangleF(xInicial, CuncurrentY, ancho, alto);
                    e1.Graphics.DrawString("Firma del Administrador", Fuente, Brushes.Black, de, centro);
                }


            }

        }

        /// <summary>
        /// Clearing the grid first stops rows from piling up on reload. The seven query columns
        /// fill the seven grid columns in order, so the Descuento value becomes the text of the
        /// Descontar button cell.
        /// </summary>
        public void Cargar()
        {
            MySqlDataAdapter adapter2 = new MySqlDataAdapter(" " +
               "    SELECT id, CONCAT (nombre ,' ',  apellido) AS Nombre " +
               "  ,cargo,FORMAT(sueldo, 2) AS Sueldo, FORMAT(deuda, 2) AS Deuda, " +
               "   FORMAT((sueldo/2), 2) AS 'Salario Quincenal',FORMAT(Descuento, 2) AS Descuento " +
               " FROM empleados  WHERE id <>1 and estado<>'Cancelado'", MySqlConnection1);
            DataSet DataSet2 = new DataSet();
            adapter2.Fill(DataSet2);
            dataGridView1.Rows.Clear();

            for (int x = 0; x < DataSet2.Tables[0].Rows.Count; x++)
            {

                dataGridView1.Rows.Add(DataSet2.Tables[0].Rows[x][0].ToString(), DataSet2.Tables[0].Rows[x][1].ToString(),
                    DataSet2.Tables[0].Rows[x][2].ToString(), DataSet2.Tables[0].Rows[x][3].ToString(),
                    DataSet2.Tables[0].Rows[x][4].ToString(), DataSet2.Tables[0].Rows[x][5].ToString(),
                    DataSet2.Tables[0].Rows[x][6].ToString());


            }
            // The id column stays in the grid but is hidden; the click handler still reads it from
            // cell 0.
            dataGridView1.Columns[0].Visible = false;

            // Must run after the grid is filled, because the total is read from the grid's cells.
            CargarDeuda();
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 6 is the Descontar button column; clicks on other cells do nothing.
            if (dataGridView1.CurrentCell.ColumnIndex == 6)
            {
                DescuentoNomina Descuentonomina = new DescuentoNomina();
                // Passes the employee's current deuda from cell 4 to the dialog.
                Descuentonomina.deuda = float.Parse(dataGridView1.CurrentRow.Cells[4].Value.ToString());
                if (Descuentonomina.ShowDialog() == DialogResult.OK)
                {


                    MySqlCommand Comando = new MySqlCommand();
                    Comando.CommandText = " UPDATE empleados SET descuento = @descuento WHERE id = @id";
                    // Only descuento is stored here; deuda is reduced later, when the report is
                    // made.
                    Comando.Parameters.AddWithValue("@descuento", float.Parse(Descuentonomina.textBoxCantidad.Text));
                    // The employee id comes from the hidden first column of the selected row.
                    Comando.Parameters.AddWithValue("@id", dataGridView1.CurrentRow.Cells[0].Value.ToString());
                    Comando.CommandType = CommandType.Text;
                    Comando.Connection = (MySqlConnection1);
                    MySqlConnection1.Open();
                    Comando.ExecuteNonQuery();
                    MySqlConnection1.Close();
                    // Reloads the grid so the new deduction shows on the button and the total is
                    // recalculated.
                    Cargar();
                }

            }

        }
        
        /// <summary>
        /// Adds up cell 3, the monthly Sueldo column, of every grid row; for example rows of 800.00
        /// and 1200.00 give 2000, which is passed to PonerComa for the footer label.
        /// </summary>
        public void CargarDeuda()
        {
            float deuda = 0;
            for (int x = 0; x < dataGridView1.RowCount; x++)
            {

                deuda = deuda + float.Parse(dataGridView1.Rows[x].Cells[3].Value.ToString());

            }
            label2.Text = "Total en Nomina Mensual: " + FuncionesPropias.PonerComa(deuda.ToString());
        }


        #region Designer
        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with its seven columns, the header and footer panels, the report button
        /// and the print components. It also wires CellClick, the button's Click, PrintPage and
        /// Load to this form's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridView1SelectionGridViewCellStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Nomina));
            dataGridView1 = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            Column4 = new DataGridViewTextBoxColumn();
            Column5 = new DataGridViewTextBoxColumn();
            Column6 = new DataGridViewTextBoxColumn();
            Column7 = new DataGridViewButtonColumn();
            panel1 = new Panel();
            label1 = new Label();
            buttonReporte = new Button();
            printDocument1 = new PrintDocument();
            printDialog1 = new PrintDialog();
            printPreviewDialog1 = new PrintPreviewDialog();
            panel2 = new Panel();
            label2 = new Label();
            ((ISupportInitialize)dataGridView1).BeginInit();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.BackgroundColor = Color.White;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { Column1, Column2, Column3, Column4, Column5, Column6, Column7 });
            dataGridView1SelectionGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1SelectionGridViewCellStyle.BackColor = SystemColors.Window;
            dataGridView1SelectionGridViewCellStyle.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point);
            dataGridView1SelectionGridViewCellStyle.ForeColor = SystemColors.ControlText;
            dataGridView1SelectionGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridView1SelectionGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            dataGridView1SelectionGridViewCellStyle.WrapMode = DataGridViewTriState.False;
            dataGridView1.DefaultCellStyle = dataGridView1SelectionGridViewCellStyle;
            dataGridView1.Location = new Point(15, 134);
            dataGridView1.Margin = new Padding(4, 3, 4, 3);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowTemplate.Height = 30;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(1141, 456);
            dataGridView1.TabIndex = 0;
            dataGridView1.CellClick += new DataGridViewCellEventHandler(dataGridView1_CellClick);
            // 
            // Column1
            // 
            Column1.HeaderText = "id";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            // 
            // Column2
            // 
            Column2.HeaderText = "Nombre";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            // 
            // Column3
            // 
            Column3.HeaderText = "Cargo";
            Column3.Name = "Column3";
            Column3.ReadOnly = true;
            // 
            // Column4
            // 
            Column4.HeaderText = "Sueldo Mensual";
            Column4.Name = "Column4";
            Column4.ReadOnly = true;
            // 
            // Column5
            // 
            Column5.HeaderText = "Deuda";
            Column5.Name = "Column5";
            Column5.ReadOnly = true;
            // 
            // Column6
            // 
            Column6.HeaderText = "Salario Quincenal";
            Column6.Name = "Column6";
            Column6.ReadOnly = true;
            // 
            // Column7
            // 
            Column7.HeaderText = "Descontar";
            Column7.Name = "Column7";
            Column7.ReadOnly = true;
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.ControlDarkDark;
            panel1.Controls.Add(label1);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(4, 3, 4, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(1195, 77);
            panel1.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 21.75F, FontStyle.Bold, GraphicsUnit.Point);
            label1.ForeColor = Color.White;
            label1.Location = new Point(4, 10);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(127, 40);
            label1.TabIndex = 13;
            label1.Text = "Nomina";
            // 
            // buttonReporte
            // 
            buttonReporte.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);
            buttonReporte.Location = new Point(15, 85);
            buttonReporte.Margin = new Padding(4, 3, 4, 3);
            buttonReporte.Name = "buttonReporte";
            buttonReporte.Size = new Size(166, 42);
            buttonReporte.TabIndex = 2;
            buttonReporte.Text = "Hacer Reporte";
            buttonReporte.UseVisualStyleBackColor = true;
            buttonReporte.Click += new EventHandler(buttonReporte_Click);
            // 
            // printDocument1
            // 
            printDocument1.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
            // 
            // printDialog1
            // 
            printDialog1.UseEXDialog = true;
            // 
            // printPreviewDialog1
            // 
            printPreviewDialog1.AutoScrollMargin = new Size(0, 0);
            printPreviewDialog1.AutoScrollMinSize = new Size(0, 0);
            printPreviewDialog1.ClientSize = new Size(400, 300);
            printPreviewDialog1.Enabled = true;
            printPreviewDialog1.Icon = ((Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            printPreviewDialog1.Name = "printPreviewDialog1";
            printPreviewDialog1.Visible = false;
            // 
            // panel2
            // 
            panel2.BackColor = SystemColors.ControlDarkDark;
            panel2.Controls.Add(label2);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new Point(0, 600);
            panel2.Margin = new Padding(4, 3, 4, 3);
            panel2.Name = "panel2";
            panel2.Size = new Size(1195, 65);
            panel2.TabIndex = 94;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Dock = DockStyle.Top;
            label2.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point);
            label2.ForeColor = Color.White;
            label2.Location = new Point(0, 0);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(344, 31);
            label2.TabIndex = 12;
            label2.Text = "Total en Nomina Mensual";
            // 
            // Nomina
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(1195, 665);
            Controls.Add(panel2);
            Controls.Add(buttonReporte);
            Controls.Add(panel1);
            Controls.Add(dataGridView1);
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(4, 3, 4, 3);
            Name = "Nomina";
            Text = "Nomina";
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(Nomina_Load);
            ((ISupportInitialize)dataGridView1).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);

        }


        #endregion
    }
}
