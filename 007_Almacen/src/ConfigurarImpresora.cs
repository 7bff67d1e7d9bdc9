/*
 * Lets the user choose which installed printer to use for each of the four configuration keys
 * Matricial, PtoVta, Laser and PDF, and keeps the choices both in the configuration read through
 * FuncionesPropias and in public static strings that other code can read. cargar fills the four
 * drop-down lists with the installed printers plus "Virtual", selects the stored names and copies
 * them into the statics. Each combo box change writes its own key and then rereads all four keys,
 * so the statics always follow what was stored. guardarImpresora works on a separate
 * impresoras.xml file that holds one element per key with a nombre attribute.
 */
using Almacen.Properties;
using MySqlConnector;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml;

namespace Almacen
{
    public partial class ConfigurarImpresora : Form
    {
        public ConfigurarImpresora()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These statics are shared by every instance of the form and are refreshed from the stored
        /// configuration by cargar and by each selection handler.
        /// </summary>
        public static string Matricial = "";
        public static string PtoVta = "";
        public static string Laser = "";
        public static string PDF = "";
        public static string tamanoPapel = "";

        /// <summary>
        /// The Load handler is empty, so the lists stay empty unless a caller runs cargar.
        /// </summary>
        private void ConfigurarImpresora_Load(object sender, EventArgs e)
        {
        }
        public void cargar()
        {
            // Clearing first lets cargar be called more than once without duplicating entries.
            comboBoxMatricial.Items.Clear();
            comboBoxPtoVta.Items.Clear();
            comboBoxLaserColor.Items.Clear();
            comboBoxPDF.Items.Clear();

            foreach (String fPrinterName in PrinterSettings.InstalledPrinters)
            {
                this.comboBoxMatricial.Items.Add(fPrinterName);
                this.comboBoxPtoVta.Items.Add(fPrinterName);
                this.comboBoxLaserColor.Items.Add(fPrinterName);
                this.comboBoxPDF.Items.Add(fPrinterName);
            }


            // "Virtual" is added after the installed printers, so it is always the last entry even
            // on a machine with no printers.
            this.comboBoxMatricial.Items.Add("Virtual");
            this.comboBoxPtoVta.Items.Add("Virtual");
            this.comboBoxLaserColor.Items.Add("Virtual");
            this.comboBoxPDF.Items.Add("Virtual");

            // On these DropDownList boxes, a stored name that matches an item selects it and
            // raises SelectedIndexChanged, which runs the handler for that key and writes the same
            // value back.
            this.comboBoxMatricial.Text = FuncionesPropias.LeerConfiguracion<string>("Matricial");
            this.comboBoxPtoVta.Text = FuncionesPropias.LeerConfiguracion<string>("PtoVta");
            this.comboBoxLaserColor.Text = FuncionesPropias.LeerConfiguracion<string>("Laser");
            this.comboBoxPDF.Text = FuncionesPropias.LeerConfiguracion<string>("PDF");

            Matricial = FuncionesPropias.LeerConfiguracion<string>("Matricial"); ;
            PtoVta = FuncionesPropias.LeerConfiguracion<string>("PtoVta"); ;
            Laser = FuncionesPropias.LeerConfiguracion<string>("Laser"); ;
            PDF = FuncionesPropias.LeerConfiguracion<string>("PDF"); ;

            // Shows the shared tamanoPapel value in the paper-size box.
            this.txtamanopapel.Text = tamanoPapel;
        }
        /// <summary>
        /// Sets the nombre attribute of every element named tipo under an impresoras element in
        /// impresoras.xml, a path resolved against the current working directory.
        /// </summary>
        private void guardarImpresora(string tipo, string valor)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.Load("impresoras.xml");

                XmlNodeList NODOS = document.SelectNodes("//impresoras/" + tipo + "");

