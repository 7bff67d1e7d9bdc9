/*
 * Builds a printable invoice report from a MySQL database, filtered by the period, date range,
 * customer and invoice type chosen on the form. The VER click handler turns those choices into SQL
 * fragment fields and parameter value fields, then opens a print preview. The PrintPage handler
 * appends the fragments to its queries, binds the values through AgregarParametros, and draws a
 * header, one line per invoice and a totals block. The row index, the page row count and the
 * vertical position are fields shared across PrintPage calls, so they must be reset before each
 * preview. The period and month combo handlers enable the inputs each mode needs and fill the day
 * list from the database.
 */
using MySqlConnector;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Image = System.Drawing.Image;




namespace Almacen
{
    public partial class VerReporte : Form
    {
        public VerReporte()
        {
            // Creates the controls and wires every event handler used below, including PrintPage
            // and the two combo handlers.
            InitializeComponent();
        }




        private void VerReporte_Load(object sender, EventArgs e)
        {

        }


        #region REPORTE






        private void button1_Click(object sender, EventArgs e)
        {

            if (comboBoxUsuario.Text == "Todos")
            {
                Usuario = "";
            }
            else
            {
                Usuario = "  AND usuarios.id = @usuario ";
                IdUsuario = comboBoxUsuario.Text.Substring(2);

            }



            try
            {

                // The text is copied into fields because AgregarParametros and PrintPage read
                // these fields, not the controls.
                Fecha1 = textBoxfecha1.Text;
                Fecha2 = textBoxfecha2.Text;
                Ano = textBoxAno.Text;



                MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion());
                // If this query throws, control jumps to the outer catch, which shows "Fecha no
                // valida", and no preview opens.
                MySqlDataAdapter cone = new MySqlDataAdapter("  SELECT (Factura.codigo+'-'+CAST (factura.IDFactura  as varchar(50))) as 'Codigo',   NCF,        FechaFactura AS 'Fecha' , usuarios.Nombre, usuarios.Cedula, TipoFactura ,Itbis,Factura.descuento,     factura.Total   FROM factura , usuarios WHERE  factura.IDusuario  =  usuarios.id   AND  factura.FechaFactura >= @fecha1  AND  factura.FechaFactura <= @fecha2  ORDER BY usuarios.Nombre , Codigo,factura.IDFactura,NCF,FechaFactura,Cedula,TipoFactura,Itbis,descuento,Total", conexion);
                AgregarParametros(cone);
                DataSet dt = new DataSet();
                cone.Fill(dt);



              



                // The range filter applies only when both boxes hold text. The boxes are editable
                // only in "Fecha Desde y Hasta" mode, and the period handler clears them in every
                // other mode.
                if (textBoxfecha1.Text != "" && textBoxfecha2.Text != "")
                {

                   

                    IntervaloTiempo = "  AND  factura.FechaFactura >= @fecha1  AND  factura.FechaFactura <= @fecha2   ";
                }


                else
                {

                    IntervaloTiempo = "";
                }


                // Periodo is reset on every click. The Dia, Mes and Año filters compare against
                // NOW() on the database server, so "Mes" means the server's current month of its
                // current year.
                Periodo = "";

                if (comboBoxPeriodo.Text == "Dia")
                {
                    Periodo = "  AND   DAY( factura.FechaFactura) = DAY(NOW())  AND   MONTH( factura.FechaFactura) = MONTH(NOW())  AND   YEAR( factura.FechaFactura) = YEAR(NOW())   ";
                }

                if (comboBoxPeriodo.Text == "Mes")
                {
                    Periodo = "  AND   MONTH( factura.FechaFactura) = MONTH(NOW())  AND   YEAR( factura.FechaFactura) = YEAR(NOW())   ";
                }


                if (comboBoxPeriodo.Text == "Año")
                {
                    Periodo = "  AND   YEAR( factura.FechaFactura) = YEAR(NOW())   ";
                }




                // TipoFactura is reassigned only when the text matches one of the three items.
                // With nothing selected it keeps the value from the previous click, which starts
                // as "".
                if (comboBoxTipoFact.Text == "Todas")
                {
                    TipoFactura = "";
                }

                if (comboBoxTipoFact.Text == "Contado")
                {
                    TipoFactura = " AND  factura.TipoFactura = 'Contado' ";
                }


                if (comboBoxTipoFact.Text == "Credito")
                {
                    TipoFactura = " AND  factura.TipoFactura = 'Credito' ";
                }






                // Only the "Fecha Personalizada" check below can clear this flag, and a cleared
                // flag skips the preview.
                bool correcto = true;
                if (comboBoxPeriodo.Text == "Fecha Personalizada")
                {
                    try
                    {


                        // Runs a probe query with @ano bound. Any exception it raises marks the
                        // input invalid.
                        MySqlDataAdapter confe2 = new MySqlDataAdapter(" select YEAR(@ano)", conexion);
                        AgregarParametros(confe2);
                        DataSet dt2 = new DataSet();
                        confe2.Fill(dt2);


                    }
                    catch
                    {
                        correcto = false;
                        MessageBox.Show("Fecha invalida");
                    }


                    // The filters read only MONTH(@fechaMes) and DAY(@fechaDia). Month "3" gives
                    // "2016-3-1", and MONTH returns 3. Day "30" gives "2016-1-30", and DAY returns
                    // 30. Because January has 31 days, every day from 1 to 31 makes a valid date.
                    FechaMes = "2016-" + comboBoxMes.Text + "-1";
                    FechaDia = "2016-1-" + comboBoxDia.Text;


                    if (comboBoxMes.Text == "Todos")
                    {

                        IntervaloTiempo = " AND YEAR( factura.FechaFactura) = @ano";
                    }
                    else
                    {
                        if (comboBoxDia.Text == "Todos")
                        {
                            IntervaloTiempo = "AND YEAR( factura.FechaFactura) =@ano AND MONTH( factura.FechaFactura) = MONTH(@fechaMes) ";

                        }
                        else

                        {
                            IntervaloTiempo = "AND YEAR( factura.FechaFactura) =@ano AND MONTH( factura.FechaFactura) = MONTH(@fechaMes) AND DAY( factura.FechaFactura) = DAY(@fechaDia) ";
                        }





                    }

                }









                if (correcto)
                {






                    // PrintPage resumes from x and draws the header only when x is 0. Without this
                    // reset, a second VER click would continue after the previous report's last
                    // row.
                    itemperpage = 0;
                    CuncurrentY = 0;
                    x = 0;



                    printPreviewDialog1.Document = printDocument1;
                    printPreviewDialog1.WindowState = FormWindowState.Maximized;

                    // Showing the preview renders printDocument1, which raises
                    // printDocument1_PrintPage once per page.
                    printPreviewDialog1.ShowDialog();



                }




            }
            catch
            {

                MessageBox.Show("Fecha no valida");
            }





        }


