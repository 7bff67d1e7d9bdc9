/*
 * Keeps application settings in a plain config.json in the application directory, held in memory
 * as a string-to-object dictionary. The static constructor loads it once, on first use of the
 * class. If the file is absent, values are copied from Settings.Default and written out at once.
 * Reads only consult the in-memory dictionary, while each EscribirConfiguracion call rewrites the
 * whole file. Errors are shown in message boxes instead of being thrown.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text.Json;
using Almacen.Properties;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace Almacen
{
    public static class ConfiguracionPortable
    {
        private static readonly string ConfigFilePath;
        private static Dictionary<string, object> _configuracion;

        static ConfiguracionPortable()
        {
            // Obtener el directorio base de la aplicación
            string dirBase = AppDomain.CurrentDomain.BaseDirectory;
            ConfigFilePath = Path.Combine(dirBase, "config.json");
            
            CargarConfiguracion();
        }

        private static void CargarConfiguracion()
        {
            try
            {
                if (File.Exists(ConfigFilePath))
                {
                    string json = File.ReadAllText(ConfigFilePath);
                    // System.Text.Json turns each value into a JsonElement rather than a string or
                    // bool, which is why the readers below convert through ToString. A file
                    // containing "null" gives an empty dictionary.
                    _configuracion = JsonSerializer.Deserialize<Dictionary<string, object>>(json) ?? new Dictionary<string, object>();
                }
                else
                {
                    // Si no existe el archivo, empezar con una configuración vacía
                    _configuracion = new Dictionary<string, object>();
                    
                    // Intentar migrar configuración existente
                    MigrarConfiguracionExistente();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error al cargar configuración: {ex.Message}", 
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The unreadable file stays on disk until the next save overwrites it with the
                // dictionary, which is now empty.
                _configuracion = new Dictionary<string, object>();
            }
        }

        private static void MigrarConfiguracionExistente()
        {
            try
            {
                // Usar el acceso directo a Settings.Default para migración
                var settings = Almacen.Properties.Settings.Default;
                
                // Migrar valores si están disponibles
                if (!string.IsNullOrEmpty(settings.conexionServidor))
                    _configuracion["conexionServidor"] = settings.conexionServidor;
                
                if (!string.IsNullOrEmpty(settings.CorreoAdministrador))
                    _configuracion["CorreoAdministrador"] = settings.CorreoAdministrador;
                
                if (!string.IsNullOrEmpty(settings.NombreCliente))
                    _configuracion["NombreCliente"] = settings.NombreCliente;
                
                if (!string.IsNullOrEmpty(settings.sqlConnectionOnline))
                    _configuracion["sqlConnectionOnline"] = settings.sqlConnectionOnline;
                
                // These two settings are copied even when empty, unlike the string settings around
                // them.
                _configuracion["alamcen_principal"] = settings.alamcen_principal;
                _configuracion["ArticulosSinDisponivilidad"] = settings.ArticulosSinDisponivilidad;
                
                if (!string.IsNullOrEmpty(settings.Matricial))
                    _configuracion["Matricial"] = settings.Matricial;
                
                if (!string.IsNullOrEmpty(settings.PtoVta))
                    _configuracion["PtoVta"] = settings.PtoVta;
                
                if (!string.IsNullOrEmpty(settings.Laser))
                    _configuracion["Laser"] = settings.Laser;
                
                if (!string.IsNullOrEmpty(settings.PDF))
                    _configuracion["PDF"] = settings.PDF;

                if (!string.IsNullOrEmpty(settings.modoGanancia))
                    _configuracion["modoGanancia"] = settings.modoGanancia;

                // Guardar la configuración migrada inmediatamente
                if (_configuracion.Count > 0)
                {
                    // Saving here creates config.json, so later loads read the file instead of
                    // migrating. If this save fails, migration runs again on the next load that
                    // finds no file.
                    GuardarConfiguracion();
                }
            }
            catch (Exception ex)
            {
                // If a setting throws partway through, the entries copied so far stay in memory
                // but are not saved.
                MessageBox.Show($"Error al migrar configuración: {ex.Message}", 
                    "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public static void GuardarConfiguracion()
        {
            try
            {
                var opciones = new JsonSerializerOptions { WriteIndented = true };
                string json = JsonSerializer.Serialize(_configuracion, opciones);
                File.WriteAllText(ConfigFilePath, json);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error al guardar configuración: {ex.Message}", 
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static string LeerConfiguracion(string clave)
        {
            if (_configuracion.TryGetValue(clave, out var valor))
            {
                // A string JsonElement gives its text without quotes, and other kinds give their
                // JSON text; a missing key or a null value both give an empty string.
                return valor?.ToString() ?? string.Empty;
            }
            return string.Empty;
        }

        public static bool LeerConfiguracionBool(string clave)
        {
            if (_configuracion.TryGetValue(clave, out var valor))
            {
                // Values set in this session through EscribirConfiguracion keep their runtime type
                // and match here. Values loaded from the file are JsonElements, so they go through
                // TryParse, which accepts "true" or "false" in any letter case. A missing key,
                // null, or text such as "1" gives false.
                if (valor is bool b) return b;
                if (bool.TryParse(valor?.ToString(), out bool result)) return result;
            }
            return false;
        }

        public static void EscribirConfiguracion(string clave, object valor)
        {
            _configuracion[clave] = valor;
            // Every write saves the whole dictionary right away, so many writes in a row mean many
            // full file rewrites.
            GuardarConfiguracion();
        }

        public static void RecargarConfiguracion()
        {
            // Replaces the in-memory values with what is on disk; if the file has been removed,
            // migration from Settings.Default runs again.
            CargarConfiguracion();
        }
    }
}
