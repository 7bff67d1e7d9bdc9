/*
 * Computes a cash-register reconciliation from MySQL tables of invoices (factura), payments
 * (abonos with historialabonos) and disbursements (desembolso), and shows each figure formatted by
 * FuncionesPropias.PonerComa in a text box. Each Cal method builds a SUM query from the shared
 * filters: the invoice-kind radio buttons, the payment-type combo, the employee combo and a
 * caller-supplied condition string. Each method parses the single result into a field. CalCaja,
 * CalFlujo and CalTOTALCancelado only combine those fields, so they must run after the query
 * methods that fill them. All queries go through the one shared MySqlConnection1.
 */
using System;
using System.Windows.Forms;
using MySqlConnector;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Net.NetworkInformation;
using Almacen;
using MdiTabControl;

namespace Almacen
{
    public partial class Cuadre : Form
    {

        /// <summary>
        /// Shared by every adapter in this form; DataAdapter.Fill opens a closed connection for the
        /// query and closes it again afterwards.
        /// </summary>
        MySqlConnection MySqlConnection1 = new MySqlConnection(ConexionDB.obtenerConexion());
        float TotalContado = 0;
        float TotalContadoNoEfectibvo = 0;
        float TotalLed = 0;
        float TotalCobrado = 0;
        float TotalPAdelantando = 0;
        float TotaCredito = 0;
        float TotalFacturaCancelado = 0;
        float TotalRICancelado = 0;
        float TotalCancelado = 0;
        float TotalDesembolso = 0;
        float TotalCaja = 0;
        float TotalFlujo = 0;
        string IntervaloTiempo = "";
        float TotalGlobal = 0;

        float totalCobradoPendientePago = 0;
        float totalCobradoNoEfectivo = 0;
        /// <summary>
        /// Kept as decimal because it is filled with decimal.Parse; CalCaja converts it back to
        /// float through its string form.
        /// </summary>
        decimal TotalFacturaPendientePago = 0;
        string lineaNoFactura = "\n\n\n\n\nNo Factura\n";
        string lineFechaFactura = "\n\n\n\n\nFech. Factura\n";
        string lineFechaLimite = "\n\n\n\n\nFech. Vencimiento\n";
        string lineDeuda = "\n\n\n\n\nDeuda\n";
        string lineaPagado = "\n\n\n\n\nPagado\n";
        string IDCliente = "\n\n";
        string NomreCliente = "\n\n\n";
        string TelefonoCliente = "\n\n\n";
        int CuncurrentY = 0;
        int x = 0;
        int indexRI = 0;
        int indexFacturaCancelada = 0;
        int IDFactura = 0;
        string Periodo = "";


        public Cuadre()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Lists every article whose tipoArticulo is 'led' with prices formatted to two decimals,
        /// and repeats on each row a subquery summing Disponibles over all 'led' articles.
        /// </summary>
        private string CamposSelecionados = "SELECT ID ,codigo,nombre, Categoria , FORMAT(PrecioCompra, 2) AS precioCompra, FORMAT(PrecioPormayor, 2) AS PrecioPormayor,  FORMAT(precioDetalle, 2) AS precioDetalle, FechaVencimiento , ROUND(disponibles, 2) as disponibles, (select SUM(articulo.Disponibles)from Articulo   WHERE  articulo.tipoArticulo='led'  )  from Articulo   WHERE  articulo.tipoArticulo='led'";
        bool SaltarTitulo = false;
        int IniciarArticuloDesde = 0;
        int IniciarClienteDesde = 0;
        float Pagado = 0;
        bool sumar = false;
        int IniciarClienteDesdeFactCancelado = 0;
        string tipoCorreo = "";
        DataTable miTablaEmpleado = new DataTable();
        int z = 0;


