using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;

namespace Rendara.AzureStorage
{
    /// <summary>
    /// Blobs in the app's storage accounts. Each account is reached through its connection string
    /// in Cuentas; by default that is the local storage emulator (Azurite).
    /// </summary>
    public static class AzureStorage
    {
        public enum StorageAccount
        {
            ImagenesPRD
        }

        public static Dictionary<StorageAccount, string> Cuentas { get; } = new Dictionary<StorageAccount, string>
        {
            { StorageAccount.ImagenesPRD, "UseDevelopmentStorage=true" }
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
