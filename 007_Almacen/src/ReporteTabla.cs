using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    /// <summary>
    /// Lo que comparten los historiales, reportes y alertas: llenar la tabla de una consulta,
    /// sumar una columna, imprimir la tabla y abrir la factura de una fila.
    /// </summary>
    public static class ReporteTabla
    {
        /// <summary>
        /// Llena una tabla con la consulta; los parametros van en pares nombre, valor.
        /// </summary>
        public static DataTable Llenar(string sql, params object[] parametros)
        {
            MySqlDataAdapter da = new MySqlDataAdapter(sql, new MySqlConnection(ConexionDB.obtenerConexion()));
            for (int i = 0; i < parametros.Length; i += 2)
            {
                da.SelectCommand.Parameters.AddWithValue((string)parametros[i], parametros[i + 1]);
            }
            DataTable tabla = new DataTable();
            da.Fill(tabla);
            return tabla;
        }

        /// <summary>
        /// Llena el combo con "Todos" y los proveedores; la fila i de la tabla es el elemento i + 1 del combo.
        /// </summary>
        public static DataTable CargarProveedores(ComboBox combo)
        {
            DataTable proveedores = Llenar("SELECT id, nombre FROM proveedores ORDER BY nombre");
            combo.Items.Clear();
            combo.Items.Add("Todos");
            foreach (DataRow fila in proveedores.Rows)
            {
                combo.Items.Add(fila["nombre"].ToString());
            }
            combo.SelectedIndex = 0;
            return proveedores;
        }

        /// <summary>
        /// Suma una columna; los montos llegan como texto de FORMAT(x, 2) ("1,150.00").
        /// </summary>
        public static decimal Sumar(DataTable tabla, string columna)
        {
            decimal suma = 0;
            foreach (DataRow fila in tabla.Rows)
            {
                decimal valor;
                decimal.TryParse(fila[columna].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out valor);
                suma += valor;
            }
            return suma;
        }

        /// <summary>
        /// Texto de un monto como lo escriben las demas ventanas ("$1,150.00").
        /// </summary>
        public static string Monto(decimal valor)
        {
            return FuncionesPropias.PonerComa(valor.ToString());
        }

        /// <summary>
        /// Imprime en hoja A4 por la impresora Matricial ("Virtual": vista previa) los datos de la
        /// empresa, el titulo, el periodo, las filas de la tabla y la linea de totales.
        /// </summary>
        public static void Imprimir(string titulo, string periodo, DataTable tabla, string totales)
        {
            List<PrintHelper> elementos = new List<PrintHelper>();
            Font fuenteTitulo = new Font("Times New Roman", 14, FontStyle.Bold);
            Font fuente = new Font("Times New Roman", 9);
            Font fuenteNegrita = new Font("Times New Roman", 9, FontStyle.Bold);
            StringFormat centro = new StringFormat { Alignment = StringAlignment.Center };
            StringFormat celda = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter };
            int y = 20;
            DataTable empresa = Llenar("SELECT * FROM datosempresa");
            if (empresa.Rows.Count > 0)
            {
                string[] lineas = { empresa.Rows[0][0].ToString(), empresa.Rows[0][1].ToString(), "Tel: " + empresa.Rows[0][2], "RNC: " + empresa.Rows[0][3] };
                foreach (string linea in lineas)
                {
                    elementos.Add(new PrintHelper(linea, linea == lineas[0] ? fuenteTitulo : fuente, Brushes.Black, new RectangleF(40, y, 760, 22), centro, 0));
                    y += linea == lineas[0] ? 24 : 18;
                }
                y += 15;
            }
            elementos.Add(new PrintHelper(titulo, fuenteTitulo, Brushes.Black, new RectangleF(40, y, 760, 24), centro, 0));
            y += 30;
            elementos.Add(new PrintHelper(periodo, fuente, Brushes.Black, new RectangleF(40, y, 760, 18), celda, 0));
            y += 25;
            float ancho = 760f / Math.Max(1, tabla.Columns.Count);
            for (int c = 0; c < tabla.Columns.Count; c++)
            {
                elementos.Add(new PrintHelper(tabla.Columns[c].ColumnName, fuenteNegrita, Brushes.Black, new RectangleF(40 + c * ancho, y, ancho, 16), celda, 0));
            }
            y += 18;
            elementos.Add(new PrintHelper(Pens.Black, new Rectangle(40, y, 760, 0)));
            y += 4;
            foreach (DataRow fila in tabla.Rows)
            {
                for (int c = 0; c < tabla.Columns.Count; c++)
                {
                    string texto = fila[c] is DateTime fecha ? fecha.ToString("dd/MM/yyyy") : fila[c].ToString();
                    elementos.Add(new PrintHelper(texto, fuente, Brushes.Black, new RectangleF(40 + c * ancho, y, ancho, 16), celda, 0));
                }
                y += 16;
            }
            elementos.Add(new PrintHelper(Pens.Black, new Rectangle(40, y + 2, 760, 0)));
            elementos.Add(new PrintHelper(totales, fuenteNegrita, Brushes.Black, new RectangleF(40, y + 8, 760, 36), new StringFormat(), 0));
            new PrintHelper().imprimir(elementos, new PaperSize("papersize", 827, 1169), false);
        }

        /// <summary>
        /// Texto del periodo de dos selectores de fecha, para el encabezado impreso.
        /// </summary>
        public static string Periodo(DateTimePicker desde, DateTimePicker hasta)
        {
            return "Desde: " + desde.Value.ToString("dd/MM/yyyy") + "   Hasta: " + hasta.Value.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Abre el detalle de la factura de venta (o de compra) cuyo codigo es "PREFIJO-id", como lo
        /// abre HistorialCuentasPorCobrar: sus articulos, el cliente o proveedor y el total, con el
        /// boton Reimprimir.
        /// </summary>
        public static void AbrirFactura(string codigo, bool compra)
        {
            int id = int.Parse(codigo.Substring(codigo.LastIndexOf('-') + 1));
            MostrarDetalleFactura detalle = new MostrarDetalleFactura();
            detalle.buttonReimprimir.Visible = true;
            detalle.IDFactura = id;
            detalle.facturaCompra = compra;
            DataTable datos;
            if (compra)
            {
                detalle.dataGridView1.DataSource = Llenar("SELECT ArticuloCodigo, ArticuloNombre, Cantidad, FORMAT(Total, 2) AS total FROM DetatalleFactCompra WHERE IDFactCompra = @id", "@id", id);
                datos = Llenar("SELECT p.nombre, p.RNC, p.direccion, p.telefono, CONCAT('P-', p.id), f.Total FROM facturacompra f LEFT JOIN proveedores p ON p.id = f.IDProveedor WHERE f.idFacrturaCompra = @id", "@id", id);
            }
            else
            {
                detalle.dataGridView1.DataSource = Llenar("SELECT ArticuloCodigo, ArticuloNombre, Cantidad, FORMAT(total, 2) AS total FROM detatalleventa WHERE IDFactura = @id", "@id", id);
                datos = Llenar("SELECT IF(f.ClienteNuevo = 'Y', f.NombreCliente, u.Nombre), u.Cedula, u.Direccion, u.Telefono, CONCAT('C-', f.IDusuario), f.Total FROM factura f LEFT JOIN usuarios u ON u.id = f.IDusuario WHERE f.IDFactura = @id", "@id", id);
            }
            detalle.labelNombre.Text = "Nombre :" + datos.Rows[0][0];
            detalle.labelCedulaRNC.Text = "Cedula :" + datos.Rows[0][1];
            detalle.labelDireccion.Text = "Direccion :" + datos.Rows[0][2];
            detalle.labelTelefono.Text = "Telefono :" + datos.Rows[0][3];
            detalle.labelCodigo.Text = "Codigo : " + datos.Rows[0][4];
            detalle.textBoxTotal.Text = FuncionesPropias.PonerComa(datos.Rows[0][5].ToString());
            detalle.Show();
        }
    }
}