        /// <summary>
        /// Employees are loaded first, so the employee combo is filled before any total can be
        /// computed.
        /// </summary>
        private void Cuadre_Load(object sender, EventArgs e)
        {
            CargarEmpleados();

            // When InicioSecc.estado is false, the F option is forced on and all choices are
            // hidden, so every query that reads the radio buttons then filters on ncf <> ''.
            if (InicioSecc.estado)
            {
                radioButtonF.Visible = true;
                radioButtonB.Visible = true;
                radioButton3.Visible = true;
            }
            else
            {
                radioButtonF.Checked = true;
                radioButtonF.Visible = false;
                radioButtonB.Visible = false;
                radioButton3.Visible = false;
            }
            cbTipoPago.Text = "Todos";
        }
        public void Cargar()
        {
            if (FuncionesPropias.PrivilegiosVerMes)
            {
            }

            if (FuncionesPropias.PrivilegiosVerAno)
            {
            }

            // Button visibility follows the static privilege flags each time Cargar runs, not only
            // at load.
            if (FuncionesPropias.PrivilegiosVerReporte)
            {
                buttonReporteCuadre.Visible = true;
            }
            else
            {
                buttonReporteCuadre.Visible = false;
            }

            if (FuncionesPropias.PrivilegiosEditarFondoInicio)
            {
                button2.Visible = true;
            }
            else
            {
                button2.Visible = false;
            }
            // Both pickers are set to today's date, so the default range passed to the queries
            // covers a single day.
            dpDesde.Value = DateTime.Now.Date;
            dpHasta.Value = DateTime.Now.Date;
        }
        private float TotalPrecioCompraGlobal = 0;
        private float TotalPrecioVentaGlobal = 0;
        private float TotalDifereciaGlobal = 0;
        private string Cliente = "";
        private string TipoFactura = "";
        int IniciarDesde = 0; bool Sumar = false; bool saltarTodo = false;
        private float TotalPrecioCompra = 0;
        private float TotalPrecioVenta = 0;
        private float TotalDiferecia = 0;
        /// <summary>
        /// Sums Total over non-cancelled cash ('Contado') invoices into TotalContado. s is appended
        /// raw after the other conditions, so a caller must start it with a connective such as AND.
        /// </summary>
        private void CalTotalContado(string s = "")
        {
            string k = "";
            // F keeps invoices with a non-empty ncf and B keeps those with an empty one; with
            // neither checked, no ncf filter is added.
            if (radioButtonF.Checked)
            {
                k = " AND ncf <> '' ";
            }

            if (radioButtonB.Checked)
            {
                k = " AND ncf = ''  ";
            }
            if (cbTipoPago.Text == "Efectivo")
            {
                // An empty tipoPago is counted as cash, so rows saved without a payment method
                // fall under "Efectivo".
                k += " AND (tipoPago = 'Efectivo' or  tipoPago = '') ";
            }
            else if (cbTipoPago.Text == "Tarjeta")
            {
                k += " AND tipoPago = 'Tarjeta'  ";
            }
            else if (cbTipoPago.Text == "Transferencia")
            {
                k += " AND tipoPago = 'Transferencia'  ";
            }
            else if (cbTipoPago.Text == "Cheque")
            {
                k += " AND tipoPago = 'Cheque'  ";

            }
            else if (cbTipoPago.Text == "Todos")
            {
                k += " ";
                Debug.WriteLine("4534534 SELECT SUM( Total) FROM factura WHERE TipoFactura ='Contado'   and  estado <> 'Cancelado'     AND (tipoPago <> 'efectivo' or  tipoPago <> '')   " + s);
                MySqlDataAdapter mySqlDataAdapter2 = new MySqlDataAdapter("SELECT SUM( Total) FROM factura WHERE TipoFactura ='Contado'   and  estado <> 'Cancelado'     AND (tipoPago <> 'efectivo' and  tipoPago <> '')   " + k + s, MySqlConnection1);
                DataSet data2 = new DataSet();
                mySqlDataAdapter2.Fill(data2);
                // SUM over no matching rows returns NULL, which DBNull.ToString turns into "", so
                // the empty check maps "nothing sold" to 0 instead of letting float.Parse throw.
                if (data2.Tables[0].Rows[0][0].ToString() != "")
                {
                    TotalContadoNoEfectibvo = float.Parse(data2.Tables[0].Rows[0][0].ToString());
                }
                else
                {
                    TotalContadoNoEfectibvo = 0;
                }
            }
            MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter("SELECT SUM( Total) FROM factura WHERE TipoFactura ='Contado'   and  estado <> 'Cancelado'  " + k + s, MySqlConnection1);
            DataSet data = new DataSet();
            mySqlDataAdapter.Fill(data);
            if (data.Tables[0].Rows[0][0].ToString() != "")
            {
                TotalContado = float.Parse(data.Tables[0].Rows[0][0].ToString());

            }
            else
            {
                TotalContado = 0;

            }

            textBoxVetanContado.Text = FuncionesPropias.PonerComa(TotalContado.ToString());
        }

