using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

namespace Almacen
{

    public partial class Principal2 : Form
    {
        // historial
        private void barButtonItemHistorialFactCompra_Click(object sender, EventArgs e)
        {
            esconderVentanas();
            if (MIHistorialFacturaCompra == null)
            {
                MIHistorialFacturaCompra = new HistorialFacturaCompra();
            }
            MIHistorialFacturaCompra = new HistorialFacturaCompra();
            MIHistorialFacturaCompra.CargarProveedor();
            MIHistorialFacturaCompra.cargar();
            // TopLevel must be false before Parent is set. WinForms rejects a top-level form as a
            // child control.
            MIHistorialFacturaCompra.TopLevel = false;
            MIHistorialFacturaCompra.Parent = panelFondo;
            MIHistorialFacturaCompra.Show();
        }

        private void barButtonItemHistorialIngresos_Click(object sender, EventArgs e)
        {
            esconderVentanas();
            if (MIHistorialIngresos == null)
            {
                MIHistorialIngresos = new HistorialIngresos();
            }
            // The form instance is reused across clicks, and its data is reloaded each time so it
            // reflects the current database.
            MIHistorialIngresos.CargarUsuario();
            MIHistorialIngresos.cargar();
            MIHistorialIngresos.TopLevel = false;
            MIHistorialIngresos.Parent = panelFondo;
            MIHistorialIngresos.Show();
        }

        private void barButtonItemHistorialEgreso_Click(object sender, EventArgs e)
        {
            esconderVentanas();
            if (MIHistorialEgreso == null)
            {
                MIHistorialEgreso = new HistorialEgreso();
            }
            MIHistorialEgreso.CargarProveedor();
            MIHistorialEgreso.cargar();
            MIHistorialEgreso.TopLevel = false;
            MIHistorialEgreso.Parent = panelFondo;
            MIHistorialEgreso.Show();
        }

        private void barButtonItemFactFormales_Click(object sender, EventArgs e)
        {
            if (MIHistoralFacturaRegimenEspecial == null)
            {
                MIHistoralFacturaRegimenEspecial =new HistoralFacturaRegimenEspecial();
            }
            esconderVentanas();
            MIHistoralFacturaRegimenEspecial = new HistoralFacturaRegimenEspecial();
            MIHistoralFacturaRegimenEspecial.cargarCatos();
            MIHistoralFacturaRegimenEspecial.TopLevel = false;
            MIHistoralFacturaRegimenEspecial.Parent = panelFondo;
            MIHistoralFacturaRegimenEspecial.Show();
        }

        private void barButtonItemHistorialDebitoODevolucion_Click(object sender, EventArgs e)
        {
            if (MIHistorialDebitoODevolucion == null)
            {
                MIHistorialDebitoODevolucion = new HistorialDebitoODevolucion();
            }
            
            esconderVentanas();
            MIHistorialDebitoODevolucion.cargar();
            MIHistorialDebitoODevolucion.TopLevel = false;
            MIHistorialDebitoODevolucion.Parent = panelFondo;
            MIHistorialDebitoODevolucion.Show();
        }

        private void barButtonItemHistDocumentCancelado_Click(object sender, EventArgs e)
        {
            if (MIHistorialDocumentoCancelado == null)
            {
                MIHistorialDocumentoCancelado = new HistorialDocumentoCancelado(); 
            }
            esconderVentanas();
            MIHistorialDocumentoCancelado.cargar();
            MIHistorialDocumentoCancelado.TopLevel = false;
            MIHistorialDocumentoCancelado.Parent = panelFondo;
            MIHistorialDocumentoCancelado.Show();
        }

        private void historialCotizacionButton_Click(object sender, EventArgs e)
        {
            esconderVentanas();
            if (miHistorialCotizacion == null)
            {
                miHistorialCotizacion = new HistorialCotizacion();
            }
            // Here the form is parented to panelFondo before its data loads. The result is the
            // same, because Show comes last.
            miHistorialCotizacion.TopLevel = false;
            miHistorialCotizacion.Parent = panelFondo;
            miHistorialCotizacion.CargarUsuario();
            miHistorialCotizacion.cargar();
            miHistorialCotizacion.Show();
        }

