/*
 * Creates the app's SQLite tables, one per model type, on the shared SqlCon connection while
 * holding the base class's async lock, then switches the connection to write-ahead logging. Tables
 * are created one after another in a fixed order. sqlite-net's CreateTableAsync only creates a
 * table when it is missing, so running this against an existing database keeps the tables it
 * already has.
 */
using Almacen.Models;
using Rendara.XamarinSqlite;
using Rendara.XamarinSqliteBase;
using SQLite;
using System;
using System.Threading.Tasks;

namespace Almacen.Services.SqliteCreatorService
{
	public class SqliteDatabaseCreatorServiceApp : SqliteDatabaseCreatorService, ISqliteDatabaseCreatorService
	{
		public override async Task CreateDatabaseAsync()
		{
			// Holding the lock for the whole method stops two calls from creating tables or
			// changing the journal mode at the same time. Disposing the using block releases the
			// lock, even when an exception escapes.
			using (await Mutex.LockAsync().ConfigureAwait(false))
			{
				// The first failure stops the remaining tables from being created and is
				// written to the log. Write-ahead logging is still enabled afterwards.
				try
				{
					// Each await finishes before the next table starts, so when one fails, every
					// table listed above it already exists.
					await SqlCon.CreateTableAsync<Credenciales>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<Persona>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<Models.Almacen>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<Serie>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<OpcionesUsuario>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<FamiliaProducto>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<GrupoProducto>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<UnidadesMedida>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<Articulo>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<ProductoServicio2N>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<CodigoBarras>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<Proveedor>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<EntradaMaestro>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<EntradaDetalle>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<EstadoDocumento>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<TipoImpuesto>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<CompraMaestro>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<CompraDetalle>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<InventarioSesion>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<InventarioSesionDetalle>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<Models.Log>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<PedidoCompra>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<PedidoCompraDetalle>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<AlmacenProducto>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<AlmacenProductoServicio2N>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<UnidadMedidaConversion>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<PedidoCompraDetalleVariableValorConversion>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<CompraDetalleVariableValorConversion>().ConfigureAwait(false);
					await SqlCon.CreateTableAsync<VariableValorConversion>().ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					// The log source is the full type name plus the method name. The exception is
					// not rethrown, so callers see the task complete normally.
					GlobalValues.LOG.WriteLogErr(typeof(SqliteDatabaseCreatorServiceApp).ToString(), nameof(CreateDatabaseAsync), ex);
				}
				// This call sits outside the try, so a failure here is neither caught nor logged
				// and reaches the caller, while the lock is still held.
				await SqlCon.EnableWriteAheadLoggingAsync();
			}
		}
	}
}