        /// <summary>
        /// Builds TotalCobrado from three sources: individual payment rows in historialabonos, the
        /// paid part of credit invoices, and invoices whose pending flag was cleared within the
        /// date range. It also fills totalCobradoNoEfectivo and totalCobradoPendientePago for
        /// CalCaja.
        /// </summary>
        private void CalTotalCobrado(string s = "", string strFactura = "")
        {



            // These accumulators are zeroed on each call because the loop below adds to them with
            // +=.
            totalCobradoPendientePago = 0;
            totalCobradoNoEfectivo = 0;
            TotalPAdelantando = 0;

            string Conditions = "";

            if (cbTipoPago.Text == "Efectivo")
            {
                Conditions += " AND tipoPago = 'Efectivo'  ";
            }
            else if (cbTipoPago.Text == "Tarjeta")
            {
                Conditions += " AND tipoPago = 'Tarjeta'  ";
            }
            else if (cbTipoPago.Text == "Transferencia")
            {
                Conditions += " AND tipoPago = 'Transferencia'  ";
            }
            else if (cbTipoPago.Text == "Cheque")
            {
                Conditions += " AND tipoPago = 'Cheque'  ";

            }
            string s1 = "";
            string idEmpleado = "";
            // Selecting a named employee adds a parameterised filter, and its ID is taken from
            // miTablaEmpleado one row before the combo index.
            if (comboBoxEmpleados.Text != "Todos")
            {
                idEmpleado = miTablaEmpleado.Rows[comboBoxEmpleados.SelectedIndex - 1][0].ToString();
                s1 = " and factura.IDEmpleado = @idEmpleado ";

            }
            else
            {
                s1 = "";

            }

            // Adding the employee filter to s here means it also reaches the payment query below.
            // It uses the factura. prefix because that query wraps its rows in a derived table
            // aliased factura.
            s += s1;

            // Returns one row per historialabonos payment of a non-cancelled abono, with amount,
            // date, method and employee renamed so the caller's conditions in s can refer to
            // fecha, tipoPago and IDEmpleado.
            string query = "  select * from ( SELECT historialabonos.Importe as TotalAbonadoAhora, abonos.fecha as fecha, abonos.estado,historialabonos.metodopago as tipoPago ,abonos.IDEmpleado from abonos, historialabonos where historialabonos.idabonos = abonos.idabonos and  abonos.estado <> 'Cancelado') as factura where   estado <> 'Cancelado'  " + Conditions + s;


            Debug.WriteLine("1753 " + query + "1753 ");


            MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(query, MySqlConnection1);
            mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@idEmpleado", idEmpleado);
            DataSet data = new DataSet();
            mySqlDataAdapter.Fill(data);

            TotalCobrado = 0;

            if (data.Tables[0].Rows.Count > 0)
            {
                // Every amount goes into TotalCobrado, and amounts whose method is not exactly
                // "Efectivo" also go into totalCobradoNoEfectivo; for example 100 Efectivo plus 50
                // Tarjeta gives 150 collected, 50 of it non-cash.
                for (int i = 0; i < data.Tables[0].Rows.Count; i++)
                {

                    // Rows with a NULL amount are skipped, because "" would make float.Parse
                    // throw.
                    if (data.Tables[0].Rows[i]["TotalAbonadoAhora"].ToString() != "")
                    {
                        TotalCobrado += float.Parse(data.Tables[0].Rows[i]["TotalAbonadoAhora"].ToString());
                        if (data.Tables[0].Rows[i]["tipoPago"].ToString() != "Efectivo")
                        {
                            totalCobradoNoEfectivo += float.Parse(data.Tables[0].Rows[i]["TotalAbonadoAhora"].ToString());
                        }

                    }


                }
                TotalCobrado += TotalPAdelantando;
            }

            // The ncf filters are added only after the payment query has run, so they narrow the
            // two invoice sums below but not the historialabonos rows.
            if (radioButtonF.Checked)
            {
                Conditions += " AND ncf <> '' ";
            }

            if (radioButtonB.Checked)
            {
                Conditions += " AND ncf = ''  ";
            }
            // s1 is rebuilt without the factura. prefix because the next queries read the factura
            // table directly.
            if (comboBoxEmpleados.Text != "Todos")
            {
                idEmpleado = miTablaEmpleado.Rows[comboBoxEmpleados.SelectedIndex - 1][0].ToString();
                s1 = " and IDEmpleado = @idEmpleado ";

            }
            else
            {
                s1 = "";

            }

            // The pickers are formatted as yyyy-MM-dd and passed as parameters, which the query
            // wraps in DATE().
            string desde = dpDesde.Value.ToString("yyyy-MM-dd");
            string hasta = dpHasta.Value.ToString("yyyy-MM-dd");
            
            // Two SELECTs joined by UNION ALL, so two equal sums stay two rows. The first row is the part already paid on credit
            // invoices, with IFNULL so it is 0 rather than empty. The second row is the total of
            // invoices whose pending status was cleared (pendientePago = 0) with
            // FechaPendientePago inside the chosen dates. Both rows take the same payment-type,
            // invoice-kind, extra and employee filters.
            string squ = "SELECT ifnull( SUM( total-Adeudado), 0) FROM factura WHERE TipoFactura ='Credito'  and   estado <> 'Cancelado'   " + Conditions + strFactura + s1 + "  UNION ALL  SELECT SUM( total) FROM factura WHERE   estado <> 'Cancelado'   and pendientePago = 0 and  DATE(FechaPendientePago) BETWEEN DATE(@desde) AND DATE(@hasta)   " + Conditions + strFactura + s1;
            mySqlDataAdapter = new MySqlDataAdapter(squ, MySqlConnection1);
            mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@idEmpleado", idEmpleado);
            mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@desde", desde);
            mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@hasta", hasta);
            Debug.WriteLine(squ);
            data = new DataSet();
            mySqlDataAdapter.Fill(data);
            // IFNULL makes the first row at least "0", so this branch is always taken when the
            // first SELECT returns a row.
            if (data.Tables[0].Rows[0][0].ToString() != "")
            {
                TotalCobrado += float.Parse(data.Tables[0].Rows[0][0].ToString());

                // The second row's SUM is NULL when no invoice cleared its pending flag in the
                // range; float.Parse("") then throws, and the empty catch leaves both totals
                // without it. With rows 300 and 120, TotalCobrado grows by 420 and
                // totalCobradoPendientePago becomes 120.
                try
                {
                    TotalCobrado += float.Parse(data.Tables[0].Rows[1][0].ToString());
                    totalCobradoPendientePago = float.Parse(data.Tables[0].Rows[1][0].ToString());
                }
                catch { }
            }
            else
            {

            }
            textBoxTotalCobrado.Text = FuncionesPropias.PonerComa(TotalCobrado.ToString());
        }
        /// <summary>
        /// Stores the paid part (Total-Adeudado) of non-cancelled credit invoices in
        /// TotalPAdelantando without showing it; several other Cal methods reset that field to 0.
        /// </summary>
        private void CalTotalPagoAdelantand(string s = "")
        {
            TotalPAdelantando = 0;

            string strCheck = "";
            if (radioButtonF.Checked)
            {
                strCheck = " AND ncf <> '' ";
            }

            if (radioButtonB.Checked)
            {
                strCheck = " AND ncf = ''  ";
            }
            MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter("SELECT SUM(Total-Adeudado) FROM factura where Estado<>'Cancelado' AND TipoFactura='Credito'  " + strCheck + s, MySqlConnection1);
            DataSet data = new DataSet();
            mySqlDataAdapter.Fill(data);
            if (data.Tables[0].Rows.Count > 0)
            {

                if (data.Tables[0].Rows[0][0].ToString() != "")
                {
                    TotalPAdelantando = float.Parse(data.Tables[0].Rows[0][0].ToString());
                }
                else
                {
                    TotalPAdelantando = 0;
                }
            }


        }
        /// <summary>
        /// TotaCredito is the full Total of non-cancelled credit invoices, regardless of how much
        /// is still owed; CalFlujo adds it to the flow.
        /// </summary>
        private void CalTotalVentaCredito(string s = "")
        {
            TotalPAdelantando = 0;


            string strCheck = "";
            if (radioButtonF.Checked)
            {
                strCheck = " AND ncf <> '' ";
            }

            if (radioButtonB.Checked)
            {
                strCheck = " AND ncf = ''  ";
            }
            MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter("SELECT SUM( Total) FROM factura WHERE TipoFactura ='Credito'  and   estado <> 'Cancelado'" + strCheck + s, MySqlConnection1);
            DataSet data = new DataSet();
            mySqlDataAdapter.Fill(data);
            if (data.Tables[0].Rows[0][0].ToString() != "")
            {
                TotaCredito = float.Parse(data.Tables[0].Rows[0][0].ToString());


            }
            else
            {
                TotaCredito = 0;


            }

            textBoxVentaCredito.Text = FuncionesPropias.PonerComa(TotaCredito.ToString());
        }

