/*
 * Stores a license day count in an encrypted JSON file beside the executable, with 30 as the
 * default. GuardarDiasLicencia serializes the value, AES-encrypts it and writes it as base64.
 * CargarDiasLicencia reads, decrypts and deserializes it, returning 30 when the file is missing or
 * any step throws. The two private helpers share the same key and IV derivation, which must stay
 * identical for old files to load.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace Almacen
{
    public class ConfiguracionLicencia
    {
        // Ruta fija del archivo de configuración de licencia
        private static readonly string archivoConfig = Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory,
            "licenseConfig.json");

        // Clave de encriptación interna
        private static readonly string claveEncriptacion = "CLAVE_CONFIG_LICENCIA_PLACEHOLDER";

        public class ConfigLicencia
        {
            public int DiasLicencia { get; set; } = 30;
        }

        public static int CargarDiasLicencia()
        {
            try
            {
                // A missing file is the first-run case and returns the default without writing
                // anything.
                if (!File.Exists(archivoConfig))
                {
                    return 30;
                }

                string textoEncriptado = File.ReadAllText(archivoConfig);
                string textoDesencriptado = Desencriptar(textoEncriptado);

                var config = JsonConvert.DeserializeObject<ConfigLicencia>(textoDesencriptado);
                // DiasLicencia is a non-nullable int, so ?? only applies when the JSON is "null"
                // as a whole; a file lacking the property gets 30 from the initializer. Any stored
                // number, including zero or a negative one, is returned unchanged.
                return config?.DiasLicencia ?? 30;
            }
            catch
            {
                return 30;
            }
        }

        public static void GuardarDiasLicencia(int dias)
        {
            try
            {
                var config = new ConfigLicencia
                {
                    DiasLicencia = dias
                };

                string json = JsonConvert.SerializeObject(config, Formatting.Indented);
                string encriptado = Encriptar(json);
                // Overwrites the previous file; errors go only to debug output, so the caller
                // cannot learn that the save failed.
                File.WriteAllText(archivoConfig, encriptado);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"Error guardando configuración de licencia: {ex.Message}");
            }
        }

        private static string Encriptar(string texto)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(texto);
            // Padding with spaces and cutting to 32 characters yields a 32-byte AES key for
            // single-byte UTF-8 text.
            byte[] clave = Encoding.UTF8.GetBytes(claveEncriptacion.PadRight(32).Substring(0, 32));
            byte[] iv = new byte[16];

            using (Aes aes = Aes.Create())
            {
                aes.Key = clave;
                aes.IV = iv;

                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                using (MemoryStream ms = new MemoryStream())
                using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                {
                    cs.Write(bytes, 0, bytes.Length);
                    cs.FlushFinalBlock();
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        private static string Desencriptar(string textoEncriptado)
        {
            // Text that is not valid base64 throws here, and CargarDiasLicencia catches it.
            byte[] bytes = Convert.FromBase64String(textoEncriptado);
            byte[] clave = Encoding.UTF8.GetBytes(claveEncriptacion.PadRight(32).Substring(0, 32));
            byte[] iv = new byte[16];

            using (Aes aes = Aes.Create())
            {
                aes.Key = clave;
                aes.IV = iv;

                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                using (MemoryStream ms = new MemoryStream(bytes))
                using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                using (StreamReader sr = new StreamReader(cs))
                {
                    return sr.ReadToEnd();
                }
            }
        }
    }
}
