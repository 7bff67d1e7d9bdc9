using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Almacen.Desktop.Tests
{
    public class RenombradorTests
    {
        [Fact]
        public void QuitaTempDeLosNombresYReemplazaElDestino()
        {
            // A new folder on each run, so leftovers from an earlier run cannot affect the result.
            string carpeta = Path.Combine(Path.GetTempPath(), "renombrador_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            File.WriteAllText(Path.Combine(carpeta, "temp_a_temp_b.dll"), "nuevo");
            File.WriteAllText(Path.Combine(carpeta, "a_b.dll"), "viejo");
            File.WriteAllText(Path.Combine(carpeta, "otro.dll"), "otro");
            string anterior = Environment.CurrentDirectory;
            try
            {
                // The renamer works in the current directory, so this points it at the test
                // folder; it is set back below.
                Environment.CurrentDirectory = carpeta;
                // Main is static and non-public, so it is found by reflection in the assembly
                // loaded by the name rename.
                MethodInfo main = Assembly.Load("rename").GetType("Renombrador.Program")
                    .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
                // Almacen.exe is not in the folder, so starting it fails after the renames.
                Assert.ThrowsAny<Exception>(() => main.Invoke(null, new object[] { new string[0] }));
            }
            finally
            {
                Environment.CurrentDirectory = anterior;
            }
            // Every temp_ is removed from the name, and the existing a_b.dll is replaced. A file
            // without temp_ is left as it was.
            Assert.Equal("nuevo", File.ReadAllText(Path.Combine(carpeta, "a_b.dll")));
            Assert.False(File.Exists(Path.Combine(carpeta, "temp_a_temp_b.dll")));
            Assert.Equal("otro", File.ReadAllText(Path.Combine(carpeta, "otro.dll")));
            Directory.Delete(carpeta, true);
        }
    }
}
