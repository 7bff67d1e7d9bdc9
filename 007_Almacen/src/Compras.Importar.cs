/*
 * Loads lines into the purchase grid from one of four sources picked in comboBoxImportar: a
 * cotizacion, an earlier sale, a preventa, or a saved factura opened for editing. Each branch
 * opens a selection dialog and reads the chosen id from it. It then queries MySQL through
 * MySqlConnection1 and adds rows to dataGridViewFactura, either directly with AgregarFila or
 * through AgregarArticulo. After that it recomputes tax and totals with CalcularItbis and
 * CalTotal. The preventa and Editar branches also set form state (IDPreventa, id_factura_online,
 * desdePreventa, IDFactura, editar, DeudaActual) and recolor panel1 and panel2 to mark the mode. A
 * second part wires the grid's cell-editing event so an edited cell is tinted and its text box
 * gets the textBoxAbono_KeyDown handler.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySqlConnector;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Net.NetworkInformation;
using iTextSharp.text;
using iTextSharp.text.pdf;
 
namespace Almacen
{
    public partial class Compras : Form
    {
        /// <summary>
        /// The handler compares comboBoxImportar.Text with four fixed strings in separate if
        /// blocks, so only the block matching the chosen text does its work. Only the Editar block
        /// clears dataGridViewFactura before loading; the other blocks add rows next to whatever
        /// lines the grid already holds.
        /// </summary>
        private void comboBoxImportar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This try covers the whole cotizacion branch. A dialog code that is too short, a
            // cotizacion without a row, or an unparsable number all end in the same "No se
            // encontro cotizacion" message, and any rows added before the failure stay in the
            // grid.
            try {
            if( comboBoxImportar.Text == "Desde Cotizacion" )
            {
                InsertarCotizacion IC = new InsertarCotizacion();
               if(  IC.ShowDialog() == DialogResult.OK)
                {
                        // The detail rows are later read mostly by position: 0 ID, 1 Codigo, 2
                        // nombre, 4 precioDetalle, 5 PrecioPormayor, 6 Cantidad, 7 P_D, 10
                        // GravadoITBIS and 11 ITBIS. Only precio is read by name, so reordering
                        // this select list shifts every positional read below.
                        MySqlDataAdapter MySqlDataAdapter = new MySqlDataAdapter( 
                        " SELECT articulo.ID ,articulo.Codigo, articulo.nombre, articulo.descripcion, articulo.precioDetalle  , articulo.PrecioPormayor, DetalleCotizacion.Cantidad, DetalleCotizacion.P_D , FormatoCompra , FormatoDetalle,articulo.GravadoITBIS ,  itbis.ITBIS,precio  FROM DetalleCotizacion, Articulo, itbis  WHERE itbis.grupo = articulo.GrupoITBIS AND  DetalleCotizacion.IDArticulo   =  articulo.ID AND  IDCotizacion = @idCotizacion"
                        , MySqlConnection1);
                        // Substring(4) drops the first four characters of the typed code, so
                        // "ABCD27" becomes "27". Text shorter than four characters throws and
                        // lands in the catch below.
                        MySqlDataAdapter.SelectCommand.Parameters.AddWithValue("@idCotizacion", IC.textBox1.Text.Substring(4));


                    DataSet dataSet = new DataSet();
                        MySqlDataAdapter.Fill(dataSet);
                        MySqlDataAdapter MySqlDataAdapter2 = new MySqlDataAdapter(" SELECT IDCliente FROM cotizacion WHERE   ID= @idCotizacion"
                        , MySqlConnection1);
                        MySqlDataAdapter2.SelectCommand.Parameters.AddWithValue("@idCotizacion", IC.textBox1.Text.Substring(4));

                    DataSet dataSet2 = new DataSet();
                    MySqlDataAdapter2.Fill(dataSet2);

                    // The cotizacion's customer id is shown with a "C-" prefix, so IDCliente 12
                    // becomes "C-12". If no cotizacion matches, Rows[0] throws here, before any
                    // line has been added.
                    comboBoxID.Text = ("C-" + dataSet2.Tables[0].Rows[0][0].ToString());






                    for ( int i=0; i<dataSet.Tables[0].Rows.Count; i++ )
                    {
                     string precioUnida = "";
                    decimal Total2;

                                Total2 = 0;
                            DataRow dataRow = dataSet.Tables[0].Rows[i];
                           


          // This runs one extra query per line to fetch the article's current stock and its two
          // unit-format labels: column 0 disponibles, 1 FormatoDetalle, 2 FormatoCompra.
          MySqlDataAdapter MySqlDataAdapter7 
                   = new MySqlDataAdapter
                   ( "SELECT disponibles , FormatoDetalle, FormatoCompra  FROM  articulo WHERE ID = @idArticulo" 
                   , MySqlConnection1);
                MySqlDataAdapter7.SelectCommand.Parameters.AddWithValue("@idArticulo", dataRow[0].ToString());

                DataSet DS7 = new DataSet();
                MySqlDataAdapter7.Fill(DS7);

                // P_D selects the format label. "Detalle" takes FormatoDetalle, while "Pormayor"
                // and "Unidad" take FormatoCompra. Any other value leaves the label empty.
                string DetalleCompre = "";
                if (dataRow[7].ToString() == "Detalle")
                {
                    precioUnida = dataRow[4].ToString();
                    DetalleCompre = DS7.Tables[0].Rows[0][1].ToString();
                }
                if (dataRow[7].ToString() == "Pormayor")
                {
                    precioUnida = dataRow[5].ToString();
                    DetalleCompre = DS7.Tables[0].Rows[0][2].ToString();
                    
                }
                if (dataRow[7].ToString() == "Unidad")
                {
                    precioUnida = dataRow[4].ToString();
                    DetalleCompre = DS7.Tables[0].Rows[0][2].ToString();

                }
                    // The unit price placed in the row and used for the total is the cotizacion
                    // detail's own precio column. The total is precio × Cantidad, so 150 × 3 gives
                    // 450.
                    precioUnida = dataRow["precio"].ToString();
                Total2 = decimal.Parse(precioUnida) * decimal.Parse(dataRow[6].ToString());

                // The eleven values go in this order: ID, Codigo, nombre, stock, unit price,
                // quantity, format label, total, P_D, GravadoITBIS and ITBIS. The preventa branch
                // passes the same order.
                AgregarFila(new object[] { dataRow[0].ToString() , dataRow[1].ToString() ,
                    dataRow[2].ToString(), DS7.Tables[0].Rows[0][0].ToString() , precioUnida  ,
                    dataRow[6].ToString() , DetalleCompre , Total2 , dataRow[7].ToString() , dataRow[10].ToString(), dataRow[11].ToString() });

            }

        }
                // Tax and totals are recomputed once, after all lines are added. These calls sit
                // outside the OK check, so they also run when the cotizacion dialog is cancelled.
                CalcularItbis();
                CalTotal();

            } 
            }  catch
                {
                    MessageBox.Show(
                        "No se encontro cotizacion");
                }

            // This branch has its own try, so any exception while loading the earlier sale shows
            // "No se encontro factura" instead of the cotizacion message.
            if( comboBoxImportar.Text == "Desde Venta Anterior")
            {
              try
              {

                DesdeFacturaAnterior Dfa = new DesdeFacturaAnterior();

                // The query lists the 20 most recent facturas, newest first, with the user's name.
                // Total is formatted by FORMAT to two decimals for display only.
                MySqlDataAdapter MySqlDataAdapter = new MySqlDataAdapter(
                "select IDFactura, FechaFactura,usuarios.Nombre ,FORMAT(Total, 2) AS Total from factura, usuarios where factura.IDusuario = usuarios.id order by factura.IDFactura desc" +
                "  limit 20", MySqlConnection1);

                DataSet dataSet = new DataSet();
                MySqlDataAdapter.Fill(dataSet);
                Dfa.dataGridView1.DataSource = dataSet.Tables[0];

                Dfa.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                // With Fill sizing, giving all four columns the same weight of 50 gives them equal
                // widths.
                Dfa.dataGridView1.Columns[0].FillWeight = 50;

                Dfa.dataGridView1.Columns[1].FillWeight = 50;
                Dfa.dataGridView1.Columns[2].FillWeight = 50;
                Dfa.dataGridView1.Columns[3].FillWeight = 50;

                if (Dfa.ShowDialog() == DialogResult.OK)
                { int Numero = 0;
                 string Miinput = Dfa.textBox1.Text;

                    if (Miinput.ToUpper()[0] == 'V' && Miinput.ToUpper()[1] == 'C' && Miinput.ToUpper()[2] == 'O' && Miinput.ToUpper()[3] == '-')
                    {
                        Numero = 4;

                    }
                    else if (Miinput.ToUpper()[0] == 'V' && Miinput.ToUpper()[1] == 'C' && Miinput.ToUpper()[2] == 'R' && Miinput.ToUpper()[3] == '-')
                    {
                       Numero = 4;

                    }
                    else if (Miinput.ToUpper()[0] == 'V' && Miinput.ToUpper()[1] == 'C' && Miinput.ToUpper()[2] == 'E' && Miinput.ToUpper()[3] == '-')
                    {
                       Numero = 4;

                    }
                    else if (Miinput.ToUpper()[0] == 'V' && Miinput.ToUpper()[1] == 'C' && Miinput.ToUpper()[2] == 'R' && Miinput.ToUpper()[3] == 'E' && Miinput.ToUpper()[4] == '-')
                    {
                       Numero = 5;

                    }
                    else if (Miinput.ToUpper()[0] == 'V' && Miinput.ToUpper()[1] == 'C' && Miinput.ToUpper()[2] == 'O' && Miinput.ToUpper()[3] == 'F' && Miinput.ToUpper()[4] == '-')
                    {
                        Numero = 5;

                    }
                    else if (Miinput.ToUpper()[0] == 'V' && Miinput.ToUpper()[1] == 'C' && Miinput.ToUpper()[2] == 'R' && Miinput.ToUpper()[3] == 'F' && Miinput.ToUpper()[4] == '-')
                    {
                       Numero = 5;

                    }
                    else if (Miinput.ToUpper()[0] == 'V' && Miinput.ToUpper()[1] == 'C' && Miinput.ToUpper()[2] == 'O' && Miinput.ToUpper()[3] == 'G' && Miinput.ToUpper()[4] == '-')
                    {
                        Numero = 5;

                    }
                    else if (Miinput.ToUpper()[0] == 'V' && Miinput.ToUpper()[1] == 'C' && Miinput.ToUpper()[2] == 'R' && Miinput.ToUpper()[3] == 'G' && Miinput.ToUpper()[4] == '-')
                    {
                        Numero = 5;

                    }
                    else   if (Miinput.ToUpper()[0] == 'C' && Miinput.ToUpper()[1] == 'O' && Miinput.ToUpper()[2] == 'C' && Miinput.ToUpper()[3] == '-')
                    {
                       Numero = 4;

                    }
                    else   if (Miinput.ToUpper()[0] == 'C' && Miinput.ToUpper()[1] == 'O' && Miinput.ToUpper()[2] == 'C' && Miinput.ToUpper()[3] == 'R' && Miinput.ToUpper()[4] == '-')
                    {
                        Numero = 5;

                    }
                    else if (Miinput.ToUpper()[0] == 'R' && Miinput.ToUpper()[1] == 'I' && Miinput.ToUpper()[2] == '-')
                    {
                        Numero = 3;

                    }
                    else   if (Miinput.ToUpper()[0] == 'R' && Miinput.ToUpper()[1] == 'E' && Miinput.ToUpper()[2] == '-')
                    {
                       Numero = 3;

                    }
                    else   if (Miinput.ToUpper()[0] == 'F' && Miinput.ToUpper()[1] == 'R' && Miinput.ToUpper()[2] == '-')
                    {
                       Numero = 3;

                    }
                    else   if (Miinput.ToUpper()[0] == 'F' && Miinput.ToUpper()[1] == '-')
                    {
                       Numero = 2;

                    }

                    
                    // Only the digits extracted from the raw dialog text by ExtraerNumeros go into
                    // the IDFactura filter of the next query.
                    string txt = Dfa.textBox1.Text;
                             
                    // Of these joined columns, only Codigo (position 1), Cantidad and P_D are read
                    // below. The price comes from AgregarArticulo, not from this result.
                    MySqlDataAdapter MySqlDataAdapter2 = new MySqlDataAdapter(
                    "SELECT articulo.ID ,articulo.Codigo, articulo.nombre, articulo.descripcion, FORMAT(articulo.precioDetalle, 2) AS precioDetalle  , FORMAT(articulo.PrecioPormayor, 2) AS PrecioPormayor, detatalleventa.Cantidad, detatalleventa.P_D,articulo.GravadoITBIS,  itbis.ITBIS  FROM detatalleventa, articulo, itbis  " +
                    "  WHERE    itbis.grupo = articulo.GrupoITBIS AND   detatalleventa.IDArticulo   =  articulo.ID AND detatalleventa.IDFactura =" + FuncionesPropias.ExtraerNumeros(txt )
                    , MySqlConnection1);

                    DataSet dataSet2 = new DataSet();
                    MySqlDataAdapter2.Fill(dataSet2);

                    

                    for (int i = 0; i < dataSet2.Tables[0].Rows.Count; i++)
                    {
           

                        // Each earlier-sale line is added by its code with its quantity and P_D,
                        // at the article's current price for that unit.
                        AgregarArticulo(dataSet2.Tables[0].Rows[i][1].ToString(), decimal.Parse(dataSet2.Tables[0].Rows[i]["Cantidad"].ToString()) , false,0,dataSet2.Tables[0].Rows[i]["P_D"].ToString());
                    
                }

           
            }
            // Tax and totals are recomputed inside the try but outside the OK check, so they also
            // run when the dialog is cancelled.
            CalcularItbis();
                CalTotal();
              }
            catch
            {
                System.Windows.Forms.MessageBox.Show(
                    "No se encontro factura");
            }
            }
            // The preventa branch has no try of its own, so its exceptions are not turned into a
            // message here.
            if (comboBoxImportar.Text == "Desde Preventa")
            {

                // The same selection dialog is reused; setting its preventa flag and relabelling
                // label1 adapt it to list preventas.
                DesdeFacturaAnterior Dfa = new DesdeFacturaAnterior();

                // The inner query takes the 20 newest preventas with the customer name, the vendor
                // id and the vendor's full name built from empleados. The outer select only wraps
                // that result under the alias npreventa.
                MySqlDataAdapter MySqlDataAdapter = new MySqlDataAdapter(
                "select * from (select IDFactura, FechaFactura,usuarios.Nombre as Cliente ,FORMAT(Total, 2) AS Total,id_factura_online,  usuarios.id as idUsuario, preventa.vendedor , (select concat(nombre, ' ', apellido) from empleados where  empleados.id =preventa.vendedor )  as NombreVendedor from preventa, usuarios where preventa.IDusuario = usuarios.id   order by preventa.IDFactura desc  limit 20) as npreventa ", MySqlConnection1);

                DataSet dataSet = new DataSet();
                MySqlDataAdapter.Fill(dataSet);
                Dfa.preventa = true;
                Dfa.label1.Text = "NO.Preventa";

                Dfa.dataGridView1.DataSource = dataSet.Tables[0];


                // Hidden columns still keep their cell values, which are read from CurrentRow
                // after the dialog closes.
                Dfa.dataGridView1.Columns["idUsuario"].Visible = false;
                Dfa.dataGridView1.Columns["vendedor"].Visible = false;
                Dfa.dataGridView1.Columns["IDFactura"].Visible = false;

                string id_factura_online ="";
                string vendedor = "";

                if (Dfa.ShowDialog() == DialogResult.OK)
                {
                    // The ids come from the dialog grid's current row, not from its text box.
                    // IDPreventa stays on the form and is used later for the label.
                    IDPreventa =  int.Parse(Dfa.dataGridView1.CurrentRow.Cells["IDFactura"].Value.ToString());
                    comboBoxID.Text = ("C-" + Dfa.dataGridView1.CurrentRow.Cells["idUsuario"].Value.ToString());
                    id_factura_online = Dfa.dataGridView1.CurrentRow.Cells["id_factura_online"].Value.ToString();
                    vendedor = Dfa.dataGridView1.CurrentRow.Cells["vendedor"].Value.ToString();

                    // If any factura already carries this id_factura_online, the preventa counts
                    // as billed. The return here also skips the combo refill and the
                    // ComprobarDisponibles call at the end of the handler.
                    MySqlDataAdapter MySqlDataAdapter9 = new MySqlDataAdapter(
                        "SELECT * FROM factura where id_factura_online = @idFacturaOnline", MySqlConnection1);
                    MySqlDataAdapter9.SelectCommand.Parameters.AddWithValue("@idFacturaOnline", id_factura_online);
                    DataTable DTAnt = new DataTable();
                    MySqlDataAdapter9.Fill(DTAnt);
                    if(DTAnt.Rows.Count > 0 )
                    {

                        MessageBox.Show("Esta preventa ya fue facturada");
                        return;
                    }

                    // Lines are fetched through the preventa table by id_factura_online rather
                    // than by IDPreventa. DISTINCT removes only rows that are identical in every
                    // selected column.
                    MySqlDataAdapter MySqlDataAdapter2 = new MySqlDataAdapter(
                    "SELECT DISTINCT articulo.ID ,articulo.Codigo, articulo.nombre, articulo.descripcion, FORMAT(articulo.precioDetalle, 2) AS precioDetalle  , FORMAT(articulo.PrecioPormayor, 2) AS PrecioPormayor, detatalle_preventa.Cantidad, detatalle_preventa.P_D,articulo.GravadoITBIS,  itbis.ITBIS,Formato,Disponibles ,ArticuloPrecioVendido" +
                    " FROM detatalle_preventa, articulo, itbis, preventa   WHERE  preventa.IDFactura =    detatalle_preventa.IDFactura and  itbis.grupo = articulo.GrupoITBIS AND   detatalle_preventa.IDArticulo   =  articulo.ID AND preventa.id_factura_online = @idFacturaOnline"
                    , MySqlConnection1);
                    MySqlDataAdapter2.SelectCommand.Parameters.AddWithValue("@idFacturaOnline", id_factura_online);

                    DataTable DataTable2 = new DataTable();
                    MySqlDataAdapter2.Fill(DataTable2);
                    for (int i = 0; i < DataTable2.Rows.Count; i++)
                    {
                        decimal Precio = 0;
                        decimal total = 0;

                        string Formato = "formato";
                        string formatoPD = "formatoPD";
                        // Pormayor lines use the ArticuloPrecioVendido stored on the preventa
                        // line; for example, 80 with cantidad 5 gives price 80 and total 400. Any
                        // other P_D uses the article's current PrecioDetalle and is labelled
                        // "Detalle".
                        if (DataTable2.Rows[i]["P_D"].ToString() == "Pormayor")
                        {
                            Formato = DataTable2.Rows[i]["Formato"].ToString();
                            formatoPD = "Pormayor";
                            Precio = decimal.Parse(DataTable2.Rows[i]["ArticuloPrecioVendido"].ToString());
                            total = decimal.Parse(DataTable2.Rows[i]["ArticuloPrecioVendido"].ToString()) * decimal.Parse(DataTable2.Rows[i]["cantidad"].ToString());

                        }
                        else
                        {
                            Formato = DataTable2.Rows[i]["Formato"].ToString();
                            formatoPD = "Detalle";
                            Precio = decimal.Parse(DataTable2.Rows[i]["PrecioDetalle"].ToString());
                            total = decimal.Parse(DataTable2.Rows[i]["PrecioDetalle"].ToString()) * decimal.Parse(DataTable2.Rows[i]["cantidad"].ToString());

                        }

         // A new connection is built for each line. Because it starts closed, Fill opens it and
         // closes it again on its own.
         MySqlConnection  MySqlConnection11=  new MySqlConnection( ConexionDB.obtenerConexion() );

                        // The ITBIS rate is looked up per article. Its Rows[0] is read when the
                        // row is added, so an article with no matching ITBIS group throws there.
                        MySqlDataAdapter MySqlDataAdapter3 = new MySqlDataAdapter(
                        "Select itbis from itbis, articulo where itbis.Grupo = articulo.GrupoITBIS and articulo.ID = @idArticulo"
                        , MySqlConnection11);
                        MySqlDataAdapter3.SelectCommand.Parameters.AddWithValue("@idArticulo", DataTable2.Rows[i]["ID"].ToString());

                        DataTable dataTable = new DataTable();
                        MySqlDataAdapter3.Fill(dataTable);
                        decimal Dispo;
                       
                            Dispo = 0;

                            // When stock is zero or negative, the user is warned, but the line is
                            // still added with stock "0", quantity 0 and total 0. Otherwise the
                            // quantity is the preventa's cantidad and is not capped by stock:
                            // stock 3 with cantidad 5 still adds quantity 5.
                            if (decimal.Parse(DataTable2.Rows[i]["Disponibles"].ToString()) <= 0)
                        {
                            MessageBox.Show("el articulo " + DataTable2.Rows[i]["Nombre"].ToString() + "no tiene unidades disponibles");
                            DataTable2.Rows[i]["Disponibles"] = "0";
                            Dispo = 0;
                            total = 0;
                        } else 
                        {
                            Dispo = decimal.Parse(DataTable2.Rows[i]["cantidad"].ToString());

                        }

                        // A line is skipped when the grid already holds a row with the same
                        // article ID. That row may come from an earlier line of this preventa or
                        // from before the import, so the first occurrence wins.
                        bool Agregar = true;


                        for (int k = 0; k < dataGridViewFactura.Rows.Count ; k++)
                        {
                            if (dataGridViewFactura.Rows[k].Cells[ColumnID].Value.ToString() == DataTable2.Rows[i]["ID"].ToString())
                            {
                                Agregar = false;
                            }

                        }

                        if(Agregar)
                        AgregarFila(new object[] { DataTable2.Rows[i]["ID"].ToString(), DataTable2.Rows[i]["Codigo"].ToString(), DataTable2.Rows[i]["Nombre"].ToString(),
                            DataTable2.Rows[i]["Disponibles"].ToString(), 
                            Precio.ToString() ,
                         Dispo , Formato , FuncionesPropias.PonerComa(total.ToString()) , formatoPD , DataTable2.Rows[i]["GravadoITBIS"].ToString(), dataTable.Rows[0]["ITBIS"].ToString()});
                    }
                 
                    // The vendor is matched by position: row i of miTablaEmpleadoVendedores
                    // becomes cbVendedor's index i, so the combo's items must follow the table's
                    // order. If several rows match, the last one wins.
                    for (int i = 0; i < miTablaEmpleadoVendedores.Rows.Count; i++)
                    {
                        if (miTablaEmpleadoVendedores.Rows[i]["id"].ToString() == vendedor)
                        {
                            cbVendedor.SelectedIndex = i;
                        }
                    }
                    // id_factura_online is parsed and kept on the form. desdePreventa, the crimson
                    // panels and the label then mark the form as holding a preventa.
                    this.id_factura_online = int.Parse(id_factura_online);
                    CalcularItbis();
                    CalTotal();
                    desdePreventa = true;
                    lbPreventa.Text = "Preventa No." + IDPreventa.ToString();
                    panel1.BackColor = Color.Crimson;
                    panel2.BackColor = Color.Crimson;
                    lbPreventa.Visible = true;
                }


            }
            if (comboBoxImportar.Text == "Editar")
            {


                // Editing is gated by a typed code that must match the pass of the empleados row
                // with id 1. When no row matches, the handler shows a message and returns, which
                // skips the combo refill at the end.
                var userInput = Microsoft.VisualBasic.Interaction.InputBox("Ingrese el código de verificación:", "Verificación", "", -1, -1);

                MySqlDataAdapter verificacionAdapter = new MySqlDataAdapter("select * from  empleados where id = 1 and pass = @pass", MySqlConnection1);
                verificacionAdapter.SelectCommand.Parameters.AddWithValue("@pass", userInput);
                DataTable verificacionTable = new DataTable();
                verificacionAdapter.Fill(verificacionTable);
                if (verificacionTable.Rows.Count <= 0)
                {
                    MessageBox.Show("Código incorrecto. No se puede ejecutar la función.");
                    return;
                }

                string filterString = "";

                // The listed facturas depend on the mode. When InicioSecc.estado is false, only
                // facturas with a non-empty NCF are listed. Otherwise a checked chModoB lists
                // non-empty NCF and an unchecked one lists empty NCF. Each variant shows the 20
                // newest, with 'Codigo.' built as codigo-IDFactura.
                if (InicioSecc.estado == false)
                {
                    filterString = "select  CONCAT(codigo,'-',IDFactura) as 'Codigo.' ,IDFactura, FechaFactura,usuarios.Nombre ,FORMAT(Total, 2) AS Total from factura, usuarios where factura.IDusuario = usuarios.id   and NCF <>''   order by factura.IDFactura desc" +
                "  limit 20   ";
                }
                else
                {
                    if (chModoB.Checked == true)
                    {
                        filterString = "select  CONCAT(codigo,'-',IDFactura) as 'Codigo.' ,IDFactura, FechaFactura,usuarios.Nombre ,FORMAT(Total, 2) AS Total from factura, usuarios where factura.IDusuario = usuarios.id   and NCF <>''   order by factura.IDFactura desc" +
                    "  limit 20   ";
                    }
                    else if (chModoB.Checked == false)
                    {
                        filterString = "select  CONCAT(codigo,'-',IDFactura) as 'Codigo.' ,IDFactura, FechaFactura,usuarios.Nombre ,FORMAT(Total, 2) AS Total from factura, usuarios where factura.IDusuario = usuarios.id  and NCF ='' " +
                    "  order by factura.IDFactura desc  limit 20 ";

                    }
                }
                // editar is set on the DesdeFacturaAnterior type itself, before the dialog is
                // constructed, so it applies to the instance created next and to any later one
                // until it is changed.
                DesdeFacturaAnterior.editar = true;
                DesdeFacturaAnterior Dfa = new DesdeFacturaAnterior();


                MySqlDataAdapter MySqlDataAdapter = new MySqlDataAdapter(filterString, MySqlConnection1);

                DataSet dataSet = new DataSet();
                MySqlDataAdapter.Fill(dataSet);
                Dfa.dataGridView1.DataSource = dataSet.Tables[0];

                Dfa.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                Dfa.dataGridView1.Columns[0].FillWeight = 50;

                Dfa.dataGridView1.Columns[1].FillWeight = 50;
                Dfa.dataGridView1.Columns[2].FillWeight = 50;
                Dfa.dataGridView1.Columns[3].FillWeight = 50;

                if (Dfa.ShowDialog() == DialogResult.OK)
                {
                    // Any failure from parsing the id through to filling the header shows "No se
                    // encontro factura" with the exception text. Steps already done stay done; for
                    // example, the grid may already be cleared.
                    try
                    {
                        int Numero = 0;
                        string Miinput = Dfa.textBox1.Text;

                        if (Miinput.ToUpper()[0] == 'V' && Miinput.ToUpper()[1] == 'C' && Miinput.ToUpper()[2] == 'O' && Miinput.ToUpper()[3] == '-')
                        {
                            Numero = 4;

                        }
                        else if (Miinput.ToUpper()[0] == 'V' && Miinput.ToUpper()[1] == 'C' && Miinput.ToUpper()[2] == 'R' && Miinput.ToUpper()[3] == '-')
                        {
                            Numero = 4;

                        }
                        else if (Miinput.ToUpper()[0] == 'V' && Miinput.ToUpper()[1] == 'C' && Miinput.ToUpper()[2] == 'E' && Miinput.ToUpper()[3] == '-')
                        {
                            Numero = 4;

                        }
                        else if (Miinput.ToUpper()[0] == 'V' && Miinput.ToUpper()[1] == 'C' && Miinput.ToUpper()[2] == 'R' && Miinput.ToUpper()[3] == 'E' && Miinput.ToUpper()[4] == '-')
                        {
                            Numero = 5;

                        }
                        else if (Miinput.ToUpper()[0] == 'V' && Miinput.ToUpper()[1] == 'C' && Miinput.ToUpper()[2] == 'O' && Miinput.ToUpper()[3] == 'F' && Miinput.ToUpper()[4] == '-')
                        {
                            Numero = 5;

                        }
                        else if (Miinput.ToUpper()[0] == 'V' && Miinput.ToUpper()[1] == 'C' && Miinput.ToUpper()[2] == 'R' && Miinput.ToUpper()[3] == 'F' && Miinput.ToUpper()[4] == '-')
                        {
                            Numero = 5;

                        }
                        else if (Miinput.ToUpper()[0] == 'V' && Miinput.ToUpper()[1] == 'C' && Miinput.ToUpper()[2] == 'O' && Miinput.ToUpper()[3] == 'G' && Miinput.ToUpper()[4] == '-')
                        {
                            Numero = 5;

                        }
                        else if (Miinput.ToUpper()[0] == 'V' && Miinput.ToUpper()[1] == 'C' && Miinput.ToUpper()[2] == 'R' && Miinput.ToUpper()[3] == 'G' && Miinput.ToUpper()[4] == '-')
                        {
                            Numero = 5;

                        }
                        else if (Miinput.ToUpper()[0] == 'C' && Miinput.ToUpper()[1] == 'O' && Miinput.ToUpper()[2] == 'C' && Miinput.ToUpper()[3] == '-')
                        {
                            Numero = 4;

                        }
                        else if (Miinput.ToUpper()[0] == 'C' && Miinput.ToUpper()[1] == 'O' && Miinput.ToUpper()[2] == 'C' && Miinput.ToUpper()[3] == 'R' && Miinput.ToUpper()[4] == '-')
                        {
                            Numero = 5;

                        }
                        else if (Miinput.ToUpper()[0] == 'R' && Miinput.ToUpper()[1] == 'I' && Miinput.ToUpper()[2] == '-')
                        {
                            Numero = 3;

                        }
                        else if (Miinput.ToUpper()[0] == 'R' && Miinput.ToUpper()[1] == 'E' && Miinput.ToUpper()[2] == '-')
                        {
                            Numero = 3;

                        }
                        else if (Miinput.ToUpper()[0] == 'F' && Miinput.ToUpper()[1] == '-')
                        {
                            Numero = 2;

                        }
                        else if (Miinput.ToUpper()[0] == 'F' && Miinput.ToUpper()[1] == 'R' && Miinput.ToUpper()[2] == '-')
                        {
                            Numero = 3;

                        }

                        // The form's IDFactura is set from the digits in the dialog text. If there
                        // are no digits, int.Parse throws and the catch below handles it.
                        IDFactura = int.Parse(FuncionesPropias.ExtraerNumeros(Dfa.textBox1.Text));

                        int cuentaAbonos = 0;
                        
                        // A failure in this count is only written to the console; loading of the
                        // factura continues.
                        try
                        {
                            MySqlConnection1.Open();
                            using (MySqlCommand command = new MySqlCommand("SELECT count(*) FROM historialabonos , factura where factura.IDFactura = historialabonos.IDFactura and factura.IDFactura = " + IDFactura, MySqlConnection1))
                            {
                                cuentaAbonos = Convert.ToInt32(command.ExecuteScalar());
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("Ocurrió un error: " + ex.Message);
                        }

                        MySqlDataAdapter MySqlDataAdapter2 = new MySqlDataAdapter(
                        "SELECT articulo.ID ,articulo.Codigo, articulo.nombre, articulo.descripcion, FORMAT(articulo.precioDetalle, 2) AS precioDetalle  , FORMAT(articulo.PrecioPormayor, 2) AS PrecioPormayor, detatalleventa.Cantidad, detatalleventa.P_D,articulo.GravadoITBIS,  itbis.ITBIS , detatalleventa.ArticuloPrecioVendido FROM detatalleventa, articulo, itbis  " +
                        "  WHERE    itbis.grupo = articulo.GrupoITBIS AND   detatalleventa.IDArticulo   =  articulo.ID AND detatalleventa.IDFactura =" + IDFactura
                        , MySqlConnection1);

                        DataSet dataSet2 = new DataSet();
                        MySqlDataAdapter2.Fill(dataSet2);
                        // cargandoEditado is true only while AgregarArticulo rebuilds the lines.
                        // The grid is cleared first, so the edited factura replaces the current
                        // lines instead of adding to them.
                        cargandoEditado = true;
                        editar = true;
               
                        dataGridViewFactura.Rows.Clear();
                for (int i = 0; i < dataSet2.Tables[0].Rows.Count; i++)
                    {
                        // Unlike the earlier-sale import, this call passes true and the price
                        // stored on the sale line (ArticuloPrecioVendido), so each line keeps the
                        // price it was billed at.
                        AgregarArticulo(dataSet2.Tables[0].Rows[i][1].ToString(), decimal.Parse(dataSet2.Tables[0].Rows[i]["Cantidad"].ToString()) , true, decimal.Parse(dataSet2.Tables[0].Rows[i]["ArticuloPrecioVendido"].ToString()), dataSet2.Tables[0].Rows[i]["P_D"].ToString());

                    }
                        cargandoEditado = false;


                        // The factura header fills the customer fields, and column 0 (IDusuario)
                        // becomes comboBoxID with a "C-" prefix. If the factura has no row,
                        // Rows[0] throws.
                        MySqlDataAdapter MySqlDataAdapterB = new MySqlDataAdapter(
                   " SELECT IDusuario ,NombreCliente, CedulaCliente, TelefonoCliente, DireccionCliente,FacturaEspeciales,TipoFactura FROM factura WHERE IDFactura =" + IDFactura
                   , MySqlConnection1);

                        DataTable DS2B = new DataTable();
                        MySqlDataAdapterB.Fill(DS2B);
                        textBoxBuscPorNombre.Text = DS2B.Rows[0]["NombreCliente"].ToString();
                        textBoxRNC.Text = DS2B.Rows[0]["CedulaCliente"].ToString();
                        textBoxDireccion.Text = DS2B.Rows[0]["DireccionCliente"].ToString();
                        textBoxTelefono.Text = DS2B.Rows[0]["TelefonoCliente"].ToString();
                        comboBoxFacturaEspeciales.Text = DS2B.Rows[0]["FacturaEspeciales"].ToString();
                        comboBoxID.Text = "C-" + DS2B.Rows[0][0].ToString();

                        // The customer, special-type, external-sale and credit controls are locked
                        // so the edited factura keeps its header values.
                        comboBoxID.Enabled = false;
                        button2.Enabled = false;
                        ckVentaExterne.Enabled = false;
                        comboBoxFacturaEspeciales.Enabled = false;
                        // alertasCredito is held false while the credit box is set from
                        // TipoFactura and is restored afterwards. Only "Credito" checks the box;
                        // any other value unchecks it.
                        alertasCredito = false;
                        checkBoxTipoFactura.Enabled = false;
                        panel1.BackColor = Color.Red;
                        panel2.BackColor = Color.Red;
                        if ( DS2B.Rows[0]["TipoFactura"].ToString() == "Credito"    )
                        {
                            checkBoxTipoFactura.Checked = true;
                            

                        } else
                        { checkBoxTipoFactura.Checked = false; }
                        alertasCredito = true;
                        try
                        {
                            // Each line's total is recomputed as price × quantity and passed
                            // through PonerComa; 125.50 × 2 gives 251.00. An exception stops the
                            // pass at that row and is swallowed, so later rows keep their earlier
                            // totals.
                            for (int i = 0; i < dataGridViewFactura.Rows.Count; i++)
                            {

                                DataGridViewRow dataGridViewRow = dataGridViewFactura.Rows[i];
                                dataGridViewRow.Cells[ColumnTotal].Value = FuncionesPropias.PonerComa((decimal.Parse(dataGridViewRow.Cells[ColumnPrecio].Value.ToString()) * decimal.Parse(dataGridViewRow.Cells[ColumnCantidad].Value.ToString())).ToString());

                            }
                        }
                        catch {
                             }
                        CalcularItbis();
                        CalTotal();
                        editar = true;
                        // The loaded total is read back from textBoxToTal and subtracted from the
                        // current debt: 5000 − 1200 gives 3800, which is then shown through
                        // PonerComa.
                        DeudaActual = DeudaActual - FuncionesPropias.ExtraerValorMonetario(textBoxToTal.Text);
                        textBoxDeudaActual.Text = FuncionesPropias.PonerComa(DeudaActual.ToString());
                        // Only btnEditar stays visible, so send, save and facturar cannot be used
                        // on the loaded factura.
                        btnEditar.Visible = true;
                        btnEnviar.Visible = false;
                        buttonGuardar.Visible = false;
                        buttonFacturar.Visible = false;

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(
                        "No se encontro factura" + ex.Message);
                    }

                }
                // This also runs when the dialog is cancelled: it clears every row selection, then
                // selects the first row if the grid has any.
                foreach ( DataGridViewRow dataGridViewRow in dataGridViewFactura.Rows )
                {
                    dataGridViewRow.Selected = false; 
                }

                if (dataGridViewFactura.Rows.Count > 0)
                dataGridViewFactura.Rows[0].Selected = true;

            }
            // The list is rebuilt with the four options on every path that reaches this point,
            // which clears the current pick. The early returns in the preventa and Editar branches
            // skip this and the ComprobarDisponibles call.
            comboBoxImportar.Items.Clear();
            comboBoxImportar.Items.Add("Desde Venta Anterior");
            comboBoxImportar.Items.Add("Desde Cotizacion");
            comboBoxImportar.Items.Add("Desde Preventa");
            comboBoxImportar.Items.Add("Editar");
            ComprobarDisponibles();
        }

        /// <summary>
        /// Both handlers are subscribed to the same event, so each time a cell starts editing both
        /// run, in subscription order. Each call of this method adds another subscription of each.
        /// </summary>
        private void MyDataGridViewInitializationMethod() {

            dataGridViewFactura.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridView2_EditingControlShowing);
            dataGridViewFactura.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridView3_EditingControlShowing);

        }


        /// <summary>
        /// Tints the cell being edited. When the editor is a TextBox, it attaches
        /// textBoxAbono_KeyDown to that box's KeyDown, so keys typed in a grid cell go through that
        /// handler.
        /// </summary>
        private void dataGridView3_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.CellStyle.BackColor = Color.Aquamarine;

            int selectedCol;
            int selectedRow;

            TextBox tb = e.Control as TextBox;
            selectedCol = dataGridViewFactura.CurrentCell.ColumnIndex;
            selectedRow = dataGridViewFactura.CurrentCell.RowIndex;
            if (e.Control is TextBox)
            {
                if (tb != null)
                {
                    tb.KeyDown += new KeyEventHandler(textBoxAbono_KeyDown);
                }
            }
        }
    }
}
