/*
 * Handles the save, print and code-entry actions of the Compras form. Pressing Enter in the search
 * box adds the typed code as an article with quantity 1. Saving sets the Guardar and Enviar flags
 * and then calls RealizarVenta(false), but for a credit invoice only when current debt plus the
 * total stays below the maximum credit. Printing opens one MostrarDetalleFactura per requested
 * copy, passing it the current IDFactura, preventa and online flag.
 */
using MySqlConnector;
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Almacen
{
    public partial class Compras : Form
    {
        private void AgrearPorCodigo()
        {
            // Adds the text from the search box to the "detalle" list with a quantity of 1.
            AgregarArticulo(textBoxBusqueda.Text, 1M, false, 0M, "detalle");
        }
        public void botonGuardar()
        {
            // The flags are set before any check, so they keep these values even when the save is
            // refused.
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
                    if (checkBoxTipoFactura.Checked)
                    {
                        MySqlConnection con3 = new MySqlConnection(ConexionDB.obtenerConexion());
                        // Returns the day, month and year differences between the picked date and
                        // the server's current date; @fecha is sent as year/month/day, @fechaTexto
                        // as the picker's local text.
                        MySqlDataAdapter da3 = new MySqlDataAdapter("SELECT DAY(@fecha) - DAY(NOW()) , MONTH(@fechaTexto) - MONTH(NOW()) , YEAR(@fecha) - YEAR(NOW())", con3);
                        da3.SelectCommand.Parameters.AddWithValue("@fecha",
                            dateTimePicker1.Value.Year.ToString() + "/" +
                            dateTimePicker1.Value.Month.ToString() + "/" + dateTimePicker1.Value.Day.ToString());
                        da3.SelectCommand.Parameters.AddWithValue("@fechaTexto", dateTimePicker1.Value.ToString());
                        DataSet cosa = new DataSet();
                        da3.Fill(cosa);
                        // The comparison is strict: with debt 800, total 200 and limit 1000 the
                        // sum equals the limit, so the sale is refused.
                        if (FuncionesPropias.ExtraerValorMonetario(textBoxDeudaActual.Text) + FuncionesPropias.ExtraerValorMonetario(textBoxToTal.Text) < FuncionesPropias.ExtraerValorMonetario(textBoxMaxAcreditar.Text))
                        {
                            RealizarVenta(false);
                        }
                        else
                        {
                            MessageBox.Show("Este cliente a excedido su limite de credito \n por favor pongase en contacto con el administrador");
                        }
                    }
                    else
                    {
                        RealizarVenta(false);
                    }
                }
                catch (Exception ex)
                {
                    // Errors from the query or the sale are only shown, not rethrown.
                    MessageBox.Show(ex.Message);
                }
            }
        }
        private void ImprimirFactura()
        {
            try
            {
                // numericUpDown1 holds the number of copies; at 0 nothing is printed.
                for (int i = 0; i < numericUpDown1.Value; i++)
                {
                    MostrarDetalleFactura VentanaTemporal = new MostrarDetalleFactura();
                    VentanaTemporal.facturaOnline = ckVentaExterne.Checked;
                    VentanaTemporal.preventa = preventa;
                    VentanaTemporal.IDFactura = IDFactura;
                    if (checkBoxTipoImpresora.Checked)
                    {
                        VentanaTemporal.Matricial = true;
                        VentanaTemporal.checkBoxTipoImpresora.Checked = true;
                    }
                    // Each window prints a single copy, so the loop count sets the total.
                    VentanaTemporal.imprimir(1, true);
                }
            }
            catch (Exception ex)
            {
                // With this overload ex.Message becomes the dialog caption and the fixed text the
                // body.
                MessageBox.Show("Error al imprimir ", ex.Message);
            }
        }
        private void textBoxBusqueda_TextChanged_1(object sender, EventArgs e)
        {
        }
        private void textBoxBusqueda_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                AgrearPorCodigo();
            }
        }
        /// <summary>
        /// Appends each character that differs from Caracter (a comma by default); for example
        /// "1,250,00" becomes "125000".
        /// </summary>
        private string QuitaCaracter(string s, char Caracter = ',')
        {
            string C = "";
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != Caracter)
                {
                    C += s[i];
                }
            }
            return C;
        }
    }
}
