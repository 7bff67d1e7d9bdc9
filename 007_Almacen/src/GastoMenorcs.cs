using System;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Dialogo de un gasto menor (desembolso). Principal2 recarga el historial de desembolsos cuando
    /// devuelve OK.
    /// </summary>
    public partial class GastoMenorcs : Form
    {
        public GastoMenorcs()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Saves the expense as the logged-in employee's; concept and amount are required.
        /// </summary>
        private void buttonAceptar_Click(object sender, EventArgs e)
        {
            decimal total;
            // The concept must be non-blank and the total must parse as a decimal in the current
            // culture and be above zero. EntregadoA and TipoGasto may stay blank.
            if (textBoxConcepto.Text.Trim() == "" || !decimal.TryParse(textBoxTotal.Text, out total) || total <= 0)
            {
                MessageBox.Show("Escriba el concepto y el monto del gasto");
                return;
            }
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                // The date comes from the database server's NOW(), not the local clock. estado is
                // always stored as 'normal'.
                MySqlCommand comando = new MySqlCommand("INSERT INTO desembolso (Concepto, EntregadoA, Fecha, TipoGasto, Total, estado, idempleado) VALUES (@Concepto, @EntregadoA, NOW(), @TipoGasto, @Total, 'normal', @idempleado)", conexion);
                comando.Parameters.AddWithValue("@Concepto", textBoxConcepto.Text.Trim());
                comando.Parameters.AddWithValue("@EntregadoA", textBoxEntregadoA.Text.Trim());
                comando.Parameters.AddWithValue("@TipoGasto", textBoxTipoGasto.Text.Trim());
                comando.Parameters.AddWithValue("@Total", total);
                comando.Parameters.AddWithValue("@idempleado", FuncionesPropias.IDusuaruio);
                conexion.Open();
                comando.ExecuteNonQuery();
            }
            // Setting DialogResult closes the modal dialog with OK. If the insert throws, this
            // line is not reached and no OK is returned.
            DialogResult = DialogResult.OK;
        }
    }
}
