/*
 * Handles part of the purchase form: saving or checking an invoice against a credit limit,
 * confirming close when the invoice has lines, looking up a tax ID (RNC) to fill in the customer
 * name, and keeping the invoice grid's relative column widths between sessions. Column widths go
 * out as column FillWeight values to an XML file named "dgc" on every width change once the
 * iniciando flag is false, and CargarFillWeightsDesdeXml reads that same format back. The RNC
 * lookup reads the file at FuncionesPropias.outputPath and matches the typed ID through
 * FuncionesPropias helpers.
 */
using System.Data;
using MySqlConnector;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;


namespace Almacen
{
    public partial class Compras : Form
    {
        private void btnEditar_Click(object sender, EventArgs e)
        {
            // Sets the form-level flags to the save mode before the sale is carried out, so
            // RealizarVenta runs with Guardar on and Enviar off.
            Guardar = true;
            Enviar = false;
            if (checkBoxTipoFactura.Checked && dateTimePicker1.Value.ToString() == "")
            {
                MessageBox.Show("debe elegir una fecha limite de pago");
            }
            else
            {
                try
                {
                    // A checked invoice-type box means a credit sale, which must pass the credit
                    // limit check before RealizarVenta is called.
                    if (checkBoxTipoFactura.Checked)
                    {
                        MySqlDataAdapter adapter = new MySqlDataAdapter("SELECT " +
                              "DAY(@fecha) - " +
                              "DAY(NOW()) , " +
                              "MONTH(@fechaCompleta) - MONTH(NOW()) ," +
                              "YEAR(@fecha) - YEAR(NOW())", MySqlConnection1);
                        adapter.SelectCommand.Parameters.AddWithValue("@fecha", dateTimePicker1.Value.Year + "/" + dateTimePicker1.Value.Month + "/" + dateTimePicker1.Value.Day);
                        adapter.SelectCommand.Parameters.AddWithValue("@fechaCompleta", dateTimePicker1.Value.ToString());

                        DataSet ds = new DataSet();
                        adapter.Fill(ds);

                        // The sale goes ahead only if current debt plus this invoice total is
                        // strictly below the maximum credit. For example, debt 500 and total 300
                        // pass against a maximum of 1000 (800 < 1000) but are refused against a
                        // maximum of exactly 800.
                        if (
                            (System.Convert.ToDouble(FuncionesPropias.ExtraerValorMonetario(textBoxDeudaActual.Text)) +
                            System.Convert.ToDouble(
                                FuncionesPropias.ExtraerValorMonetario(textBoxToTal.Text))
                            < System.Convert.ToDouble(FuncionesPropias.ExtraerValorMonetario(textBoxMaxAcreditar.Text)))
                            )
                        {
                            RealizarVenta(true);
                        }
                        else
                        {
                            MessageBox.Show("Este cliente a excedido su limite de credito \n por favor pongase en contacto con el administrador");
                        }

                    }
                    else
                    {
                        // Non-credit invoices skip the limit check.
                        RealizarVenta(true);
                    }
                }
                catch (Exception t)
                {
                    MessageBox.Show(t.Message);
                }
            }
        }
        private void Compras_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The confirmation appears only while the invoice grid has rows. An empty grid closes
            // without asking.
            if (dataGridViewFactura.RowCount > 0)
            {
                if (MessageBox.Show("¿Desea cerrar la factura sin guardarla?", "Guardar", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    e.Cancel = false;
                }
                else
                {
                    // Answering No cancels the close and keeps the form open with its unsaved
                    // lines.
                    e.Cancel = true;
                }
            }

        }
        /// <summary>
        /// Writes one Column element per grid column, keyed by its position index rather than its
        /// name. Reloading therefore assumes the same column order. XAttribute formats the float
        /// without the current culture, which matches the invariant parse in
        /// CargarFillWeightsDesdeXml.
        /// </summary>
        public void GuardarFillWeightsEnXml(DataGridView dataGridView, string filePath)
        {
            // Crear un documento XML
            XElement root = new XElement("FillWeights");

            // Recorrer todas las columnas del DataGridView
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                // Crear un elemento XML para la columna
                XElement columnElement = new XElement("Column",
                                                      new XAttribute("Index", column.Index), // Añadir índice como atributo
                                                      new XAttribute("FillWeight", column.FillWeight)); // Añadir FillWeight como atributo

                // Añadir el elemento XML al documento raíz
                root.Add(columnElement);
            }

            // Guardar el archivo XML
            root.Save(filePath);

        }
        public void CargarFillWeightsDesdeXml(DataGridView dataGridView, string filePath)
        {
            // Verificar si el archivo XML existe
            if (!File.Exists(filePath))
            {
                // A missing file leaves the designer's fill weights unchanged.
                return;
            }

            // Cargar el archivo XML
            XElement root = XElement.Load(filePath);

            // Iterar sobre cada columna en el XML
            foreach (XElement columnElement in root.Elements("Column"))
            {
                int index = int.Parse(columnElement.Attribute("Index").Value);
                // Parsed with the invariant culture so that a saved value like "150.5" reads the
                // same on machines whose locale uses a decimal comma.
                float fillWeight = float.Parse(columnElement.Attribute("FillWeight").Value, CultureInfo.InvariantCulture);

                // Verificar que el índice sea válido y aplicar el FillWeight a la columna correspondiente
                if (index >= 0 && index < dataGridView.Columns.Count)
                {
                    dataGridView.Columns[index].FillWeight = fillWeight;
                }
            }
        }
        private void dataGridViewFactura_ClientSizeChanged(object sender, EventArgs e)
        {

        }

        private void dataGridViewFactura_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (iniciando == false)
            {
                // Rewrites the whole file after every single width change. The path is relative,
                // so it resolves against the process's current directory.
                GuardarFillWeightsEnXml(dataGridViewFactura, "dgc");
            }
        }

        private void textBoxRNC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The lookup runs only when InicioSecc.estado is false or chModoB is checked.
                // Otherwise Enter does nothing here.
                if (InicioSecc.estado == false || chModoB.Checked)
                {
                    // Only IDs of 9 or 11 characters are looked up. Any other length reports an
                    // invalid RNC and clears the customer name.
                    if (textBoxRNC.Text.Length == 9 || textBoxRNC.Text.Length == 11)
                    {
                        // Verificar si el archivo existe en outputPath
                        if (File.Exists(FuncionesPropias.outputPath))
                        {
                            // Leer archivo si aún no se ha leído o si se actualizó
                            List<FuncionesPropias.Registro> registros = FuncionesPropias.LeerArchivoRNC(FuncionesPropias.outputPath);

                            // Buscar un registro por ID
                            string idBuscado = textBoxRNC.Text;
                            FuncionesPropias.Registro registroEncontrado = FuncionesPropias.BuscarRegistroPorID(registros, idBuscado);

                            // Mostrar el resultado de la búsqueda
                            if (registroEncontrado != null)
                            {
                                textBoxBuscPorNombre.Text = registroEncontrado.Nombre;
                                // A match switches the invoice type to the fiscal-value invoice as
                                // well as filling the name.
                                comboBoxFacturaEspeciales.Text = "FACTURA CON VALOR FISCAL";
                            }
                            else
                            {
                                MessageBox.Show("RNC no encontrado");
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("RNC no valid");
                        textBoxBuscPorNombre.Text = "";
                    }
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on explicit disposal, not when
            // called from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
