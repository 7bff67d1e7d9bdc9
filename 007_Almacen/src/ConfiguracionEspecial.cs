/*
 * Persists one mode string in an encrypted JSON file next to the executable. GuardarModoEspecial
 * serializes a ConfigEspecial, AES-encrypts it and writes it as base64 text, and
 * CargarModoEspecial reverses those steps. Loading falls back to "Mixto" when the file is missing
 * or any step fails. Encriptar and Desencriptar must derive the same key and IV, or saved files
 * stop being readable.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace Almacen
{
    public class ConfiguracionEspecial
    {
        // Ruta fija del archivo de configuración especial
        private static readonly string archivoConfig = Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory,
            "specialConfig.json");

        // Clave de encriptación interna
        private static readonly string claveEncriptacion = "CLAVE_CONFIG_ESPECIAL_PLACEHOLDER";

        public class ConfigEspecial
        {
            public string ModoEspecial { get; set; } = "Mixto";
        }

        public static string CargarModoEspecial()
        {
            try
            {
                if (!File.Exists(archivoConfig))
                {
                    return "Mixto";
                }

                string textoEncriptado = File.ReadAllText(archivoConfig);
                string textoDesencriptado = Desencriptar(textoEncriptado);

                var config = JsonConvert.DeserializeObject<ConfigEspecial>(textoDesencriptado);
                // JSON that is just "null" gives a null config, and a stored null mode gives a
                // null property, so both end as "Mixto"; a file without the property keeps the
                // initializer's "Mixto".
                return config?.ModoEspecial ?? "Mixto";
            }
            catch
            {
                // Bad base64, a mismatched key, corrupt ciphertext and malformed JSON all land
                // here, so a caller cannot tell a failure from a stored "Mixto".
                return "Mixto";
            }
        }

        public static void GuardarModoEspecial(string modo)
        {
            try
            {
                var config = new ConfigEspecial
                {
                    ModoEspecial = modo
                };

                string json = JsonConvert.SerializeObject(config, Formatting.Indented);
                string encriptado = Encriptar(json);
                // The whole file is replaced, and failures only reach debug output.
                File.WriteAllText(archivoConfig, encriptado);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"Error guardando configuración especial: {ex.Message}");
            }
        }

        private static string Encriptar(string texto)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(texto);
            // The key text is padded with spaces or cut to exactly 32 characters: a 10-character
            // text gets 22 spaces, and a 40-character one keeps its first 32. This gives 32 bytes,
            // an AES-256 key, only while every character takes one UTF-8 byte.
            byte[] clave = Encoding.UTF8.GetBytes(claveEncriptacion.PadRight(32).Substring(0, 32));
            byte[] iv = new byte[16]; // Vector de inicialización fijo

            using (Aes aes = Aes.Create())
            {
                aes.Key = clave;
                aes.IV = iv;

                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                using (MemoryStream ms = new MemoryStream())
                using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                {
                    cs.Write(bytes, 0, bytes.Length);
                    // FlushFinalBlock writes the padded last block into ms, so reading ms before
                    // it would lose the end of the ciphertext.
                    cs.FlushFinalBlock();
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        private static string Desencriptar(string textoEncriptado)
        {
            byte[] bytes = Convert.FromBase64String(textoEncriptado);
            byte[] clave = Encoding.UTF8.GetBytes(claveEncriptacion.PadRight(32).Substring(0, 32));
            byte[] iv = new byte[16]; // Vector de inicialización fijo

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
