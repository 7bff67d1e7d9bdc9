/*
 * Builds the main window's state when the form loads and closes the form after a period without
 * mouse movement. cargarVentana reads the privilegios rows for the employee in
 * FuncionesPropias.IDusuaruio and the table's column names, and uses them to reveal matching
 * buttons. It then starts background threads, sets overdue rows of historialabonoscuentaporpagar
 * to 'Endorsado' and loads printer settings. Next it sets tab and menu visibility from
 * FuncionesPropias flags, and PrivilegiosAdmin then grants extra items to user "1". It also makes
 * sure a usuarios row with id 0 and an itbis 'Exento' row exist. A timer counts ticks, and
 * MouseMove handlers registered recursively on every control reset that count to zero.
 */
#define DEBUG

using MySqlConnector;
using System.Data;
using System.Diagnostics;
using System.Text.Json;

namespace Almacen;

public partial class Principal2 : Form
{
    /// <summary>
    /// Called from Principal2_Load on the UI thread. Its steps share one conexion: each adapter
    /// opens and closes the connection itself inside Fill, while each MySqlCommand opens and closes
    /// it explicitly around its own call.
    /// </summary>
    public void cargarVentana()
	{
		tabControl1.ItemSize = new Size(70, 50);
		MySqlConnection conexion = new MySqlConnection(ConexionDB.obtenerConexion());
		// The query is parameterised by the employee id. Below, only the number of rows it returns
		// is used: the button pass runs once for each row.
		var adapter = new MySqlDataAdapter("select * from privilegios where idEmpleado =  @idEmpleado", conexion);
		adapter.SelectCommand.Parameters.AddWithValue("@idEmpleado", FuncionesPropias.IDusuaruio);
		var sourceTable = new DataTable();
		adapter.Fill(sourceTable);

		// SHOW COLUMNS returns one row per column of privilegios, with the column name in the
		// first field. Button names are matched against those names.
		var column = new MySqlDataAdapter("SHOW COLUMNS FROM privilegios", conexion);
		DataTable mydata12 = new DataTable();
		column.Fill(mydata12);

		// With no privilegios row for the employee, this pass never runs and no button is
		// revealed. Only buttons two levels below a top-level Panel (the panel, a child container,
		// then the button) are examined. For example, "btnVentas" becomes "Ventas" after Replace,
		// which removes every "btn" in the name, and is shown if a column is named "Ventas". The
		// match is case-sensitive, and this pass never hides a button.
		for (int row = 0; row < sourceTable.Rows.Count; row++)
		{
			foreach (Control ctrl in Controls)
			{
				if (ctrl is Panel)
				{
					string Namef = ctrl.Name;
					foreach (Control c in ((Panel)ctrl).Controls)
					{
						foreach (Control c2 in c.Controls)
						{
							if (c2 is Button)
							{
								for (int ss = 0; ss < mydata12.Rows.Count; ss++)
								{
									if (c2.Name.ToString().Trim().Replace("btn", "") == mydata12.Rows[ss][0].ToString().Trim())
									{
										c2.Visible = true;
									}
								}
							}
						}
					}
				}
			}
		}

		// These workers start only when InicioSecc.almacenPrincipal is set, and each one runs on
		// its own thread. The catch blocks only see exceptions raised while a thread is created or
		// started, not those thrown later inside validarNCF or the other worker methods.
		if (InicioSecc.almacenPrincipal)
		{
			try
			{
				Thread thread = new Thread(validarNCF);
				thread.Start();
			}
			catch (MySqlException ex)
			{
				Console.WriteLine("Error de MySQL: " + ex.Message);
			}
			catch (Exception ex2)
			{
				Console.WriteLine("Error general: " + ex2.Message);
			}

			try
			{
				Thread thread = new Thread(notificacionPago);
				thread.Start();

				thread = new Thread(notificacionesPreventa);
				thread.Start();
			}
			catch (MySqlException ex)
			{
				Console.WriteLine("Error de MySQL: " + ex.Message);
			}
			catch (Exception ex2)
			{
				Console.WriteLine("Error general: " + ex2.Message);
			}

			if (InicioSecc.almacenPrincipal)
			{
				Thread thread = new Thread(ActualizarSolicitudesOnline);
				thread.Start();

            }
		}

		if (ConexionDB.obtenerConexionOnline() != "")
		{

        }

        Console.WriteLine("Esperando cambios en la tabla factura_online...");
        TimerBackUp.Start();
		EsconderPanel();
		panelFacturar.Visible = true;
		try
		{
			// A row qualifies when estado differs from 'Endorsado' and fechaEndorse is at or
			// before the server's current time. A NULL in either column makes its comparison
			// unknown, so that row is left out. If this select fails, the empty outer catch skips
			// the whole step and loading continues.
			MySqlDataAdapter dataAdapter = new MySqlDataAdapter("select * from historialabonoscuentaporpagar where  estado <> 'Endorsado'    and   now() >=   fechaEndorse ", conexion);
			DataSet dataSet = new DataSet();
			dataAdapter.Fill(dataSet);
			int num2 = 0;
			for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
			{
				try
				{
					MySqlCommand mySqlCommand = new MySqlCommand();
					mySqlCommand.CommandText = "UPDATE historialabonoscuentaporpagar set Estado = 'Endorsado' where id =  @id";
					mySqlCommand.Parameters.AddWithValue("@id", dataSet.Tables[0].Rows[i]["id"].ToString());
					mySqlCommand.CommandType = CommandType.Text;
					mySqlCommand.Connection = conexion;
					conexion.Open();
					mySqlCommand.ExecuteNonQuery();
					conexion.Close();
					// num2 counts only the iterations that reach the end of the try block, so a
					// count of zero shows no summary message.
					num2++;
				}
				catch
				{
					MessageBox.Show("Debe selecionar una factura");
				}
			}

			if (num2 > 0)
			{
				MessageBox.Show("Se endorsaron " + num2 + " facturas");
			}
		}
		catch
		{
		}

		// When the saved Matricial setting reads back empty, cargarImpresoras runs. Otherwise the
		// four saved printer names are copied into ConfigurarImpresora's static fields.
		if (FuncionesPropias.LeerConfiguracion<string>("Matricial") == "")
		{
			cargarImpresoras();
		}
		else
		{
			ConfigurarImpresora.Matricial = FuncionesPropias.LeerConfiguracion<string>("Matricial");
			ConfigurarImpresora.PtoVta = FuncionesPropias.LeerConfiguracion<string>("PtoVta");
			ConfigurarImpresora.Laser = FuncionesPropias.LeerConfiguracion<string>("Laser");
			ConfigurarImpresora.PDF = FuncionesPropias.LeerConfiguracion<string>("PDF");
		}

		// Each tab below is set both ways from its own flag, so it ends up matching that flag
		// whatever its earlier state.
		if (FuncionesPropias.PrivilegiosPrivilegios)
		{
			Privilegios.Visible = true;
		}
		else
		{
			Privilegios.Visible = false;
		}

		if (FuncionesPropias.VerCaja)
		{
			TabFacturar.Visible = true;
		}
		else
		{
			TabFacturar.Visible = false;
		}

		if (FuncionesPropias.VerConfiguracion)
		{
			TabConfig.Visible = true;
		}
		else
		{
			TabConfig.Visible = false;
		}

		if (FuncionesPropias.VerHistoriales)
		{
			TabHistorial.Visible = true;
		}
		else
		{
			TabHistorial.Visible = false;
		}

		if (FuncionesPropias.VerDesembolso)
		{
			TabDesembolso.Visible = true;
		}
		else
		{
			TabDesembolso.Visible = false;
		}

		if (FuncionesPropias.VerAnulacion)
		{
			TabAnulacion.Visible = true;
		}
		else
		{
			TabAnulacion.Visible = false;
		}

		if (FuncionesPropias.VerInform)
		{
			TabInforme.Visible = true;
		}
		else
		{
			TabInforme.Visible = false;
		}

		if (FuncionesPropias.VerInventario)
		{
			TabInventario.Visible = true;
		}
		else
		{
			TabInventario.Visible = false;
		}

		if (FuncionesPropias.VerProveedores)
		{
			TabProveedores.Visible = true;
		}
		else
		{
			TabProveedores.Visible = false;
		}

		if (FuncionesPropias.VerEmpleado)
		{
			TabEmpleados.Visible = true;
		}
		else
		{
			TabEmpleados.Visible = false;
		}

		if (FuncionesPropias.VerCliente)
		{
			TabClientes.Visible = true;
		}
		else
		{
			TabClientes.Visible = false;
		}

		if (FuncionesPropias.VerFactura)
		{
			TabFacturas.Visible = true;
		}
		else
		{
			TabFacturas.Visible = false;
		}

		TabFacturar.TabIndex = 0;
		TabFacturas.TabIndex = 1;
		// The next three items are only ever turned on; with the flag false, an item keeps
		// whatever visibility it already had. SolicitudCredito is driven by the same
		// PrivilegiosVentasVendedores flag as VentasVendedores.
		if (FuncionesPropias.PrivilegiosFacturaOnline)
		{
			btnFacturaOnline.Visible = true;
		}
		if (FuncionesPropias.PrivilegiosVentasVendedores)
		{
			VentasVendedores.Visible = true;
		}
		if (FuncionesPropias.PrivilegiosVentasVendedores)
		{
			SolicitudCredito.Visible = true;
		}
		// preventas and btnPagosOnline are each shown by their own flag; a user with both flags
		// gets both buttons from this block.
		if (FuncionesPropias.Privilegiospreventas)
		{
			preventas.Visible = true;
		}
		if (FuncionesPropias.PrivilegiosbtnPagosOnline)
		{
			btnPagosOnline.Visible = true;
		}
		// Hiding btnConduce here is not final, because PrivilegiosAdmin can show it again for user
		// "1".
		if (FuncionesPropias.PrivilegioConduce)
		{
			btnConduce.Visible = true;
		}
		else
		{
			btnConduce.Visible = false;
		}

		if (FuncionesPropias.VerAlertas)
		{
		}
		else
		{
		}

		// From here, each menu item is shown or hidden by its own flag, with four exceptions.
		// barButtonBuscar, barButtonItemActualizarEmpleado, barButtonActualizarInventario and
		// barButtonItemcalcularprestaciones are only hidden when their flag is false; otherwise
		// they are left unchanged.
		if (FuncionesPropias.PrivilegiosVenderCaja)
		{
			barButtonVender.Visible = true;
		}
		else
		{
			barButtonVender.Visible = false;
		}
		if (FuncionesPropias.Privilegioscuadrar)
		{
			barButtonCuadrar.Visible = true;
		}
		else
		{
			barButtonCuadrar.Visible = false;
		}

		if (FuncionesPropias.cotizacion)
		{
			barButtonCotizacion.Visible = true;
		}
		else
		{
			barButtonCotizacion.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosverFactura)
		{
			a.Visible = true;
		}
		else
		{
			a.Visible = false;
		}
		if (FuncionesPropias.PrivilegiosfacturaCompra)
		{
			barButtonItemFactCompra.Visible = true;
		}
		else
		{
			barButtonItemFactCompra.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosHacerReciboIngreso)
		{
			barButtonItemEstadoCuenta.Visible = true;
		}
		else
		{
			barButtonItemEstadoCuenta.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosHacerReciboEgreso)
		{
			barButtonItemCuentaPagar.Visible = true;
		}
		else
		{
			barButtonItemCuentaPagar.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosHistorialCuentaPorPagar)
		{
			barButtonItemHisCuentaPagar.Visible = true;
		}
		else
		{
			barButtonItemHisCuentaPagar.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosFacturaFormales)
		{
			barButtonItemFactFormales.Visible = true;
		}
		else
		{
			barButtonItemFactFormales.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosHistorialCuentasCobrar)
		{
			barButtonItemHistorialCuentasPorCobrar.Visible = true;
		}
		else
		{
			barButtonItemHistorialCuentasPorCobrar.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosHistorialFacturaCompra)
		{
			barButtonItemHistorialFactCompra.Visible = true;
		}
		else
		{
			barButtonItemHistorialFactCompra.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosHistorialIngresos)
		{
			barButtonItemHistorialIngresos.Visible = true;
		}
		else
		{
			barButtonItemHistorialIngresos.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosHistorialEgreso)
		{
			barButtonItemHistorialEgreso.Visible = true;
		}
		else
		{
			barButtonItemHistorialEgreso.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosAgregarUsuario)
		{
			ButtonAgregarUsuario.Visible = true;
		}
		else
		{
			ButtonAgregarUsuario.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosBuscarModificarUsurio)
		{
		}
		else
		{
			barButtonBuscar.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosAgregarEmpleado)
		{
			barButtonItemCrearEmpleado.Visible = true;
		}
		else
		{
			barButtonItemCrearEmpleado.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosVerEmpleado)
		{
		}
		else
		{
			barButtonItemActualizarEmpleado.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosAgregarProvedor)
		{
			barButtonItemAgregarProveder.Visible = true;
		}
		else
		{
			barButtonItemAgregarProveder.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosVerProvedores)
		{
			barButtonItemVerProvedores.Visible = true;
		}
		else
		{
			barButtonItemVerProvedores.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosVerInventario)
		{
			barButtonItemVerInventario.Visible = true;
		}
		else
		{
			barButtonItemVerInventario.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosAgregarInventario)
		{
			barButtonAgregarInventario.Visible = true;
		}
		else
		{
			barButtonAgregarInventario.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosActuralizarInventario)
		{
		}
		else
		{
			barButtonActualizarInventario.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosAjusteProducto)
		{
			barButtonItemAjustasProducto.Visible = true;
		}
		else
		{
			barButtonItemAjustasProducto.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosInformeGeneral)
		{
		}
		else
		{
		}

		if (FuncionesPropias.PrivilegiosReportedePagos)
		{
			buttInformePagos.Visible = true;
		}
		else
		{
			buttInformePagos.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosReporteFacturas)
		{
			barButtonItemReporteFacturas.Visible = true;
		}
		else
		{
			barButtonItemReporteFacturas.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosReporteFacturaCompra)
		{
			barButtonRepFacComp.Visible = true;
		}
		else
		{
			barButtonRepFacComp.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosReportePagosFacturaCompra)
		{
			barButtonItemRepPagFactComp.Visible = true;
		}
		else
		{
			barButtonItemRepPagFactComp.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosHacerDesembolso)
		{
			barButtonItemGastosmenores.Visible = true;
		}
		else
		{
			barButtonItemGastosmenores.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosReporteDesembolso)
		{
			barButtonItemRepDesembolso.Visible = true;
		}
		else
		{
			barButtonItemRepDesembolso.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosVerReporteFactura)
		{
			b.Visible = true;
		}
		else
		{
			b.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosNotaCredito)
		{
			barButtonItemNotaCredito.Visible = true;
		}
		else
		{
			barButtonItemNotaCredito.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosDEBITODEBOLUCION)
		{
			barButtonItem2.Visible = true;
		}
		else
		{
			barButtonItem2.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosNomina)
		{
			barButtonItemNomina.Visible = true;
		}
		else
		{
			barButtonItemNomina.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosCalcularPrestaciones)
		{
		}
		else
		{
			barButtonItemcalcularprestaciones.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosHistorialNotaCredito)
		{
			barButtonItemHistorialNotaCredito.Visible = true;
		}
		else
		{
			barButtonItemHistorialNotaCredito.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosHistorialDebitoDevolucion)
		{
			barButtonItemHistorialDebitoODevolucion.Visible = true;
		}
		else
		{
			barButtonItemHistorialDebitoODevolucion.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosHistDocumentCancelado)
		{
			barButtonItemHistDocumentCancelado.Visible = true;
		}
		else
		{
			barButtonItemHistDocumentCancelado.Visible = false;
		}

		if (FuncionesPropias.PrivilegiosCobrar)
		{
			barButtonItemCobrar.Visible = true;
		}
		else
		{
			barButtonItemCobrar.Visible = false;
		}

		if (FuncionesPropias.SubirFacturaOnline)
		{
			SubirFacturaOnline.Visible = true;
		}
		else
		{
			SubirFacturaOnline.Visible = false;
		}

		if (FuncionesPropias.SubirEmpleado)
		{
			SubirEmpleado.Visible = true;
		}
		else
		{
			SubirEmpleado.Visible = false;
		}

		if (FuncionesPropias.SubirOnlineArticulo)
		{
			SubirOnlineArticulo.Visible = true;
		}
		else
		{
			SubirOnlineArticulo.Visible = false;
		}

		if (FuncionesPropias.SubirOnlineCliente)
		{
			SubirOnlineCliente.Visible = true;
		}
		else
		{
			SubirOnlineCliente.Visible = false;
		}
		// This call must come after the flag blocks. PrivilegiosAdmin only ever makes items
		// visible, so running it last lets it re-show items the flags above may have hidden, such
		// as Privilegios or barButtonItemReporteFacturas.
		PrivilegiosAdmin();
		MySqlCommand mySqlCommand2 = new MySqlCommand();
		DataSet dataSet2 = new DataSet();
		// The check runs on every load, so the 'Contado' row with id 0 is inserted only when the
		// table lacks it.
		MySqlDataAdapter mySqlDataAdapter2 = new MySqlDataAdapter("SELECT * FROM usuarios WHERE id = 0", conexion);
		mySqlDataAdapter2.Fill(dataSet2);
		if (!(dataSet2.Tables[0].Rows.Count > 0))
		{
			mySqlCommand2 = new MySqlCommand();
			// In MySQL's default mode an explicit 0 in an AUTO_INCREMENT column is replaced by the
			// next value; the following update moves the row just inserted, whatever id it got,
			// to 0.
			mySqlCommand2.CommandText = "INSERT INTO usuarios (Nombre,id) values ('Contado',0)";
			mySqlCommand2.CommandType = CommandType.Text;
			mySqlCommand2.Connection = conexion;
			conexion.Open();
			mySqlCommand2.ExecuteNonQuery();
			// LastInsertedId holds the id the server assigned to this insert. The update below
			// uses it to find the row and move it to id 0.
			long idInsertado = mySqlCommand2.LastInsertedId;
			conexion.Close();
			mySqlCommand2 = new MySqlCommand();
			mySqlCommand2.CommandText = "UPDATE usuarios SET id = 0 WHERE id  = @idInsertado";
			mySqlCommand2.Parameters.AddWithValue("@idInsertado", idInsertado);
			mySqlCommand2.CommandType = CommandType.Text;
			mySqlCommand2.Connection = conexion;
			conexion.Open();
			mySqlCommand2.ExecuteNonQuery();
			conexion.Close();
		}
		mySqlCommand2 = new MySqlCommand();
		dataSet2 = new DataSet();
		// The same check-then-insert pattern applies to an itbis row in group 'Exento' with itbis
		// 0. If one or more such rows already exist, nothing is added.
		mySqlDataAdapter2 = new MySqlDataAdapter("SELECT * FROM itbis WHERE grupo = 'Exento'", conexion);
		mySqlDataAdapter2.Fill(dataSet2);
		if (!(dataSet2.Tables[0].Rows.Count > 0))
		{
			mySqlCommand2 = new MySqlCommand();
			mySqlCommand2.CommandText = "INSERT INTO itbis (itbis,grupo) values (0,'Exento')";
			mySqlCommand2.CommandType = CommandType.Text;
			mySqlCommand2.Connection = conexion;
			conexion.Open();
			mySqlCommand2.ExecuteNonQuery();
			conexion.Close();
		}
		// cargarConfiguracion runs only when InicioSecc.estado is true.
		if (InicioSecc.estado)
		{
			cargarConfiguracion();
		}
		// consultasOnline starts on every load, unlike the workers above, which depend on
		// InicioSecc.almacenPrincipal.
		Thread thread4 = new Thread(consultasOnline);
		thread4.Start();

		tabControlDebitoODevolucion.Show();
    }