                foreach (XmlNode node in NODOS)
                {
                    node.Attributes["nombre"].Value = valor;
                }
                document.Save("impresoras.xml");
            }
            catch
            {
                XmlDocument document = new XmlDocument();
                XmlNode element1 = document.CreateElement("impresoras");
                document.AppendChild(element1);


                XmlNode element_Matricial = document.CreateElement("Matricial");
                XmlAttribute atributo_Matricial = document.CreateAttribute("nombre");
                atributo_Matricial.Value = "Virtual";
                element_Matricial.Attributes.Append(atributo_Matricial);
                element1.AppendChild(element_Matricial);


                XmlNode element_PtoVta = document.CreateElement("PtoVta");
                XmlAttribute atributo_PtoVta = document.CreateAttribute("nombre");
                atributo_PtoVta.Value = "Virtual";
                element_PtoVta.Attributes.Append(atributo_PtoVta);
                element1.AppendChild(element_PtoVta);


                XmlNode element_Laser = document.CreateElement("Laser");
                XmlAttribute atributo_Laser = document.CreateAttribute("nombre");
                atributo_Laser.Value = "Virtual";
                element_Laser.Attributes.Append(atributo_Laser);
                element1.AppendChild(element_Laser);


                XmlNode element_PDF = document.CreateElement("PDF");
                XmlAttribute atributo_PDF = document.CreateAttribute("nombre");
                atributo_PDF.Value = "Virtual";
                element_PDF.Attributes.Append(atributo_PDF);
                element1.AppendChild(element_PDF);

                document.Save("impresoras.xml");
            }
        }
        /// <summary>
        /// Saves the selected name under Matricial, then rereads all four keys so every static
        /// matches the stored configuration; the other three handlers follow the same steps for
        /// their own key.
        /// </summary>
        private void comboBoxMatricial_SelectedIndexChanged(object sender, EventArgs e)
        {
            FuncionesPropias.ModificarConfiguracion<string>("Matricial", comboBoxMatricial.Text.Replace("\\","\\"));//replace
            Matricial = FuncionesPropias.LeerConfiguracion<string>("Matricial");
            PtoVta = FuncionesPropias.LeerConfiguracion<string>("PtoVta");
            Laser = FuncionesPropias.LeerConfiguracion<string>("Laser");
            PDF = FuncionesPropias.LeerConfiguracion<string>("PDF");
        }

        private void comboBoxPtoVta_SelectedIndexChanged(object sender, EventArgs e)
        {
            FuncionesPropias.ModificarConfiguracion<string>("PtoVta", comboBoxPtoVta.Text.Replace("\\", "\\"));//replace
            Matricial = FuncionesPropias.LeerConfiguracion<string>("Matricial");
            PtoVta = FuncionesPropias.LeerConfiguracion<string>("PtoVta");
            Laser = FuncionesPropias.LeerConfiguracion<string>("Laser");
            PDF = FuncionesPropias.LeerConfiguracion<string>("PDF");
        }

        private void comboBoxLaserColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            FuncionesPropias.ModificarConfiguracion<string>("Laser", comboBoxLaserColor.Text.Replace("\\", "\\"));//replace
            Matricial = FuncionesPropias.LeerConfiguracion<string>("Matricial");
            PtoVta = FuncionesPropias.LeerConfiguracion<string>("PtoVta");
            Laser = FuncionesPropias.LeerConfiguracion<string>("Laser");
            PDF = FuncionesPropias.LeerConfiguracion<string>("PDF");
        }

        private void comboBoxPDF_SelectedIndexChanged(object sender, EventArgs e)
        {
            FuncionesPropias.ModificarConfiguracion<string>("PDF", comboBoxPDF.Text.Replace("\\", "\\"));//replace
            Matricial = FuncionesPropias.LeerConfiguracion<string>("Matricial");
            PtoVta = FuncionesPropias.LeerConfiguracion<string>("PtoVta");
            Laser = FuncionesPropias.LeerConfiguracion<string>("Laser");
            PDF = FuncionesPropias.LeerConfiguracion<string>("PDF");
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.Close();
            DialogResult = DialogResult.OK;
        }
    }
}
