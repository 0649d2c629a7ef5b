using System;
using System.Diagnostics;
using System.IO;

namespace InstallHelper
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                // Resolved against the executable's folder, not the working directory.
                string batFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "run.bat");
                if (File.Exists(batFile))
                {
                    // Quotes keep paths with spaces intact.
                    var psi = new ProcessStartInfo("cmd.exe", $"/c \"{batFile}\"");
                    // The runAs verb only takes effect through the shell, so UseShellExecute must
                    // stay true; declining the elevation prompt throws, which the catch below
                    // reports.
                    psi.Verb = "runAs";
                    psi.UseShellExecute = true;
                    Process.Start(psi);
                }
                else
                {
                    Console.WriteLine("Batch file not found: " + batFile);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
            }
        }
    }
}
