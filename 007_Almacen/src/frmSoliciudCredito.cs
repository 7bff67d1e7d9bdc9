using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Solicitud de credito de un cliente: muestra lo que debe en facturas a credito abiertas y su
    /// credito actual (usuarios.Maximo_Acreditar y facturasPermitidas, los que la venta a credito
    /// revisa) y guarda el credito aprobado.
    /// </summary>
    public partial class frmSoliciudCredito : Form
    {
        public frmSoliciudCredito()
        {
            InitializeComponent();
        }

        private void frmSoliciudCredito_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                FuncionesPropias.MYSqlSetCombobox(ref comboBoxCliente, "SELECT CONCAT('C-', id) FROM usuarios WHERE id <> 0 AND IFNULL(Estado, '') <> 'Inactivo' ORDER BY id DESC", "");
            }
        }

        private void comboBoxCliente_SelectedIndexChanged(object sender, EventArgs e)
        {
            labelNombre.Text = "";
            labelDeuda.Text = "";
            textBoxMaximo.Text = "";
            textBoxFacturas.Text = "";
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT Nombre, Maximo_Acreditar, facturasPermitidas, (SELECT COUNT(*) FROM factura WHERE factura.IDusuario = usuarios.id AND TipoFactura = 'Credito' AND Estado <> 'pago' AND Estado <> 'Cancelado') AS abiertas, (SELECT IFNULL(SUM(Total - IFNULL(Pagado, 0)), 0) FROM factura WHERE factura.IDusuario = usuarios.id AND TipoFactura = 'Credito' AND Estado <> 'pago' AND Estado <> 'Cancelado') AS deuda FROM usuarios WHERE id = @id", conexion);
                adaptador.SelectCommand.Parameters.AddWithValue("@id", FuncionesPropias.ExtraerNumeros(comboBoxCliente.Text));
                DataTable tabla = new DataTable();
                adaptador.Fill(tabla);
                if (tabla.Rows.Count == 0)
                {
                    return;
                }
                labelNombre.Text = tabla.Rows[0]["Nombre"].ToString();
                labelDeuda.Text = "Debe " + FuncionesPropias.PonerComa(tabla.Rows[0]["deuda"].ToString()) + " en " + tabla.Rows[0]["abiertas"] + " facturas a credito";
                textBoxMaximo.Text = tabla.Rows[0]["Maximo_Acreditar"].ToString();
                textBoxFacturas.Text = tabla.Rows[0]["facturasPermitidas"].ToString();
            }
        }

        private void buttonAprobar_Click(object sender, EventArgs e)
        {
            decimal maximo;
            int facturas;
            if (comboBoxCliente.Text == "")
            {
                MessageBox.Show("Seleccione un cliente");
                return;
            }
            if (!decimal.TryParse(textBoxMaximo.Text, out maximo) || !int.TryParse(textBoxFacturas.Text, out facturas))
            {
                MessageBox.Show("Escriba el maximo a acreditar y las facturas permitidas");
                return;
            }
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlCommand comando = new MySqlCommand("UPDATE usuarios SET Maximo_Acreditar = @maximo, facturasPermitidas = @facturas WHERE id = @id", conexion);
                comando.Parameters.AddWithValue("@maximo", maximo);
                comando.Parameters.AddWithValue("@facturas", facturas);
                comando.Parameters.AddWithValue("@id", FuncionesPropias.ExtraerNumeros(comboBoxCliente.Text));
                conexion.Open();
                comando.ExecuteNonQuery();
            }
            MessageBox.Show("Credito guardado");
        }
    }
}
