/*
 * Strips "temp_" from the names of files in the working directory, overwriting any file that
 * already has the new name, then starts Almacen.exe there and exits. A failed rename stops the
 * loop, prints the error, sets exit code 1 and skips the launch, while renames already done stay.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Renombrador
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                string directory = Environment.CurrentDirectory;

                // Lists only files directly in the directory, not those in subfolders.
                string[] files = Directory.GetFiles(directory);

                foreach (string file in files)
                {
                    string fileName = Path.GetFileName(file);

                    if (fileName.StartsWith("temp_"))
                    {
                        // Replace removes every occurrence, not just the prefix, so
                        // "temp_a_temp_b.txt" becomes "a_b.txt".
                        string newFileName = fileName.Replace("temp_", "");

                        string newFilePath = Path.Combine(directory, newFileName);

                        // Deleting first lets Move succeed, since File.Move throws when the
                        // destination already exists.
                        if (File.Exists(newFilePath))
                        {
                            File.Delete(newFilePath);
                        }

                        File.Move(file, newFilePath);

                    
                        Console.WriteLine($"El archivo {fileName} ha sido renombrado a {newFileName}.");
                    }
                }
                
            } catch (Exception e)
            {
                Console.Error.WriteLine($"Error al renombrar los archivos: {e.Message}");
                Environment.ExitCode = 1;
                return;
            }
            
            // This runs only when every rename succeeded.
            Command();
        }

        static void Command()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                Arguments = "",
                CreateNoWindow = false,
                FileName =  Path.Combine(Environment.CurrentDirectory, "Almacen.exe"),


                UseShellExecute = false
            };

            Process exeProcess = Process.Start(startInfo);

            // Ends this process with code 0 right after the child starts, without waiting for it.
            Environment.Exit(0);

            exeProcess.WaitForExit();

            
            exeProcess.Close();
        }
    }
}