        /// <summary>
        /// Sums invoices marked 'Cancelado' into TotalFacturaCancelado, which CalTOTALCancelado
        /// adds to the cancelled-payment total.
        /// </summary>
        private void CalFacturaCancelado(string s = "")
        {
            TotalPAdelantando = 0;
            string strCheck = "";
            if (radioButtonF.Checked)
            {
                strCheck = " AND ncf <> '' ";
            }

            if (radioButtonB.Checked)
            {
                strCheck = " AND ncf = ''  ";
            }

            MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter("SELECT SUM( Total) FROM factura WHERE estado ='Cancelado' " + strCheck + s, MySqlConnection1);
            DataSet data = new DataSet();
            mySqlDataAdapter.Fill(data);
            if (data.Tables[0].Rows[0][0].ToString() != "")
            {
                TotalFacturaCancelado = float.Parse(data.Tables[0].Rows[0][0].ToString());


            }
            else
            {
                TotalFacturaCancelado = 0;


            }
            textBoxFacturaCancelado.Text = FuncionesPropias.PonerComa(TotalFacturaCancelado.ToString());
        }
        /// <summary>
        /// Sums non-cancelled invoices still flagged pendientePago = 1; CalCaja subtracts this
        /// amount only from the new cash figure.
        /// </summary>
        private void CalFacturaPendientePago(string s = "")
        {
            TotalFacturaPendientePago = 0;

            string strCheck = "";
            if (radioButtonF.Checked)
            {
                strCheck = " AND ncf <> '' ";
            }

            if (radioButtonB.Checked)
            {
                strCheck = " AND ncf = ''  ";
            }

            MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter("SELECT SUM( Total) FROM factura WHERE estado <>'Cancelado' and pendientePago = 1 " + strCheck + s, MySqlConnection1);
            DataSet data = new DataSet();
            mySqlDataAdapter.Fill(data);
            Debug.WriteLine("SELECT SUM( Total) FROM factura WHERE estado <>'Cancelado' and pendientePago = 1 " + strCheck + s);
            if (data.Tables[0].Rows[0][0].ToString() != "")
            {
                TotalFacturaPendientePago = decimal.Parse(data.Tables[0].Rows[0][0].ToString());
            }
            else
            {
                TotalFacturaPendientePago = 0;
            }
            txtTotalPendiente.Text = FuncionesPropias.PonerComa(TotalFacturaPendientePago.ToString());
        }
        /// <summary>
        /// The query reads historialabonos and filters only on estado and s; the invoice-kind radio
        /// buttons do not affect this total.
        /// </summary>
        private void CalRICancelado(string s = "")
        {
            TotalPAdelantando = 0;

            string strCheck = "";
            if (radioButtonF.Checked)
            {
                strCheck = " AND ncf <> '' ";
            }

            if (radioButtonB.Checked)
            {
                strCheck = " AND ncf = ''  ";
            }

            MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(" SELECT SUM( Importe) FROM historialabonos WHERE estado ='Cancelado' " + s, MySqlConnection1);
            DataSet data = new DataSet();
            mySqlDataAdapter.Fill(data);
            if (data.Tables[0].Rows[0][0].ToString() != "")
            {
                TotalRICancelado = float.Parse(data.Tables[0].Rows[0][0].ToString());


            }
            else
            {
                TotalRICancelado = 0;


            }

            textBoxRICancelado.Text = FuncionesPropias.PonerComa(TotalRICancelado.ToString());
        }
        /// <summary>
        /// Sums non-cancelled disbursements into TotalDesembolso; s carries the caller's extra
        /// condition, just as in the other totals.
        /// </summary>
        private void CalDesembolso(string s = "")
        {
            MySqlDataAdapter mysqlData;
            // Index 0 ("Todos") queries disbursements for all employees; any other index filters by
            // that employee, as the other totals do.
            if (comboBoxEmpleados.SelectedIndex > 0)
            {
                mysqlData = new MySqlDataAdapter(" SELECT SUM( total) FROM desembolso  where estado <>'cancelado'  and idempleado= @idEmpleado " + s, MySqlConnection1);
                mysqlData.SelectCommand.Parameters.AddWithValue("@idEmpleado", miTablaEmpleado.Rows[comboBoxEmpleados.SelectedIndex - 1][0].ToString());
            }
            else
            {
                mysqlData = new MySqlDataAdapter(" SELECT SUM( total) FROM desembolso  where estado <>'cancelado'  " + s, MySqlConnection1);
            }

            DataSet data = new DataSet();
            mysqlData.Fill(data);

            // As in the other totals, a NULL sum becomes 0.
            if (data.Tables[0].Rows[0][0].ToString() != "")
            {
                TotalDesembolso = float.Parse(data.Tables[0].Rows[0][0].ToString());


            }
            else
            {
                TotalDesembolso = 0;

            }

            textBoxDesembolsado.Text = FuncionesPropias.PonerComa(TotalDesembolso.ToString());
        }
        /// <summary>
        /// Must run after CalTotalContado, CalTotalCobrado, CalDesembolso and
        /// CalFacturaPendientePago, because it only reads the fields they set.
        /// </summary>
        private void CalCaja()
        {

            // Example: collected 1000, cash sales 500, disbursed 200, cleared-pending 100 and
            // non-cash payments 150 give 1000+500-200-100-150 = 1050 in textBoxTotalCaja.
            TotalCaja = TotalCobrado + TotalContado - TotalDesembolso - totalCobradoPendientePago - totalCobradoNoEfectivo;
            textBoxTotalCaja.Text = FuncionesPropias.PonerComa(TotalCaja.ToString());

            // The second figure also subtracts still-pending invoices and then the non-cash
            // cash-sale total; continuing the example with 80 pending and 70 non-cash sales gives
            // 1050-80-70 = 900 in txtTotalCajaNuevo.
            TotalCaja = TotalCobrado + TotalContado - TotalDesembolso - float.Parse(TotalFacturaPendientePago.ToString()) - totalCobradoPendientePago - totalCobradoNoEfectivo;

            TotalCaja = TotalCaja - TotalContadoNoEfectibvo;
            txtTotalCajaNuevo.Text = FuncionesPropias.PonerComa(TotalCaja.ToString());

        }
        /// <summary>
        /// Flow adds the collected total, cash sales and the full credit sales, for example
        /// 1000+500+300 = 1800.
        /// </summary>
        private void CalFlujo()
        {
            TotalFlujo = TotalCobrado + TotalContado + TotaCredito;
            textBoxTotalFlujo.Text = FuncionesPropias.PonerComa(TotalFlujo.ToString());
        }
        /// <summary>
        /// Combines the cancelled-payment and cancelled-invoice totals, so CalRICancelado and
        /// CalFacturaCancelado must run first.
        /// </summary>
        private void CalTOTALCancelado()
        {
            TotalCancelado = TotalRICancelado + TotalFacturaCancelado;

            textBoxTotalCancelado.Text = FuncionesPropias.PonerComa(TotalCancelado.ToString());
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