        /// <summary>
        /// Binds all six names on every call, whatever the query text references. The values are
        /// the string fields, so they must be assigned before this runs.
        /// </summary>
        private void AgregarParametros(MySqlDataAdapter adaptador)
        {
            adaptador.SelectCommand.Parameters.AddWithValue("@fecha1", Fecha1);
            adaptador.SelectCommand.Parameters.AddWithValue("@fecha2", Fecha2);
            adaptador.SelectCommand.Parameters.AddWithValue("@ano", Ano);
            adaptador.SelectCommand.Parameters.AddWithValue("@fechaMes", FechaMes);
            adaptador.SelectCommand.Parameters.AddWithValue("@fechaDia", FechaDia);
            adaptador.SelectCommand.Parameters.AddWithValue("@usuario", IdUsuario);
        }



        private string lineaNoFactura = "\n\n\n\n\nNo Factura\n";
        private string lineFechaFactura = "\n\n\n\n\nFech. Factura\n";
        private string lineFechaLimite = "\n\n\n\n\nFech. Vencimiento\n";
        private string lineDeuda = "\n\n\n\n\nDeuda\n";
        private string lineaPagado = "\n\n\n\n\nPagado\n";
        /// <summary>
        /// itemperpage counts rows on the current page, CuncurrentY is the vertical drawing
        /// position and x is the index of the next data row. All three survive between PrintPage
        /// calls, which is how the next page picks up where the last one stopped.
        /// </summary>
        private int itemperpage = 0;
        private int CuncurrentY = 0;
        private int x = 0;

