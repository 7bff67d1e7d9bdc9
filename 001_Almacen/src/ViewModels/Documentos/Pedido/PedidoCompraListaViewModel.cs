/*
 * Lists purchase orders stored in the local SQLite database and uploads them to a remote web
 * service. Adding an order first loads the user options from SQLite and goes ahead only when they
 * carry a document state. Uploading checks the connection and then handles each order in turn. It
 * attaches each detail's conversion variables, maps the order into a new entity with the adapter,
 * validates its required ids and sends it. Only orders the server returns with a nonzero Id are
 * deleted locally, together with their details and any details that have no order. The list is
 * then reloaded and one summary alert is shown.
 */
using Almacen.Adapter;
using Almacen.Models;
using Almacen.Resources;
using Almacen.Services.WebService;
using Rendara.XamarinViewModelsBase;
using Rendara.XamarinViewModelsExtendido;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace Almacen.ViewModels.Documentos.Pedido
{
	public class PedidoCompraListaViewModel : ViewModelLightListSqlite<PedidoCompra, PedidoCompraViewModel>
	{
		/// <summary>
		/// Resolved once in the constructor and used both for the connection check and for sending
		/// each order.
		/// </summary>
		private IWebService _webService;

		protected override String NombreDialogoPermisos { get { return String.Empty; } }
		protected override Int32? IdGrupoPermisoNubbix => GlobalValues.IdGrupoPermisos;
		protected override String CargandoMessage => AppResource.Cargando;

		#region Propiedades
		/// <summary>
		/// Holds the first user options row. AddItem reloads it whenever it or its document state
		/// is missing, so a later call tries again after an empty table.
		/// </summary>
		protected OpcionesUsuario OpcionesUsuario { get; set; }
		protected override Boolean LoadItemsWithChildren => true;
		public IAsyncCommand UploadPedidos { get; set; }
		#endregion


		#region Commands
		protected override void CreateCommands()
		{
			base.CreateCommands();
			UploadPedidos = new AsyncCommand(UploadPedidosExecute);
		}
		#endregion
		#region Constructores

		public PedidoCompraListaViewModel()
		{
			_webService = Locator.Instance.Resolve<IWebService>();
		}

		#endregion

		#region Metodos
		/// <summary>
		/// Exceptions from the load are caught and logged, and the code then falls through to the
		/// state check. A failed load therefore ends in the error alert instead of adding a line.
		/// </summary>
		protected override async void AddItem(Object obj)
		{
			try
			{
				if (OpcionesUsuario == null || OpcionesUsuario.EstadoDocumento == null)
				{
					var opcionesUsuarios = await SqliteService.GetItemsWithChildrenAsync<OpcionesUsuario>();
					OpcionesUsuario = opcionesUsuarios?.FirstOrDefault();
				}
			}
			catch (Exception ex)
			{
				GlobalValues.LOG.WriteLogErr(typeof(PedidoCompraListaViewModel).ToString(), nameof(AddLineaExecute), ex);
			}
			if (OpcionesUsuario != null && OpcionesUsuario.EstadoDocumento != null)
			   base.AddLineaExecute();
			else
				await _dialogService.ShowAlertAsync(AppResource.ErrorPedidoEstadoDocumento, AppResource.Error, AppResource.Aceptar);
		}
		protected async Task UploadPedidosExecute()
		{
			// With an empty list the user gets an error and is never asked to confirm.
			if(this.Items.Count == 0)
			{
				_dialogService.ShowError(AppResource.NoExistenPedidosParaSubir);
				return;
			}				
			if (await _dialogService.ConfirmationAction(AppResource.PreguntaSubirPedidos, AppResource.Alert))
			{
				try
				{
					this.InitOcupado();
					//Comprueba conexion
					if (await _webService.ComprobarConexion())
					{
						var adapterPedidoCompra = new AdapterPedidoCompra();
						List<Int32> pedidosCompraSubidos = new List<Int32>();
						
						// Taken before the loop and compared with the uploaded ids at the end. For
						// example, 3 orders with 2 accepted gives 3 != 2 and the failure alert.
						var numPedidosCompraABorrar = this.Items.Count;
						bool errorValidacion = false;
						//Por cada pedido cargo las variables de conversion de los detalles
						foreach (var pedidoCompra in this.Items)
						{
							foreach (var detalle in pedidoCompra.PedidosCompraDetalle)
							{
								// Conversion variables are read fresh from SQLite for each detail
								// and replace what the detail held. A read error yields an empty
								// collection instead of an exception.
								detalle.PedidoCompraDetallesVariableValorConversiones = await GetVariablesConversionDetalle(detalle);
							}


							PedidoCompra PedidoCompraToNubbix = new PedidoCompra();
							PedidoCompra pedidoCompraResult = new PedidoCompra();
							await adapterPedidoCompra.FillEntidadToNubbix(pedidoCompra, PedidoCompraToNubbix);
							// A failed validation skips the send but the loop continues, so other
							// orders can still upload. The flag only chooses which error message
							// is shown.
							if (ValidatePedidoToNubbix(PedidoCompraToNubbix))
							{
								pedidoCompraResult = await _webService.SendPedidoCompra(PedidoCompraToNubbix);
								//Si el pedido devuelto por el servidor es nulo o su Id es 0 la subida ha fallado
								if (pedidoCompraResult != null && pedidoCompraResult.Id != 0)
								{
									// Records the local Id, not the server's, because the deletes
									// below filter local rows.
									pedidosCompraSubidos.Add((Int32)pedidoCompra.Id);
								}
							}
							else
							{
								errorValidacion = true;
							}
						}
						//Borrar pedidos Subidos					
						await SqliteService.DeleteItemsAsync<PedidoCompraDetalle>(w => pedidosCompraSubidos.Contains(w.IdPedidoCompra));
						await SqliteService.DeleteItemsAsync<PedidoCompra>(w => pedidosCompraSubidos.Contains(w.Id));

						//Borrado de pedidos que por alguna razon existan detalles sin pedido
						await DeletePedidosNull();

						// Reloads so the list shows only the orders still stored locally.
						await this.LoadItems();

						//Mostrar mensaje final avisando si la subida ha ido bien o no 
						if (numPedidosCompraABorrar != pedidosCompraSubidos.Count)
						{
							// If any order failed validation, the validation message is shown even
							// when other orders failed on the server.
							var msg = errorValidacion ? AppResource.ErrorValidacionPedido :
								AppResource.ErrorNoHanSubidoTodosLosPedidosCompra;
							await _dialogService.ShowAlertAsync(msg, AppResource.Error, AppResource.Aceptar);
						}
						else
						{
							await _dialogService.ShowAlertAsync(AppResource.HanSubidoTodosLosPedidosCompra, AppResource.OkLabel, AppResource.Aceptar);
						}
					}
					else
					{
						await _dialogService.ShowAlertAsync(AppResource.OfflineUploadItemsMsg, AppResource.OfflineLoginTitle, AppResource.Aceptar);

						GlobalValues.LOG.WriteLogErr(typeof(PedidoCompraListaViewModel).ToString(), nameof(UploadPedidosExecute), new Exception(AppResource.OfflineLoginTitle));
					}
				}
				catch (Exception ex)
				{
					// Any exception, including one from sending a single order, stops the loop and
					// skips the local deletes, so orders already sent remain in SQLite.
					GlobalValues.LOG.WriteLogErr(typeof(PedidoCompraListaViewModel).ToString(), nameof(UploadPedidosExecute), ex);
					await _dialogService.ShowAlertAsync(AppResource.ErrorNoHanSubidoTodosLosPedidosCompra, AppResource.Error, AppResource.Aceptar);
				}
				finally
				{
					// Busy state is cleared on every path once the user has confirmed.
					this.FinishOcupado();
				}
			}
		}
		private async Task DeletePedidosNull()
		{
			try
			{
				var pedidoCompraDetalles = await SqliteService.GetItemsAsync<PedidoCompraDetalle>();
				// Detail rows with a positive Id but IdPedidoCompra 0 belong to no order and are
				// removed on each upload.
				var pedidoCompraDetallesFiltered = pedidoCompraDetalles?.Where(o => o.Id > 0 && o.IdPedidoCompra == 0);
				if (pedidoCompraDetallesFiltered != null && pedidoCompraDetallesFiltered.Count() > 0)
				{
					await SqliteService.DeleteItemsAsync(pedidoCompraDetallesFiltered, false);
				}
			}
			catch (Exception ex)
			{
				GlobalValues.LOG.WriteLogErr(typeof(PedidoCompraListaViewModel).ToString(), nameof(DeletePedidosNull), ex);
			}
		}
		protected override List<PedidoCompra> SearchItems(List<PedidoCompra> itemsToSearch)
		{
			// Matches when the account name contains the search text or the document number equals
			// it, both trimmed and upper-cased. For example, " acme" matches the name "ACME Ltd".
			itemsToSearch = itemsToSearch.FindAll(a => a.Cuenta.Nombre.ToString().ToUpper().Trim().Contains(SearchText.ToUpper().Trim())
					|| a.NumeroDocumento.ToString().ToUpper().Trim() == SearchText.ToUpper().Trim());
			return itemsToSearch;
		}
		/// <summary>
		/// Returns false if any header id is 0, if the detail list is null or empty, or if any
		/// detail has a 0 warehouse, product, person, tax type or unit id.
		/// </summary>
		private bool ValidatePedidoToNubbix(PedidoCompra pedidoCompraToNubbix)
		{
			if (pedidoCompraToNubbix.IdCompraSerie == 0 || pedidoCompraToNubbix.IdCuenta == 0
				|| pedidoCompraToNubbix.IdPersona == 0 || pedidoCompraToNubbix.IdEstadoPedidoCompra == 0)
				return false;
			if (pedidoCompraToNubbix.PedidosCompraDetalle == null || !pedidoCompraToNubbix.PedidosCompraDetalle.Any()
				|| pedidoCompraToNubbix.PedidosCompraDetalle.Any(o => o.IdAlmacen == 0 || o.IdProductoServicio == 0 ||
					o.IdPersona == 0 || o.IdTipoImpuesto == 0 || o.IdUnidadMedida == 0))
				return false;
			return true;
		}
		private async Task<ObservableCollection<PedidoCompraDetalleVariableValorConversion>> GetVariablesConversionDetalle(PedidoCompraDetalle pedidoCompraDetalle)
		{
			try
			{
				var listVariablesConversionDetalles = await SqliteService.GetItemsWithChildrenAsync<PedidoCompraDetalleVariableValorConversion>(w => w.IdPedidoCompraDetalle == pedidoCompraDetalle.Id, true);
				return new ObservableCollection<PedidoCompraDetalleVariableValorConversion>(listVariablesConversionDetalles);
			}
			catch (Exception ex)
			{
				GlobalValues.LOG.WriteLogErr(typeof(PedidoCompraListaViewModel).ToString(), nameof(GetVariablesConversionDetalle), ex);
				return new ObservableCollection<PedidoCompraDetalleVariableValorConversion>();
			}
		}
		#endregion
	}
}
