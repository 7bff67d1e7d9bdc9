using System;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Muestra las lineas de la factura con su disponibilidad; Compras llena dataGridView1 y lee
    /// la columna "disponible" de cada fila al volver con OK. La disponibilidad viene en el formato
    /// de compra (articulo.Disponibles), y la que se cambia aqui se guarda en el articulo.
    /// </summary>
    public partial class frmCambioDisponibilidad : Form
    {
        public frmCambioDisponibilidad()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cada fila guarda la disponibilidad con que llego, para escribir al aceptar solo las que
        /// se cambiaron y no pisar con un valor viejo la existencia de las demas.
        /// </summary>
        private void frmCambioDisponibilidad_Load(object sender, EventArgs e)
        {
            foreach (DataGridViewRow fila in dataGridView1.Rows)
            {
                fila.Tag = fila.Cells["disponible"].Value?.ToString();
            }
        }

        private void buttonAceptar_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow fila in dataGridView1.Rows)
            {
                if (!decimal.TryParse(FuncionesPropias.QuitaCaracter(fila.Cells["disponible"].Value?.ToString(), ','), out _))
                {
                    MessageBox.Show("Disponibilidad no valida: " + fila.Cells["nombre"].Value);
                    return;
                }
            }
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                conexion.Open();
                foreach (DataGridViewRow fila in dataGridView1.Rows)
                {
                    if (fila.Cells["disponible"].Value?.ToString() == fila.Tag as string)
                    {
                        continue;
                    }
                    MySqlCommand comando = new MySqlCommand("UPDATE articulo SET Disponibles = @Disponibles WHERE ID = @ID", conexion);
                    comando.Parameters.AddWithValue("@Disponibles", decimal.Parse(FuncionesPropias.QuitaCaracter(fila.Cells["disponible"].Value.ToString(), ',')));
                    comando.Parameters.AddWithValue("@ID", fila.Cells["id"].Value.ToString());
                    comando.ExecuteNonQuery();
                    FuncionesPropias.InsertarRegistro(int.Parse(fila.Cells["id"].Value.ToString()), "UPDATE", "articulo");
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