        /// <summary>
        /// These SQL fragments are chosen in button1_Click and appended as text to both PrintPage
        /// queries after the join condition. Each is empty or begins with AND.
        /// </summary>
        private string IntervaloTiempo = "";
        private string Periodo = "";
        private string Usuario = "";
        private string TipoFactura = "";

        /// <summary>
        /// Parameter values bound by AgregarParametros to the names used in the fragments and
        /// queries.
        /// </summary>
        private string Fecha1 = "";
        private string Fecha2 = "";
        private string Ano = "";
        private string FechaMes = "";
        private string FechaDia = "";
        private string IdUsuario = "";

        Font FuenteTitulo = new Font("Times New Roman", 14, FontStyle.Regular);
        StringFormat MIStringFormat = new StringFormat();
        /// <summary>
        /// pw is the width of the text rectangle and lm is its left edge, so right-aligned text
        /// ends at 810 (50 + 760). rowHeight and rctTitulo are scratch values reused for each drawn
        /// line.
        /// </summary>
        int pw = 760;
        float lm = 50;
        float rowHeight = 0;
        RectangleF rctTitulo = new RectangleF();




        /// <summary>
        /// Runs once per page. It reruns the row query on every call and indexes the result with
        /// the shared x, so each page continues from the saved row.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e1)
        {





            MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion());
            // Cancelled invoices are excluded, and rows are sorted by customer name first.
            MySqlDataAdapter cone = new MySqlDataAdapter("  SELECT (Factura.codigo+'-'+CAST (factura.IDFactura  as varchar(50))) as 'Codigo',   NCF,        FechaFactura AS 'Fecha' , usuarios.Nombre, usuarios.Cedula, TipoFactura ,Itbis,Factura.descuento,     factura.Total   FROM factura , usuarios WHERE  factura.IDusuario  =  usuarios.id   " + IntervaloTiempo + Periodo + Usuario + TipoFactura + " and factura.Estado<> 'Cancelado'    ORDER BY usuarios.Nombre , Codigo,factura.IDFactura,NCF,FechaFactura,Cedula,TipoFactura,Itbis,descuento,Total", conexion);
            AgregarParametros(cone);
            DataSet dt = new DataSet();
            cone.Fill(dt);


            Font HEADERFONT = new Font("Times New Roman", 11, FontStyle.Regular);


