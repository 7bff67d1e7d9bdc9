using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Almacenamiento = Rendara.Utils.AzureStorage.AzureStorage;

namespace Rendara.Utils.AzureStorage
{
    /// <summary>
    /// Blobs in the app's storage accounts. Each account is reached through its connection string
    /// in Cuentas; by default that is the local storage emulator (Azurite), or the setting
    /// ALMACEN_AZURE_STORAGE when given.
    /// </summary>
    public static class AzureStorage
    {
        public enum StorageAccount
        {
            ImagenesPRD
        }

        public static Dictionary<StorageAccount, string> Cuentas { get; } = new Dictionary<StorageAccount, string>
        {
            { StorageAccount.ImagenesPRD, Environment.GetEnvironmentVariable("ALMACEN_AZURE_STORAGE") ?? "UseDevelopmentStorage=true" }
        };

        /// <summary>
        /// Uploads the stream as blob nombre of the container, which is made when missing.
        /// </summary>
        public static async Task<bool> CargarBlob(StorageAccount cuenta, string contenedor, string nombre, Stream datos, string tipoContenido)
        {
            var referencia = Contenedor(cuenta, contenedor);
            await referencia.CreateIfNotExistsAsync();
            var blob = referencia.GetBlockBlobReference(nombre);
            blob.Properties.ContentType = tipoContenido;
            await blob.UploadFromStreamAsync(datos);
            return true;
        }

        /// <summary>
        /// The blob, or null when it does not exist.
        /// </summary>
        public static async Task<CloudBlockBlob> ObtenerBlob(StorageAccount cuenta, string contenedor, string nombre)
        {
            var blob = Contenedor(cuenta, contenedor).GetBlockBlobReference(nombre);
            return await blob.ExistsAsync() ? blob : null;
        }

        private static CloudBlobContainer Contenedor(StorageAccount cuenta, string contenedor)
        {
            return CloudStorageAccount.Parse(Cuentas[cuenta]).CreateCloudBlobClient().GetContainerReference(contenedor);
        }
    }
}

namespace Rendara.AzureStorage
{
    /// <summary>
    /// The photos of the documents, in the subscription's container of the ImagenesPRD account.
    /// </summary>
    public class StoreFileService : XamarinSqliteBase.IStoreFileService
    {
        /// <summary>False, and written to the log, when the upload fails.</summary>
        public async Task<bool> UploadImageToAzure(string aplicacion, string suscripcion, int dispositivo, string numeroDocumento, string ruta)
        {
            try
            {
                using (var imagen = File.OpenRead(ruta))
                {
                    return await Almacenamiento.CargarBlob(Almacenamiento.StorageAccount.ImagenesPRD, suscripcion.ToLower(), $"{aplicacion}/{dispositivo}/{numeroDocumento}.png", imagen, "image/png");
                }
            }
            catch (Exception ex)
            {
                XamarinLogBase.GlobalValues.LOG?.WriteLogErr(typeof(StoreFileService).ToString(), nameof(UploadImageToAzure), ex);
                return false;
            }
        }
    }

    /// <summary>Sends the app's database to the maker, to look into a fault.</summary>
    public class DiagnosticoService
    {
        /// <summary>
        /// Uploads the database file at ruta as "{aplicacion}/{dispositivo}/diagnostico/{momento}_{nombre}"
        /// in the subscription's container; false when that fails.
        /// </summary>
        public async Task<bool> EnviarDatosDiagnostico(string aplicacion, string nombre, string ruta, string suscripcion, int dispositivo)
        {
            try
            {
                // The rows still in the write-ahead log (-wal) are written into the file first, so
                // the copy holds what the app holds. The database stays open meanwhile, so the file
                // is read without locking it.
                await new SQLite.SQLiteAsyncConnection(ruta).ExecuteScalarAsync<int>("PRAGMA wal_checkpoint(FULL)");
                using (var datos = new FileStream(ruta, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    var blob = $"{aplicacion}/{dispositivo}/diagnostico/{DateTime.Now:yyyyMMddHHmmss}_{nombre}";
                    return await Almacenamiento.CargarBlob(Almacenamiento.StorageAccount.ImagenesPRD, suscripcion.ToLower(), blob, datos, "application/octet-stream");
                }
            }
            catch (Exception ex)
            {
                XamarinLogBase.GlobalValues.LOG?.WriteLogErr(typeof(DiagnosticoService).ToString(), nameof(EnviarDatosDiagnostico), ex);
                return false;
            }
        }
    }
}
