using MySqlConnector;
using System;
using System.Data;
using System.Windows.Forms;

namespace Almacen
{
    /// <summary>
    /// Devolucion al proveedor de lo comprado en una factura de compra: sale del inventario y se
    /// descuenta de la factura y de sus lineas. Se guarda en debitodevolucion y
    /// detalledebitodevolucion.
    /// </summary>
    public partial class DebitoODevolucion : Form
    {
        // The purchase document the debit note or return is made from, set by Principal2 from
        // facturacompra: the typed document code, the purchase id, its articles and its totals.
        public string NODocumento = "";
        public string NOFactura = "";
        public DataSet dsArticulosComprados = new DataSet();
        public float VentaTotalGlobal = 0;
        public float VentaGrabadaGlobal = 0;
        public float VentaExentaGlobal = 0;
        public float VentaBrutaGlobal = 0;
        public float itbisGlobal = 0;

        public DebitoODevolucion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Principal2 sets the purchase and then shows the window, so the lines are loaded each
        /// time it appears.
        /// </summary>
        private void DebitoODevolucion_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                Cargar();
            }
        }

        /// <summary>
        /// Las lineas de la compra NOFactura; en Devolver se escribe cuanto se devuelve de cada una.
        /// </summary>
        public void Cargar()
        {
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT DetatalleFactCompra.IDArticulo, articulo.Codigo, DetatalleFactCompra.ArticuloNombre AS Nombre, DetatalleFactCompra.Cantidad, DetatalleFactCompra.P_D AS Formato, DetatalleFactCompra.ArticuloPrecioCompra AS Costo, DetatalleFactCompra.itbis AS ITBIS, DetatalleFactCompra.Total, DetatalleFactCompra.guardadoITBIS FROM DetatalleFactCompra, articulo WHERE articulo.ID = DetatalleFactCompra.IDArticulo AND DetatalleFactCompra.IDFactCompra = @id", new MySqlConnection(ConexionDB.obtenerConexion()));
            da.SelectCommand.Parameters.AddWithValue("@id", NOFactura);
            DataTable tabla = new DataTable();
            da.Fill(tabla);
            tabla.Columns.Add("Devolver", typeof(int)).DefaultValue = 0;
            foreach (DataRow fila in tabla.Rows)
            {
                fila["Devolver"] = 0;
            }
            dataGridViewArticulos.DataSource = tabla;
            CalcularTotal();
        }

        decimal total, gravada, exenta, itbis;

        /// <summary>
        /// Lo devuelto al costo de la compra. El ITBIS de la linea se reparte por unidad: de una
        /// linea de 10 con 18 de ITBIS, devolver 5 quita 9.
        /// </summary>
        private void CalcularTotal()
        {
            total = 0; gravada = 0; exenta = 0; itbis = 0;
            foreach (DataGridViewRow fila in dataGridViewArticulos.Rows)
            {
                int cantidad = Devolver(fila);
                if (cantidad == 0)
                {
                    continue;
                }
                decimal monto = cantidad * Convert.ToDecimal(fila.Cells["Costo"].Value);
                decimal itbisLinea = Convert.ToDecimal(fila.Cells["ITBIS"].Value) * cantidad / Convert.ToDecimal(fila.Cells["Cantidad"].Value);
                total += monto;
                itbis += itbisLinea;
                if (fila.Cells["guardadoITBIS"].Value.ToString().ToLower() == "y")
                {
                    gravada += monto - itbisLinea;
                }
                else
                {
                    exenta += monto;
                }
            }
            textBoxTotal.Text = Math.Round(total, 2).ToString();
        }

        private static int Devolver(DataGridViewRow fila)
        {
            int cantidad;
            int.TryParse(fila.Cells["Devolver"].Value?.ToString(), out cantidad);
            return cantidad;
        }

        private void dataGridViewArticulos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            CalcularTotal();
        }

        /// <summary>
        /// Guarda la devolucion, saca del inventario lo devuelto y lo quita de la factura de compra
        /// y de sus lineas.
        /// </summary>
        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            dataGridViewArticulos.EndEdit();
            foreach (DataGridViewRow fila in dataGridViewArticulos.Rows)
            {
                if (Devolver(fila) < 0 || Devolver(fila) > Convert.ToDecimal(fila.Cells["Cantidad"].Value))
                {
                    MessageBox.Show("La cantidad a devolver de " + fila.Cells["Nombre"].Value + " no es valida");
                    return;
                }
            }
            CalcularTotal();
            if (total <= 0)
            {
                MessageBox.Show("Indique la cantidad a devolver");
                return;
            }
            long idDebito;
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                conexion.Open();
                MySqlCommand comando = new MySqlCommand("INSERT INTO debitodevolucion (fecha, IDFactura, total, estado) VALUES (NOW(), @IDFactura, @total, 'normal')", conexion);
                comando.Parameters.AddWithValue("@IDFactura", NOFactura);
                comando.Parameters.AddWithValue("@total", total);
                comando.ExecuteNonQuery();
                idDebito = comando.LastInsertedId;

                comando = new MySqlCommand("UPDATE facturacompra SET Total = Total - @Total, CompraGrabada = CompraGrabada - @Gravada, CompraExenta = CompraExenta - @Exenta, CompraBruta = CompraBruta - @Bruta, CompraITBIS = CompraITBIS - @ITBIS WHERE idFacrturaCompra = @id", conexion);
                comando.Parameters.AddWithValue("@Total", total);
                comando.Parameters.AddWithValue("@Gravada", gravada);
                comando.Parameters.AddWithValue("@Exenta", exenta);
                comando.Parameters.AddWithValue("@Bruta", gravada + exenta);
                comando.Parameters.AddWithValue("@ITBIS", itbis);
                comando.Parameters.AddWithValue("@id", NOFactura);
                comando.ExecuteNonQuery();

                foreach (DataGridViewRow fila in dataGridViewArticulos.Rows)
                {
                    int cantidad = Devolver(fila);
                    if (cantidad == 0)
                    {
                        continue;
                    }
                    comando = new MySqlCommand("INSERT INTO detalledebitodevolucion (iddebitodevolucion, IDArticulo, codigo, cantidad, formato) VALUES (@iddebitodevolucion, @IDArticulo, @codigo, @cantidad, @formato)", conexion);
                    comando.Parameters.AddWithValue("@iddebitodevolucion", idDebito);
                    comando.Parameters.AddWithValue("@IDArticulo", fila.Cells["IDArticulo"].Value);
                    comando.Parameters.AddWithValue("@codigo", fila.Cells["Codigo"].Value);
                    comando.Parameters.AddWithValue("@cantidad", cantidad);
                    comando.Parameters.AddWithValue("@formato", fila.Cells["Formato"].Value);
                    comando.ExecuteNonQuery();

                    comando = new MySqlCommand("UPDATE DetatalleFactCompra SET itbis = itbis - itbis * @cantidad / Cantidad, Total = (Cantidad - @cantidad) * ArticuloPrecioCompra, Cantidad = Cantidad - @cantidad WHERE IDFactCompra = @id AND IDArticulo = @IDArticulo", conexion);
                    comando.Parameters.AddWithValue("@cantidad", cantidad);
                    comando.Parameters.AddWithValue("@id", NOFactura);
                    comando.Parameters.AddWithValue("@IDArticulo", fila.Cells["IDArticulo"].Value);
                    comando.ExecuteNonQuery();

                    FuncionesPropias.AgregarArticulosDisponibles(Convert.ToInt32(fila.Cells["IDArticulo"].Value), -cantidad);
                }
            }
            MessageBox.Show("Debito o devolucion guardado: " + idDebito);
            Cargar();
        }

        /// <summary>
        /// Mono vuelve a crear las columnas enlazadas cuando la grilla se muestra por primera vez,
        /// asi que se preparan aqui: solo se edita Devolver; los ids y las marcas no se ven.
        /// </summary>
        private void dataGridViewArticulos_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn columna in dataGridViewArticulos.Columns)
            {
                columna.ReadOnly = columna.Name != "Devolver";
                columna.Visible = columna.Name != "IDArticulo" && columna.Name != "guardadoITBIS";
            }
        }
    }
}