        private void btnHitorialVentasVendedores_Click(object sender, EventArgs e)
        {
            if (mifrmHistorialVentaVendedor == null)
            {
                mifrmHistorialVentaVendedor = new frmHistorialVentaVendedor(); 
            }
            esconderVentanas();
            mifrmHistorialVentaVendedor.TopLevel = false;
            mifrmHistorialVentaVendedor.Parent = panelFondo;
            // Nothing is reloaded here, so the form shows whatever state it was left in.
            mifrmHistorialVentaVendedor.Show();
        }

        //congigurar

        private void buttonCongGeneral_Click(object sender, EventArgs e)
        {
            esconderVentanas();
            if (MIConfiguracioncs == null)
            {
                MIConfiguracioncs = new ConfiguracionEmpresa();
            }
            // Read from stored configuration on every open, so the checkbox matches the saved
            // value even if the form already existed.
            MIConfiguracioncs.ckArticulosDisponibles.Checked =FuncionesPropias.LeerConfiguracion<bool>("ArticulosSinDisponivilidad");
            MIConfiguracioncs.TopLevel = false;
            MIConfiguracioncs.Parent = panelFondo;
            MIConfiguracioncs.Show();
        }

        private void barButtonItemPrivilegios_Click(object sender, EventArgs e)
        {
            esconderVentanas();
            if (MIPermisoEmpleados == null)
            {
                MIPermisoEmpleados = new PermisoEmpleados(); 
            }
            MIPermisoEmpleados.CargarEmpleados();
            MIPermisoEmpleados.TopLevel = false;
            MIPermisoEmpleados.Parent = panelFondo;
            MIPermisoEmpleados.Show();
        }

        private void barButtonItemConfNCF_Click(object sender, EventArgs e)
        {
            if (MICofigurarNCF == null)
            {
                MICofigurarNCF = new CofigurarNCF();
            }
            esconderVentanas();
            MICofigurarNCF.cargar();
            MICofigurarNCF.TopLevel = false;
            MICofigurarNCF.Parent = panelFondo;
            MICofigurarNCF.Show();
        }

        private void barButtonItemConfImpresora_Click(object sender, EventArgs e)
        {
            // Opens as a separate top-level window, with a new instance on every click. It is not
            // hosted in panelFondo and does not hide the other windows.
            ConfigurarImpresora imprimir = new ConfigurarImpresora();
            imprimir.cargar();
            imprimir.Show();

        }

        private void barButtonItemITBIS_Click(object sender, EventArgs e)
        {
            esconderVentanas();
            if (MIITBIS == null)
            {
                MIITBIS = new ITBIS();
            }
            MIITBIS.Cargaritbis();
            MIITBIS.TopLevel = false;
            MIITBIS.Parent = panelFondo;
            MIITBIS.Show();
        }

        private void barButtonItemFormatos_Click(object sender, EventArgs e)
        {
            if (MIFormato == null)
            {
                MIFormato = new Formato();
            }
            esconderVentanas();
            MIFormato.CargarFormatos();
            MIFormato.TopLevel = false;
            MIFormato.Parent = panelFondo;
            MIFormato.Show();
        }

        private void barButtonItemCopiaSeguridad_Click(object sender, EventArgs e)
        {
            if (MIcopiadeSeguridad == null)
            {
                MIcopiadeSeguridad = new copiadeSeguridad();
            }
            esconderVentanas();
            MIcopiadeSeguridad.TopLevel = false;
            MIcopiadeSeguridad.Parent = panelFondo;
            MIcopiadeSeguridad.Show();

        }

