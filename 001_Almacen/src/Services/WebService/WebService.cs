/*
 * Declares WebService's base class and interface, and adds calls for uploading a CompraMaestro,
 * reading warehouses and creating, listing and deleting barcodes. Like the other part of the
 * class, each call hands GetServiceBaseV3 a lambda over the shared REST client.
 */
using Almacen.Models;
using Almacen.Models.Enumerados;
using Almacen.Services.ApiRest;
using Almacen.Services.UnidadMedida;
using Rendara.StandardLoginServiceBase;
using Rendara.XamarinDialogServiceBase;
using Rendara.XamarinLogBase;
using Rendara.XamarinNavigationServiceBase;
using Rendara.XamarinResources;
using Rendara.XamarinServiciosWebBase;
using Rendara.XamarinServiciosWebExtension;
using Rendara.XamarinServiciosWebExtensionBase;
using Rendara.XamarinSqlite;
using Rendara.XamarinSqliteBase;
using Plugin.DeviceInfo;
using SQLite;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Almacen.Services.WebService
{
	public partial class WebService : BaseWebService, IWebService
	{
		public async Task<List<string>> SubirAlbaranes(CompraMaestro compraMaestro)
		{
			return await GetServiceBaseV3(() => Instance?.SubirAlbaranes(compraMaestro));
		}

		public async Task<IEnumerable<Models.Almacen>> GetAlmacenes()
		{
			return await GetServiceBaseV3(() => Instance?.GetAlmacenes());
		}

		/// <summary>
		/// The barcode text and the product id go to the server exactly as given. Nothing is
		/// checked on this side.
		/// </summary>
		public async Task<CodigoBarras> SaveCodigoBarras(string codigoBarras, int idProducto)
		{
			return await GetServiceBaseV3(() => Instance?.SaveCodigoBarras(codigoBarras, idProducto));
		}

		public async Task<IEnumerable<CodigoBarras>> GetCodigosBarras()
		{
			return await GetServiceBaseV3(() => Instance?.GetCodigosBarras());
		}

		public async Task<bool> DeleteCodigoBarras(int id)
		{
			// The boolean comes from the server's response to deleting the barcode with this id,
			// after passing through the base wrapper.
			return await GetServiceBaseV3(() => Instance?.DeleteCodigoBarras(id));
		}
	}
}
