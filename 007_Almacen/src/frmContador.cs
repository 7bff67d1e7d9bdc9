using System;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Contador de efectivo abierto como dialogo desde el Cuadre: la cantidad de cada billete y moneda
    /// por su valor, y la suma de todo lo contado.
    /// </summary>
    public partial class frmContador : Form
    {
        // Billetes y monedas del peso dominicano, de mayor a menor.
        private static readonly int[] denominaciones = { 2000, 1000, 500, 200, 100, 50, 25, 10, 5, 1 };

        public frmContador()
        {
            InitializeComponent();
            foreach (int denominacion in denominaciones)
            {
                dataGridView1.Rows.Add(denominacion, 0, FuncionesPropias.PonerComa("0"));
            }
        }

        // Una cantidad que no es un número entero cuenta como 0.
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != ColumnCantidad.Index)
            {
                return;
            }
            decimal total = 0;
            foreach (DataGridViewRow fila in dataGridView1.Rows)
            {
                int cantidad;
                int.TryParse(Convert.ToString(fila.Cells[ColumnCantidad.Index].Value), out cantidad);
                decimal subtotal = cantidad * Convert.ToDecimal(fila.Cells[ColumnDenominacion.Index].Value);
                fila.Cells[ColumnSubtotal.Index].Value = FuncionesPropias.PonerComa(subtotal.ToString());
                total += subtotal;
            }
            labelTotal.Text = "Total: " + FuncionesPropias.PonerComa(total.ToString());
        }
    }
}