        /// <summary>
        /// Builds a modal prompt with masked input. It returns the typed text on OK and null on
        /// Cancel or when the window is closed.
        /// </summary>
        private string MostrarInputBoxPassword(string prompt, string title)
        {
            Form inputBox = new Form();
            inputBox.Width = 400;
            inputBox.Height = 150;
            inputBox.Text = title;

            Label label = new Label() { Left = 10, Top = 20, Text = prompt, AutoSize = true };
            TextBox textBox = new TextBox() { Left = 10, Top = 50, Width = 360, PasswordChar = '*' };
            Button okButton = new Button() { Text = "OK", Left = 220, Width = 75, Top = 80, DialogResult = DialogResult.OK };
            Button cancelButton = new Button() { Text = "Cancelar", Left = 300, Width = 75, Top = 80, DialogResult = DialogResult.Cancel };

            inputBox.Controls.Add(label);
            inputBox.Controls.Add(textBox);
            inputBox.Controls.Add(okButton);
            inputBox.Controls.Add(cancelButton);

            // Enter confirms and Escape cancels, through the button DialogResult values.
            inputBox.AcceptButton = okButton;
            inputBox.CancelButton = cancelButton;

            DialogResult result = inputBox.ShowDialog();

            return result == DialogResult.OK ? textBox.Text : null;
        }

        private void btnActualizar_Click(object sender, EventArgs e)
        {
            string codigoIngresado = MostrarInputBoxPassword("Ingrese el código de verificación:", "Verificación");

            // Cancelling yields null, which also falls to the error message below.
            if (codigoIngresado == "kjhc")
            {
                DialogResult result = MessageBox.Show("¿Desea actualizar el programa?", "Actualizar", MessageBoxButtons.YesNo);

                if (result == DialogResult.Yes)
                {
                    if (mifrmActualizacion == null)
                    {
                        mifrmActualizacion = new frmActualizacion();
                    }
                    esconderVentanas();
                    mifrmActualizacion.TopLevel = false;
                    mifrmActualizacion.Parent = panelFondo;
                    mifrmActualizacion.Show();

                }
            }
            else
            {
                MessageBox.Show("Código incorrecto. No se puede ejecutar la función.");
            }
           
        }

        private void TabInventario_Click(object sender, EventArgs e)
        {

            EsconderPanel();
            panelInventario.Visible = true;

        }

        private void TabAlertas_Click(object sender, EventArgs e)
        {
            EsconderPanel();
            panelAlertas.Visible = true;
        }

        private void TabInforme_Click(object sender, EventArgs e)
        {
            EsconderPanel();
            panel1Informe.Visible = true;
        }

        private void TabHistorial_Click(object sender, EventArgs e)
        {
            EsconderPanel();
            panel1Historial.Visible = true;
        }

        private void TabAyuda_Click(object sender, EventArgs e)
        {

        }

    
        /// <summary>
        /// Runs `verificar` only to see whether it fails. Any exception from the query, not just a
        /// missing table or column, makes it run `actualizar` once. Fill opens and closes the
        /// connection itself, so Open is only called on the fallback path. An exception from
        /// `actualizar` reaches the caller.
        /// </summary>
        private void verificarActualizar(string verificar, string actualizar)
        {
            MySqlConnection MySqlConnection = new MySqlConnection(ConexionDB.obtenerConexion());
            try
            {
                MySqlDataAdapter ad = new MySqlDataAdapter(verificar, MySqlConnection);
                DataSet ds = new DataSet();
                ad.Fill(ds);
            }
            catch (Exception)
            {
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandText = actualizar;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = MySqlConnection;
                MySqlConnection.Open();
                cmd.ExecuteNonQuery();
                MySqlConnection.Close();
            }
        }