	/// <summary>
	/// Every check but one compares FuncionesPropias.IDusuaruio with the exact string "1", so only
	/// that id gains these items, and nothing here hides an item. The exception is
	/// barButtonItemAnularFactura, which is also shown to any user with VerAnulacion.
	/// </summary>
	private void PrivilegiosAdmin()
	{
        if (FuncionesPropias.IDusuaruio == "1")
        {
            CopiaSeguridad.Visible = true;
        }

        //Enviar Condurces
        if (FuncionesPropias.IDusuaruio == "1")
		{
			btnConduce.Visible = true;
		}

		//Enviar Resumen General
		if (FuncionesPropias.IDusuaruio == "1")
		{
			barButtonItemInformeGeneral.Visible = true;
		}


		//Enviar Resumen Diario Factura
		if (FuncionesPropias.IDusuaruio == "1")
        {
			barButtonItemReporteFacturas.Visible = true;
		}


        if (FuncionesPropias.IDusuaruio == "1")
		{
			InformeEgreso.Visible = true;
		}


		if (FuncionesPropias.IDusuaruio == "1")
		{
			ReporteVetaArticulo.Visible = true;
		}


		//Reporte ventas
		if (FuncionesPropias.IDusuaruio == "1")
		{
			ReporteVentas.Visible = true;
		}


		if (FuncionesPropias.IDusuaruio == "1")
		{
			barButInformeBancario.Visible = true;
		}

		
		//Facturacion online
		if (FuncionesPropias.IDusuaruio == "1")
		{
			btnFacturaOnline.Visible = true;
		}

		if (FuncionesPropias.IDusuaruio == "1")
		{
			VentasVendedores.Visible = true;
		}

		//Pago online
		if (FuncionesPropias.IDusuaruio == "1")
		{
			btnPagosOnline.Visible = true;
		}

		//Preventas
		if (FuncionesPropias.IDusuaruio == "1")
		{
			preventas.Visible = true;
		}

		//Credito online
		if (FuncionesPropias.IDusuaruio == "1")
		{
			SolicitudCredito.Visible = true;
		}

		//Subir empleado online
		if (FuncionesPropias.IDusuaruio == "1")
		{
			SubirEmpleado.Visible = true;
		}

		//Lista empleado
		if (FuncionesPropias.IDusuaruio == "1")
		{
			ListaEmpleados.Visible = true;
		}

		//Lista proveedores
		if (FuncionesPropias.IDusuaruio == "1")
		{
			btnProveedores.Visible = true;
		}

		//Subir Articulo online
		if (FuncionesPropias.IDusuaruio == "1")
		{
			SubirOnlineArticulo.Visible = true;
			SubirOnlineCliente.Visible = true;
			ListaClientes.Visible = true;
		}

		//Historial cotizacion
		if (FuncionesPropias.IDusuaruio == "1")
		{
			historialCotizacionButton.Visible = true;
		}

		//Historial Ventas Vendedores
		if (FuncionesPropias.IDusuaruio == "1")
		{
			hitorialVentasVendedores.Visible = true;
		}

		//Historial Conduce
		if (FuncionesPropias.IDusuaruio == "1")
		{
			historialConduce.Visible = true;
		}

		//registro de actividad
		if (FuncionesPropias.IDusuaruio == "1")
		{
			btnRegistroActividad.Visible = true;
		}


		if (FuncionesPropias.IDusuaruio == "1")
		{
			CongGeneral.Visible = true;
		}

		if (FuncionesPropias.IDusuaruio == "1")
		{
			Privilegios.Visible = true;
		}

		if (FuncionesPropias.IDusuaruio == "1")
		{
			ConfNCF.Visible = true;
		}

		if (FuncionesPropias.IDusuaruio == "1")
		{
			ConfImpresora.Visible = true;
		}

		if (FuncionesPropias.IDusuaruio == "1")
		{
			configTBIS.Visible = true;
		}

		if (FuncionesPropias.IDusuaruio == "1")
		{
			FormatosCompra.Visible = true;
		}

		if (FuncionesPropias.IDusuaruio == "1")
		{
			CopiaSeguridad.Visible = true;
		}

		if (FuncionesPropias.IDusuaruio == "1")
		{
			configActualizar.Visible = true;
		}

		if (FuncionesPropias.IDusuaruio == "1")
		{
			barButtonItemAnularFactura.Visible = true;
		}

		if (FuncionesPropias.VerAnulacion)
		{
			barButtonItemAnularFactura.Visible = true;
		}

		if (FuncionesPropias.IDusuaruio == "1")
		{
			SubirFacturaOnline.Visible = true;
		}
	}

