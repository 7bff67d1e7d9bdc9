/*
 * Works out the NCF of a Compras sale from the sequences of the ncf table and holds several input
 * handlers of the same form. CalcularNCF either moves the counters of the local ncf table itself
 * or, for an external sale, asks the online database. In that case InsertarSolicitudNCF writes a
 * request row into solitudes_ncf and the method polls it until it is accepted. The result is left
 * in the shared NCFGlobal field and also returned. The other handlers keep the discount box to
 * digits with one point and put dashes into the phone number as it is typed. The phone handlers
 * use the BorrarTelefobo flag, set by the KeyDown handler, so that Backspace does not bring a dash
 * back. The employee combo asks for a password before the chosen employee becomes the current
 * user.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using iTextSharp;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Security.Cryptography;
using System.Web;
using MySqlConnector;

using System.Threading;
using Newtonsoft.Json;
using System.Net.Http;
using Newtonsoft.Json.Linq;


namespace Almacen
{
    public partial class Compras : Form
    {

        /// <summary>
        /// Lets the discount box take digits, spaces, control keys such as Backspace, and at most
        /// one decimal point. It first counts the points already in the text. With none, a '.' goes
        /// through no branch, so Handled keeps its default false and the point is accepted.
        /// Example: "12" accepts '.', giving "12.", while "12.5" refuses a second '.'.
        /// </summary>
        private void textBoxDescuento_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Aqui programas los caracteres aceptados
            int contadorPuntos = 0;

            // The text is counted as it stands before this key is applied, so the count says
            // whether a point is already there.
            for (int i = 0; i < textBoxDescuento.Text.Length; i++)
            {
                if (textBoxDescuento.Text[i] == '.')
                {
                    contadorPuntos++;
                }
            }
            if (contadorPuntos == 0)
            {


                if (!(e.KeyChar == '.'))
                {



                    if (Char.IsDigit(e.KeyChar))
                    {
                        // Es un digito
                        e.Handled = false;
                    }
                    else if (Char.IsControl(e.KeyChar))
                    {
                        // Es Backspace
                        e.Handled = false;
                    }
                    else if (Char.IsSeparator(e.KeyChar))
                    {
                        // Es espacio
                        e.Handled = false;
                    }
                    else
                    {
                        // Cualquier otro caracter eliminalo
                        e.Handled = true;
                    }
                }
            }
            else
            {

                // The same filter as above, but it has no path for '.', so a second point falls to
                // the last else and is dropped. Letters and other symbols are refused in both
                // branches.
                if (Char.IsDigit(e.KeyChar))
                {
                    // Es un digito
                    e.Handled = false;
                }
                else if (Char.IsControl(e.KeyChar))
                {
                    // Es Backspace
                    e.Handled = false;
                }
                else if (Char.IsSeparator(e.KeyChar))
                {
                    // Es espacio
                    e.Handled = false;
                }
                else
                {
                    // Cualquier otro caracter eliminalo
                    e.Handled = true;
                }
            }
        }



        private void printDocument2_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e1)
        {
          


        }



        /// <summary>
        /// Files one request in solitudes_ncf on the database named by the sqlConnectionOnline
        /// setting, and CalcularNCF then polls that table by identificador. The using blocks
        /// dispose the connection and the command. The affected-row count only picks the console
        /// line, and a failing insert throws to the caller.
        /// </summary>
        static void InsertarSolicitudNCF(string identificador, string tipoNCD, string estado)
        {

            // Consulta SQL para insertar el dato
            string sql = "INSERT INTO solitudes_ncf (identificador, tipo_ncf, estado) VALUES (@identificador, @tipo_ncf, @estado)";
            // The connection string comes from the configuration, not from ConexionDB, so the row
            // lands on the same online database that CalcularNCF reads in its external-sale path.
            string connectionString = FuncionesPropias.LeerConfiguracion<string>("sqlConnectionOnline");

            // Crear conexión MySQL
            using (MySqlConnector.MySqlConnection connection = new MySqlConnection(connectionString))
            {
                connection.Open();

                // Crear comando SQL
                using (MySqlCommand command = new MySqlCommand(sql, connection))
                {
                    // Establecer parámetro
                    command.Parameters.AddWithValue("@identificador", identificador);
                    command.Parameters.AddWithValue("@tipo_ncf", tipoNCD);
                    command.Parameters.AddWithValue("@estado", estado);

                    // Ejecutar consulta
                    int resultados = command.ExecuteNonQuery();

                    if (resultados > 0)
                    {
                        Console.WriteLine("Datos insertados correctamente.");
                    }
                    else
                    {
                        Console.WriteLine("Error al insertar datos.");
                    }
                }
            }
        }




        /// <summary>
        /// Returns the NCF for the type in comboBoxFacturaEspeciales and leaves the same value in
        /// NCFGlobal. A preventa gets "" with no database work. On the local path each type reads
        /// secuenciaVariable, adds one and pads it to eight digits behind secuenciaFija; it then
        /// stores the counter plus one and one autorizados less. With ckVentaExterne the number
        /// comes from the online request instead, and "error" comes back when it is not accepted.
        /// With chModoB checked, "FACTURA" matches no branch, so NCFGlobal stays "" and the eight
        /// zeros are returned.
        /// </summary>
        private string CalcularNCF()
        {
            NCFGlobal = "";

            // A template of eight zeros for padding. Each branch cuts as many leading zeros as the
            // new number has digits and then appends the number. Example: 41 becomes 42, then
            // "000000" + "42" gives "00000042". A number of nine digits or more makes Substring
            // throw ArgumentOutOfRangeException.
            string valor = "00000000";
            if (preventa==true)
            {
                return "";
            }

            // One local connection serves the whole local path. Fill opens and closes it by
            // itself, while each UPDATE opens and closes it by hand around ExecuteNonQuery.
            MySqlConnector.MySqlConnection ventas_cnn = new MySqlConnector.MySqlConnection(ConexionDB.obtenerConexion());

            int secuenciaVariable = 0;

            if (!ckVentaExterne.Checked)
            {

                // The FACTURA branch below runs only with chModoB unchecked. With it checked,
                // "FACTURA" falls past every later branch, because the last one requires a text
                // other than "FACTURA" in any letter case.
                if (chModoB.Checked == false)
                {


                    // This branch moves the FACTURA counters like the others: secuenciaVariable
                    // goes up by one and autorizados down by one, with no warning check. It then
                    // clears NCFGlobal and valor and returns "", so the number it builds is not
                    // handed out.
                    if (comboBoxFacturaEspeciales.Text == "FACTURA")
                    {


                        MySqlConnector.MySqlDataAdapter daNCF = new MySqlConnector.MySqlDataAdapter("SELECT secuenciaVariable FROM ncf WHERE descripcion = 'FACTURA'", ventas_cnn);
                        DataSet dsNCF = new DataSet();
                        daNCF.Fill(dsNCF);


                        // A ncf row with this descripcion must exist, or Rows[0] throws.
                        secuenciaVariable = int.Parse(dsNCF.Tables[0].Rows[0][0].ToString());
                        secuenciaVariable++;
                        valor = valor.Substring(secuenciaVariable.ToString().Length);
                        valor = valor + secuenciaVariable.ToString();


                        // The prefix is looked up by the combo text as a parameter, while the
                        // counter used the literal 'FACTURA'. Both are the same here, because the
                        // branch runs only for that exact text.
                        daNCF = new MySqlConnector.MySqlDataAdapter(" SELECT secuenciaFija FROM ncf WHERE descripcion=@descripcion", ventas_cnn);
                        daNCF.SelectCommand.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);

                        dsNCF = new DataSet();

                        daNCF.Fill(dsNCF);



                        NCFGlobal = dsNCF.Tables[0].Rows[0][0].ToString();


                        NCFGlobal = NCFGlobal + valor;
                        valor = NCFGlobal;


                        MySqlConnector.MySqlCommand comando = new MySqlConnector.MySqlCommand();
                        // The stored counter is raised by the database itself rather than written
                        // from secuenciaVariable, so it ends one above the value read, which is
                        // the number just built.
                        comando.CommandText = "UPDATE ncf SET secuenciaVariable = (secuenciaVariable+1) WHERE descripcion = 'FACTURA'   ";
                        comando.CommandType = CommandType.Text;
                        comando.Connection = ventas_cnn;
                        ventas_cnn.Open();
                        comando.ExecuteNonQuery();
                        ventas_cnn.Close();

                        daNCF = new MySqlConnector.MySqlDataAdapter(" SELECT autorizados FROM ncf WHERE descripcion=@descripcion", ventas_cnn);
                        daNCF.SelectCommand.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);

                        dsNCF = new DataSet();

                        daNCF.Fill(dsNCF);


                        int AutorizadosActual = int.Parse(dsNCF.Tables[0].Rows[0][0].ToString());

                        // autorizados goes down by one but never below zero: 0 is written back as
                        // 0.
                        if (AutorizadosActual > 0)
                        {
                            AutorizadosActual--;
                        }

                        comando = new MySqlConnector.MySqlCommand();
                        comando.CommandText = "UPDATE ncf SET autorizados = " + AutorizadosActual + "  WHERE descripcion = @descripcion";
                        comando.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);
                        comando.CommandType = CommandType.Text;
                        comando.Connection = ventas_cnn;
                        ventas_cnn.Open();
                        comando.ExecuteNonQuery();
                        ventas_cnn.Close();




                        NCFGlobal = "";
                        valor = "";

                        return "";

                    }

                }


                // Each named type below repeats the FACTURA steps with its own literal
                // description. It also reads Alertar and warns when the remaining autorizados has
                // fallen to that level or below.
                if (comboBoxFacturaEspeciales.Text == "CONSUMIDOR FINAL")
                {


                    MySqlConnector.MySqlDataAdapter daNCF = new MySqlConnector.MySqlDataAdapter("SELECT secuenciaVariable FROM ncf WHERE descripcion = 'CONSUMIDOR FINAL'", ventas_cnn);
                    DataSet dsNCF = new DataSet();
                    daNCF.Fill(dsNCF);


                    secuenciaVariable = int.Parse(dsNCF.Tables[0].Rows[0][0].ToString());
                    secuenciaVariable++;
                    valor = valor.Substring(secuenciaVariable.ToString().Length);
                    valor = valor + secuenciaVariable.ToString();


                    daNCF = new MySqlConnector.MySqlDataAdapter(" SELECT secuenciaFija FROM ncf WHERE descripcion=@descripcion", ventas_cnn);
                    daNCF.SelectCommand.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);

                    dsNCF = new DataSet();

                    daNCF.Fill(dsNCF);



                    NCFGlobal = dsNCF.Tables[0].Rows[0][0].ToString();


                    NCFGlobal = NCFGlobal + valor;
                    valor = NCFGlobal;


                    MySqlConnector.MySqlCommand comando = new MySqlConnector.MySqlCommand();
                    comando.CommandText = "UPDATE ncf SET secuenciaVariable = (secuenciaVariable+1) WHERE descripcion = 'CONSUMIDOR FINAL'   ";
                    comando.CommandType = CommandType.Text;
                    comando.Connection = ventas_cnn;
                    ventas_cnn.Open();
                    comando.ExecuteNonQuery();
                    ventas_cnn.Close();

                    daNCF = new MySqlConnector.MySqlDataAdapter(" SELECT autorizados,Alertar FROM ncf WHERE descripcion=@descripcion", ventas_cnn);
                    daNCF.SelectCommand.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);

                    dsNCF = new DataSet();

                    daNCF.Fill(dsNCF);


                    int AutorizadosActual = int.Parse(dsNCF.Tables[0].Rows[0][0].ToString());
                    // Alertar is the warning threshold. Example: autorizados 11 and Alertar 10
                    // give 10 after the decrement, and 10 <= 10 shows "SOLO QUEDAN 10 NCF"
                    // followed by the type name.
                    int AlertarAutorizados = int.Parse(dsNCF.Tables[0].Rows[0]["Alertar"].ToString());
                    // Restar 1 a AutorizadosActual
                    if (AutorizadosActual > 0)
                    {
                        AutorizadosActual--;
                    }

                    comando = new MySqlConnector.MySqlCommand();
                    comando.CommandText = "UPDATE ncf SET autorizados = " + AutorizadosActual.ToString() + "  WHERE descripcion = @descripcion";
                    comando.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);
                    comando.CommandType = CommandType.Text;
                    comando.Connection = ventas_cnn;
                    ventas_cnn.Open();
                    comando.ExecuteNonQuery();
                    ventas_cnn.Close();

                    // The check uses the count after the decrement, so once the threshold is
                    // reached the warning shows on every sale of this type, including at 0.
                    if (AutorizadosActual <= AlertarAutorizados)
                    {

                        MessageBox.Show("SOLO QUEDAN " + AutorizadosActual.ToString() + " NCF " + comboBoxFacturaEspeciales.Text);
                    }

                }
                else if (comboBoxFacturaEspeciales.Text == "FACTURA CON VALOR FISCAL")
                {


                    // Same steps as CONSUMIDOR FINAL, with the literal 'FACTURA CON VALOR FISCAL'
                    // in the counter read and the update.
                    MySqlConnector.MySqlDataAdapter daNCF = new MySqlConnector.MySqlDataAdapter("SELECT secuenciaVariable FROM ncf WHERE descripcion = 'FACTURA CON VALOR FISCAL'", ventas_cnn);
                    DataSet dsNCF = new DataSet();
                    daNCF.Fill(dsNCF);


                    secuenciaVariable = int.Parse(dsNCF.Tables[0].Rows[0][0].ToString());
                    secuenciaVariable++;
                    valor = valor.Substring(secuenciaVariable.ToString().Length);
                    valor = valor + secuenciaVariable.ToString();


                    daNCF = new MySqlConnector.MySqlDataAdapter(" SELECT secuenciaFija FROM ncf WHERE descripcion=@descripcion", ventas_cnn);
                    daNCF.SelectCommand.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);

                    dsNCF = new DataSet();

                    daNCF.Fill(dsNCF);



                    NCFGlobal = dsNCF.Tables[0].Rows[0][0].ToString();


                    NCFGlobal = NCFGlobal + valor;
                    valor = NCFGlobal;


                    MySqlConnector.MySqlCommand comando = new MySqlConnector.MySqlCommand();
                    comando.CommandText = "UPDATE ncf SET secuenciaVariable = (secuenciaVariable+1) WHERE descripcion = 'FACTURA CON VALOR FISCAL' ";
                    comando.CommandType = CommandType.Text;
                    comando.Connection = ventas_cnn;
                    ventas_cnn.Open();
                    comando.ExecuteNonQuery();
                    ventas_cnn.Close();

                    daNCF = new MySqlConnector.MySqlDataAdapter(" SELECT autorizados,Alertar FROM ncf WHERE descripcion=@descripcion", ventas_cnn);
                    daNCF.SelectCommand.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);

                    dsNCF = new DataSet();

                    daNCF.Fill(dsNCF);


                    int AutorizadosActual = int.Parse(dsNCF.Tables[0].Rows[0][0].ToString());
                    int AlertarAutorizados = int.Parse(dsNCF.Tables[0].Rows[0]["Alertar"].ToString());
                    // Restar 1 a AutorizadosActual
                    if (AutorizadosActual > 0)
                    {
                        AutorizadosActual--;
                    }

                    comando = new MySqlConnector.MySqlCommand();
                    comando.CommandText = "UPDATE ncf SET autorizados = " + AutorizadosActual.ToString() + "  WHERE descripcion = @descripcion";
                    comando.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);
                    comando.CommandType = CommandType.Text;
                    comando.Connection = ventas_cnn;
                    ventas_cnn.Open();
                    comando.ExecuteNonQuery();
                    ventas_cnn.Close();

                    if (AutorizadosActual <= AlertarAutorizados)
                    {

                        MessageBox.Show("SOLO QUEDAN " + AutorizadosActual.ToString() + " NCF " + comboBoxFacturaEspeciales.Text);
                    }

                }
                else if (comboBoxFacturaEspeciales.Text == "FACTURA CON REGIMEN ESPECIAL")
                {


                    // Same steps as CONSUMIDOR FINAL, with the literal 'FACTURA CON REGIMEN
                    // ESPECIAL' in the counter read and the update.
                    MySqlConnector.MySqlDataAdapter daNCF = new MySqlConnector.MySqlDataAdapter("SELECT secuenciaVariable FROM ncf WHERE descripcion = 'FACTURA CON REGIMEN ESPECIAL'", ventas_cnn);
                    DataSet dsNCF = new DataSet();
                    daNCF.Fill(dsNCF);


                    secuenciaVariable = int.Parse(dsNCF.Tables[0].Rows[0][0].ToString());
                    secuenciaVariable++;
                    valor = valor.Substring(secuenciaVariable.ToString().Length);
                    valor = valor + secuenciaVariable.ToString();


                    daNCF = new MySqlConnector.MySqlDataAdapter(" SELECT secuenciaFija FROM ncf WHERE descripcion=@descripcion", ventas_cnn);
                    daNCF.SelectCommand.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);

                    dsNCF = new DataSet();

                    daNCF.Fill(dsNCF);



                    NCFGlobal = dsNCF.Tables[0].Rows[0][0].ToString();


                    NCFGlobal = NCFGlobal + valor;
                    valor = NCFGlobal;


                    MySqlConnector.MySqlCommand comando = new MySqlConnector.MySqlCommand();
                    comando.CommandText = "UPDATE ncf SET secuenciaVariable = (secuenciaVariable+1) WHERE descripcion = 'FACTURA CON REGIMEN ESPECIAL' ";
                    comando.CommandType = CommandType.Text;
                    comando.Connection = ventas_cnn;
                    ventas_cnn.Open();
                    comando.ExecuteNonQuery();
                    ventas_cnn.Close();

                    daNCF = new MySqlConnector.MySqlDataAdapter(" SELECT autorizados,Alertar FROM ncf WHERE descripcion=@descripcion", ventas_cnn);
                    daNCF.SelectCommand.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);

                    dsNCF = new DataSet();

                    daNCF.Fill(dsNCF);


                    int AutorizadosActual = int.Parse(dsNCF.Tables[0].Rows[0][0].ToString());
                    int AlertarAutorizados = int.Parse(dsNCF.Tables[0].Rows[0]["Alertar"].ToString());
                    // Restar 1 a AutorizadosActual
                    if (AutorizadosActual > 0)
                    {
                        AutorizadosActual--;
                    }

                    comando = new MySqlConnector.MySqlCommand();
                    comando.CommandText = "UPDATE ncf SET autorizados = " + AutorizadosActual.ToString() + "  WHERE descripcion = @descripcion";
                    comando.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);
                    comando.CommandType = CommandType.Text;
                    comando.Connection = ventas_cnn;
                    ventas_cnn.Open();
                    comando.ExecuteNonQuery();
                    ventas_cnn.Close();

                    if (AutorizadosActual <= AlertarAutorizados)
                    {

                        MessageBox.Show("SOLO QUEDAN " + AutorizadosActual.ToString() + " NCF " + comboBoxFacturaEspeciales.Text);
                    }

                }
                else if (comboBoxFacturaEspeciales.Text == "EMPRESAS GUBERNAMENTALES")
                {


                    // Same steps as CONSUMIDOR FINAL, with the literal 'EMPRESAS GUBERNAMENTALES'
                    // in the counter read and the update.
                    MySqlConnector.MySqlDataAdapter daNCF = new MySqlConnector.MySqlDataAdapter("SELECT secuenciaVariable FROM ncf WHERE descripcion = 'EMPRESAS GUBERNAMENTALES'", ventas_cnn);
                    DataSet dsNCF = new DataSet();
                    daNCF.Fill(dsNCF);


                    secuenciaVariable = int.Parse(dsNCF.Tables[0].Rows[0][0].ToString());
                    secuenciaVariable++;
                    valor = valor.Substring(secuenciaVariable.ToString().Length);
                    valor = valor + secuenciaVariable.ToString();


                    daNCF = new MySqlConnector.MySqlDataAdapter(" SELECT secuenciaFija FROM ncf WHERE descripcion=@descripcion", ventas_cnn);
                    daNCF.SelectCommand.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);

                    dsNCF = new DataSet();

                    daNCF.Fill(dsNCF);



                    NCFGlobal = dsNCF.Tables[0].Rows[0][0].ToString();


                    NCFGlobal = NCFGlobal + valor;
                    valor = NCFGlobal;


                    MySqlConnector.MySqlCommand comando = new MySqlConnector.MySqlCommand();
                    comando.CommandText = "UPDATE ncf SET secuenciaVariable = (secuenciaVariable+1) WHERE descripcion = 'EMPRESAS GUBERNAMENTALES'";
                    comando.CommandType = CommandType.Text;
                    comando.Connection = ventas_cnn;
                    ventas_cnn.Open();
                    comando.ExecuteNonQuery();
                    ventas_cnn.Close();

                    daNCF = new MySqlConnector.MySqlDataAdapter(" SELECT autorizados,Alertar FROM ncf WHERE descripcion=@descripcion", ventas_cnn);
                    daNCF.SelectCommand.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);

                    dsNCF = new DataSet();

                    daNCF.Fill(dsNCF);


                    int AutorizadosActual = int.Parse(dsNCF.Tables[0].Rows[0][0].ToString());
                    int AlertarAutorizados = int.Parse(dsNCF.Tables[0].Rows[0]["Alertar"].ToString());
                    // Restar 1 a AutorizadosActual
                    if (AutorizadosActual > 0)
                    {
                        AutorizadosActual--;
                    }

                    comando = new MySqlConnector.MySqlCommand();
                    comando.CommandText = "UPDATE ncf SET autorizados = " + AutorizadosActual.ToString() + "  WHERE descripcion = @descripcion";
                    comando.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);
                    comando.CommandType = CommandType.Text;
                    comando.Connection = ventas_cnn;
                    ventas_cnn.Open();
                    comando.ExecuteNonQuery();
                    ventas_cnn.Close();

                    if (AutorizadosActual <= AlertarAutorizados)
                    {

                        MessageBox.Show("SOLO QUEDAN " + AutorizadosActual.ToString() + " NCF " + comboBoxFacturaEspeciales.Text);
                    }

                }
                else if (comboBoxFacturaEspeciales.Text.ToUpper() != "FACTURA")
                {
                    // The whole row is read first, and its stored Descripcion is then used to read
                    // secuenciaVariable.
                    MySqlConnector.MySqlDataAdapter daComprobanteEspecial = new MySqlConnector.MySqlDataAdapter(" SELECT * FROM ncf where Descripcion = @descripcion ", ventas_cnn);
                    daComprobanteEspecial.SelectCommand.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);
                    DataSet dsComprobanteEspecial = new DataSet();
                    daComprobanteEspecial.Fill(dsComprobanteEspecial);

                    MySqlConnector.MySqlDataAdapter daNCF = new MySqlConnector.MySqlDataAdapter("SELECT secuenciaVariable FROM ncf WHERE descripcion = @descripcion", ventas_cnn);
                    daNCF.SelectCommand.Parameters.AddWithValue("@descripcion", dsComprobanteEspecial.Tables[0].Rows[0]["Descripcion"].ToString());
                    DataSet dsNCF = new DataSet();
                    daNCF.Fill(dsNCF);


                    secuenciaVariable = int.Parse(dsNCF.Tables[0].Rows[0][0].ToString());
                    secuenciaVariable++;
                    valor = valor.Substring(secuenciaVariable.ToString().Length);
                    valor = valor + secuenciaVariable.ToString();


                    daNCF = new MySqlConnector.MySqlDataAdapter(" SELECT secuenciaFija FROM ncf WHERE descripcion=@descripcion", ventas_cnn);
                    daNCF.SelectCommand.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);

                    dsNCF = new DataSet();

                    daNCF.Fill(dsNCF);



                    NCFGlobal = dsNCF.Tables[0].Rows[0][0].ToString();


                    NCFGlobal = NCFGlobal + valor;
                    valor = NCFGlobal;


                    MySqlConnector.MySqlCommand comando = new MySqlConnector.MySqlCommand();
                    // This update is keyed by the parameter, so it raises the counter of every ncf
                    // row whose descripcion equals the combo text.
                    comando.CommandText = "UPDATE ncf SET secuenciaVariable = (secuenciaVariable+1) WHERE descripcion = @descripcion";
                    comando.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);
                    comando.CommandType = CommandType.Text;
                    comando.Connection = ventas_cnn;
                    ventas_cnn.Open();
                    comando.ExecuteNonQuery();
                    ventas_cnn.Close();

                    daNCF = new MySqlConnector.MySqlDataAdapter(" SELECT autorizados,Alertar FROM ncf WHERE descripcion=@descripcion", ventas_cnn);
                    daNCF.SelectCommand.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);

                    dsNCF = new DataSet();

                    daNCF.Fill(dsNCF);


                    int AutorizadosActual = int.Parse(dsNCF.Tables[0].Rows[0][0].ToString());
                    int AlertarAutorizados = int.Parse(dsNCF.Tables[0].Rows[0]["Alertar"].ToString());
                    // Restar 1 a AutorizadosActual
                    if (AutorizadosActual > 0)
                    {
                        AutorizadosActual--;
                    }

                    comando = new MySqlConnector.MySqlCommand();
                    comando.CommandText = "UPDATE ncf SET autorizados = " + AutorizadosActual.ToString() + "  WHERE descripcion = @descripcion";
                    comando.Parameters.AddWithValue("@descripcion", comboBoxFacturaEspeciales.Text);
                    comando.CommandType = CommandType.Text;
                    comando.Connection = ventas_cnn;
                    ventas_cnn.Open();
                    comando.ExecuteNonQuery();
                    ventas_cnn.Close();

                    if (AutorizadosActual <= AlertarAutorizados)
                    {

                        MessageBox.Show("SOLO QUEDAN " + AutorizadosActual.ToString() + " NCF " + comboBoxFacturaEspeciales.Text);
                    }
                }


        
            
            }
            else
            {

                // External sale: the counters and the company data come from the online database.
                // The number itself comes back in the ncf_anterior column of the request filed
                // below.
                MySqlConnector.MySqlConnection cnOnline = new MySqlConnection(FuncionesPropias.LeerConfiguracion<string>("sqlConnectionOnline"));

                string NCFSeleccionado = comboBoxFacturaEspeciales.Text;





                // Two statements in one command fill two tables: Tables[0] is the ncf row of the
                // chosen type and Tables[1] is the datosempresa row. Each needs a row, or Rows[0]
                // throws.
                MySqlConnector.MySqlDataAdapter daNCFOnline = new MySqlConnector.MySqlDataAdapter("SELECT secuenciaVariable,secuenciaFija FROM ncf WHERE descripcion = @descripcion; select * from datosempresa", cnOnline);
                daNCFOnline.SelectCommand.Parameters.AddWithValue("@descripcion", NCFSeleccionado);

                DataSet dsNCFOnline = new DataSet();
                daNCFOnline.Fill(dsNCFOnline);


                // This padded value is overwritten on the first pass of the loop, which rebuilds
                // valor from ncf_anterior. Only secuenciaFija is kept from this read.
                secuenciaVariable = int.Parse(dsNCFOnline.Tables[0].Rows[0][0].ToString());
                secuenciaVariable++;
                valor = valor.Substring(secuenciaVariable.ToString().Length);
                valor = valor + secuenciaVariable.ToString();



                string NombreVenta = dsNCFOnline.Tables[1].Rows[0]["Nombre"].ToString();
                string DireccionVenta = dsNCFOnline.Tables[1].Rows[0]["Direccion"].ToString();
                string TelefonoVenta = dsNCFOnline.Tables[1].Rows[0]["Telefono"].ToString();
                string RNCVenta = dsNCFOnline.Tables[1].Rows[0]["RNC"].ToString();
                // The company data of the online database goes into the static fields of
                // MostrarDetalleFactura, which then holds that name, address, phone, RNC, slogan
                // and expiry. A null fechaVencimientoComprobante makes Convert.ToDateTime throw
                // InvalidCastException.
                fechaVencimientoComprobanteOnline = Convert.ToDateTime(dsNCFOnline.Tables[1].Rows[0]["fechaVencimientoComprobante"]);
                string nota = dsNCFOnline.Tables[1].Rows[0]["nota"].ToString();
                string eslogan = dsNCFOnline.Tables[1].Rows[0]["eslogan"].ToString();
                string mostrarInforacion = dsNCFOnline.Tables[1].Rows[0]["mostrarInforacion"].ToString();
                string esperarVuelta = dsNCFOnline.Tables[1].Rows[0]["esperarVuelta"].ToString();


                MostrarDetalleFactura.Nombre = NombreVenta;
                MostrarDetalleFactura.Direccion = DireccionVenta;
                MostrarDetalleFactura.Telefono = TelefonoVenta;
                MostrarDetalleFactura.RNC = RNCVenta;
                MostrarDetalleFactura.eslogan = eslogan;
                MostrarDetalleFactura.fechaVencimientoComprobante = fechaVencimientoComprobanteOnline;



                // uniqueCode is the identificador by which the loop below reads back only this
                // request.
                InsertarSolicitudNCF(uniqueCode, NCFSeleccionado, "solicitando");

                string estado = "";
                int intento = 0;

                
                string secuenciaFijaOnline = dsNCFOnline.Tables[0].Rows[0]["secuenciaFija"].ToString();
                NCFGlobal = secuenciaFijaOnline;

                
                // Each pass reads estado and ncf_anterior, builds the NCF from them, shows
                // "Esperando Factura" and then waits five seconds. estado is taken from the read
                // made before the wait, so when the loop ends, valor holds the number from the
                // same read that returned "aceptado".
                while (estado != "aceptado")
                {
                    daNCFOnline = new MySqlConnector.MySqlDataAdapter("SELECT estado, ifnull(ncf_anterior,0) as ncf_anterior FROM  solitudes_ncf  WHERE identificador=@identificador", cnOnline);
                    daNCFOnline.SelectCommand.Parameters.AddWithValue("@identificador", uniqueCode);

                    dsNCFOnline = new DataSet();
                    daNCFOnline.Fill(dsNCFOnline);
                    // Reset on each pass, because the previous pass left a full NCF in valor and
                    // the padding needs the eight zeros.
                    valor = "00000000";


                    // ifnull turns an unset ncf_anterior into 0, so until it is filled the built
                    // number is secuenciaFija + "00000000".
                    secuenciaVariable = int.Parse(dsNCFOnline.Tables[0].Rows[0]["ncf_anterior"].ToString());
                    valor = valor.Substring(secuenciaVariable.ToString().Length);
                    valor = valor + secuenciaVariable.ToString();



                    NCFGlobal = secuenciaFijaOnline + valor;
                    valor = NCFGlobal;


                    // Refresh repaints the label now, because Thread.Sleep below holds this thread
                    // for five seconds at a time.
                    labEstado.Text = "Esperando Factura";
                    labEstado.Refresh();
                    intento++;
                    Thread.Sleep(5000);
                    estado = dsNCFOnline.Tables[0].Rows[0]["estado"].ToString();
    
                    
                    // After the fifth read without "aceptado", about 25 seconds of waiting, the
                    // request is dropped. If "aceptado" is read on the fifth pass, the loop still
                    // ends normally.
                    if (intento == 5 && estado != "aceptado")
                    {

                        // The UPDATE runs through Fill, which executes the statement and loads no
                        // rows. The condition estado = 'solicitando' leaves the row alone if its
                        // state has changed meanwhile.
                        daNCFOnline = new MySqlConnector.MySqlDataAdapter("UPDATE solitudes_ncf SET  estado = 'cancelado' WHERE estado = 'solicitando' AND identificador=@identificador ", cnOnline);
                        daNCFOnline.SelectCommand.Parameters.AddWithValue("@identificador", uniqueCode);

                        dsNCFOnline = new DataSet();
                        daNCFOnline.Fill(dsNCFOnline);


                        labEstado.Text = "Error alrecibir";
                        estado = "Error alrecibir";
                        MessageBox.Show("Se produjo un error");
                        // The caller gets "error" instead of a number, while NCFGlobal still holds
                        // the value built on the last pass.
                        return "error";


                    }
                }

                // Here labEstado shows "aceptado", the only state that ends the loop.
                labEstado.Text = estado;
               
            }


            // On the local path this is the built NCF, equal to NCFGlobal; on the external path it
            // is the accepted number.
            return valor;
        }

        /// <summary>
        /// Adds dashes while the phone is typed: at 3 characters a "-" is appended ("123" becomes
        /// "123-"), and again at 7 ("123-456" becomes "123-456-"). Setting Text raises TextChanged
        /// again, but the new lengths 4 and 8 fall outside both ranges, so it does not repeat.
        /// </summary>
        private void textBoxTelefono_TextChanged(object sender, EventArgs e)
        {
            // The KeyDown handler sets BorrarTelefobo for the same key. With Backspace it stops a
            // dash from coming back when erasing brings the text down to 3 or 7 characters.
            if (BorrarTelefobo == false)
            {
                if (textBoxTelefono.Text.Length > 2 && textBoxTelefono.Text.Length < 4)
                {
                    textBoxTelefono.Text += "-";
                    // Puts the caret at the end, so the next digit is typed after the dash.
                    textBoxTelefono.SelectionStart = textBoxTelefono.Text.Length;
                }
                if (textBoxTelefono.Text.Length > 6 && textBoxTelefono.Text.Length < 8)
                {

                    textBoxTelefono.Text += "-";
                    textBoxTelefono.SelectionStart = textBoxTelefono.Text.Length;
                }
            }
        }

        private void textBoxTelefono_ImeModeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Records whether the last key was Backspace. Any other key clears the flag, so dashes are
        /// added again once typing goes on.
        /// </summary>
        private void textBoxTelefono_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                BorrarTelefobo = true;
            }
            else
            {
                BorrarTelefobo = false;
            }
        }

        /// <summary>
        /// Makes the employee chosen in the combo the current user only after a password check.
        /// While iniciando is set, the change is ignored and no prompt is shown.
        /// </summary>
        private void comboBoxEmpleados_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (iniciando)
            {
                return;
            }

            string codigoVerificacion = MostrarInputBoxPassword("Ingrese el código de verificación:", "Verificación");

            MySqlConnector.MySqlConnection conexionBD = new MySqlConnector.MySqlConnection(ConexionDB.obtenerConexion());

            // The first two characters of the item text are dropped, so the user name must start
            // at index 2. A text shorter than two characters makes Substring throw.
            string nombreUsuario = comboBoxEmpleados.Text.Substring(2);
            string password = codigoVerificacion;

            // The employee must match both user name and password, must not have estado
            // 'Cancelado' and must have a TieneUsuario other than 'N'. Only the id of the first
            // match is kept.
            string consulta = "SELECT nombreUsuario, pass, id FROM empleados WHERE nombreUsuario = @Usuario AND pass = @Pass AND estado <> 'Cancelado' AND TieneUsuario <> 'N'";

            MySqlDataAdapter dataAdapter = new MySqlDataAdapter(consulta, conexionBD);

            dataAdapter.SelectCommand.Parameters.AddWithValue("@Usuario", nombreUsuario);
            dataAdapter.SelectCommand.Parameters.AddWithValue("@Pass", password);

            DataSet dataSet = new DataSet();

            dataAdapter.Fill(dataSet);


            // On a match, the static USUARIO and IDusuaruio are replaced. Otherwise only the
            // message shows, and both keep the previous user while the combo shows the new name.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                FuncionesPropias.USUARIO = comboBoxEmpleados.Text.Substring(2);
                FuncionesPropias.IDusuaruio = dataSet.Tables[0].Rows[0]["id"].ToString();

            }
            else
            {
                MessageBox.Show("Codigo incorrecto");
            }

        }



        /// <summary>
        /// Builds a small modal password prompt in code: a masked text box and two buttons whose
        /// DialogResult closes the form. AcceptButton and CancelButton bind Enter and Escape to
        /// them. Returns the typed text on OK, and null on Cancel or when the window is closed any
        /// other way.
        /// </summary>
        private string MostrarInputBoxPassword(string prompt, string title)
        {
            Form promptForm = new Form();
            promptForm.Width = 400;
            promptForm.Height = 150;
            promptForm.Text = title;

            Label lblprompt = new Label() { Left = 10, Top = 20, Text = prompt, AutoSize = true };
            TextBox txtInput = new TextBox() { Left = 10, Top = 50, Width = 360, PasswordChar = '*' };
            Button btnOK = new Button() { Text = "OK", Left = 220, Width = 75, Top = 80, DialogResult = DialogResult.OK };
            Button btnCancel = new Button() { Text = "Cancelar", Left = 300, Width = 75, Top = 80, DialogResult = DialogResult.Cancel };

            promptForm.Controls.Add(lblprompt);
            promptForm.Controls.Add(txtInput);
            promptForm.Controls.Add(btnOK);
            promptForm.Controls.Add(btnCancel);
            promptForm.AcceptButton = btnOK;
            promptForm.CancelButton = btnCancel;

            DialogResult result = promptForm.ShowDialog();

            return result == DialogResult.OK ? txtInput.Text : null;
        }
    }
}
