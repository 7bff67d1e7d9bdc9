/*
 * A start-up form for the Almacen application that reads local configuration, checks licence state
 * and prepares login controls. cargarXML reads Config.xml from the working directory, creating it
 * with default values first if it is absent, and passes selected values to
 * FuncionesPropias.ModificarConfiguracion. validadCliente reads the configuracion table through
 * MySqlConnector and hides the login controls once the licence is marked expired and the day count
 * reaches diasLicencia. ActivarLicencia sets every configuracion row to active when the given key
 * matches the password box. cargarImpresoras, despite its name, only writes and rewrites a sample
 * XML file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using System.Runtime;
using System.Net.Sockets;

using System.IO;
using System.Net.Mail;
using System.Security.Cryptography;
using MySqlConnector;
using iTextSharp.text.pdf;
using System.Xml;

using System.Data.Common;

using Newtonsoft.Json;
using MdiTabControl;
using Microsoft.VisualBasic;

using System.Windows.Forms.Design.Behavior;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System.Net.Http;
using System.Net.Http.Json;
using Microsoft.Win32;

namespace Almacen
{
    public partial class InicioSecc : Form
    {
        int idVersionDb;
        double versionSistema=1.147;
        string UsuarioL;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxPass;
        private System.Windows.Forms.Button buttonIniciar;
        private System.Windows.Forms.ComboBox comboBoxUsuario;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnLicencia;
        private System.Windows.Forms.Button btnConsultas;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.CheckBox checPrinipal;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbEstadoLicencia;
        private System.Windows.Forms.Button btnConifg;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label lbVersionDB;
        private System.Windows.Forms.Button button1;
        private System.ComponentModel.IContainer components = null;
        public InicioSecc()
        {
            InitializeComponent();
            // With KeyPreview on, the form receives key events before the focused control does, so
            // form-level key handlers see every keystroke.
            KeyPreview = true;
        }
        private void buttonCocectar_Click(object sender, EventArgs e)
        {
           

        }


       

        /// <summary>
        /// Field initializers run before the constructor body, so the online connection string is
        /// fetched each time a form instance is created.
        /// </summary>
        string connectionString = ConexionDB.obtenerConexionOnline();
        /// <summary>
        /// Builds test-doc.xml in the current working directory with two user elements carrying age
        /// attributes, saves it, reloads it and adds one to each age. Because the file is rebuilt
        /// from scratch first, each call ends with the same result: an age written as 42 is saved
        /// as 43.
        /// </summary>
        private void cargarImpresoras()
        {

            #region
            //Create the document.
            XmlDocument doc = new XmlDocument();
            XmlNode root = doc.CreateElement("users");
            doc.AppendChild(root);
            XmlNode node = doc.CreateElement("user");
            XmlAttribute attr = doc.CreateAttribute("age");
            attr.Value = "42";
            node.Attributes.Append(attr);
            node.InnerText = "John Doe";
            root.AppendChild(node);
            node = doc.CreateElement("user");
            attr = doc.CreateAttribute("age");
            attr.Value = "39";
            node.Attributes.Append(attr);
            node.InnerText = "Jane Doe";
            root.AppendChild(node);

            //Save the document to a file.
            doc.Save("test-doc.xml");

            XmlDocument docu = new XmlDocument();

            docu.Load("test-doc.xml");
            //Select nodes with xpath query
            XmlNodeList nodes = docu.SelectNodes("//users/user");
            //Iterate over the nodes and modify the age attribute
            foreach (XmlNode xmlNode in nodes)
            {
                //Convert value to integer and update the value
                int age = int.Parse(xmlNode.Attributes["age"].Value);
                xmlNode.Attributes["age"].Value = (age + 1).ToString();              
            }
            //Save changes to original XML file.
            docu.Save("test-doc.xml");
            #endregion
        }

        /// <summary>
        /// Writes a default configuration with a UTF-8 declaration, a Cliente root and nine child
        /// elements. Any existing file at filePath is overwritten, which is why cargarXML calls
        /// this only when the file is absent.
        /// </summary>
        static void GenerateXml(string filePath)
        {
            XmlDocument xmlDoc = new XmlDocument();

            // Create the XML declaration and append it to the document
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null));

            // Create the root element
            XmlElement root = xmlDoc.CreateElement("Cliente");
            xmlDoc.AppendChild(root);

            // Add elements with some values to the root element
            AddElement(xmlDoc, root, "NombreCliente", "Almacen nuevo");
            AddElement(xmlDoc, root, "NoNNCF", "0");
            AddElement(xmlDoc, root, "TipoCliente", "Agua Cliente Demo");
            AddElement(xmlDoc, root, "Correo", "cliente@correo.example");
            AddElement(xmlDoc, root, "NoInformeGeneral", "1");
            AddElement(xmlDoc, root, "NoProgramaFull", "1");
            AddElement(xmlDoc, root, "alamcen_principal", "false");
            AddElement(xmlDoc, root, "ArticulosSinDisponivilidad", "false");
            AddElement(xmlDoc, root, "idioma", "esp");
            // Save the XML document to the specified file path
            xmlDoc.Save(filePath);
        }

        /// <summary>
        /// The new element is created by the given document and appended as the last child of
        /// parentElement.
        /// </summary>
        static void AddElement(XmlDocument xmlDoc, XmlElement parentElement, string elementName, string elementValue)
        {
            XmlElement element = xmlDoc.CreateElement(elementName);
            element.InnerText = elementValue;
            parentElement.AppendChild(element);
        }

     
        /// <summary>
        /// Reads Config.xml into a name/value table, then maps the known names onto configuration
        /// settings and the checPrinipal checkbox.
        /// </summary>
        private void cargarXML()
        {
            string xmlFilePath = "Config.xml";

            if (!File.Exists(xmlFilePath))
            {
                GenerateXml(xmlFilePath);
            }
            XmlTextReader textReader = new XmlTextReader(xmlFilePath);
            // A null resolver stops the reader from fetching external resources such as DTDs that
            // the file might reference.
            textReader.XmlResolver = null;

            // VALUE SETTER NODES
            string valueNodes = "";

            // LOCAL PROPERTIES INITIALIZATION
            string[,] valuesArray = new string[40, 2];

            // LOCAL VALUE SETTER PROPERTIES
            int row = 0;

            // READ THE CONFIGURATION XML FILE
            while (textReader.Read())
            {

                // Whitespace between tags is reported as Whitespace, not Text, so it does not
                // advance row. An element with no text also leaves row unchanged, and the next
                // element name overwrites its slot.
                switch (textReader.NodeType)
                {
                    case System.Xml.XmlNodeType.Element: // READ NODE ELEMENT
                        valuesArray[row, 0] = textReader.Name;
                        break;
                    case System.Xml.XmlNodeType.Text: //READ THE TEXT NODE
                        valuesArray[row, 1] = textReader.Value;
                        // A 41st text node would index past the array and throw
                        // IndexOutOfRangeException. The read loop is outside the try block below.
                        row++;
                        break;
                    case System.Xml.XmlNodeType.EndElement:
                        break;
                }
            }
            // Any exception raised while applying settings, including one from
            // ModificarConfiguracion, is swallowed. Any settings after the failing row are then
            // left unapplied.
            try
            {
                // Unfilled rows have null names, which match none of the comparisons below.
                for (int i = 0; i < 40; i++)
                {
                    if (valuesArray[i, 0] == "NombreCliente")
                    {
                        FuncionesPropias.ModificarConfiguracion("NombreCliente", valuesArray[i, 1]);

                    }
                    if (valuesArray[i, 0] == "NoNNCF")
                    {
                    }
                    if (valuesArray[i, 0] == "TipoCliente")
                    {
                    }
                    if (valuesArray[i, 0] == "Correo")
                    {
                        FuncionesPropias.ModificarConfiguracion("CorreoAdministrador", valuesArray[i, 1]);
                    }
                    if (valuesArray[i, 0] == "NoInformeGeneral")
                    {
                    }
                    if (valuesArray[i, 0] == "NoProgramaFull")
                    {
                    }
                    // The default file written by GenerateXml has no sqlConnectionOnline element,
                    // so this setting is applied only if the file was edited to include it.
                    if (valuesArray[i, 0] == "sqlConnectionOnline")
                    {
                        FuncionesPropias.ModificarConfiguracion("sqlConnectionOnline", valuesArray[i, 1]);
                    }
                    if (valuesArray[i, 0] == "alamcen_principal")
                    {
                        // Only the exact lowercase text "true" takes effect. Any other value
                        // leaves both the checkbox and the setting unchanged.
                        if (valuesArray[i, 1] == "true")
                        {
                            checPrinipal.Checked = true;
                            FuncionesPropias.ModificarConfiguracion("alamcen_principal", true);
                        }
                    }
                    if (valuesArray[i, 0] == "idioma")
                    {
                        if (valuesArray[i, 1] == "eng")
                        {
                        }
                    }

                }
            }
            catch
            {

            }
        }

        HashSet<string> usedCodes = new HashSet<string>();
        Random random = new Random();
        string uniqueCode = "";
        Principal2 myPrincipal = new Principal2();
        
        DataSet ds = new DataSet();
        Form esperaForm = new Form();

        string consultaMultiple = "";
        /// <summary>
        /// Loads every configuracion row together with diasLicenciaVencida, the number of days from
        /// FechaAct to now, which is positive when FechaAct is in the past. Only the first row is
        /// examined.
        /// </summary>
        void validadCliente()
        {
            MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion());
            #region
            MySqlDataAdapter dtLicencia = new MySqlDataAdapter("SELECT *,(SELECT DATEDIFF( now(),(SELECT configuracion.FechaAct FROM configuracion))) as diasLicenciaVencida FROM configuracion;", connection);
            DataSet dsLicencia = new DataSet();
            dtLicencia.Fill(dsLicencia);
            // When the table is empty, a row is inserted with vencido set to the encrypted form of
            // "N", and the query is run again so that Rows[0] exists.
            if (dsLicencia.Tables[0].Rows.Count == 0)
            {
                verificarActualizar("INSERT INTO `configuracion` (`vencido`) VALUES('" + FuncionesPropias.Encriptar("N") + "')", " ");
                dtLicencia = new MySqlDataAdapter("SELECT *,(SELECT DATEDIFF( now(),(SELECT configuracion.FechaAct FROM configuracion))) as diasLicenciaVencida FROM configuracion;", connection);
                dsLicencia = new DataSet();
                dtLicencia.Fill(dsLicencia);
            }
            string resEstado = "";
            // A plain Estado contains "tivo" (for example "activo" or "inactivo") and is used as
            // stored. Any other value is passed through FuncionesPropias.Desencriptar.
            if (dsLicencia.Tables[0].Rows[0]["Estado"].ToString().Contains("tivo"))
            {
                resEstado = dsLicencia.Tables[0].Rows[0]["Estado"].ToString();
            }
            else
            {
                resEstado = FuncionesPropias.Desencriptar(dsLicencia.Tables[0].Rows[0]["Estado"].ToString());
            }

            string resEstado1 ="";
           
            // Contains is case-sensitive. This branch replaces resEstado with the raw vencido
            // value only when Estado holds an uppercase N. Whatever this if/else assigns to
            // resEstado1 is overwritten by the next one.
            if (dsLicencia.Tables[0].Rows[0]["Estado"].ToString().Contains("N"))
            {
                resEstado = dsLicencia.Tables[0].Rows[0]["vencido"].ToString();
            }else
            {
                resEstado1 = FuncionesPropias.Desencriptar(dsLicencia.Tables[0].Rows[0]["vencido"].ToString());
            }
            if (dsLicencia.Tables[0].Rows[0]["Estado"].ToString().Contains("Y"))
            {
                resEstado1 = dsLicencia.Tables[0].Rows[0]["vencido"].ToString();
            }
            else
            {
                resEstado1 = FuncionesPropias.Desencriptar(dsLicencia.Tables[0].Rows[0]["vencido"].ToString());
            }
            // A null FechaAct makes DATEDIFF return null, which ToString turns into an empty
            // string, and int.Parse then throws FormatException.
            int diasLicenciaVenzida = int.Parse(dsLicencia.Tables[0].Rows[0]["diasLicenciaVencida"].ToString());
            if (resEstado == "inactivo" || resEstado1.Trim() == "Y".Trim())
            {
                // Math.Abs lets a FechaAct that far in the future trigger the lock as well. For
                // example, with diasLicencia at 30, a count of 31 or of -31 both lock.
                if (Math.Abs(diasLicenciaVenzida) >= diasLicencia)
                {
                    // The UPDATE is set as the adapter's select command, so Fill executes it. It
                    // returns no rows and marks every row with a positive idconfiguracion as
                    // expired, in encrypted form.
                    MySqlDataAdapter dtLicenciaVencida = new MySqlDataAdapter("update configuracion set vencido = @vencido where idconfiguracion>0", connection);
                    dtLicenciaVencida.SelectCommand.Parameters.AddWithValue("@vencido", FuncionesPropias.Encriptar("Y"));
                    DataSet dsLicenciaVencida = new DataSet();
                    dtLicenciaVencida.Fill(dsLicenciaVencida);
                    // Switches the screen from login mode to licence entry: user selection and
                    // login controls are hidden and the licence button is shown.
                    label4.Visible = true;
                    buttonIniciar.Visible = false;
                    btnConifg.Visible = false;
                    checkBox2.Visible = false;
                    buttonIniciar.Enabled = false;
                    comboBoxUsuario.Enabled = false;
                    comboBoxUsuario.Visible = false;
                    btnLicencia.Visible = true;
                    label2.Visible = false;
                    label3.Text = "Licencia";
                }
            }
            if (resEstado == "inactivo")
            {
                // The remaining days are diasLicencia minus the elapsed days. For example, 30 - 12
                // gives 18, and the figure turns negative once the period has passed.
                lbEstadoLicencia.Text = "Prueba de sistema: \n " + (diasLicencia - diasLicenciaVenzida) + " : dias restantes ";
            }
            else
            {
                lbEstadoLicencia.Visible = false;
            }
            #endregion
        }
        /// <summary>
        /// Returns its argument unchanged. validadCliente calls FuncionesPropias.Desencriptar, not
        /// this method.
        /// </summary>
        public static string Desencriptar(string textoCifrado)
        {
            return textoCifrado;
        }
        /// <summary>
        /// The key is checked against the text typed into the password box. On a match, every
        /// configuracion row gets plain "activo" and "N", which validadCliente reads through its
        /// "tivo" branch. The application then restarts so that start-up checks run again.
        /// </summary>
        void ActivarLicencia(string licencia,string cliente)
        {
            MySqlConnection connection = new MySqlConnection(ConexionDB.obtenerConexion());
            if (licencia == textBoxPass.Text)
            {
                MySqlDataAdapter datos = new MySqlDataAdapter("update configuracion set Estado = 'activo', vencido = 'N' where idconfiguracion>0", connection);
                DataSet ds = new DataSet();
                // Fill runs the UPDATE. The resulting DataSet stays empty because the statement
                // returns no rows.
                datos.Fill(ds);
                MessageBox.Show("Licencia Comprada");
                MessageBox.Show("data inserted successfully");
                Application.Restart();
            }
            else
            {
                MessageBox.Show("Licencia Incorrecta");
            }
        }
        /// <summary>
        /// Static, so one value is shared by every InicioSecc instance and by other code in the
        /// same assembly.
        /// </summary>
        internal static bool administrador;
        private void btGetSettings_Click(object sender, EventArgs e)
        {
        }

       
    }
    
}
