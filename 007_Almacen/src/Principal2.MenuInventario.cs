/*
 * Opens the inventory, report and payment screens from the main menu inside panelFondo. Most
 * handlers follow the same steps: call esconderVentanas, create the child form only if its field
 * is null, set TopLevel to false and Parent to panelFondo, run the form's load methods, then Show
 * it. The provider and article search forms open as modal dialogs, and the row the user picks
 * fills the screen that follows. The article editor chooses its simple or dual screen from a row
 * that FuncionesPropias.MYSqlSetTabla loads into the shared FuncionesPropias.ds. The upload
 * handler merges every local articulo row into the online database as one SQL batch, clears the
 * local article requests, and then copies the local img_articulo rows online with
 * SubirImgArticuloOnline.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Windows.Forms.VisualStyles;
using System.IO.Compression;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Security;
namespace Almacen
{
    /// <summary>
    /// Principal para administrar todo.
    /// 
    /// </summary>
    public partial class Principal2 : System.Windows.Forms.Form
    {
        #region Barra_de_menu




        /// <summary>
        /// boton que abre formulario de buscar proveedor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemVerProvedores_Click(object sender, EventArgs e)
        {
            esconderVentanas();
            // The search form is kept in a field and created on the first click only, so later
            // clicks reuse the same instance.
            if (MIBuscarProvedor == null )
            {
                MIBuscarProvedor = new BuscarProvedor();
            }
                 
            // The provider screen is filled only when the dialog returns OK. Cancelling leaves
            // panelFondo empty after the earlier esconderVentanas call.
            if (MIBuscarProvedor.ShowDialog() == DialogResult.OK)
            {
                if (MiVerProveedores == null)
                {
                    MiVerProveedores = new VerProveedores();
                }
        
                // idproovedor is set through the type name, so it is static and shared by every
                // VerProveedores instance. int.Parse needs the ID cell of the current row to hold
                // integer text.
                VerProveedores.idproovedor = int.Parse(MIBuscarProvedor.dataGridViewArticulos.CurrentRow.Cells["ID"].Value.ToString());
              
                // A form must stop being top-level before it can be placed inside another control.
                // WinForms throws if a top-level form is parented to a panel, so this line has to
                // come before the Parent assignment.
                MiVerProveedores.TopLevel = false;
                MiVerProveedores.Parent = panelFondo;
                // Cells 1 to 5 are read by position and give code, name, RNC, address and phone,
                // in that order. Reordering the grid columns in BuscarProvedor would put values in
                // the wrong boxes.
                MiVerProveedores.textBoxCodigo.Text = MIBuscarProvedor.dataGridViewArticulos.CurrentRow.Cells[1].Value.ToString();
                MiVerProveedores.textBoxNombre.Text = MIBuscarProvedor.dataGridViewArticulos.CurrentRow.Cells[2].Value.ToString();
                MiVerProveedores.textBoxRNC.Text = MIBuscarProvedor.dataGridViewArticulos.CurrentRow.Cells[3].Value.ToString();
                MiVerProveedores.textBoxDIreccion.Text = MIBuscarProvedor.dataGridViewArticulos.CurrentRow.Cells[4].Value.ToString();
                MiVerProveedores.maskedTextBoxTel.Text = MIBuscarProvedor.dataGridViewArticulos.CurrentRow.Cells[5].Value.ToString();
                // cargar runs only after the static ID and all five text boxes are set, and
                // cargando is set to false only after cargar returns.
                MiVerProveedores.cargar();
                MiVerProveedores.cargando = false;
                MiVerProveedores.Show();
            }

        }

        /// <summary>
        /// boton que abre formulario de ver lista de inventario 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemVerInventario_Click(object sender, EventArgs e)
        {
            if (MIVerInventario == null)
            {
                MIVerInventario = new VerInventario();
            }
            esconderVentanas();
            MIVerInventario.TopLevel = false;
            MIVerInventario.Parent = panelFondo;
            // Cargar and CalcularTotal run on every click, not only when the form is first
            // created. A reused instance therefore loads its list and total again each time it is
            // opened.
            MIVerInventario.Cargar();
            MIVerInventario.CalcularTotal();
            MIVerInventario.Show();
        }


        /// <summary>
        /// Boton que abre formulario para agregar articulo.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonAgregarInventario_Click(object sender, EventArgs e)
        {
            esconderVentanas();
            if (MIAgregarArticulo == null)
            {
                MIAgregarArticulo = new Articulos();
            }
            // These four load calls run before Show on every click. The reused form fills its
            // category, ITBIS, format and sub-product lists again each time.
            MIAgregarArticulo.CargarCategoria();
            MIAgregarArticulo.CargarITBIS();
            MIAgregarArticulo.CargarFormato();
            MIAgregarArticulo.CargarSubProductos();
            MIAgregarArticulo.TopLevel = false;
            MIAgregarArticulo.Parent = panelFondo;
            MIAgregarArticulo.Show();
        }

        /// <summary>
        /// boton que Actualiza o busca articulo
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonActualizarInventario_Click(object sender, EventArgs e)
        {
            // The simple editor is created before the search dialog opens, so it exists even when
            // the user cancels the search.
            if (MiModificarArtSimple == null)
            {
                MiModificarArtSimple=new ModificarArtSimple();
            }
            
            esconderVentanas();
            if (MiBuscarArticulo == null)
            {
                MiBuscarArticulo = new BuscarArticulo();
            }
            if (MiBuscarArticulo.ShowDialog() == DialogResult.OK)
            {
                // The selected row's first cell is joined into the query text. The result lands in
                // the shared FuncionesPropias.ds, and the rest of this method reads it only as
                // Tables[0].Rows[0]. If no article has that ID, Rows[0] raises an exception.
                FuncionesPropias.MYSqlSetTabla("SELECT * FROM articulo WHERE ID =" + MiBuscarArticulo.dataGridViewArticulos.CurrentRow.Cells[0].Value.ToString());
                // Column 17 is compared case-insensitively with "n", so "N" or "n" opens the
                // simple editor. Any other value, including an empty one, opens the dual editor.
                if (FuncionesPropias.ds.Tables[0].Rows[0][17].ToString().ToLower() == "N".ToLower())
                {
                    // The form is embedded and shown first, and its fields are filled afterwards.
                    MiModificarArtSimple.TopLevel = false;
                    MiModificarArtSimple.Parent = panelFondo;
                    MiModificarArtSimple.CargarITBIS();
                    MiModificarArtSimple.CargarCategoria();
                    MiModificarArtSimple.Show();
                    // Most columns are read by position, which ties this code to the column order
                    // of the local articulo table. Here index 7 feeds the code and 15 the sale
                    // price. Only margenMinimo, precioMinimo and tipoArticulo are read by name.
                    MiModificarArtSimple.textMargenMinimo.Text = FuncionesPropias.ds.Tables[0].Rows[0]["margenMinimo"].ToString();
                    // The code is stored twice, in the Codigo property and in the text box.
                    MiModificarArtSimple.Codigo = FuncionesPropias.ds.Tables[0].Rows[0][7].ToString();
                    MiModificarArtSimple.textBoxCodigo.Text = FuncionesPropias.ds.Tables[0].Rows[0][7].ToString();
                    
                    MiModificarArtSimple.textBoxNombre.Text = FuncionesPropias.ds.Tables[0].Rows[0][1].ToString();

                    MiModificarArtSimple.textBoxDescripcion.Text = FuncionesPropias.ds.Tables[0].Rows[0][2].ToString();
                    MiModificarArtSimple.textBoxPrecioCompra.Text = FuncionesPropias.ds.Tables[0].Rows[0][4].ToString();

                    MiModificarArtSimple.textBoxDisponible.Text = FuncionesPropias.ds.Tables[0].Rows[0][5].ToString();

                    // CargarCategoria ran earlier, so the list already has items when index 0 is
                    // chosen. Setting Text afterwards selects the article's category when it
                    // matches an item. With an empty list, setting index 0 would throw.
                    MiModificarArtSimple.comboBoxCategoria.SelectedIndex = 0;
                    MiModificarArtSimple.comboBoxCategoria.Text = FuncionesPropias.ds.Tables[0].Rows[0][8].ToString();
                    MiModificarArtSimple.textBoxExistenciaminima.Text = FuncionesPropias.ds.Tables[0].Rows[0][9].ToString();
                    MiModificarArtSimple.textBoxMargenSimple.Text = FuncionesPropias.ds.Tables[0].Rows[0][10].ToString();
                    MiModificarArtSimple.textBoxPrecioVenta.Text = FuncionesPropias.ds.Tables[0].Rows[0][15].ToString();
                    MiModificarArtSimple.comboBoxFormatoSimple.Text = FuncionesPropias.ds.Tables[0].Rows[0][11].ToString();
                    MiModificarArtSimple.comboBoxItbis.Text = FuncionesPropias.ds.Tables[0].Rows[0][19].ToString();
                    MiModificarArtSimple.txtPrecioMinimo.Text = FuncionesPropias.ds.Tables[0].Rows[0]["precioMinimo"].ToString();
                    // This test is case-sensitive, unlike the mode test above. Only the exact
                    // lowercase "led" checks the box, and "LED" leaves it cleared.
                    if (FuncionesPropias.ds.Tables[0].Rows[0]["tipoArticulo"].ToString() == "led")
                    {
                        MiModificarArtSimple.Ledcheck.Checked = true;
                    } else
                    {
                        MiModificarArtSimple.Ledcheck.Checked = false;
                    }
                    bool b = false;
                    // Only an exact uppercase "Y" in column 18 marks the article as taxed. "y",
                    // "N", an empty value and a database null all leave the box unchecked.
                    if (FuncionesPropias.ds.Tables[0].Rows[0][18].ToString() == "Y")
                    {
                        b = true;
                    }
                    MiModificarArtSimple.checkBoxGravadoItbisSimple.Checked = b;
                    // A database null in precioMinimo turns into an empty string through ToString.
                    // In that case a minimum price is derived from the sale price text.
                    if (MiModificarArtSimple.txtPrecioMinimo.Text == "")
                    {
                        // The sale price text goes through QuitaCaracter with ',' and is parsed as
                        // a double in the current culture, so it must be numeric by then. The
                        // result is lowered by exactly 1: a parsed 1250 gives 1249, which
                        // PonerComaTextBox then formats for the box.
                        double d = double.Parse(FuncionesPropias.QuitaCaracter(MiModificarArtSimple.textBoxPrecioVenta.Text, ','));
                        d--;
                        MiModificarArtSimple.txtPrecioMinimo.Text = FuncionesPropias.PonerComaTextBox(d.ToString());
                    }
                    
                }
                else
                {
                    // The dual editor is created only on this path, the first time an article
                    // outside the "N" mode is opened.
                    if (MiModificarArticuloDuo == null)
                    {
                        MiModificarArticuloDuo = new ModificarArticuloDuo();
                    }
                    MiModificarArticuloDuo.TopLevel = false;
                    MiModificarArticuloDuo.Parent = panelFondo;
                    MiModificarArticuloDuo.CargarITBIS();
                    MiModificarArticuloDuo.Show();
                    // Same positional reading as the simple editor. The dual screen also takes
                    // index 12 for the wholesale price, 13 for units and 14 for the retail format,
                    // which the simple screen does not read.
                    MiModificarArticuloDuo.textBoxMargenDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][10].ToString();
                    MiModificarArticuloDuo.textBoxPrecCompraDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][4].ToString();
                    MiModificarArticuloDuo.Codigo = FuncionesPropias.ds.Tables[0].Rows[0][7].ToString();
                    MiModificarArticuloDuo.textBoxCodigoDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][7].ToString();
                    MiModificarArticuloDuo.textBoxNombreDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][1].ToString();
                    MiModificarArticuloDuo.textBoxDisponiblDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][5].ToString();
                    MiModificarArticuloDuo.textBoxExitextenMinDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][9].ToString();
                    MiModificarArticuloDuo.comboBoxFormatoCompDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][11].ToString();
                    MiModificarArticuloDuo.textBoxPrecPorMayorDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][12].ToString();
                    MiModificarArticuloDuo.textBoxUnidadesDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][13].ToString();
                    MiModificarArticuloDuo.textBoxPrecioDetallDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][15].ToString();
                    MiModificarArticuloDuo.comboBoxFormatDetalleDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][14].ToString();
                    MiModificarArticuloDuo.comboBoxItbisDuo.Text = FuncionesPropias.ds.Tables[0].Rows[0][19].ToString();
                    // Category is set the same way as on the simple screen: index 0 first, then
                    // the stored category text.
                    MiModificarArticuloDuo.comboBoxCategoria.SelectedIndex = 0;
                    MiModificarArticuloDuo.comboBoxCategoria.Text = FuncionesPropias.ds.Tables[0].Rows[0][8].ToString();
                    // Same rule as the simple screen: only an exact "Y" in column 18 checks the
                    // taxed box.
                    bool b = false;
                    if (FuncionesPropias.ds.Tables[0].Rows[0][18].ToString() == "Y")
                    {
                        b = true;
                    }
                    MiModificarArticuloDuo.checkBoxGravadoItbisSimple.Checked = b;
                   
                }

            }

        }

        /// <summary>
        /// Boton que abre form de ajustar cantidad de producto por lote
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemAjustasProducto_Click(object sender, EventArgs e)
        {
            esconderVentanas();
            if (MIAjustarProducto == null)
            {
                MIAjustarProducto = new AjustarProducto();
            }
            MIAjustarProducto.TopLevel = false;
            MIAjustarProducto.Parent = panelFondo;
            MIAjustarProducto.Show();

        }

        /// <summary>
        /// Copies every local article into the online articulo table. Rows whose ID already exists
        /// online are updated and the rest are inserted. All statements run as one batch, then the
        /// local 'articulo' requests are deleted and images are uploaded. A failure while building
        /// the batch ends the handler without sending anything online.
        /// </summary>
        private void btnSubirOnlineArticulo_Click(object sender, EventArgs e)
        {
            try
            {
                MySqlConnection con = new MySqlConnection(ConexionDB.obtenerConexionOnline()); //conexion A la base de datos hosteada 
                MySqlConnection con2 = new MySqlConnection(ConexionDB.obtenerConexion()); // conexion base de datos local
                // The ifnull aliases turn null numbers into 0 inside the query. Without them a
                // DBNull cell would print as an empty string and leave gaps such as
                // "Disponibles=," in the SQL text. The statements below read the aliased names,
                // such as Disponibles2 and Unidades2, for that reason.
                MySqlDataAdapter da = new MySqlDataAdapter("SELECT *,  ifnull(Disponibles,0)as Disponibles2 , ifnull(PrecioVenta,0)as PrecioVenta , ifnull(Disponibles,0)as Disponibles, ifnull(Vendidos,0)as Vendidos  , ifnull(PrecioPormayor,0)as PrecioPormayor2,   ifnull(Unidades,0)as Unidades2 , ifnull( precioMInimo, 0 ) as 'precioMInimo2' ,ifnull( margenMinimo, 0) as  margenMinimo2 FROM articulo", con2); // tabla armada de la base de datos articulos
                DataTable dt = new DataTable();
                da.Fill(dt);
                
                // The online rows are used only to decide between UPDATE and INSERT by matching
                // ID.
                MySqlDataAdapter da2 = new MySqlDataAdapter("SELECT `ID`, `Nombre`, `Descripcion`, `PrecioVenta`, `PrecioCompra`, `Disponibles`, `Vendidos`, `Codigo`, `Categoria`, `ExistMin`, `Margen`, `FormatoCompra`, `PrecioPormayor`, `Unidades`, `FormatoDetalle`, `PrecioDetalle`, `ModoDual`, `GravadoITBIS`, `GrupoITBIS`, `SubArticulo`, `IDArticuloPadre`, `SubDividir`, `IMEI`, `tipoArticulo`, `precioMinimo`, `margenMinimo` FROM articulo", con);  // articulos de la tabla online
                DataTable dt2 = new DataTable();
                da2.Fill(dt2);
                // slect collects the statements for every article, each ended by ";\n". The whole
                // string is sent as a single command further down.
                string slect = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    try { 
                        bool cont = false;
                    
               

                       // Each local row is checked against every online row, comparing IDs as
                       // text. With 500 local and 400 online rows this makes 200,000 comparisons.
                       for ( int x = 0 ; x < dt2.Rows.Count; x++)
                       {
                            if (dt2.Rows[x]["ID"].ToString()== dt.Rows[i]["ID"].ToString())
                            {
                                 cont = true;
                            }
                        }
                   

                    // A match produces an UPDATE keyed on the ID. A miss produces an INSERT that
                    // writes the local ID explicitly, so the next upload finds the same key online
                    // and updates it.
                    if (cont == true)
                        {
                            // Text columns pass through escapeSQLString before being placed
                            // between quotes. Numeric values are pasted as their ToString text.
                            // PrecioVenta, Vendidos and IDArticuloPadre are written as 0 in this
                            // statement, whatever their local values are.
                            slect = slect + "UPDATE  articulo SET Nombre='" + FuncionesPropias.escapeSQLString(dt.Rows[i]["Nombre"].ToString()) + "',Descripcion='" + FuncionesPropias.escapeSQLString(dt.Rows[i]["Descripcion"].ToString()) + "',PrecioVenta=0,PrecioCompra=" + dt.Rows[i]["PrecioCompra"].ToString() + ",Disponibles=" + dt.Rows[i]["Disponibles2"].ToString() + ",Vendidos=0,Codigo='" + FuncionesPropias.escapeSQLString(dt.Rows[i]["Codigo"].ToString()) + "',Categoria='" + FuncionesPropias.escapeSQLString(dt.Rows[i]["Categoria"].ToString()) + "',ExistMin=" + dt.Rows[i]["ExistMin"].ToString() + ",Margen=" + dt.Rows[i]["Margen"].ToString() + ",FormatoCompra='" + FuncionesPropias.escapeSQLString(dt.Rows[i]["FormatoCompra"].ToString()) + "',PrecioPormayor=" + dt.Rows[i]["PrecioPormayor2"].ToString() + ",Unidades=" + dt.Rows[i]["Unidades2"].ToString() + ",FormatoDetalle='" + FuncionesPropias.escapeSQLString(dt.Rows[i]["FormatoDetalle"].ToString()) + "',PrecioDetalle=" + dt.Rows[i]["PrecioDetalle"].ToString() + ",FechaVencimiento='" + dt.Rows[i]["FechaVencimiento"].ToString() + "',ModoDual='" + FuncionesPropias.escapeSQLString(dt.Rows[i]["ModoDual"].ToString()) + "',GravadoITBIS='" + FuncionesPropias.escapeSQLString(dt.Rows[i]["GravadoITBIS"].ToString()) + "',GrupoITBIS='" + FuncionesPropias.escapeSQLString(dt.Rows[i]["GrupoITBIS"].ToString()) + "',SubArticulo='" + FuncionesPropias.escapeSQLString(dt.Rows[i]["SubArticulo"].ToString()) + "',IDArticuloPadre=0,SubDividir='" + FuncionesPropias.escapeSQLString(dt.Rows[i]["SubDividir"].ToString()) + "',IMEI='" + FuncionesPropias.escapeSQLString(dt.Rows[i]["IMEI"].ToString()) + "',tipoArticulo= '"+ FuncionesPropias.escapeSQLString(dt.Rows[i]["tipoArticulo"].ToString()) +"',precioMInimo =" + dt.Rows[i]["precioMInimo2"].ToString() + ", margenMinimo = "+ dt.Rows[i]["margenMinimo2"].ToString() +"  WHERE id =" + dt.Rows[i]["ID"].ToString() + "; \n";
                        }
                        else
                        {
                            // The INSERT writes the same fixed zeros and the same values as the
                            // UPDATE, except FechaVencimiento, which only the UPDATE sets.
                            slect = slect + "INSERT INTO articulo (ID, Nombre, Descripcion, PrecioVenta, PrecioCompra, Disponibles, Vendidos, Codigo, Categoria, ExistMin, Margen, FormatoCompra, PrecioPormayor, Unidades, FormatoDetalle, PrecioDetalle, ModoDual, GravadoITBIS, GrupoITBIS, SubArticulo, IDArticuloPadre, SubDividir, IMEI, tipoArticulo, precioMInimo, margenMinimo) VALUES (" + dt.Rows[i]["ID"] + ", '" + FuncionesPropias.escapeSQLString(dt.Rows[i]["Nombre"].ToString())  + "', '" + FuncionesPropias.escapeSQLString(dt.Rows[i]["Descripcion"].ToString()) + "', " + 0 + ", " + dt.Rows[i]["PrecioCompra"] + ", " + dt.Rows[i]["Disponibles2"] + ", " + 0 + ", '" + FuncionesPropias.escapeSQLString(dt.Rows[i]["Codigo"].ToString()) + "', '" + FuncionesPropias.escapeSQLString(dt.Rows[i]["Categoria"].ToString()) + "', " + dt.Rows[i]["ExistMin"] + ", " + dt.Rows[i]["Margen"] + ", '" + FuncionesPropias.escapeSQLString(dt.Rows[i]["FormatoCompra"].ToString()) + "', " + dt.Rows[i]["PrecioPormayor2"] + ", " + dt.Rows[i]["Unidades2"] + ", '" + FuncionesPropias.escapeSQLString(dt.Rows[i]["FormatoDetalle"].ToString()) + "', " + dt.Rows[i]["PrecioDetalle"] + ", '" + FuncionesPropias.escapeSQLString(dt.Rows[i]["ModoDual"].ToString()) + "', '" + FuncionesPropias.escapeSQLString(dt.Rows[i]["GravadoITBIS"].ToString()) + "', '" + FuncionesPropias.escapeSQLString(dt.Rows[i]["GrupoITBIS"].ToString()) + "', '" + FuncionesPropias.escapeSQLString(dt.Rows[i]["SubArticulo"].ToString()) + "', " + 0 + ", '" + FuncionesPropias.escapeSQLString(dt.Rows[i]["SubDividir"].ToString()) + "', '" + FuncionesPropias.escapeSQLString(dt.Rows[i]["IMEI"].ToString()) + "', '" + FuncionesPropias.escapeSQLString(dt.Rows[i]["tipoArticulo"].ToString()) + "', " + dt.Rows[i]["precioMInimo2"] + ", " + dt.Rows[i]["margenMinimo2"] + ");\n";
                        }
                    } catch (Exception)
                    {
                        // Any exception while building a row's statement ends the handler here
                        // with no message. Nothing has been sent online at this point, and the
                        // local requests are not deleted.
                        return; 
                    }

                }
                    
                 

                // MessageBox.Show blocks, so the batch starts only after the user closes this
                // message.
                MessageBox.Show("Subiendo Online");
                 
                // The batch runs in one ExecuteNonQuery on the online connection. If it throws,
                // the outer catch runs, so the local deletion and the image upload below are
                // skipped.
                MySqlCommand command = new MySqlCommand();
                command.CommandText = slect;
                command.CommandType = CommandType.Text;
                command.Connection = con;
                con.Open();
                command.ExecuteNonQuery();
                con.Close();


                // Local requests of type 'articulo' are deleted only after the online batch has
                // succeeded.
                MySqlCommand command1= new MySqlCommand(" DELETE FROM solicitudes_online WHERE  tipo = 'articulo' ", con2);
                con2.Open();
                command1.ExecuteNonQuery();
                con2.Close();
                 
                MessageBox.Show("Productos Actualizados");

                // Images are uploaded last. A failure inside SubirImgArticuloOnline is handled
                // there and never reaches the catch below.
                SubirImgArticuloOnline();
            }
            catch (Exception r) 
            {
                // Every failure in the outer block shows two messages: a generic connection
                // notice, then the exception text.
                MessageBox.Show("Estas intentando acceder al inventario online y para eso necesita \n estar conectado a internet, confirme su conexion e intentelo de nuevo. 'Gracias'", "Error de servidor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show(r.Message, "Error de servidor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
                
            }
            
          

        }


        /// <summary>
        /// Copies each local img_articulo row to the online table, matching rows by idimgArticulo.
        /// Existing ids are updated and missing ones are inserted, each with its own parameterised
        /// command. The connection is opened and closed around every row. The first row that throws
        /// stops the loop, and rows already written stay online.
        /// </summary>
        private void SubirImgArticuloOnline()
        {
            try
            {
                MySqlConnection con = new MySqlConnection(ConexionDB.obtenerConexionOnline());//conexion Online
                MySqlConnection con2 = new MySqlConnection(ConexionDB.obtenerConexion());// conexion Offline
                string sel = "";
                // ds holds every online image row, including the img column. It is used only to
                // look up existing idimgArticulo values.
                MySqlDataAdapter adp = new MySqlDataAdapter("SELECT * FROM img_articulo", con);
                DataSet ds = new DataSet();
                adp.Fill(ds);
                MySqlDataAdapter adp2 = new MySqlDataAdapter("SELECT * FROM img_articulo ", con2);
                DataTable dt2 = new DataTable();
                adp2.Fill(dt2);
                MySqlCommand command = new MySqlCommand();

                
                for (int i = 0; i < dt2.Rows.Count; i++)
                {

                    try { 
                    bool cont = false;
                        string ids = "";
  

                    // Stops at the first online row with the same id, comparing as text.
                    for (int x = 0; x < ds.Tables[0].Rows.Count; x++)
                    {
                        if (ds.Tables[0].Rows[x]["idimgArticulo"].ToString() == dt2.Rows[i]["idimgArticulo"].ToString())
                        {
                            ids = ds.Tables[0].Rows[x]["idimgArticulo"].ToString();
                            cont = true;
                            break;
                        }
                    }

                    if (cont == true)
                    {

                            // A new command is built for each row so the previous row's parameters
                            // are not carried over. Adding the same names to one command again
                            // would duplicate them.
                            command = new MySqlCommand();

                            command.Connection = con;
                            command.CommandType = CommandType.Text;
                            command.CommandText = "UPDATE img_articulo  set idArticulo=@idArticulo, img = @img where idimgArticulo=  @idimgArticulo   ";
                            // ids equals the local idimgArticulo, because the loop above matched
                            // on equality.
                            command.Parameters.AddWithValue("@idimgArticulo", ids);
                            command.Parameters.AddWithValue("@idArticulo", dt2.Rows[i]["idArticulo"].ToString());
                         
                            // The img cell is passed as its object, not as ToString text, so the
                            // stored image value reaches the parameter unchanged.
                            command.Parameters.AddWithValue("@img", dt2.Rows[i]["img"]);
                        
                        
                            // The connection is opened just for this one statement and closed
                            // right after it.
                            con.Open();
                            command.ExecuteNonQuery();
                            con.Close();

                        }
                        else
                        {
                            command = new MySqlCommand();

                            command.Connection = con;
                            command.CommandType = CommandType.Text;
                            // New rows carry the local idimgArticulo, so both tables keep the
                            // same keys and the next upload matches them by ID.
                            command.CommandText = "INSERT INTO img_articulo (idimgArticulo, idArticulo, img) VALUES (@idimgArticulo, @idArticulo , @img)";

                            command.Parameters.AddWithValue("@idimgArticulo", dt2.Rows[i]["idimgArticulo"].ToString());
                            command.Parameters.AddWithValue("@idArticulo", dt2.Rows[i]["idArticulo"].ToString());
                            command.Parameters.AddWithValue("@img", dt2.Rows[i]["img"]);
                            con.Open();
                            command.ExecuteNonQuery();
                            con.Close();


                        }
                    } catch (Exception)
                    {
                        return; 
                    }

                }
            }catch (Exception)
            {
                 
            }
        }

        /// <summary>
        /// Boton que carga formulario de productos vencidos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemProdVencidos_Click(object sender, EventArgs e)
        {
            esconderVentanas();

            // The expired products screen is created here when missing and shown in panelFondo.
            if (MIproductosVencidos == null)
            {
                MIproductosVencidos = new productosVencidos( );
            }
            MIproductosVencidos.TopLevel = false;
            MIproductosVencidos.Parent = panelFondo;
            MIproductosVencidos.Show();
        }

        /// <summary>
        /// Boton que carga formulario de inventario en existencia minima
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItenExisMinin_Click(object sender, EventArgs e)
        {
        

            esconderVentanas();
            // The minimum stock screen is created here when missing and shown in panelFondo.
            if (MIExistenciMinima == null)
            {
                MIExistenciMinima = new ExistenciMinima();
            }
            MIExistenciMinima.TopLevel = false;
            MIExistenciMinima.Parent = panelFondo;
            MIExistenciMinima.Show();
        }

        /// <summary>
        /// Boton que carga formulario de notificacion de facturas vencidas
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemFacturaVencida_Click(object sender, EventArgs e)
        {
            esconderVentanas();
            if (MIAlertaFacturaVencida == null)
            {
                MIAlertaFacturaVencida = new AlertaFacturaVencida();
            }
            MIAlertaFacturaVencida.TopLevel = false;
            MIAlertaFacturaVencida.Parent = panelFondo;
            MIAlertaFacturaVencida.Show();

        }


        /// <summary>
        /// Boton que carga un informe general de compras , ventas y estadisticas varias.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemInformeGeneral_Click(object sender, EventArgs e)
        {
            esconderVentanas();
            if (miInformeGeneral == null)
            {
                miInformeGeneral = new InformeGeneral();
            }
            // Cargar runs before the form is embedded, on every click.
            miInformeGeneral.Cargar();
            miInformeGeneral.TopLevel = false;
            miInformeGeneral.Parent = panelFondo;
            miInformeGeneral.Show();
        }

        /// <summary>
        /// Boton que carga formulario de Informe de pagos de CxC.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttInformePagos_Click(object sender, EventArgs e)
        {
            esconderVentanas();
          
            if (MIReportePagos == null)
            {
                MIReportePagos = new ReportePagosCxC();
            }
            MIReportePagos.TopLevel = false;
            MIReportePagos.Parent = panelFondo;
            // cargarUsuario runs on every click, so a reused form loads its user list again each
            // time.
            MIReportePagos.cargarUsuario();
            MIReportePagos.Show();
        }

        /// <summary>
        /// Boton que carga formulario de reporte de ventas.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemReporteFacturas_Click(object sender, EventArgs e)
        {
            esconderVentanas();
            if (MIVerReporte == null)
            {
                MIVerReporte = new VerReporteFactura();
            }

            // Users and employees are loaded again on every click, before the form is shown.
            MIVerReporte.CargarUsuario();
            MIVerReporte.CargarEmpleados();
            MIVerReporte.TopLevel = false;
            MIVerReporte.Parent = panelFondo;

            MIVerReporte.Show();
        }

        /// <summary>
        /// Boton que carga formulario de Reporte de facturas de compras.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonRepFacComp_Click(object sender, EventArgs e)
        {
            esconderVentanas();
            if (MIReporteFacturaCompra == null)
            {
                MIReporteFacturaCompra = new ReporteFacturaCompra();
            }
            MIReporteFacturaCompra.TopLevel = false;
            MIReporteFacturaCompra.Parent = panelFondo;
            MIReporteFacturaCompra.Show();
        }

        /// <summary>
        /// Boton que carga formulario de Reporte de Pagos de factura de compra.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemRepPagFactComp_Click(object sender, EventArgs e)
        {
            esconderVentanas();
            if (MiReportePagosFacturaCompra == null)
            {
                MiReportePagosFacturaCompra = new ReportePagosFacturaCompra();
            }
            // Employees are loaded again on every click, before the form is shown.
            MiReportePagosFacturaCompra.CargarEmpleados();
            MiReportePagosFacturaCompra.TopLevel = false;
            MiReportePagosFacturaCompra.Parent = panelFondo;
            MiReportePagosFacturaCompra.Show();
        }

        /// <summary>
        /// BOTON PARA MIMIMIENTOS x ARTICULOS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReporteVetaArticulo_Click(object sender, EventArgs e)
        {

            esconderVentanas();
            if (MifrmMovimientoMercancia == null)
            {
                MifrmMovimientoMercancia = new frmMovimientoMercancia();
            }
            MifrmMovimientoMercancia.TopLevel = false;
            MifrmMovimientoMercancia.Parent = panelFondo;
            MifrmMovimientoMercancia.Show();

        }

        private void btnInformeEgreso_Click(object sender, EventArgs e)
        {
            if (miInformeEgreso == null)
            {
                miInformeEgreso = new InformeEgreso();
            }
            esconderVentanas();
            miInformeEgreso.TopLevel = false;
            miInformeEgreso.Parent = panelFondo;
            miInformeEgreso.Show();
        }


        /// <summary>
        /// Boton que carga formulario de Informe de ventas.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReporteVentas_Click(object sender, EventArgs e)
        {
            if (mifrmReporteVenta == null)
            {
                mifrmReporteVenta = new frmReporteVenta();
            }
            esconderVentanas();
            mifrmReporteVenta.TopLevel = false;
            mifrmReporteVenta.Parent = panelFondo;
            mifrmReporteVenta.Show();
        }

        /// <summary>
        /// Boton que abre formulario para anular factura
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemAnularFactura_Click(object sender, EventArgs e)
        {
            if (MIAnular == null)
            {
                MIAnular = new Anular();
            }
            esconderVentanas();
            MIAnular.TopLevel = false;
            MIAnular.Parent = panelFondo;
            MIAnular.Show();

        }

        /// <summary>
        /// Boton que carga formulario de pagos menores
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemGastosmenores_Click(object sender, EventArgs e)
        {
            esconderVentanas();

            // The expense form is new on every click and opens as a modal dialog rather than
            // inside panelFondo.
            GastoMenorcs Gastomenor = new GastoMenorcs();
            if (MIHistorialDesembolso == null)
            {
                MIHistorialDesembolso = new HistorialDesembolso();
            }

            // Only a confirmed expense triggers RecargarDatos. The history form gets created here
            // if needed, so it can be reloaded even if it has never been shown.
            if (Gastomenor.ShowDialog() == DialogResult.OK)
            {

                MIHistorialDesembolso.RecargarDatos();
            }
        }

        /// <summary>
        /// Boton que carga formulario de Reporte de gastos menores.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemRepDesembolso_Click(object sender, EventArgs e)
        {
            esconderVentanas();
            if (MIHistorialDesembolso == null)
            {
               MIHistorialDesembolso = new HistorialDesembolso();
            }
            MIHistorialDesembolso.TopLevel = false;
            MIHistorialDesembolso.Parent = panelFondo;
            MIHistorialDesembolso.Show();
        }

        /// <summary>
        /// Boton que carga formulario de nomina.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemNomina_Click(object sender, EventArgs e)
        {
            if (MINomina == null)
            {
                MINomina = new Nomina();
            }

            esconderVentanas();
            // Cargar runs on every click, before the form is embedded.
            MINomina.Cargar();
            MINomina.TopLevel = false;
            MINomina.Parent = panelFondo;
            MINomina.Show();
        }

        /// <summary>
        /// boton que carga formulario de historial cuenta a pagar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemHisCuentaPagar_Click(object sender, EventArgs e)
        {
            esconderVentanas();
            if (MiHistorialCuentaPagar == null )
            {
                MiHistorialCuentaPagar = new HistorialCuentaPagar();
            }
            // Providers are loaded again on every click, before the form is shown.
            MiHistorialCuentaPagar.CargarProveedores();   
            MiHistorialCuentaPagar.TopLevel = false;
            MiHistorialCuentaPagar.Parent = panelFondo;
            MiHistorialCuentaPagar.Show();
        }

        /// <summary>
        /// boton que carga el formulario de ver historial a cobrar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemHistorialCuentasPorCobrar_Click(object sender, EventArgs e)
        {
            esconderVentanas();
           
            if (MIHistorialCuentasPorCobrar == null)
            {
                MIHistorialCuentasPorCobrar = new HistorialCuentasPorCobrar();
            }
            // The user list and the account data are loaded in that order on every click, before
            // the form is shown.
            MIHistorialCuentasPorCobrar.CargarUsuario();
            MIHistorialCuentasPorCobrar.cargar();
            MIHistorialCuentasPorCobrar.TopLevel = false;
            MIHistorialCuentasPorCobrar.Parent = panelFondo;
            MIHistorialCuentasPorCobrar.Show();
        }



        #endregion
    }
}