            // With an empty result the loop never runs and HasMorePages keeps its default of
            // false, so the preview shows a single blank page.
            while (x < dt.Tables[0].Rows.Count)
            {




                // The company header and column headings are drawn only when x is 0, which is on
                // the first page. Later pages start at the top with rows.
                if (x == 0)
                {


                    MIStringFormat = new StringFormat();
                    MIStringFormat.Alignment = StringAlignment.Center;


                    // The company details come from the first row of datosempresa, read by column
                    // position 0 to 3.
                    MySqlDataAdapter cone2 = new MySqlDataAdapter(" SELECT * FROM datosempresa", conexion);
                    DataSet dt2 = new DataSet();
                    cone2.Fill(dt2);


                    string Empresa = dt2.Tables[0].Rows[0][0].ToString();
                    string Ubicacion = dt2.Tables[0].Rows[0][1].ToString();
                    string telefono = "Tel: " + dt2.Tables[0].Rows[0][2].ToString();
                    string RNC = "RCN: " + dt2.Tables[0].Rows[0][3].ToString();





                    // Y advances by fixed steps (20, 20, 25, 20, 35) rather than by the measured
                    // heights. rowHeight only sizes the rectangle used for centering.
                    CuncurrentY += 20;
                    rowHeight = e1.Graphics.MeasureString(Empresa, FuenteTitulo, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString(Empresa, FuenteTitulo, Brushes.Black, rctTitulo, MIStringFormat);
                    CuncurrentY += 20;
                    rowHeight = e1.Graphics.MeasureString(Ubicacion, FuenteTitulo, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString(Ubicacion, FuenteTitulo, Brushes.Black, rctTitulo, MIStringFormat);

                    CuncurrentY += 25;
                    rowHeight = e1.Graphics.MeasureString(telefono, HEADERFONT, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString(telefono, HEADERFONT, Brushes.Black, rctTitulo, MIStringFormat);
                    CuncurrentY += 20;
                    rowHeight = e1.Graphics.MeasureString(RNC, HEADERFONT, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString(RNC, HEADERFONT, Brushes.Black, rctTitulo, MIStringFormat);
                    CuncurrentY += 35;

                    MIStringFormat.Alignment = StringAlignment.Near;

                    rowHeight = e1.Graphics.MeasureString("Cuadre de General de CREDITO Y CONTADO", HEADERFONT, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString("Cuadre de General de CREDITO Y CONTADO", HEADERFONT, Brushes.Black, rctTitulo, MIStringFormat);


                    CuncurrentY += 20;
                    // The subtitle depends on the period mode. Modes not listed here draw no
                    // subtitle.
                    if (comboBoxPeriodo.Text == "Fecha Personalizada")
                    {
                        rowHeight = e1.Graphics.MeasureString("Desde: " + textBoxfecha1.Text + " Hasta " + textBoxfecha2.Text, HEADERFONT, pw, MIStringFormat).Height;
                        rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                        e1.Graphics.DrawString("Desde: " + textBoxfecha1.Text + " Hasta " + textBoxfecha2.Text, HEADERFONT, Brushes.Black, rctTitulo, MIStringFormat);

                        CuncurrentY += 20;
                    }
                    else
                    {

                        if (comboBoxPeriodo.Text == "Dia")
                        {
                            rowHeight = e1.Graphics.MeasureString("del Dia", HEADERFONT, pw, MIStringFormat).Height;
                            rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                            e1.Graphics.DrawString("del Dia", HEADERFONT, Brushes.Black, rctTitulo, MIStringFormat);
                            CuncurrentY += 20;
                        }
                        if (comboBoxPeriodo.Text == "Mes")
                        {
                            rowHeight = e1.Graphics.MeasureString("Del Mes", HEADERFONT, pw, MIStringFormat).Height;
                            rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                            e1.Graphics.DrawString("Del Mes", HEADERFONT, Brushes.Black, rctTitulo, MIStringFormat);
                            CuncurrentY += 20;

                        }
                        if (comboBoxPeriodo.Text == "Año")
                        {
                            rowHeight = e1.Graphics.MeasureString("del Año", HEADERFONT, pw, MIStringFormat).Height;
                            rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                            e1.Graphics.DrawString("del Año", HEADERFONT, Brushes.Black, rctTitulo, MIStringFormat);
                            CuncurrentY += 20;
                        }
                    }










                    CuncurrentY += 35;


                    // A smaller font is used for the column headings and the rows that follow.
                    HEADERFONT = new Font("Times New Roman", 9, FontStyle.Regular);



                    // A 15-wide pen around a 10-high rectangle spanning 0 to 1000 draws a solid
                    // band behind the headings at the same Y.
                    Pen blackPen = new Pen(Color.Turquoise, 15);

                    Rectangle rect = new Rectangle(0, CuncurrentY, 1000, 10);

                    e1.Graphics.DrawRectangle(blackPen, rect);















                    // These X positions (50, 150, 270, 340, 480, 570, 670) are repeated in the row
                    // drawing below, so change them together.
                    e1.Graphics.DrawString("FACTURA", HEADERFONT, Brushes.Black, 50, CuncurrentY);
                    e1.Graphics.DrawString("NCF", HEADERFONT, Brushes.Black, 150, CuncurrentY);
                    e1.Graphics.DrawString("FECHA", HEADERFONT, Brushes.Black, 270, CuncurrentY);
                    e1.Graphics.DrawString("NOMBRE", HEADERFONT, Brushes.Black, 340, CuncurrentY);
                    e1.Graphics.DrawString("RNC", HEADERFONT, Brushes.Black, 480, CuncurrentY);



                    e1.Graphics.DrawString("ITBIS", HEADERFONT, Brushes.Black, 570, CuncurrentY);
                    e1.Graphics.DrawString("DESC", HEADERFONT, Brushes.Black, 670, CuncurrentY);


                    // Far alignment within lm to lm+pw right-aligns the last column at X 810.
                    MIStringFormat.Alignment = StringAlignment.Far;

                    rowHeight = e1.Graphics.MeasureString("MONTO NETO", HEADERFONT, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString("MONTO NETO", HEADERFONT, Brushes.Black, rctTitulo, MIStringFormat);



                    CuncurrentY += 25;




                }





                // Column indexes follow the SELECT order: 0 Codigo, 1 NCF, 2 Fecha, 3 Nombre, 4
                // Cedula, 5 TipoFactura (not printed), 6 Itbis, 7 descuento, 8 Total.
                e1.Graphics.DrawString(dt.Tables[0].Rows[x][0].ToString().ToUpper(), HEADERFONT, Brushes.Black, 50, CuncurrentY);
                e1.Graphics.DrawString(dt.Tables[0].Rows[x][1].ToString().ToUpper(), HEADERFONT, Brushes.Black, 150, CuncurrentY);
                // Drops the last 14 characters of the formatted date text, so that text must be at
                // least 14 characters long.
                e1.Graphics.DrawString(dt.Tables[0].Rows[x][2].ToString().ToUpper().Substring(0, dt.Tables[0].Rows[x][2].ToString().Length - 14), HEADERFONT, Brushes.Black, 270, CuncurrentY);



                // Names longer than 18 characters are cut to their first 17. A 20-character name
                // prints 17 characters, and an 18-character name prints whole.
                if (dt.Tables[0].Rows[x][3].ToString().Length > 18)
                {
                    e1.Graphics.DrawString(dt.Tables[0].Rows[x][3].ToString().ToUpper().Substring(0, 17), HEADERFONT, Brushes.Black, 340, CuncurrentY);
                }
                else
                {
                    e1.Graphics.DrawString(dt.Tables[0].Rows[x][3].ToString().ToUpper(), HEADERFONT, Brushes.Black, 340, CuncurrentY);

                }

                e1.Graphics.DrawString(dt.Tables[0].Rows[x][4].ToString().ToUpper(), HEADERFONT, Brushes.Black, 480, CuncurrentY);



                e1.Graphics.DrawString(dt.Tables[0].Rows[x][6].ToString().ToUpper(), HEADERFONT, Brushes.Black, 570, CuncurrentY);


                e1.Graphics.DrawString(dt.Tables[0].Rows[x][7].ToString().ToUpper(), HEADERFONT, Brushes.Black, 670, CuncurrentY);

                MIStringFormat.Alignment = StringAlignment.Far;


                rowHeight = e1.Graphics.MeasureString(FuncionesPropias.PonerComa(dt.Tables[0].Rows[x][8].ToString().ToUpper()), HEADERFONT, pw, MIStringFormat).Height;
                rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                e1.Graphics.DrawString(FuncionesPropias.PonerComa(dt.Tables[0].Rows[x][8].ToString().ToUpper()), HEADERFONT, Brushes.Black, rctTitulo, MIStringFormat);




                // The totals block is drawn only after the last row. It has its own SUM query,
                // which applies the same time, period, user and invoice type filters as the rows
                // listed above it.
                if (x == dt.Tables[0].Rows.Count - 1)
                {




                    // The SUM columns come back in the order gravada, exenta, bruta, Itbis, total.
                    // The lines below print them in a different order, by index 0, 3, 1, 2, 4.
                    MySqlDataAdapter cone3 = new MySqlDataAdapter("  SELECT SUM(VentGravada), SUM(VentExenta) , SUM(VentBruta) ,SUM(Itbis),SUM(Total)   FROM factura, usuarios WHERE  factura.IDusuario  =  usuarios.id   " + IntervaloTiempo + Periodo + Usuario + TipoFactura + "   and factura.Estado<> 'Cancelado' ", conexion);
                    AgregarParametros(cone3);
                    DataSet dt3 = new DataSet();
                    cone3.Fill(dt3);



                    CuncurrentY += 20;

                    // A right-aligned underscore rule separates the rows from the totals.
                    rowHeight = e1.Graphics.MeasureString("__________________________", HEADERFONT, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString("__________________________", HEADERFONT, Brushes.Black, rctTitulo, MIStringFormat);


                    CuncurrentY += 20;



                    MIStringFormat.Alignment = StringAlignment.Far;
                    rowHeight = e1.Graphics.MeasureString("Venta Gravada:--->   " + FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][0].ToString()), HEADERFONT, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString("Venta Gravada:--->    " + FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][0].ToString()), HEADERFONT, Brushes.Black, rctTitulo, MIStringFormat);


                    CuncurrentY += 20;


                    MIStringFormat.Alignment = StringAlignment.Far;
                    rowHeight = e1.Graphics.MeasureString("ITBIS:--->   " + FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][3].ToString()), HEADERFONT, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString("ITBIS:--->   " + FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][3].ToString()), HEADERFONT, Brushes.Black, rctTitulo, MIStringFormat);


                    CuncurrentY += 20;


                    MIStringFormat.Alignment = StringAlignment.Far;
                    rowHeight = e1.Graphics.MeasureString("Venta Exenta:--->   " + FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][1].ToString()), HEADERFONT, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString("Venta Exenta:--->   " + FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][1].ToString()), HEADERFONT, Brushes.Black, rctTitulo, MIStringFormat);

