using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen;

public partial class frmHistorialVentaVendedor : Form
{
    private Panel panel2;

    private TextBox textBox3;

    private DateTimePicker dateTimePicker2;

    private DateTimePicker dateTimePicker1;

    private Label label4;

    private Label label9;

    private TextBox textBox2;

    private Button buttonBuscarFactura;

    private Label label3;

    public ComboBox cbVendedor;

    private DataGridView dataGridView1;

    private Panel panel1;

    private Panel panel4;

    private Button btnReimprimir;

    /// <summary>
    /// Ends inside the WHERE clause so that parametros can append AND conditions. Joining the
    /// detail table repeats each report once per detail row, and the trailing group by collapses
    /// them back to one row per report.
    /// </summary>
    private string FilasSelecionadas = " SELECT  concat('RP-',reporte_vendedores.idreporte_vendedores) as codigo ,  fecha,reporte_vendedores.estado ,  porcentajeComision, totalCobradoComision, totalFacturaEmitidas , totalCobrado, (select nombre from empleados where empleados.id = reporte_vendedores.idEmpleado)  as empleado FROM  reporte_vendedores, detalle_reporte_vendedores where reporte_vendedores.idreporte_vendedores = detalle_reporte_vendedores.idreporte_vendedores ";

    private DataTable miTablaEmpleadoVendedores = new DataTable();

    /// <summary>
    /// Variable del designador necesaria.
    /// </summary>
    private IContainer components = null;

    public frmHistorialVentaVendedor()
    {
        InitializeComponent();
    }

    private void CargarEmpleadosVendedores()
    {
        cbVendedor.Items.Clear();
        MySqlConnection mySqlConnection = new MySqlConnection(ConexionDB.obtenerConexion());
        // Only sellers whose state is not 'Cancelado' are loaded, newest id first.
        MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(" SELECT id,nombreUsuario, nombre, apellido FROM empleados WHERE  estado<>'Cancelado'   and cargo = 'Vendedor' ORDER BY  ID DESC ", mySqlConnection);
        miTablaEmpleadoVendedores = new DataTable();
        mySqlDataAdapter.Fill(miTablaEmpleadoVendedores);
        // Added first so that SelectedIndex - 1 lines up with the table rows.
        cbVendedor.Items.Add("Todos");
        for (int i = 0; i < miTablaEmpleadoVendedores.Rows.Count; i++)
        {
            cbVendedor.Items.Add("E-" + miTablaEmpleadoVendedores.Rows[i]["nombre"].ToString() + " " + miTablaEmpleadoVendedores.Rows[i]["apellido"].ToString());
        }
        cbVendedor.SelectedIndex = 0;
    }

    private void frmHistorialVentaVendedor_Load(object sender, EventArgs e)
    {

        CargarEmpleadosVendedores();
    }

    private void buttonBuscarFactura_Click(object sender, EventArgs e)
    {
        Buscar();
    }

    private string parametros()
    {
        string text = "";
        string text2 = "";
        string text3 = "";
        if (cbVendedor.Text == "Todos")
        {
            text2 = " ";
        }
        else
        {
            text2 = "  and reporte_vendedores.idEmpleado  = @idEmpleado";
        }

        // Casting to DATE drops the time of day, and both bounds are inclusive, so equal desde and
        // hasta return that whole day's reports.
        return "    AND     CAST(reporte_vendedores.fecha AS DATE)  >=   @desde   AND   CAST(reporte_vendedores.fecha AS DATE)  <=   @hasta   " + text + text2 + text3 + "   group by  reporte_vendedores.idreporte_vendedores";
    }

    private void Buscar()
    {
        MySqlConnection mySqlConnection = new MySqlConnection(ConexionDB.obtenerConexion());
        MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(FilasSelecionadas + parametros(), mySqlConnection);
        mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@desde", dateTimePicker1.Value.Date);
        mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@hasta", dateTimePicker2.Value.Date);
        if (cbVendedor.Text != "Todos")
        {
            // For example, combo index 3 reads row 2's id.
            mySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@idEmpleado", miTablaEmpleadoVendedores.Rows[cbVendedor.SelectedIndex - 1]["id"]);
        }
        DataSet dataSet = new DataSet();
        mySqlDataAdapter.Fill(dataSet);
        dataGridView1.DataSource = dataSet.Tables[0];
    }

    private void btnReimprimir_Click(object sender, EventArgs e)
    {
        
    }
}