        /// <summary>
        /// Pulls SQL statements queued on the online server for this installation and runs each one
        /// on the local database. Each statement is then marked 'realizado' if it reported affected
        /// rows, or 'no se afecto' if it reported none or threw. A statement that runs but reports
        /// zero rows, as many DDL statements do, is also recorded as 'no se afecto'.
        /// </summary>
        private async void consultasOnline()
        {
            bool isConnected = FuncionesPropias.CheckInternetConnection();

            
            if (isConnected)
            {
                try
                {
                    MySqlConnection MySqlConnectionLocal = new MySqlConnection(ConexionDB.obtenerConexion());
                    MySqlDataAdapter adLocal = new MySqlDataAdapter(" SELECT * FROM configuracion; ", MySqlConnectionLocal);
                    DataSet dsLocal= new DataSet();
                    adLocal.Fill(dsLocal);

                    // Needs at least one row in configuracion. With an empty table, Rows[0] throws
                    // and the general catch logs it, but the cycle is still rescheduled below.
                    string identificador = dsLocal.Tables[0].Rows[0]["clienteOnline"].ToString();


                    MySqlConnection MySqlConnectionOnline = new MySqlConnection(ConexionDB.sqlConnectionOnlineClietes);
                    MySqlDataAdapter adOnline = new MySqlDataAdapter("  SELECT * FROM sentenciasSql where identificador = @identificador and estado ='pendiente'   ",MySqlConnectionOnline);
                    adOnline.SelectCommand.Parameters.AddWithValue("@identificador", identificador);
                   
                    DataSet dsOnline = new DataSet();
                    
                    adOnline.Fill(dsOnline);

                    // The local connection stays open for the whole loop because every queued
                    // statement runs on it. The online connection is opened and closed around each
                    // status update.
                    MySqlConnectionLocal.Open();
                    for(int x=0;x< dsOnline.Tables[0].Rows.Count; x++)
                    {
                        try
                        {   
                                MySqlCommand cmdLocal = new MySqlCommand();
                                // The statement text comes straight from the online row and runs
                                // as-is on the local database.
                                cmdLocal.CommandText = dsOnline.Tables[0].Rows[x]["sentencia"].ToString();
                                cmdLocal.CommandType = CommandType.Text;
                                cmdLocal.Connection = MySqlConnectionLocal;
                            
                            int rowsAffected = cmdLocal.ExecuteNonQuery();
                            

                                if (rowsAffected > 0)
                                {
                                MySqlCommand cmd = new MySqlCommand();
                                cmd.CommandText = "UPDATE sentenciasSql SET  estado = 'realizado'   WHERE identificador= @identificador and idsentenciasSql = @idsentenciasSql";
                                cmd.Parameters.AddWithValue("@identificador", identificador);
                                cmd.Parameters.AddWithValue("@idsentenciasSql", dsOnline.Tables[0].Rows[x]["idsentenciasSql"]);
                                cmd.CommandType = CommandType.Text;
                                cmd.Connection = MySqlConnectionOnline;

                                MySqlConnectionOnline.Open();
                                cmd.ExecuteNonQuery();

                                // Cerrar la conexión
                                MySqlConnectionOnline.Close();

                                }
                                else
                                {
                                    MySqlCommand cmd = new MySqlCommand();
                                    cmd.CommandText = "UPDATE sentenciasSql SET  estado = 'no se afecto'   WHERE identificador= @identificador and idsentenciasSql = @idsentenciasSql";
                                    cmd.Parameters.AddWithValue("@identificador", identificador);
                                    cmd.Parameters.AddWithValue("@idsentenciasSql", dsOnline.Tables[0].Rows[x]["idsentenciasSql"]);
                                    cmd.CommandType = CommandType.Text;
                                    cmd.Connection = MySqlConnectionOnline;

                                    MySqlConnectionOnline.Open();
                                    cmd.ExecuteNonQuery();

                                    // Cerrar la conexión
                                    MySqlConnectionOnline.Close();
                                }
                        }
                        catch
                        {
                            // Closed first because the failure may have come from a status update
                            // that left the online connection open. Open on an already open
                            // connection throws.
                            MySqlConnectionOnline.Close();
                            MySqlCommand cmd = new MySqlCommand();
                            cmd.CommandText = "UPDATE sentenciasSql SET  estado = 'no se afecto'   WHERE identificador= @identificador and idsentenciasSql = @idsentenciasSql";
                            cmd.Parameters.AddWithValue("@identificador", identificador);
                            cmd.Parameters.AddWithValue("@idsentenciasSql", dsOnline.Tables[0].Rows[x]["idsentenciasSql"]);
                            cmd.CommandType = CommandType.Text;
                            cmd.Connection = MySqlConnectionOnline;

                            MySqlConnectionOnline.Open();
                            // If this update also throws, the exception leaves the loop. The rows
                            // not yet processed stay 'pendiente' and are fetched again on the next
                            // cycle.
                            cmd.ExecuteNonQuery();

                            // Cerrar la conexión
                            MySqlConnectionOnline.Close();
                        }
                        
                    }

                    MySqlConnectionLocal.Close();

                }
                catch (MySqlException)
                {

                }
                catch (Exception ex)
                {
                    // Manejar otros errores generales
                    Console.WriteLine("Error general: " + ex.Message);
                }
            }
            // 600000 ms is 10 minutes. Each cycle starts a new thread, and that thread ends when
            // the method reaches this await. The cycle runs whether or not the connection check or
            // the queries succeeded, so it only stops when the process exits.
            await System.Threading.Tasks.Task.Delay(600000);
            System.Threading.Thread backupThread = new System.Threading.Thread(consultasOnline);
            // Inicia el hilo
            backupThread.Start();
        }

