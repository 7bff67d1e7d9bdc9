using System;
using System.Windows.Forms;

namespace Almacen
{
    public partial class CambioPrecio : Form
    {
        // Set by Compras before ShowDialog: the line's quantity, the invoice-type flag and, for
        // retail lines, the article's wholesale price and units per wholesale format.
        public decimal cantidad = 0;
        public bool PrecioMinimo = false;
        public decimal precioPorMayor = 0;
        public decimal unidades = 0;

        public CambioPrecio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns OK only with a numeric new price that is not below the minimum shown, and an
        /// empty or numeric promotion quantity, because Compras parses both after OK.
        /// </summary>
        private void buttonAceptar_Click(object sender, EventArgs e)
        {
            decimal nuevo;
            decimal minimo;
            decimal promocion;
            if (!decimal.TryParse(FuncionesPropias.QuitaCaracter(textBoxNuevoprecio.Text, ','), out nuevo))
            {
                MessageBox.Show("Precio no valido");
                return;
            }
            if (decimal.TryParse(FuncionesPropias.QuitaCaracter(textBoxMinimopermitido.Text, ','), out minimo) && nuevo < minimo)
            {
                MessageBox.Show("El precio no puede ser menor al minimo permitido");
                return;
            }
            if (txtPromocion.Text != "" && !decimal.TryParse(txtPromocion.Text, out promocion))
            {
                MessageBox.Show("Cantidad de promocion no valida");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
