using System;
using System.Windows.Forms;

namespace Almacen
{
    public partial class DescuentoNomina : Form
    {
        // The employee's current debt, set by Nomina before ShowDialog.
        public float deuda = 0;

        public DescuentoNomina()
        {
            InitializeComponent();
        }

        private void DescuentoNomina_Load(object sender, EventArgs e)
        {
            labelDeuda.Text = "Deuda: " + FuncionesPropias.PonerComa(deuda.ToString());
        }

        /// <summary>
        /// Nomina stores float.Parse of the amount after OK, so only a number from 0 up to the
        /// debt is accepted.
        /// </summary>
        private void buttonAceptar_Click(object sender, EventArgs e)
        {
            float cantidad;
            if (!float.TryParse(textBoxCantidad.Text, out cantidad) || cantidad < 0 || cantidad > deuda)
            {
                MessageBox.Show("Cantidad no valida");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