        /// <summary>
        /// Answers NCF sequence requests left online with estado 'solicitando'. This runs only when
        /// InicioSecc.almacenPrincipal is true. Otherwise nothing is checked and no next cycle is
        /// scheduled.
        /// </summary>
        private async void validarNCF()
        {
            Console.WriteLine("validandoNCF()");
            if (InicioSecc.almacenPrincipal)
            {
                bool isConnected = FuncionesPropias.CheckInternetConnection();



                if (isConnected)
                {
                    try
                    {
                        MySqlConnection MySqlConnectionLocal = new MySqlConnection(ConexionDB.obtenerConexion());
                        MySqlConnection MySqlConnectionOnline = new MySqlConnection(ConexionDB.obtenerConexionOnline());
                        // The age is computed by the online server with TIMESTAMPDIFF, so it uses
                        // that server's clock, not this machine's.
                        MySqlDataAdapter adOnline = new MySqlDataAdapter("SELECT * , TIMESTAMPDIFF(SECOND,fecha ,now() ) AS diferencia_en_segundos   FROM solitudes_ncf where estado = 'solicitando' ; ", MySqlConnectionOnline);

                        DataSet dsOnline = new DataSet();

                        adOnline.Fill(dsOnline);



                        for (int x = 0; x < dsOnline.Tables[0].Rows.Count; x++)
                        {
                            
                            string identificador = dsOnline.Tables[0].Rows[x]["identificador"].ToString();




                            // An existing row in registros_ncf means this identificador was
                            // already answered from here. It decides between advancing the local
                            // sequence and only replying again.
                            MySqlDataAdapter adSoliNCF = new MySqlDataAdapter("SELECT * from  registros_ncf where  identificador = @identificador ", MySqlConnectionLocal);
                            adSoliNCF.SelectCommand.Parameters.AddWithValue("@identificador", identificador);
                            DataTable dsSoliNCF = new DataTable();
                            
                            adSoliNCF.Fill(dsSoliNCF);
                            if(dsSoliNCF.Rows.Count == 0)
                            {
                                MySqlConnectionOnline.Close();
                                // Requests older than 40 seconds are cancelled instead of
                                // answered. For example, one with fecha 45 s before now() becomes
                                // 'cancelado', while one at 40 s is still answered.
                                if (int.Parse(dsOnline.Tables[0].Rows[x]["diferencia_en_segundos"].ToString()) > 40)
                                {
                                    MySqlCommand cmd = new MySqlCommand();
                                    cmd.CommandText = "UPDATE solitudes_ncf SET  estado = 'cancelado'   WHERE identificador= @identificador ";
                                    cmd.Parameters.AddWithValue("@identificador", identificador);
                                    cmd.CommandType = CommandType.Text;
                                    cmd.Connection = MySqlConnectionOnline;

                                    MySqlConnectionOnline.Open();
                                    cmd.ExecuteNonQuery();

                                    // Cerrar la conexión
                                    MySqlConnectionOnline.Close();
                                }
                                else if (dsOnline.Tables[0].Rows[x]["estado"].ToString() == "solicitando")
                                {
                                    MySqlDataAdapter adLocal = new MySqlDataAdapter("SELECT *  FROM ncf where Descripcion = @descripcion  ", MySqlConnectionLocal);
                                    adLocal.SelectCommand.Parameters.AddWithValue("@descripcion", dsOnline.Tables[0].Rows[x]["tipo_ncf"].ToString());
                                    DataSet dsLocal = new DataSet();
                                    adLocal.Fill(dsLocal);
                                    // Needs a local ncf row whose Descripcion equals the request's
                                    // tipo_ncf. Without one, Rows[0] throws, and the outer catch
                                    // abandons the remaining requests until the next cycle.
                                    int NONCFLocal = int.Parse(dsLocal.Tables[0].Rows[0]["SecuenciaVariable"].ToString());
                                    MySqlCommand cmd = new MySqlCommand();
                                    // The reply carries the next number, not the current one. If
                                    // SecuenciaVariable is 120, the request gets ncf_anterior =
                                    // 121.
                                    cmd.CommandText = "UPDATE solitudes_ncf SET  estado = 'aceptado',ncf_anterior = " + (NONCFLocal + 1).ToString() + ", fecha_respuesta = now()  WHERE identificador= @identificador   ";
                                    cmd.Parameters.AddWithValue("@identificador", identificador);
                                    cmd.CommandType = CommandType.Text;
                                    cmd.Connection = MySqlConnectionOnline;

                                    // The online reply is written before the local sequence moves.
                                    // A failure between the two leaves the request 'aceptado'
                                    // while the local secuenciaVariable and Autorizados are
                                    // unchanged.
                                    MySqlConnectionOnline.Open();
                                    cmd.ExecuteNonQuery();

                                    // Cerrar la conexión
                                    MySqlConnectionOnline.Close();


                                    MySqlCommand cmdLocal = new MySqlCommand();
                                    // Consumes the number just handed out. In the example,
                                    // secuenciaVariable goes from 120 to 121 and Autorizados drops
                                    // by one.
                                    cmdLocal.CommandText = "UPDATE ncf SET secuenciaVariable = (secuenciaVariable+1), Autorizados = (Autorizados-1) WHERE ID = @id   ";
                                    cmdLocal.Parameters.AddWithValue("@id", dsLocal.Tables[0].Rows[0]["ID"].ToString());
                                    cmdLocal.CommandType = CommandType.Text;
                                    cmdLocal.Connection = MySqlConnectionLocal;


                                    MySqlConnectionLocal.Open();
                                    cmdLocal.ExecuteNonQuery();


                                    MySqlConnectionLocal.Close();

                                    MySqlCommand cmdNCF = new MySqlCommand();
                                    // Recording the identificador makes later cycles take the
                                    // branch below, so a repeated request never advances the local
                                    // sequence a second time.
                                    cmdNCF.CommandText = " insert into registros_ncf (identificador, estado) values (@identificador,'aumento') ";
                                    cmdNCF.Parameters.AddWithValue("@identificador", identificador);
                                    cmdNCF.CommandType = CommandType.Text;
                                    cmdNCF.Connection = MySqlConnectionLocal;


                                    MySqlConnectionLocal.Open();
                                    cmdNCF.ExecuteNonQuery();


                                    MySqlConnectionLocal.Close();

                                }
                            }
                            else
                            {
                                if (int.Parse(dsOnline.Tables[0].Rows[x]["diferencia_en_segundos"].ToString()) > 40)
                                {
                                    MySqlCommand cmd = new MySqlCommand();
                                    cmd.CommandText = "UPDATE solitudes_ncf SET  estado = 'cancelado'   WHERE identificador= @identificador ";
                                    cmd.Parameters.AddWithValue("@identificador", identificador);
                                    cmd.CommandType = CommandType.Text;
                                    cmd.Connection = MySqlConnectionOnline;

                                    MySqlConnectionOnline.Open();
                                    cmd.ExecuteNonQuery();

                                    // Cerrar la conexión
                                    MySqlConnectionOnline.Close();
                                }
                                else if (dsOnline.Tables[0].Rows[x]["estado"].ToString() == "solicitando")
                                {
                                    MySqlDataAdapter adLocal = new MySqlDataAdapter("SELECT *  FROM ncf where Descripcion = @descripcion  ", MySqlConnectionLocal);
                                    adLocal.SelectCommand.Parameters.AddWithValue("@descripcion", dsOnline.Tables[0].Rows[x]["tipo_ncf"].ToString());
                                    DataSet dsLocal = new DataSet();
                                    adLocal.Fill(dsLocal);
                                    int NONCFLocal = int.Parse(dsLocal.Tables[0].Rows[0]["SecuenciaVariable"].ToString());
                                    MySqlCommand cmd = new MySqlCommand();
                                    // A request already recorded locally is answered again from
                                    // the current SecuenciaVariable, without touching the local
                                    // sequence.
                                    cmd.CommandText = "UPDATE solitudes_ncf SET  estado = 'aceptado',ncf_anterior = " + (NONCFLocal + 1).ToString() + ", fecha_respuesta = now()  WHERE identificador= @identificador   ";
                                    cmd.Parameters.AddWithValue("@identificador", identificador);
                                    cmd.CommandType = CommandType.Text;
                                    cmd.Connection = MySqlConnectionOnline;

                                    MySqlConnectionOnline.Open();
                                    cmd.ExecuteNonQuery();

                                    // Cerrar la conexión
                                    MySqlConnectionOnline.Close();

                                    MySqlCommand cmdNCF = new MySqlCommand();
                                    // 'envio anterior' marks a repeat reply, distinct from the
                                    // 'aumento' that moved the sequence.
                                    cmdNCF.CommandText = " insert into registros_ncf (identificador, estado) values (@identificador,'envio anterior') ";
                                    cmdNCF.Parameters.AddWithValue("@identificador", identificador);
                                    cmdNCF.CommandType = CommandType.Text;
                                    cmdNCF.Connection = MySqlConnectionLocal;


                                    MySqlConnectionLocal.Open();
                                    cmdNCF.ExecuteNonQuery();


                                    MySqlConnectionLocal.Close();
                                }
                            }
                            
                        }
                    }
                    catch (MySqlException ex)
                    {
                        Console.WriteLine("Error general: " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        // Manejar otros errores generales
                        Console.WriteLine("Error general: " + ex.Message);
                    }
                    
                }
                // 30000 ms is 30 seconds, shorter than the 40-second cancellation window, so a new
                // request is normally seen before it times out.
                await System.Threading.Tasks.Task.Delay(30000);
                System.Threading.Thread backupThread = new System.Threading.Thread(validarNCF);
                // Inicia el hilo
                backupThread.Start();
            }

        }

        private void timerValidadNCF()
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void barButtonItemHistorialNotaCredito_Click(object sender, EventArgs e)
        {
            if (MIHistorialNotaCredito == null)
            {
                MIHistorialNotaCredito = new HistorialNotaCredito();    
            }
            esconderVentanas();
            MIHistorialNotaCredito.cargar();
            MIHistorialNotaCredito.TopLevel = false;
            MIHistorialNotaCredito.Parent = panelFondo;
            MIHistorialNotaCredito.Show();


        }

        
    }
}
