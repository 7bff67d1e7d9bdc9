/*
 * A modal article picker. It queries MySQL for articles whose code or name contains the search
 * text, binds the rows to the grid, and closes with DialogResult.OK when the user double-clicks a
 * row or presses Enter on one. After each binding, QuitarCantidad lowers each row's shown stock by
 * the quantities in the shared IDArt grid, so stock already taken counts against the check that
 * runs when a row is chosen. FacturaCompra, cotizacion and the "ArticulosSinDisponivilidad"
 * setting decide whether rows with no stock are listed, and the static Limite turns the stock
 * checks on or off. Every column index used here depends on the column order of FilaSelecionadas.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{
    public partial class BuscarAgregarArticulo : Form
    {
        /// <summary>
        /// esta propiedad nos dice cuales son los articulos seleccionados para que los filtre
        /// antes de hacer la busqueda
        /// </summary>
        public static DataGridView IDArt = new DataGridView();
        /// <summary>
        /// Static, so the value is shared by every instance of the form and outlives it. It starts
        /// true, which enables the stock cap, QuitarCantidad and the refusal of rows with no stock.
        /// </summary>
        public static Boolean Limite = true;
        public static Boolean AutoAgregar = true;
        /// <summary>
        /// When true, the queries in Load, TextChanged, MostrarDatos and Cargar all keep rows whose
        /// stock is 0 or less.
        /// </summary>
        public bool FacturaCompra = false;
        public bool BuscarIMEI = false;
        /// <summary>
        /// Only Load and textBoxBusqueda_TextChanged read this flag. MostrarDatos and Cargar filter
        /// without it.
        /// </summary>
        public bool cotizacion = false;
        /// <summary>
        /// The text ends inside a WHERE condition, so every caller appends " AND ..." to it. Its
        /// column order fixes the grid indices used elsewhere: 0 ID, 1 codigo, 2 nombre, 3
        /// descripcion, 4 disponibles, 5 Categoria, 6 precio, 7 GravadoITBIS, 8 grupo.
        /// </summary>
        public static string FilaSelecionadas = "SELECT articulo.ID ,codigo, nombre, descripcion, ROUND(disponibles,3) as disponibles, Categoria,   ROUND(  precioDetalle ) AS precio,   GravadoITBIS,itbis.grupo FROM articulo, itbis where  articulo.GrupoItbis = itbis.grupo   and Categoria <> 'Inactivo'    ";
        MySqlConnection MySqlConnection1 = new MySqlConnection(ConexionDB.obtenerConexion());

        public static MySqlDataAdapter ad = new MySqlDataAdapter();
        /// <summary>
        /// A shared table that MostrarDatos filters in memory instead of querying the database.
        /// </summary>
        public static DataTable ds = new DataTable();



        public BuscarAgregarArticulo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Paints a row coral only when its stock text is exactly "0". Text such as "0.5" or "3"
        /// gives white.
        /// </summary>
        private void articulosDisponibles()
        {
            for (int a = 0; a < dataGridViewArticulos.Rows.Count; a++)
            {
                // This runs from RowsAdded while the rows are being bound, before QuitarCantidad
                // subtracts, so the colour follows the stock as read from the database.
                if (dataGridViewArticulos.Rows[a].Cells["disponibles"].Value.ToString() == "0")
                {
                   dataGridViewArticulos.Rows[a].DefaultCellStyle.BackColor = Color.Coral;
                }
                else
                {
                    dataGridViewArticulos.Rows[a].DefaultCellStyle.BackColor = Color.White;
                }
            }
        }

       
        /// <summary>
        /// Runs the in-memory filter and then applies the same column layout as Load. When it is
        /// called from a worker thread, the layout is marshalled to the grid's UI thread.
        /// </summary>
        private void cargarDatos()
        {
            MostrarDatos();
    
            if (dataGridViewArticulos.InvokeRequired)
            {
                dataGridViewArticulos.Invoke(new MethodInvoker(() =>
                {
                    dataGridViewArticulos.Columns[8].Visible = false;
                    dataGridViewArticulos.Columns[7].Visible = false;
                    dataGridViewArticulos.Columns[5].Visible = false;
                    dataGridViewArticulos.Columns[3].Visible = false;
                    dataGridViewArticulos.Columns[0].Visible = false;
                    dataGridViewArticulos.Columns[1].Width = 50;
                    dataGridViewArticulos.Columns[2].Width = 400;
                    dataGridViewArticulos.Columns[4].Width = 100;
                    dataGridViewArticulos.Columns[6].Width = 100;
                    dataGridViewArticulos.Columns[0].FillWeight = 50;
                    dataGridViewArticulos.Columns[1].FillWeight = 50;
                    dataGridViewArticulos.Columns[2].FillWeight = 250;
                    dataGridViewArticulos.Columns[3].FillWeight = 50;
                    dataGridViewArticulos.Columns[4].FillWeight = 50;
                    dataGridViewArticulos.Columns[5].FillWeight = 50;
                    dataGridViewArticulos.Columns[6].FillWeight = 50;


                }));
            }
            else
            {

                dataGridViewArticulos.Columns[8].Visible = false;
                dataGridViewArticulos.Columns[7].Visible = false;
                dataGridViewArticulos.Columns[5].Visible = false;
                dataGridViewArticulos.Columns[3].Visible = false;
                dataGridViewArticulos.Columns[0].Visible = false;
                dataGridViewArticulos.Columns[1].Width = 50;
                dataGridViewArticulos.Columns[2].Width = 400;
                dataGridViewArticulos.Columns[4].Width = 100;
                dataGridViewArticulos.Columns[6].Width = 100;
                dataGridViewArticulos.Columns[0].FillWeight = 50;
                dataGridViewArticulos.Columns[1].FillWeight = 50;
                dataGridViewArticulos.Columns[2].FillWeight = 250;
                dataGridViewArticulos.Columns[3].FillWeight = 50;
                dataGridViewArticulos.Columns[4].FillWeight = 50;
                dataGridViewArticulos.Columns[5].FillWeight = 50;
                dataGridViewArticulos.Columns[6].FillWeight = 50;


            }
        
        }
        /// <summary>
        /// Builds the first list: up to 50 rows sorted by name, matched against whatever text the
        /// search box holds when the form loads.
        /// </summary>
        private void BuscarAgregarArticulo_Load(object sender, EventArgs e)
        {
            textBoxBusqueda.Focus();
            MySqlConnection MySqlConnection2 = new MySqlConnection(ConexionDB.obtenerConexion());
            MySqlDataAdapter MySqlDataAdapter1 = new MySqlDataAdapter();

            // Define la cadena de búsqueda
            string searchQuery = "(codigo LIKE @Busqueda OR nombre LIKE @Busqueda)";

            // Filtrado por FacturaCompra y ArticulosSinDisponibilidad
            if (!FacturaCompra && !FuncionesPropias.LeerConfiguracion<Boolean>("ArticulosSinDisponivilidad") && !cotizacion)
            {
                // Rows with no stock are dropped only when none of the three exceptions applies:
                // purchase invoice, quotation, or the setting that allows articles without stock.
                searchQuery += " AND disponibles > 0";
            }

            // Ordenamiento y límite de resultados
            string orderByClause = "Nombre";
            int limit = 50;

            // Construye la consulta completa
            string SQLQueryComplet = $"{FilaSelecionadas} AND {searchQuery} ORDER BY {orderByClause} LIMIT {limit}";

            // Crea el adaptador de datos
            MySqlDataAdapter1 = new MySqlDataAdapter(SQLQueryComplet, MySqlConnection2);
            // The text is wrapped in % so it matches anywhere in the code or name; "tor" matches
            // "Motor". An empty box gives "%%", which matches every row up to the limit.
            MySqlDataAdapter1.SelectCommand.Parameters.AddWithValue("@Busqueda", $"%{textBoxBusqueda.Text}%");

            // Rellena el DataSet con los resultados
            System.Data.DataSet DataGridView = new System.Data.DataSet();
            MySqlDataAdapter1.Fill(DataGridView);

            // Asigna la fuente de datos al DataGridView
            dataGridViewArticulos.DataSource = DataGridView.Tables[0];
            // Subtracts the stock already taken before the user can pick, so the checks in the
            // double-click and Enter handlers see the reduced values.
            QuitarCantidad();
            // Configuración de columnas
            dataGridViewArticulos.Columns[8].Visible = false;
            dataGridViewArticulos.Columns[7].Visible = false;
            dataGridViewArticulos.Columns[5].Visible = false;
            dataGridViewArticulos.Columns[3].Visible = false;
            dataGridViewArticulos.Columns[0].Visible = false;
            dataGridViewArticulos.Columns[1].Width = 50;
            dataGridViewArticulos.Columns[2].Width = 400;
            dataGridViewArticulos.Columns[4].Width = 100;
            dataGridViewArticulos.Columns[6].Width = 100;
            // In Fill mode the visible columns share the width in proportion to FillWeight.
            // Example: the visible weights 50+250+50+50 = 400 give nombre 250/400, or 62.5%, of
            // the width.
            dataGridViewArticulos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewArticulos.Columns[0].FillWeight = 50;
            dataGridViewArticulos.Columns[1].FillWeight = 50;
            dataGridViewArticulos.Columns[2].FillWeight = 250;
            dataGridViewArticulos.Columns[3].FillWeight = 50;
            dataGridViewArticulos.Columns[4].FillWeight = 50;
            dataGridViewArticulos.Columns[5].FillWeight = 50;
            dataGridViewArticulos.Columns[6].FillWeight = 50;
        }

        private void comboBoxBuscar_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Filters the shared ds table without a database round trip, copies the matches into a
        /// fresh table and binds it, marshalling the bind to the UI thread when needed.
        /// </summary>
        private void MostrarDatos()
        {
            // Define la consulta LIKE con parámetros
            string likeQuery = "codigo LIKE @Busqueda OR nombre LIKE @Busqueda";
            string orderByClause = "Nombre";
        
            // Agrega filtros adicionales si es necesario
            if (!FacturaCompra && !FuncionesPropias.LeerConfiguracion<Boolean>("ArticulosSinDisponivilidad"))
            {
                likeQuery += " AND disponibles > 0";
            }

            // Realiza la búsqueda utilizando Select
            DataRow[] results = ds.Select(likeQuery, orderByClause);

            // Crea una nueva tabla temporal para asignar a dataGridViewArticulos
            DataTable filteredTable = ds.Clone();

            // Agrega las filas encontradas a la tabla temporal
            foreach (DataRow row in results)
            {
                filteredTable.ImportRow(row);
            }

            // Asigna la tabla filtrada al DataGridView
            if (dataGridViewArticulos.InvokeRequired)
            {
                dataGridViewArticulos.Invoke(new MethodInvoker(() =>
                {
                    dataGridViewArticulos.DataSource = filteredTable;
                }));
            }
            else
            {
                // Código normal si no se requiere invocar en el hilo de la UI
                dataGridViewArticulos.DataSource = filteredTable;
            }

            // Runs after the bind, so the subtraction acts on the rows that were just shown.
            QuitarCantidad();
        }
        /// <summary>
        /// Runs a new query on every change to the text, opening and disposing a connection and
        /// adapter each time. Results are capped at 80 rows, not the 50 used in Load.
        /// </summary>
        private void textBoxBusqueda_TextChanged(object sender, EventArgs e)
        {

            using (MySqlConnection MySqlConnection1 = new MySqlConnection(ConexionDB.obtenerConexion()))
            {
                string SQLQuery = FilaSelecionadas + " AND (codigo LIKE @Busqueda OR nombre LIKE @Busqueda) ORDER BY Nombre LIMIT 80";
     
                // This check matches Load, so quotations keep rows with no stock once the user
                // types.
                if (!FacturaCompra && !FuncionesPropias.LeerConfiguracion<Boolean>("ArticulosSinDisponivilidad") && !cotizacion)
                {
                    SQLQuery = FilaSelecionadas + " AND disponibles > 0 AND (codigo LIKE @Busqueda OR nombre LIKE @Busqueda) ORDER BY Nombre LIMIT 80";
               }


                using (MySqlDataAdapter MySqlDataAdapter1 = new MySqlDataAdapter(SQLQuery, MySqlConnection1))
                {
                    MySqlDataAdapter1.SelectCommand.Parameters.AddWithValue("@Busqueda", "%" + textBoxBusqueda.Text + "%");
                    System.Data.DataSet DataGridView = new System.Data.DataSet();
                    MySqlDataAdapter1.Fill(DataGridView);
                    dataGridViewArticulos.DataSource = DataGridView.Tables[0];
                }
         
            }
            // The weights are set again because the grid was just rebound to a new table.
            dataGridViewArticulos.Columns[0].FillWeight = 50;
            dataGridViewArticulos.Columns[1].FillWeight = 50;
            dataGridViewArticulos.Columns[2].FillWeight = 250;
            dataGridViewArticulos.Columns[3].FillWeight = 50;
            dataGridViewArticulos.Columns[4].FillWeight = 50;
            dataGridViewArticulos.Columns[5].FillWeight = 50;
            dataGridViewArticulos.Columns[6].FillWeight = 50;
            QuitarCantidad();



        }



        /// <summary>
        /// Stores the reference, not a copy, in a static field. Every later instance of the form
        /// subtracts from the same grid until it is replaced. Until then it is an empty grid, so
        /// QuitarCantidad does nothing.
        /// </summary>
        public static void obtenerIDArt(DataGridView datos)
        {

            IDArt = datos;
        }
        private void textBoxCantidad_TextChanged(object sender, EventArgs e)
        {
            if (textBoxCantidad.Text != "")
            {
                if (Limite)
                {
                    var SelectedRowData = dataGridViewArticulos.CurrentRow;
                    // Caps the typed quantity at the available stock. Typed text that is not yet a
                    // number is left as it is.
                    float cantidad;
                    // Setting Text raises this handler again. On that second pass the value equals
                    // the stock and is not greater, so the chain stops. Example: with stock 4.5,
                    // typing "7" becomes "4.5".
                    if (float.TryParse(textBoxCantidad.Text, out cantidad) && cantidad > float.Parse(SelectedRowData.Cells["disponibles"].Value.ToString()))
                    {
                        textBoxCantidad.Text = SelectedRowData.Cells["disponibles"].Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// A click still closes the form with OK, because the designer sets the button's
        /// DialogResult, even though this handler does nothing.
        /// </summary>
        private void buttonAgregar_Click(object sender, EventArgs e)
        {





        }

        /// <summary>
        /// Writes the static flag, so the choice also applies to any instance opened later.
        /// </summary>
        public void setLimite(Boolean limit)
        {
            Limite = limit;
        }
        public void SetAutoAgregar(Boolean Aut)
        {

            AutoAgregar = Aut;
        }


        /// <summary>
        /// With Limite on, the check reads the stock after QuitarCantidad. Setting DialogResult to
        /// None keeps the modal form open, and OK closes it so the caller can read the current row
        /// from the public grid.
        /// </summary>
        private void dataGridViewArticulos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (Limite)
            {
                if (float.Parse(dataGridViewArticulos.CurrentRow.Cells["disponibles"].Value.ToString()) <= 0)
                {
                    MessageBox.Show("articulo no disponible");
                    this.DialogResult = DialogResult.None;


                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }


        }

        /// <summary>
        /// Requeries with no ORDER BY and no LIMIT. Rows with no stock are dropped unless
        /// FacturaCompra is set, whatever the setting or cotizacion says.
        /// </summary>
        public void Cargar()
        {
            using (MySqlConnection MySqlConnection1 = new MySqlConnection(ConexionDB.obtenerConexion()))
            {

         

                MySqlDataAdapter MySqlDataAdapter1 = new MySqlDataAdapter();
                if (!FacturaCompra)
                {

                    MySqlDataAdapter1 = new MySqlDataAdapter(BuscarAgregarArticulo.FilaSelecionadas + " AND disponibles>0  AND (codigo LIKE @Busqueda   OR  nombre LIKE @Busqueda)", MySqlConnection1);
                }
                else
                {
                    MySqlDataAdapter1 = new MySqlDataAdapter(BuscarAgregarArticulo.FilaSelecionadas + " AND (codigo LIKE @Busqueda   OR  nombre LIKE @Busqueda)", MySqlConnection1);
                }
                MySqlDataAdapter1.SelectCommand.Parameters.AddWithValue("@Busqueda", "%" + textBoxBusqueda.Text + "%");
          
                System.Data.DataSet DataGridView = new System.Data.DataSet();
                MySqlDataAdapter1.Fill(DataGridView);
                dataGridViewArticulos.DataSource = DataGridView.Tables[0];
                dataGridViewArticulos.Columns[0].FillWeight = 50;
                dataGridViewArticulos.Columns[1].FillWeight = 50;
                dataGridViewArticulos.Columns[2].FillWeight = 250;
                dataGridViewArticulos.Columns[3].FillWeight = 50;
                dataGridViewArticulos.Columns[4].FillWeight = 50;
                dataGridViewArticulos.Columns[5].FillWeight = 50;
                dataGridViewArticulos.Columns[6].FillWeight = 50;
                QuitarCantidad();


            }

        }

        /// <summary>
        /// Enter or Down moves focus from the search box to the grid, so the arrow keys and Enter
        /// can then choose a row.
        /// </summary>
        private void textBoxBusqueda_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                dataGridViewArticulos.Select();
            }
            if (e.KeyCode == Keys.Down)
            {
                dataGridViewArticulos.Select();
            }
        }

        private void dataGridViewArticulos_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
            {
                // Suppresses the key so the grid does not also act on Enter. The choice then
                // follows the same rules as a double-click.
                e.SuppressKeyPress = true;
                if (Limite)
                {
                    if (float.Parse(dataGridViewArticulos.CurrentRow.Cells["disponibles"].Value.ToString()) <= 0)
                    {
                        MessageBox.Show("articulo no disponible");
                        this.DialogResult = DialogResult.None;


                    }
                    else
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }

            }
        }
        /// <summary>
        /// Only when Limite is set, this compares every row of IDArt with every grid row. That
        /// costs IDArt rows times grid rows comparisons.
        /// </summary>
        public void QuitarCantidad()
        {
            if (Limite)
            {

                if (IDArt.RowCount > 0)
                {
                    if (this.dataGridViewArticulos.RowCount > 0)
                    {
                        for (int a = 0; a < IDArt.RowCount; a++)
                        {
                            for (int b = 0; b < this.dataGridViewArticulos.RowCount; b++)
                            {
                                // Matches on column 0 of both grids compared as text. In the
                                // article grid, column 0 is ID.
                                if (IDArt.Rows[a].Cells[0].Value.ToString() == this.dataGridViewArticulos.Rows[b].Cells[0].Value.ToString())
                                {
                                    try
                                    {
                                        // The value in IDArt column 5 is subtracted from the
                                        // stock. Each matching IDArt row subtracts again, so
                                        // duplicates add up: stock 10 with matching rows of 3 and
                                        // 2 shows 5.
                                        this.dataGridViewArticulos.Rows[b].Cells["disponibles"].Value = double.Parse(this.dataGridViewArticulos.Rows[b].Cells["disponibles"].Value.ToString()) - double.Parse(IDArt.Rows[a].Cells[5].Value.ToString());
                                    }
                                    catch
                                    {

                                    }

                                }

                            }

                        }
                    }
                }
            }

        }


        /// <summary>
        /// Runs for each batch of rows the grid adds, including every rebind, so the colours are
        /// redone after each search.
        /// </summary>
        private void dataGridViewArticulos_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            articulosDisponibles();
        }
    }
}
