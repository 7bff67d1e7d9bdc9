using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Nota de credito sobre una factura de venta. Principal2 llena los datos del cliente y de la
    /// factura y llama a Cargar.
    /// </summary>
    public partial class NotaDeCredito : Form
    {
        public NotaDeCredito()
        {
            InitializeComponent();
        }

        public int idUsuario;
        public DataSet dsArticulosComprados;
        public DataSet dsTotales;
        public decimal VentaTotalGlobal;
        public decimal VentaGrabadaGlobal;
        public decimal VentaExentaGlobal;
        public decimal VentaBrutaGlobal;
        public decimal itbisGlobal;
        public decimal DescuentoGlobal;
        public decimal totalFactura;
        public string NCFGlobal = "";
        public string NCFFactura = "";
        public string FechaFactura = "";
        /// <summary>
        /// IDFactura de la factura (solo digitos); NOFacturaCompleto es el codigo como se escribio.
        /// </summary>
        public string NOFactura = "";
        public string NOFacturaCompleto = "";
        /// <summary>
        /// Verdadero cuando la factura no tiene NCF.
        /// </summary>
        public bool facturaModoF = false;
        public bool credito = false;
        public float pagadoFactura = 0;

        /// <summary>
        /// Carga las lineas vendidas de la factura NOFactura; en la columna Devolver se escribe lo
        /// que el cliente devuelve de cada una.
        /// </summary>
        public void Cargar()
        {
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT IDArticulo, ArticuloCodigo AS Codigo, ArticuloNombre AS Nombre, Cantidad, Formato, ArticuloPrecioVendido AS Precio, ITBIS, Total, GravadoITBIS, P_D FROM detatalleventa WHERE IDFactura = @id", new MySqlConnection(ConexionDB.obtenerConexion()));
            da.SelectCommand.Parameters.AddWithValue("@id", NOFactura);
            DataTable tabla = new DataTable();
            da.Fill(tabla);
            // DefaultValue is set after the column exists, so rows already filled still need the
            // explicit zero below.
            tabla.Columns.Add("Devolver", typeof(decimal)).DefaultValue = 0m;
            foreach (DataRow fila in tabla.Rows)
            {
                fila["Devolver"] = 0m;
            }
            dataGridViewArticulos.DataSource = tabla;
            CalcularTotal();
        }

        /// <summary>
        /// Filled by CalcularTotal and read by buttonGuardar_Click; they hold the last calculation.
        /// </summary>
        decimal totalNota, gravadaNota, exentaNota, itbisNota;

        /// <summary>
        /// Lo devuelto a su precio de venta, que lleva el ITBIS dentro como en la venta: 118 a 18
        /// son 100 gravados y 18 de ITBIS.
        /// </summary>
        private void CalcularTotal()
        {
            totalNota = 0; gravadaNota = 0; exentaNota = 0; itbisNota = 0;
            foreach (DataGridViewRow fila in dataGridViewArticulos.Rows)
            {
                decimal monto = Devolver(fila) * Convert.ToDecimal(fila.Cells["Precio"].Value);
                totalNota += monto;
                // Only "y", in any case, is taxed; any other value counts as exempt.
                if (fila.Cells["GravadoITBIS"].Value.ToString().ToLower() == "y")
                {
                    // Uses each line's own rate, so lines with different ITBIS can be mixed.
                    decimal itbis = monto - monto * 100 / (100 + Convert.ToDecimal(fila.Cells["ITBIS"].Value));
                    itbisNota += itbis;
                    gravadaNota += monto - itbis;
                }
                else
                {
                    exentaNota += monto;
                }
            }
            // Only the displayed text is rounded; the stored amounts keep full precision.
            textBoxTotalNota.Text = Math.Round(totalNota, 2).ToString();
        }

        private static decimal Devolver(DataGridViewRow fila)
        {
            decimal cantidad;
            // Empty or non-numeric text parses as 0 under the current culture, so such a row
            // counts as nothing returned.
            decimal.TryParse(fila.Cells["Devolver"].Value?.ToString(), out cantidad);
            return cantidad;
        }

        private void dataGridViewArticulos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            CalcularTotal();
        }

        /// <summary>
        /// Guarda la nota (notacredito + detallenotacredito, codigo NT-), quita lo devuelto de la
        /// factura y de sus lineas y lo vuelve al inventario: lo contrario de lo que hace Anular al
        /// anular una NT-.
        /// </summary>
        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            // Commits the value still being typed in the grid; without it the last edited Devolver
            // cell would be left out of the totals and the checks.
            dataGridViewArticulos.EndEdit();
            CalcularTotal();
            foreach (DataGridViewRow fila in dataGridViewArticulos.Rows)
            {
                // The returned amount must be between 0 and the quantity still on the line.
                if (Devolver(fila) < 0 || Devolver(fila) > Convert.ToDecimal(fila.Cells["Cantidad"].Value))
                {
                    MessageBox.Show("La cantidad a devolver de " + fila.Cells["Nombre"].Value + " no es valida");
                    return;
                }
            }
            // Rejects a note where nothing is returned.
            if (totalNota <= 0)
            {
                MessageBox.Show("Indique la cantidad a devolver");
                return;
            }
            // On credit, the note may not exceed what is still owed. For example, with a total of
            // 1000 and 600 paid, the note can be at most 400.
            if (credito && totalNota > totalFactura - (decimal)pagadoFactura)
            {
                MessageBox.Show("El monto de la nota excede lo pendiente de la factura");
                return;
            }
            long idNota;
            using (MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                conexion.Open();
                MySqlCommand comando = new MySqlCommand("INSERT INTO notacredito (IDFactura, Fecha, VentGravada, VentExenta, VentBruta, ITBIS, total, estado, montoAnt) VALUES (@IDFactura, NOW(), @VentGravada, @VentExenta, @VentBruta, @ITBIS, @total, 'normal', @montoAnt)", conexion);
                comando.Parameters.AddWithValue("@IDFactura", NOFactura);
                comando.Parameters.AddWithValue("@VentGravada", gravadaNota);
                comando.Parameters.AddWithValue("@VentExenta", exentaNota);
                comando.Parameters.AddWithValue("@VentBruta", gravadaNota + exentaNota);
                comando.Parameters.AddWithValue("@ITBIS", itbisNota);
                // Invariant culture keeps the decimal separator a dot whatever the machine's
                // culture is.
                comando.Parameters.AddWithValue("@total", totalNota.ToString(System.Globalization.CultureInfo.InvariantCulture));
                // Records the invoice total as it was before this note.
                comando.Parameters.AddWithValue("@montoAnt", totalFactura);
                comando.ExecuteNonQuery();
                // Must be read before comando is replaced, because every detail row links to this
                // id.
                idNota = comando.LastInsertedId;

                // Adeudado drops by the same total as the invoice itself.
                comando = new MySqlCommand("UPDATE factura SET VentGravada = VentGravada - @VentGravada, Total = Total - @Total, VentExenta = VentExenta - @VentExenta, VentBruta = VentBruta - @VentBruta, ITBIS = ITBIS - @ITBIS, Adeudado = Adeudado - @Total WHERE IDFactura = @IDFactura", conexion);
                comando.Parameters.AddWithValue("@VentGravada", gravadaNota);
                comando.Parameters.AddWithValue("@Total", totalNota);
                comando.Parameters.AddWithValue("@VentExenta", exentaNota);
                comando.Parameters.AddWithValue("@VentBruta", gravadaNota + exentaNota);
                comando.Parameters.AddWithValue("@ITBIS", itbisNota);
                comando.Parameters.AddWithValue("@IDFactura", NOFactura);
                comando.ExecuteNonQuery();

                foreach (DataGridViewRow fila in dataGridViewArticulos.Rows)
                {
                    decimal cantidad = Devolver(fila);
                    // Lines with nothing returned write no detail and leave stock alone.
                    if (cantidad == 0)
                    {
                        continue;
                    }
                    comando = new MySqlCommand("INSERT INTO detallenotacredito (idNotaCredito, codigo, cantidad, formato, nombre, precio, itbis, IDArticulo) VALUES (@idNotaCredito, @codigo, @cantidad, @formato, @nombre, @precio, @itbis, @IDArticulo)", conexion);
                    comando.Parameters.AddWithValue("@idNotaCredito", idNota);
                    comando.Parameters.AddWithValue("@codigo", fila.Cells["Codigo"].Value);
                    comando.Parameters.AddWithValue("@cantidad", cantidad.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    comando.Parameters.AddWithValue("@formato", fila.Cells["Formato"].Value);
                    comando.Parameters.AddWithValue("@nombre", fila.Cells["Nombre"].Value);
                    comando.Parameters.AddWithValue("@precio", Convert.ToDecimal(fila.Cells["Precio"].Value).ToString(System.Globalization.CultureInfo.InvariantCulture));
                    comando.Parameters.AddWithValue("@itbis", fila.Cells["ITBIS"].Value.ToString());
                    comando.Parameters.AddWithValue("@IDArticulo", fila.Cells["IDArticulo"].Value);
                    comando.ExecuteNonQuery();

                    // MySQL applies these assignments left to right, so Total is computed from
                    // Cantidad before it is reduced. Swapping the two would subtract the returned
                    // quantity twice.
                    comando = new MySqlCommand("UPDATE detatalleventa SET Total = (Cantidad - @cantidad) * ArticuloPrecioVendido, Cantidad = Cantidad - @cantidad WHERE IDFactura = @IDFactura AND ArticuloCodigo = @codigo", conexion);
                    comando.Parameters.AddWithValue("@cantidad", cantidad);
                    comando.Parameters.AddWithValue("@IDFactura", NOFactura);
                    comando.Parameters.AddWithValue("@codigo", fila.Cells["Codigo"].Value);
                    comando.ExecuteNonQuery();

                    // Vuelve al inventario lo que la venta saco: la venta al detalle de un articulo
                    // con precio por mayor salio en unidades sueltas por agregarArticulosDisponiblesDetallado.
                    comando = new MySqlCommand("SELECT PrecioPormayor FROM articulo WHERE ID = @id", conexion);
                    comando.Parameters.AddWithValue("@id", fila.Cells["IDArticulo"].Value);
                    object precioPormayor = comando.ExecuteScalar();
                    // ExecuteScalar gives null when the article row is missing and DBNull when
                    // PrecioPormayor is empty. Either case, or a line not sold as "Detalle", goes
                    // to the plain inventory call.
                    if (fila.Cells["P_D"].Value.ToString() == "Detalle" && precioPormayor != null && precioPormayor != DBNull.Value)
                    {
                        comando = new MySqlCommand("CALL agregarArticulosDisponiblesDetallado (@id, @cantidad)", conexion);
                        comando.Parameters.AddWithValue("@id", fila.Cells["IDArticulo"].Value);
                        // This procedure receives the quantity negated, while
                        // AgregarArticulosDisponibles below receives it positive. Keep each sign
                        // paired with its own routine.
                        comando.Parameters.AddWithValue("@cantidad", -cantidad);
                        comando.ExecuteNonQuery();
                    }
                    else
                    {
                        FuncionesPropias.AgregarArticulosDisponibles(Convert.ToInt32(fila.Cells["IDArticulo"].Value), cantidad);
                    }
                }
            }
            // Keeps the local total in step with the database so the next credit check uses the
            // reduced amount.
            totalFactura -= totalNota;
            MessageBox.Show("Nota de credito guardada: NT-" + idNota);
            // Reloads the reduced quantities and resets Devolver to zero, so saving again does not
            // return the same items twice.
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
                columna.Visible = columna.Name != "IDArticulo" && columna.Name != "GravadoITBIS" && columna.Name != "P_D";
            }
        }
    }
}