	/// <summary>
	/// All window setup runs in this Load handler, so it completes before the form is first
	/// displayed.
	/// </summary>
	private void Principal2_Load(object sender, EventArgs e)
	{
		cargarVentana();
    }

	/// <summary>
	/// The count is in ticks, so the real timeout is maxInactivity times the timer's interval. For
	/// example, with maxInactivity 5 and no mouse movement, the fifth tick brings inactivityTime to
	/// 5 and closes the form, which raises FormClosing. The Debug.WriteLine calls here and in
	/// ResetInactivity are compiled in because DEBUG is defined at the top of this file.
	/// </summary>
	private void InactivityTimer_Tick(object sender, EventArgs e)
	{
        Debug.WriteLine("inactivityTime " + inactivityTime.ToString() + " maxInactivity " + maxInactivity.ToString());
        inactivityTime++;
		if (inactivityTime >= maxInactivity)
		{
			Close();
		}
	}

	/// <summary>
	/// This handler is attached to MouseMove on every registered control, so pointer movement over
	/// any of them restarts the count from zero.
	/// </summary>
	private void ResetInactivity(object sender, EventArgs e)
	{
        Debug.WriteLine("aqui");
        inactivityTime = 0;
	}

	/// <summary>
	/// Subscribes the control and, recursively, all its descendants. Also subscribing ControlAdded
	/// means controls added later are hooked as they arrive. Calling this twice on the same control
	/// adds each handler twice, and each unregister call removes one copy.
	/// </summary>
	private void RegisterMouseMoveForAllControls(Control control)
	{
		control.MouseMove += ResetInactivity;
		control.ControlAdded += Control_ControlAdded;

		foreach (Control childControl in control.Controls)
		{
			RegisterMouseMoveForAllControls(childControl);
		}
	}

	/// <summary>
	/// Runs whenever a control is added to any hooked control, and hooks the new control together
	/// with its existing children.
	/// </summary>
	private void Control_ControlAdded(object sender, ControlEventArgs e)
	{
		// Registrar el evento MouseMove para el nuevo control agregado.
		RegisterMouseMoveForAllControls(e.Control);
	}


	/// <summary>
	/// Mirrors RegisterMouseMoveForAllControls over the same tree. Removing a handler that was
	/// never added has no effect.
	/// </summary>
	private void UnregisterMouseMoveForAllControls(Control control)
	{
		control.MouseMove -= ResetInactivity;
		control.ControlAdded -= Control_ControlAdded;

		foreach (Control childControl in control.Controls)
		{
			UnregisterMouseMoveForAllControls(childControl);
		}
	}


	/// <summary>
	/// LiberarRecursos runs on every close, including a close triggered by the inactivity timer.
	/// </summary>
	private void Principal2_FormClosing(object sender, FormClosingEventArgs e)
	{
		LiberarRecursos();
	}
}
