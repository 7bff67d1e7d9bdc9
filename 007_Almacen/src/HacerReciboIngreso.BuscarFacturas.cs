/*
 * Lists invoices whose estado is 'adeudado' from MySQL in dataGridView1 so payments can be typed
 * against them, either for every customer or for the one chosen in comboBoxIDCliente, and
 * optionally for a single invoice chosen in comboBoxIDFactura. BuscarDatos refills the invoice
 * combo, the customer fields and the grid, and BuscarPorFactura reloads the grid from the invoice
 * combo. Both add an editable "Abono" column after five read-only query columns and call
 * CacularTotales to put sums in the total boxes. The grid's editing handlers keep txtTotalAbonado
 * as the sum of the Abono cells and cap a typed amount at the row's Pendiente. When
 * InicioSecc.estado is false, the invoice queries here also require a non-empty NCF, except the
 * single-invoice lookup and its totals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Almacen
{
    public partial class HacerReciboIngreso : Form
    {
        private void BuscarDatos()
        {
            cbVendedor.SelectedIndex = -1;
            // DataSource is cleared before Rows.Clear because WinForms refuses to clear the rows
            // of a data-bound grid. Clearing the columns removes the unbound Abono column so it
            // can be added once more below.
            this.dataGridView1.DataSource = null;
            this.dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
          
            MySqlConnector.MySqlConnection sql = new MySqlConnector.MySqlConnection(ConexionDB.obtenerConexion());
            MySqlConnector.MySqlCommand mycommand = new MySqlConnector.MySqlCommand();
            mycommand.CommandType = CommandType.Text;


            string WitheVendedor = "";
            if (chSoloVencida.Checked)
            {
                WitheVendedor = "";
            }

            // Four query variants: with or without the customer filter, and with or without the
            // NCF filter that applies when InicioSecc.estado is false.
            if (comboBoxIDCliente.Text == "Todos")
            {
                if (InicioSecc.estado == false)
                {
                    // The code shown in the combo is codigo and IDFactura joined by a dash, e.g.
                    // codigo "F" and IDFactura 125 give "F-125".
                    mycommand.CommandText = "SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo' FROM factura, usuarios WHERE   factura.IDusuario = usuarios.id    AND    factura.Estado='adeudado'  AND NCF <>'' ";
                }
                else
                {
                    mycommand.CommandText = "SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo' FROM factura, usuarios WHERE   factura.IDusuario = usuarios.id    AND    factura.Estado='adeudado'   ";
                }
            }
            else
            {
                if (InicioSecc.estado == false)
                {
                    mycommand.CommandText = "SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo' FROM factura, usuarios WHERE   factura.IDusuario = usuarios.id    AND    factura.Estado='adeudado'  AND NCF <>''  AND  factura.IDusuario = @id";
                }
                else
                {
                    mycommand.CommandText = "SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo' FROM factura, usuarios WHERE   factura.IDusuario = usuarios.id    AND    factura.Estado='adeudado'    AND  factura.IDusuario = @id";
                }
                // The combo position minus one selects the matching miTablaClientes row, whose id
                // is bound to @id.
                mycommand.Parameters.AddWithValue("@id", miTablaClientes.Rows[comboBoxIDCliente.SelectedIndex - 1]["id"].ToString());
            }

            mycommand.Connection = sql;


            DataSet MyDS = new DataSet();

            sql.Open();

            MySqlConnector.MySqlDataReader myReader = mycommand.ExecuteReader();


            comboBoxIDFactura.Items.Clear();
            comboBoxIDFactura.Items.Add("Todos");

           
            while (myReader.Read())
            {
                comboBoxIDFactura.Items.Add(myReader[0]);
            }
            sql.Close();

            // For a single customer, the details come from usuarios and the grid shows only that
            // customer's owed invoices.
            if (comboBoxIDCliente.Text != "Todos")
            {
                sql = new MySqlConnector.MySqlConnection(ConexionDB.obtenerConexion());
                MySqlConnector.MySqlDataAdapter myAdapter = new MySqlConnector.MySqlDataAdapter("SELECT Nombre,Maximo_Acreditar,Direccion,Telefono,Cedula FROM usuarios WHERE id = @id", sql);
                myAdapter.SelectCommand.Parameters.AddWithValue("@id", miTablaClientes.Rows[comboBoxIDCliente.SelectedIndex - 1]["id"].ToString());


                MyDS = new DataSet();
                myAdapter.Fill(MyDS);
                // Only the first row is read, and Nombre is column 0. Phone, address and Cedula
                // are also kept in form fields.
                this.textBoxNombre.Text = MyDS.Tables[0].Rows[0][0].ToString();
                this.txtTelefono.Text = MyDS.Tables[0].Rows[0]["Telefono"].ToString();
                this.telefonoCliente = MyDS.Tables[0].Rows[0]["Telefono"].ToString();
                this.direccionCliente = MyDS.Tables[0].Rows[0]["Direccion"].ToString();
                this.rncCliente = MyDS.Tables[0].Rows[0]["Cedula"].ToString();
                if (InicioSecc.estado == false)
                {
                    // MySQL FORMAT(x, 2) returns text with thousands separators, e.g. 1234.5
                    // becomes "1,234.50". The Adeudado, pagado and Pendiente columns therefore
                    // hold strings, not numbers.
                    myAdapter = new MySqlConnector.MySqlDataAdapter(
                        "SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo.', FechaFactura, FORMAT(Total, 2) AS Adeudado, FORMAT(pagado, 2) AS pagado  , FORMAT((Total - pagado), 2) AS Pendiente FROM factura WHERE estado='adeudado' AND NCF <>''  AND  IDusuario = @id", sql);
                }
                else
                {
                    myAdapter = new MySqlConnector.MySqlDataAdapter(
                        "SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo.', FechaFactura, FORMAT(Total, 2) AS Adeudado, FORMAT(pagado, 2) AS pagado  , FORMAT((Total - pagado), 2) AS Pendiente FROM factura WHERE estado='adeudado'   AND  IDusuario = @id", sql);
                }
                myAdapter.SelectCommand.Parameters.AddWithValue("@id", miTablaClientes.Rows[comboBoxIDCliente.SelectedIndex - 1]["id"].ToString());



                MyDS = new DataSet();
                myAdapter.Fill(MyDS);
                this.dataGridView1.DataSource = null;
                this.dataGridView1.DataSource = MyDS.Tables[0];



            }
            else
            {
                // With no customer picked, the phone box is emptied and the grid lists owed
                // invoices of all customers.
                this.txtTelefono.Text = "";
                // The ternary adds the NCF filter only when InicioSecc.estado is false.
                MySqlConnector.MySqlDataAdapter myAdapter = new MySqlConnector.MySqlDataAdapter
                        ("SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo.', FechaFactura, FORMAT(Total, 2) AS Adeudado, FORMAT(pagado, 2) AS pagado  , FORMAT((Total - pagado), 2) AS Pendiente FROM factura WHERE estado='adeudado'   " + (InicioSecc.estado == false ? " AND  NCF <>'' " : ""), sql);

                MyDS = new DataSet();
                myAdapter.Fill(MyDS);
                this.dataGridView1.DataSource = null;
                this.dataGridView1.DataSource = MyDS.Tables[0];

            }

            // The query yields five columns, so a count of five means Abono is not there yet. This
            // keeps it from being added twice.
            if (dataGridView1.ColumnCount == 5)
            {
                dataGridView1.Columns.Add("Abono", "Abono");

            }
            // Read-only flags, default amounts and totals are set only when the grid has rows, so
            // an empty result leaves the total boxes unchanged.
            if (this.dataGridView1.Rows.Count > 0)
            {
                dataGridView1.Rows[0].Selected = true;

                // Locking the first five columns leaves Abono as the only editable cell in each
                // row.
                dataGridView1.Columns[0].ReadOnly = true;
                dataGridView1.Columns[1].ReadOnly = true;
                dataGridView1.Columns[2].ReadOnly = true;
                dataGridView1.Columns[3].ReadOnly = true;
                dataGridView1.Columns[4].ReadOnly = true;

               

                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // Abono starts at "0" here, while BuscarPorFactura starts it at "". The sum
                    // handlers skip values they cannot parse, so both count as nothing.
                    dataGridView1.Rows[i].Cells["Abono"].Value = "0";
                }

               

                string witheSelect = "";
                if (InicioSecc.estado == false)
                {
                    witheSelect = " AND  NCF <>'' ";
                }

                if (comboBoxIDCliente.Text != "Todos")
                {
                    // The customer id goes as a separate argument, so CacularTotales binds it to
                    // the @id in this query.
                    CacularTotales("SELECT  SUM( Total) , SUM( pagado)  ,SUM(Total - pagado) FROM factura WHERE estado='adeudado'    AND  IDusuario = @id" + witheSelect, miTablaClientes.Rows[comboBoxIDCliente.SelectedIndex - 1]["id"].ToString());
                }
                else
                {
                    CacularTotales("SELECT  SUM( Total) , SUM( pagado)  ,SUM(Total - pagado) FROM factura WHERE estado='adeudado'  " + witheSelect);
                }
            }
        }

        private void BuscarPorFactura()
        {
            if (comboBoxIDFactura.Text == "Todos")
            {
                this.dataGridView1.DataSource = null;
                this.dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
               
                MySqlConnector.MySqlConnection sql = new MySqlConnector.MySqlConnection(ConexionDB.obtenerConexion());
                
                DataSet MyDS = new DataSet();
                MySqlConnector.MySqlDataAdapter myAdapter;
                // With all customers there is no @id: the customer filter and its value are left out.
                string idCliente = comboBoxIDCliente.Text != "Todos" ? miTablaClientes.Rows[comboBoxIDCliente.SelectedIndex - 1]["id"].ToString() : null;
                // filtroCliente and the @id parameter are added together, so the SQL never names
                // @id without a bound value.
                string filtroCliente = idCliente != null ? " AND IDusuario = @id" : "";
                if (InicioSecc.estado == false)
                {
                    myAdapter = new MySqlConnector.MySqlDataAdapter(
                    "SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo.', FechaFactura, FORMAT(Total, 2) AS Adeudado , FORMAT(pagado, 2) AS pagado, FORMAT(Total - pagado, 2) AS Pendiente   FROM factura WHERE estado='adeudado'   AND  NCF <>''" + filtroCliente, sql);
                }
                else
                {
                    myAdapter = new MySqlConnector.MySqlDataAdapter(
                    "SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo.', FechaFactura, FORMAT(Total, 2) AS Adeudado , FORMAT(pagado, 2) AS pagado, FORMAT(Total - pagado, 2) AS Pendiente   FROM factura WHERE estado='adeudado'" + filtroCliente, sql);
                }
                if (idCliente != null)
                {
                    myAdapter.SelectCommand.Parameters.AddWithValue("@id", idCliente);
                }


                MyDS = new DataSet();
                myAdapter.Fill(MyDS);
                this.dataGridView1.DataSource = null;
                this.dataGridView1.DataSource = MyDS.Tables[0];
                // The same five-column check as in BuscarDatos adds Abono once after binding.
                if (dataGridView1.ColumnCount == 5)
                {
                    dataGridView1.Columns.Add("Abono", "Abono");

                }
                dataGridView1.Columns[0].ReadOnly = true;
                dataGridView1.Columns[1].ReadOnly = true;
                dataGridView1.Columns[2].ReadOnly = true;
                dataGridView1.Columns[3].ReadOnly = true;
                dataGridView1.Columns[4].ReadOnly = true;
                
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    dataGridView1.Rows[i].Cells["Abono"].Value = "";
                }

                string filtroNCF = InicioSecc.estado == false ? " AND  NCF <>'' " : "";
                // Totals use the same customer and NCF filters as the grid query, so the sums
                // match the listed rows.
                CacularTotales("SELECT  SUM( Total) , SUM( pagado)  ,SUM(Total - pagado) FROM factura WHERE estado='adeudado'" + filtroCliente + filtroNCF, idCliente);

            }
            else
            {
                this.dataGridView1.DataSource = null;
                this.dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();

                MySqlConnector.MySqlConnection sql = new MySqlConnector.MySqlConnection(ConexionDB.obtenerConexion());

                DataSet MyDS = new DataSet();
                // Finds the length of a known code prefix including its dash, e.g. "VCR-" gives 4
                // and "VCRE-" gives 5. The dash position tells the two apart: for "VCRE-7" the
                // "VCR-" test fails at index 3, and the later five-letter test matches.
                int CantidaddeLetras = 0;
                string sFactura = comboBoxIDFactura.Text;

                if(sFactura.ToUpper()[0] == 'V' && sFactura.ToUpper()[1] == 'C' && sFactura.ToUpper()[2] == 'O' && sFactura.ToUpper()[3] == '-')
                {
                    CantidaddeLetras = 4;
                }
                else if (sFactura.ToUpper()[0] == 'V' && sFactura.ToUpper()[1] == 'C' && sFactura.ToUpper()[2] == 'R' && sFactura.ToUpper()[3] == '-')
                {
                    CantidaddeLetras = 4;
                }
                else if (sFactura.ToUpper()[0] == 'V' && sFactura.ToUpper()[1] == 'C'  && sFactura.ToUpper()[2] == 'E' && sFactura.ToUpper()[3] == '-')
                {
                    CantidaddeLetras = 4;
                }
                else if (sFactura.ToUpper()[0] == 'V' && sFactura.ToUpper()[1] == 'C' && sFactura.ToUpper()[2] == 'R' && sFactura.ToUpper()[3] == 'E' && sFactura.ToUpper()[4] == '-')
                {
                    CantidaddeLetras = 5;
                }
                else if (sFactura.ToUpper()[0] == 'V' && sFactura.ToUpper()[1] == 'C' && sFactura.ToUpper()[2] == 'O' && sFactura.ToUpper()[3] == 'F' && sFactura.ToUpper()[4] == '-')
                {
                    CantidaddeLetras = 5;
                }
                else if (sFactura.ToUpper()[0] == 'V' && sFactura.ToUpper()[1] == 'C' && sFactura.ToUpper()[2] == 'R' && sFactura.ToUpper()[3] == 'F' && sFactura.ToUpper()[4] == '-')
                {
                    CantidaddeLetras = 5;
                }
                else if (sFactura.ToUpper()[0] == 'V' && sFactura.ToUpper()[1] == 'C' && sFactura.ToUpper()[2] == 'O' && sFactura.ToUpper()[3] == 'G' && sFactura.ToUpper()[4] == '-')
                {
                    CantidaddeLetras = 5;
                }
                else if (sFactura.ToUpper()[0] == 'V' && sFactura.ToUpper()[1] == 'C' && sFactura.ToUpper()[2] == 'R' && sFactura.ToUpper()[3] == 'G' && sFactura.ToUpper()[4] == '-')
                {
                    CantidaddeLetras = 5;
                }
                else if (sFactura.ToUpper()[0] == 'C' && sFactura.ToUpper()[1] == 'O' && sFactura.ToUpper()[2] == 'C' && sFactura.ToUpper()[3] == '-')
                {
                    CantidaddeLetras = 4;
                }
                else if (sFactura.ToUpper()[0] == 'C' && sFactura.ToUpper()[1] == 'O' && sFactura.ToUpper()[2] == 'C' && sFactura.ToUpper()[3] == 'R' && sFactura.ToUpper()[4] == '-')
                {
                    CantidaddeLetras = 5;
                }
                else if (sFactura.ToUpper()[0] == 'R' && sFactura.ToUpper()[1] == 'I' && sFactura.ToUpper()[2] == '-')
                {
                    CantidaddeLetras = 3;
                }
                else if (sFactura.ToUpper()[0] == 'R' && sFactura.ToUpper()[1] == 'E' && sFactura.ToUpper()[2] == '-')
                {
                    CantidaddeLetras = 3;
                }
                else if (sFactura.ToUpper()[0] == 'F' && (sFactura.ToUpper()[1] == '-') )
                {
                    CantidaddeLetras = 2;
                }
                else if (sFactura.ToUpper()[0] == 'F' && sFactura.ToUpper()[1] == 'R' && sFactura.ToUpper()[2] == '-')
                {
                    CantidaddeLetras = 3;
                } 
                    string idCliente = comboBoxIDCliente.Text != "Todos" ? miTablaClientes.Rows[comboBoxIDCliente.SelectedIndex - 1]["id"].ToString() : null;
                    string filtroCliente = idCliente != null ? " AND IDusuario = @id" : "";
                    string QueryString =
                   " SELECT CONCAT(codigo,'-',IDFactura) as 'Codigo.', FechaFactura, FORMAT(Total, 2) AS Adeudado, FORMAT(pagado, 2) AS pagado,  "
                    + "FORMAT(Total-pagado, 2) AS Pendiente FROM factura WHERE estado='adeudado'" + filtroCliente + "  AND  IDFactura = @idFactura";
                MySqlConnector.MySqlDataAdapter myAdapter = new MySqlConnector.MySqlDataAdapter
                    (QueryString, sql);
                if (idCliente != null)
                {
                    myAdapter.SelectCommand.Parameters.AddWithValue("@id", idCliente);
                }
                // The lookup matches IDFactura only. The value FuncionesPropias.ExtraerNumeros
                // returns for the combo text is bound as @idFactura, so the codigo part of the
                // text does not narrow the match.
                myAdapter.SelectCommand.Parameters.AddWithValue("@idFactura", FuncionesPropias.ExtraerNumeros(comboBoxIDFactura.Text));

                MyDS = new DataSet();
                myAdapter.Fill(MyDS);
                this.dataGridView1.DataSource = MyDS.Tables[0];
                if (dataGridView1.ColumnCount == 5)
                {
                    dataGridView1.Columns.Add("Abono", "Abono");

                }
                dataGridView1.Columns[0].ReadOnly = true;
                dataGridView1.Columns[1].ReadOnly = true;
                dataGridView1.Columns[2].ReadOnly = true;
                dataGridView1.Columns[3].ReadOnly = true;
                dataGridView1.Columns[4].ReadOnly = true;

                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    dataGridView1.Rows[i].Cells["Abono"].Value = "";
                }

                // These totals carry the customer filter but not @idFactura, so they sum all owed
                // invoices of that customer, or of everyone, rather than only the one row shown.
                CacularTotales("SELECT  SUM( Total) , SUM( pagado)  ,SUM(Total - pagado) FROM factura WHERE estado='adeudado'" + filtroCliente, idCliente);


            }
        }

        /// <summary>
        /// Colours each row by the age in whole days of its FechaFactura: 60 or more red, 31 to 59
        /// salmon, 15 to 30 coral, and younger ones lime. When chSoloVencida is checked, rows under
        /// 15 days are removed instead of coloured. For example, an invoice dated 40 days ago turns
        /// salmon.
        /// </summary>
        private void FechaAtrasada()
        {

            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {

                // The cell text is parsed with DateTime.Parse, which uses the current culture's
                // date format.
                DateTime dt1 = DateTime.Parse(dataGridView1.Rows[i].Cells["FechaFactura"].Value.ToString());
           
                TimeSpan difference = (DateTime.Now - dt1);
                // TimeSpan.Days truncates, so 59 days and 23 hours counts as 59 and lands in the
                // salmon band.
                int days = difference.Days;

                if (days >= 60)
                {
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;

                }else  if (days >= 31 && days < 60  )
                {

                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Salmon;

                }
                else if (days >= 15  && days < 31)
                {

                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Coral;
                }
                else
                {
                    if (chSoloVencida.Checked)
                    {
                         dataGridView1.Rows.Remove(dataGridView1.Rows[i]);
                         // Removing row i moves the next row into index i. Stepping i back makes
                         // the loop look at that row on its next turn.
                         i--;
                    }
                    else
                    {
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Lime;
                    }
                }
            }

            // When chSoloVencida is checked, this removes lime, coral and salmon rows, so red rows
            // of 60 days or more are kept. The inner loop does not step back after a removal, so a
            // row moved into index o is passed over. Ten passes over the grid pick up rows passed
            // over this way.
            for (int i = 0; i < 10; i++)
            {
                for (int o = 0; o < dataGridView1.Rows.Count; o++)
                {
                    if (chSoloVencida.Checked)
                    {
                        if ((dataGridView1.Rows[o].DefaultCellStyle.BackColor == Color.Lime) || (dataGridView1.Rows[o].DefaultCellStyle.BackColor == Color.Coral) || dataGridView1.Rows[o].DefaultCellStyle.BackColor == Color.Salmon)
                        {
                            dataGridView1.Rows.Remove(dataGridView1.Rows[o]);
                        }

                    }

                }
            }

        }

        private void CacularTotales(string s, string idUsuario = null)
        {

            MySqlConnector.MySqlConnection sql = new MySqlConnector.MySqlConnection(ConexionDB.obtenerConexion());
            MySqlConnector.MySqlDataAdapter myAdapter = new MySqlConnector.MySqlDataAdapter(s, sql);
            if (idUsuario != null)
            {
                myAdapter.SelectCommand.Parameters.AddWithValue("@id", idUsuario);
            }
            DataSet MyDS = new DataSet();
            myAdapter.Fill(MyDS);
            this.textBoxAdeudado.Text = FuncionesPropias.PonerComa(MyDS.Tables[0].Rows[0][0].ToString());
            this.textBoxPendiente.Text = FuncionesPropias.PonerComa(MyDS.Tables[0].Rows[0][2].ToString());
            this.textBoxpPagado.Text = FuncionesPropias.PonerComa(MyDS.Tables[0].Rows[0][1].ToString());
        }

        /// <summary>
        /// Opens a MostrarDetalleFactura window for the invoice in the current row. It shows the
        /// invoice lines, the customer's name, Cedula, phone and address, and the total, and sets
        /// the form's IDFactura.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int CantidaddeLetras = 0;

            // Cell 0 holds the "codigo-IDFactura" text from the grid query.
            string sFactura = this.dataGridView1.CurrentRow.Cells[0].Value.ToString();
            if (sFactura.ToUpper()[0] == 'V' && sFactura.ToUpper()[1] == 'C' && sFactura.ToUpper()[2] == 'O' && sFactura.ToUpper()[3] == '-')
            {
                CantidaddeLetras = 4;
            }
            else if (sFactura.ToUpper()[0] == 'V' && sFactura.ToUpper()[1] == 'C' && sFactura.ToUpper()[2] == 'R' && sFactura.ToUpper()[3] == '-')
            {
                CantidaddeLetras = 4;
            }
            else if (sFactura.ToUpper()[0] == 'V' && sFactura.ToUpper()[1] == 'C' && sFactura.ToUpper()[2] == 'E' && sFactura.ToUpper()[3] == '-')
            {
                CantidaddeLetras = 4;
            }
            else if (sFactura.ToUpper()[0] == 'V' && sFactura.ToUpper()[1] == 'C' && sFactura.ToUpper()[2] == 'R' && sFactura.ToUpper()[3] == 'E' && sFactura.ToUpper()[4] == '-')
            {
                CantidaddeLetras = 5;
            }
            else if (sFactura.ToUpper()[0] == 'V' && sFactura.ToUpper()[1] == 'C' && sFactura.ToUpper()[2] == 'O' && sFactura.ToUpper()[3] == 'F' && sFactura.ToUpper()[4] == '-')
            {
                CantidaddeLetras = 5;
            }
            else if (sFactura.ToUpper()[0] == 'V' && sFactura.ToUpper()[1] == 'C' && sFactura.ToUpper()[2] == 'R' && sFactura.ToUpper()[3] == 'F' && sFactura.ToUpper()[4] == '-')
            {
                CantidaddeLetras = 5;
            }
            else if (sFactura.ToUpper()[0] == 'V' && sFactura.ToUpper()[1] == 'C' && sFactura.ToUpper()[2] == 'O' && sFactura.ToUpper()[3] == 'G' && sFactura.ToUpper()[4] == '-')
            {
                CantidaddeLetras = 5;
            }
            else if (sFactura.ToUpper()[0] == 'V' && sFactura.ToUpper()[1] == 'C' && sFactura.ToUpper()[2] == 'R' && sFactura.ToUpper()[3] == 'G' && sFactura.ToUpper()[4] == '-')
            {
                CantidaddeLetras = 5;
            }
            else if (sFactura.ToUpper()[0] == 'C' && sFactura.ToUpper()[1] == 'O' && sFactura.ToUpper()[2] == 'C' && sFactura.ToUpper()[3] == '-')
            {
                CantidaddeLetras = 4;
            }
            else if (sFactura.ToUpper()[0] == 'C' && sFactura.ToUpper()[1] == 'O' && sFactura.ToUpper()[2] == 'C' && sFactura.ToUpper()[3] == 'R' && sFactura.ToUpper()[4] == '-')
            {
                CantidaddeLetras = 5;
            }
            else if (sFactura.ToUpper()[0] == 'R' && sFactura.ToUpper()[1] == 'I' && sFactura.ToUpper()[2] == '-')
            {
                CantidaddeLetras = 3;
            }
            else if (sFactura.ToUpper()[0] == 'R' && sFactura.ToUpper()[1] == 'E' && sFactura.ToUpper()[2] == '-')
            {
                CantidaddeLetras = 3;
            }
            else if (sFactura.ToUpper()[0] == 'F' && sFactura.ToUpper()[1] == '-')
            {
                CantidaddeLetras = 2;
            }
            else if (sFactura.ToUpper()[0] == 'F' && sFactura.ToUpper()[1] == 'R' && sFactura.ToUpper()[2] == '-')
            {
                CantidaddeLetras = 3;
            }



            // Only the number taken from the code is used to look up the invoice lines, the
            // customer data and the total.
            string NumeroFactura = FuncionesPropias.ExtraerNumeros(this.dataGridView1.CurrentRow.Cells[0].Value.ToString());
            MySqlConnector.MySqlConnection sql = new MySqlConnector.MySqlConnection(ConexionDB.obtenerConexion());
            MostrarDetalleFactura formLista = new MostrarDetalleFactura();
            // The reprint button is made visible here, while the payment choices are hidden
            // further down.
            formLista.buttonReimprimir.Visible = true;



            // The invoice lines come from detatalleventa filtered by @idFactura, with Total
            // formatted to two decimals.
            MySqlConnector.MySqlDataAdapter myAdapter = new MySqlConnector.MySqlDataAdapter
                    ("SELECT ArticuloCodigo, ArticuloNombre, detatalleVenta.Cantidad ,  FORMAT(Total, 2) AS Total  from detatalleventa WHERE detatalleVenta.IDFactura = @idFactura", sql);
            myAdapter.SelectCommand.Parameters.AddWithValue("@idFactura", NumeroFactura);

            DataSet MyDS = new DataSet();
            myAdapter.Fill(MyDS);
            formLista.dataGridView1.DataSource = MyDS.Tables[0];
           


             myAdapter = new MySqlConnector.MySqlDataAdapter
                  ("SELECT ClienteNuevo,NombreCliente,CedulaCliente,TelefonoCliente,DireccionCliente   FROM  factura WHERE  IDFactura = @idFactura", sql);
             myAdapter.SelectCommand.Parameters.AddWithValue("@idFactura", NumeroFactura);

            DataSet MyDS1 = new DataSet();
            myAdapter.Fill(MyDS1);

            // When ClienteNuevo is "Y", the customer data stored on the invoice row is shown.
            // Otherwise it is read from usuarios through IDusuario.
            if (MyDS1.Tables[0].Rows[0][0].ToString() == "Y")
            {
                formLista.labelNombre.Text = "Nombre :" + MyDS1.Tables[0].Rows[0][1].ToString();
                formLista.labelCedulaRNC.Text = "Cedula :" + MyDS1.Tables[0].Rows[0][2].ToString();
                formLista.labelTelefono.Text = "Telefono :" + MyDS1.Tables[0].Rows[0][3].ToString();
                formLista.labelDireccion.Text = "Direccion :" + MyDS1.Tables[0].Rows[0][4].ToString();
            }
            else
            {
                // This query orders its columns Nombre, Cedula, Direccion, Telefono, id, unlike
                // the invoice query above. The label indexes follow each query's own order, and
                // only this branch fills labelCodigo.
                myAdapter = new MySqlConnector.MySqlDataAdapter
                  ("SELECT Nombre, Cedula, Direccion, Telefono, id FROM usuarios, factura WHERE usuarios.id =  factura.IDusuario AND IDFactura = @idFactura", sql);
                myAdapter.SelectCommand.Parameters.AddWithValue("@idFactura", NumeroFactura);
             
                MyDS1 = new DataSet();
                myAdapter.Fill(MyDS1);

                formLista.labelNombre.Text = "Nombre :" + MyDS1.Tables[0].Rows[0][0].ToString();
                formLista.labelCedulaRNC.Text = "Cedula :" + MyDS1.Tables[0].Rows[0][1].ToString();
                formLista.labelDireccion.Text = "Direccion :" + MyDS1.Tables[0].Rows[0][2].ToString();
                formLista.labelTelefono.Text = "Telefono :" + MyDS1.Tables[0].Rows[0][3].ToString();
                formLista.labelCodigo.Text = "Codigo : C-" + MyDS1.Tables[0].Rows[0][4].ToString();

            }


                // textBoxTotal gets the formatted invoice total here, and is then hidden with the
                // payment options.
                myAdapter = new MySqlConnector.MySqlDataAdapter
                  ("SELECT Total FROM factura WHERE IDFactura = @idFactura", sql);
                myAdapter.SelectCommand.Parameters.AddWithValue("@idFactura", NumeroFactura);
                MyDS = new DataSet();
                myAdapter.Fill(MyDS);

                formLista.textBoxTotal.Text = "Total: " + FuncionesPropias.PonerComa(MyDS.Tables[0].Rows[0][0].ToString());
         


            // Hiding the payment radio buttons and the cancel button leaves the detail form
            // without payment choices.
            formLista.rbCheque.Visible = false;
            formLista.rbEfectivo.Visible = false;
            formLista.rbTarjeta.Visible = false;
            formLista.rbTransferencia.Visible = false;
            formLista.btnCancelar.Visible = false;
            formLista.textBoxTotal.Visible = false; 


            // int.Parse turns the extracted number into the form's IDFactura.
            formLista.IDFactura = int.Parse(NumeroFactura);
            formLista.Show();

        }

        /// <summary>
        /// Parses the text as a double and formats it as currency with two decimals in the current
        /// culture, e.g. "1234.5" becomes "$1,234.50" under en-US.
        /// </summary>
        private string PonerComas(string texto)
        {
            texto = double.Parse(texto).ToString("C2");
            return texto;
        }

        /// <summary>
        /// Builds a copy of s without any occurrence of Caracter, a comma by default. For example,
        /// "1,234.50" becomes "1234.50", and an empty string returns "".
        /// </summary>
        private string QuitaCaracter(string s, char Caracter = ',')
        {
            string M = "";
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != Caracter)
                {
                    M = M + s[i];

                }
            }
            return M;
        }

        /// <summary>
        /// Runs when a grid cell starts editing. It tints the edit box and, if the editor is a
        /// TextBox, hooks the key filter and the text handler that recompute the Abono total.
        /// </summary>
        private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.CellStyle.BackColor = Color.Aquamarine;

            int fila, columna;

            TextBox tb = e.Control as TextBox;
            columna = dataGridView1.CurrentCell.ColumnIndex;
            fila = dataGridView1.CurrentCell.RowIndex;
            if (e.Control is TextBox)
            {

                if (tb != null)
                {
                    // The key filter limits typing to digits, control keys, separators and a
                    // single decimal point.
                    tb.KeyPress += new KeyPressEventHandler(textBoxAbono_KeyPress);

                    tb.TextChanged += new EventHandler(ItemTxtBox_TextChanged);



                    }
            }

        }

        private void ItemTxtBox_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Recomputes txtTotalAbonado from every Abono cell, then reformats the edited text and
        /// caps it at the row's Pendiente. The grid updates a cell's Value only when the edit is
        /// committed, so the sum uses the committed Abono values.
        /// </summary>
        private void ItemTxtBox_TextChanged(object sender, EventArgs e)
        {
            double TA = 0;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
               
                // Null or non-numeric Abono values throw and are skipped by the empty catch, so
                // they add nothing to TA.
                try
                {
                    TA = TA + double.Parse(dataGridView1.Rows[i].Cells["Abono"].Value.ToString());
            
                }
                catch
                {

                }

            }
            // The sum is shown in currency format under the current culture.
            txtTotalAbonado.Text = TA.ToString("C");

          
            // The text is reformatted by FuncionesPropias.PonerComaTextBox, and the caret is moved
            // to the end so typing goes on after the reformatted digits. Setting Text raises this
            // handler again with the new value.
            if ((sender as TextBox).Text != null && (sender as TextBox).Text.Trim() != "")
            {   
                (sender as TextBox).Text = FuncionesPropias.PonerComaTextBox((sender as TextBox).Text);
                (sender as TextBox).SelectionStart = (sender as TextBox).Text.Length;

                // An amount above the row's Pendiente is replaced by Pendiente. For example, with
                // Pendiente "500.00", typing 600 leaves "500.00".
                if (decimal.Parse((sender as TextBox).Text) > decimal.Parse(dataGridView1.CurrentRow.Cells["Pendiente"].Value.ToString()))
                {
                    (sender as TextBox).Text = dataGridView1.CurrentRow.Cells["Pendiente"].Value.ToString();
                }


            }

        }

        /// <summary>
        /// Recomputes the Abono total the same way as ItemTxtBox_TextChanged, then decides whether
        /// the pressed key is accepted by counting the dots already typed.
        /// </summary>
        private void textBoxAbono_KeyPress(object sender, KeyPressEventArgs e)
        {
            double TA = 0;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                try
                {
                    TA = TA + double.Parse(dataGridView1.Rows[i].Cells["Abono"].Value.ToString());

                }
                catch
                {

                }

            }
            txtTotalAbonado.Text = TA.ToString("C");

            // Counts the dots in the text before this key is applied.
            int cantidad = 0;
            for (int i = 0; i < (sender as TextBox).Text.Length; i++)
            {
                if ((sender as TextBox).Text[i] == '.')
                {
                    cantidad++;
                }
            }

            // With no dot yet, a '.' key sets nothing, so e.Handled stays false and the dot is
            // accepted.
            if (cantidad == 0)
            {
                if (e.KeyChar != '.')
                {
                    // Digits, control keys such as Backspace, and separator characters pass.
                    // Letters, commas and other symbols are rejected by setting Handled.
                    if (Char.IsDigit(e.KeyChar))
                        e.Handled = false;
                    else if (Char.IsControl(e.KeyChar))
                        e.Handled = false;
                    else if (Char.IsSeparator(e.KeyChar))
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
            }
            else
            {
                // Once a dot exists, a second '.' is not a digit, control or separator and is
                // rejected. For example, with "12.5" a further '.' is blocked.
                if (Char.IsDigit(e.KeyChar))
                    e.Handled = false;
                else if (Char.IsControl(e.KeyChar))
                    e.Handled = false;
                else if (Char.IsSeparator(e.KeyChar))
                    e.Handled = false;
                else
                    e.Handled = true;
            }


        }




    }
}
