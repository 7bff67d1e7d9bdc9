using System;
using System.Windows.Forms;

namespace Almacen
{
    public partial class DesdeFacturaAnterior : Form
    {
        // Set by the callers before ShowDialog: editar for the "Editar" import in Compras,
        // preventa when the caller reads the chosen grid row instead of the typed code, and
        // facturacompra when the document is a purchase (COC-/COCR-).
        public static bool editar = false;
        public bool preventa = false;
        public bool facturacompra = false;

        public DesdeFacturaAnterior()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clicking a listed document copies its first cell into textBox1, which is what the
        /// callers read as the document code.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                textBox1.Text = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                buttonAceptar_Click(sender, e);
            }
        }

        /// <summary>
        /// OK needs a selected row for a pre-sale and a code in textBox1 otherwise.
        /// </summary>
        private void buttonAceptar_Click(object sender, EventArgs e)
        {
            if (preventa ? dataGridView1.CurrentRow != null : textBox1.Text.Trim() != "")
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
