using MySqlConnector;
using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Conduce (nota de entrega) de una factura de venta: lo que se entrega de cada linea se guarda
    /// en conduce y detalle_conduce, y MostrarDetalleFactura lo imprime (NC-).
    /// </summary>
    public partial class frmConduce : Form
    {
        public frmConduce()
        {
            InitializeComponent();
        }

        private string IDFactura = "";

        private void textBoxFactura_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the invoice box runs the same search as the Buscar button.
                buttonBuscar_Click(sender, e);
            }
        }

        /// <summary>
        /// Busca la factura por su codigo (VCO-5, F-5 o 5: solo cuentan los digitos) y lista sus
        /// lineas; Entregar empieza en lo vendido.
        /// </summary>
        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            // Clears the previous invoice first, so a failed search leaves nothing that Guardar
            // could save against it.
            IDFactura = "";
            dataGridViewArticulos.DataSource = null;
            labelCliente.Text = "";
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                MySqlDataAdapter adaptador = new MySqlDataAdapter("SELECT IF(factura.ClienteNuevo = 'Y', factura.NombreCliente, usuarios.Nombre) AS Cliente FROM factura LEFT JOIN usuarios ON usuarios.id = factura.IDusuario WHERE factura.IDFactura = @id AND factura.Estado <> 'Cancelado'", conexion);
                adaptador.SelectCommand.Parameters.AddWithValue("@id", FuncionesPropias.ExtraerNumeros(textBoxFactura.Text));
                DataTable factura = new DataTable();
                adaptador.Fill(factura);
                if (factura.Rows.Count == 0)
                {
                    MessageBox.Show("No se encontro factura");
                    return;
                }
                // Set only once a non-cancelled invoice is found; an empty value is what
                // buttonGuardar_Click checks to refuse saving.
                IDFactura = FuncionesPropias.ExtraerNumeros(textBoxFactura.Text);
                labelCliente.Text = factura.Rows[0]["Cliente"].ToString();
                adaptador = new MySqlDataAdapter("SELECT IDArticulo, ArticuloCodigo AS Codigo, ArticuloNombre AS Nombre, Cantidad, Formato, Cantidad AS Entregar FROM detatalleventa WHERE IDFactura = @id", conexion);
                adaptador.SelectCommand.Parameters.AddWithValue("@id", IDFactura);
                DataTable lineas = new DataTable();
                adaptador.Fill(lineas);
                dataGridViewArticulos.DataSource = lineas;
            }
        }

        private static decimal Entregar(DataGridViewRow fila)
        {
            decimal cantidad;
            // A blank or non-numeric cell fails to parse and counts as 0, so that line is treated
            // as not delivered.
            decimal.TryParse(fila.Cells["Entregar"].Value?.ToString(), out cantidad);
            return cantidad;
        }

        /// <summary>
        /// Guarda el conduce con las lineas que entregan algo y devuelve su id.
        /// </summary>
        private int GuardarConduce()
        {
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                conexion.Open();
                MySqlCommand comando = new MySqlCommand("INSERT INTO conduce (fecha, estado, IDFactura) VALUES (NOW(), 'impreso', @IDFactura)", conexion);
                comando.Parameters.AddWithValue("@IDFactura", IDFactura);
                comando.ExecuteNonQuery();
                // The conduce id comes from the insert just above, on the same open connection.
                int idconduce = (int)comando.LastInsertedId;
                foreach (DataGridViewRow fila in dataGridViewArticulos.Rows)
                {
                    // Lines delivering 0 get no detalle_conduce row.
                    if (Entregar(fila) == 0)
                    {
                        continue;
                    }
                    comando = new MySqlCommand("INSERT INTO detalle_conduce (idconduce, idarticulo, cantidad) VALUES (@idconduce, @idarticulo, @cantidad)", conexion);
                    comando.Parameters.AddWithValue("@idconduce", idconduce);
                    comando.Parameters.AddWithValue("@idarticulo", fila.Cells["IDArticulo"].Value);
                    comando.Parameters.AddWithValue("@cantidad", Entregar(fila));
                    comando.ExecuteNonQuery();
                }
                return idconduce;
            }
        }

        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so a quantity typed without leaving the cell is
            // included when rows are read below.
            dataGridViewArticulos.EndEdit();
            if (IDFactura == "")
            {
                MessageBox.Show("Busque la factura del conduce");
                return;
            }
            decimal total = 0;
            foreach (DataGridViewRow fila in dataGridViewArticulos.Rows)
            {
                // Each line may deliver between 0 and the quantity sold; for example, with
                // Cantidad 5, Entregar 6 or -1 blocks the whole save.
                if (Entregar(fila) < 0 || Entregar(fila) > Convert.ToDecimal(fila.Cells["Cantidad"].Value))
                {
                    MessageBox.Show("La cantidad a entregar de " + fila.Cells["Nombre"].Value + " no es valida");
                    return;
                }
                total += Entregar(fila);
            }
            // With nothing to deliver on any line, no conduce row is created.
            if (total == 0)
            {
                MessageBox.Show("Indique la cantidad a entregar");
                return;
            }
            // The conduce is stored before printing, so it stays saved even if printing fails.
            int idconduce = GuardarConduce();
            MostrarDetalleFactura imprimir = new MostrarDetalleFactura();
            imprimir.IDFactura = int.Parse(IDFactura);
            imprimir.idconduce = idconduce;
            imprimir.conduce = true;
            imprimir.imprimirConduce(checkBoxMatricial.Checked);
            MessageBox.Show("Conduce guardado: NC-" + idconduce);
        }

        /// <summary>
        /// Mono vuelve a crear las columnas enlazadas cuando la grilla se muestra por primera vez,
        /// asi que se preparan aqui: solo se edita Entregar; los ids y las marcas no se ven.
        /// </summary>
        private void dataGridViewArticulos_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn columna in dataGridViewArticulos.Columns)
            {
                columna.ReadOnly = columna.Name != "Entregar";
                columna.Visible = columna.Name != "IDArticulo";
            }
        }
    }
}