                    CuncurrentY += 20;

                    MIStringFormat.Alignment = StringAlignment.Far;
                    rowHeight = e1.Graphics.MeasureString("Venta Bruta:--->   " + FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][2].ToString()), HEADERFONT, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString("Venta Bruta:--->   " + FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][2].ToString()), HEADERFONT, Brushes.Black, rctTitulo, MIStringFormat);

                    CuncurrentY += 20;

                    MIStringFormat.Alignment = StringAlignment.Far;
                    rowHeight = e1.Graphics.MeasureString("Total General:--->   " + FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][4].ToString()), HEADERFONT, pw, MIStringFormat).Height;
                    rctTitulo = new RectangleF(lm, CuncurrentY, pw, rowHeight);
                    e1.Graphics.DrawString("Total General:--->   " + FuncionesPropias.PonerComa(dt3.Tables[0].Rows[0][4].ToString()), HEADERFONT, Brushes.Black, rctTitulo, MIStringFormat);




                }













                // Trace: itemperpage goes from 0 to 30 over the first 31 rows, and the 31st row
                // finds 30, which is not below 30, so it ends the page. Every page therefore holds
                // 31 rows. When the row count is an exact multiple of 31, the last call finds x
                // equal to the count and draws nothing.
                x++;

                CuncurrentY += 15;


                if (itemperpage < 30)
                {
                    itemperpage++;
                    e1.HasMorePages = false;
                }
                else
                {
                    // Y restarts at the top. Returning hands control back to the printing system,
                    // which calls this method again for the next page with x still pointing at the
                    // next row.
                    itemperpage = 0;
                    e1.HasMorePages = true;
                    CuncurrentY = 0;


                    return;

                }


            }
        }






        #endregion



        /// <summary>
        /// Enables only the inputs each period mode uses, and clears the others so that
        /// button1_Click builds no stale filter from them.
        /// </summary>
        private void comboBoxPeriodo_SelectedIndexChanged(object sender, EventArgs e)
        {


            if (comboBoxPeriodo.Text == "Fecha Desde y Hasta")
            {
                textBoxfecha1.ReadOnly = false;
                textBoxfecha2.ReadOnly = false;


            }
            else
            {

                textBoxfecha1.Text = "";
                textBoxfecha2.Text = "";


                textBoxfecha1.ReadOnly = true;
                textBoxfecha2.ReadOnly = true;

            }

            if (comboBoxPeriodo.Text == "Fecha Personalizada")
            {
                textBoxAno.ReadOnly = false;

                comboBoxMes.Enabled = true;
                comboBoxDia.Enabled = true;

                comboBoxMes.Text = "Todos";
                comboBoxDia.Text = "Todos";

            }
            else
            {
                textBoxAno.ReadOnly = true;

                comboBoxMes.Enabled = false;
                comboBoxDia.Enabled = false;

                textBoxAno.Text = "";
                comboBoxMes.Text = "";
                comboBoxDia.Text = "";


            }




        }

        private void comboBoxUsuario_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        public void cargarUsuario()
        {
            MySqlConnection cone = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlCommand cm = new MySqlCommand();
            cm = new MySqlCommand();
            cm.CommandType = System.Data.CommandType.Text;
            cm.CommandText = "SELECT id FROM usuarios ORDER BY  ID DESC";
            cm.Connection = cone;
            cone.Open();
            MySqlDataReader reader = cm.ExecuteReader();
            comboBoxUsuario.Items.Clear();
            comboBoxUsuario.Items.Add("Todos");

            while (reader.Read())
            {

                comboBoxUsuario.Items.Add("C-" + reader[0].ToString());
            }


            comboBoxUsuario.Text = "Todos";


        }

        /// <summary>
        /// Opens the customer lookup dialog and reacts only to OK.
        /// </summary>
        private void buttonBuscarUsuario_Click(object sender, EventArgs e)
        {
            ObtenerCliente obtenerCliente = new ObtenerCliente();

            if (obtenerCliente.ShowDialog() == DialogResult.OK)
            {



                // Drops the first two characters of the selected row's first cell and prefixes
                // "C-", so the text takes the same form as the items added by cargarUsuario.
                comboBoxUsuario.Text =   "C-" + obtenerCliente.dataGridView1.CurrentRow.Cells[0].Value.ToString().Substring(2);
                 

            }
        }

        private void textBoxAno_TextChanged(object sender, EventArgs e)
        {

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (comboBoxMes.Text == "Todos")
            {

                comboBoxDia.Text = "Todos";
            }
            else
            {

                try
                {
                    MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion());
                    MySqlDataAdapter cone = new MySqlDataAdapter("SELECT DAY(LAST_DAY( @fecha )) ", conexion);
                    cone.SelectCommand.Parameters.AddWithValue("@fecha", textBoxAno.Text + "-" + comboBoxMes.Text + "-1");
                    DataSet dt = new DataSet();
                    cone.Fill(dt);
                    // Parsing happens before Items.Clear, so if the query or the parse fails, the
                    // old day list stays and the catch shows "Año no valido".
                    int dias = int.Parse(dt.Tables[0].Rows[0][0].ToString());

                    comboBoxDia.Items.Clear();
                    comboBoxDia.Items.Add("Todos");


                    for (int i = 1; i <= dias; i++)
                    {

                        comboBoxDia.Items.Add(i.ToString());


                    }

                    comboBoxDia.Text = "Todos";
                }
                catch
                {


                    MessageBox.Show("Año no valido");
                }
            }

        }


    }
}
