/*
 * Replaces the UNotepad executable with bytes embedded in this updater and then relaunches it. The
 * target path comes from an optional "-path=" argument or defaults to UNotepad.exe in the working
 * directory. Install first waits until every running UNotepad process is gone, then writes the
 * file, then starts it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace UNotepad_Updater
{
    class Program
    {
        static string InstallPath { get; set; }

        static void Main(string[] args)
        {
            if (args.Length != 0)
            {
                string s = args[0];
                // The escaped, case-insensitive pattern matches "-path=" anywhere in the first
                // argument, not only as a prefix; for example "-PATH=C:\app\UNotepad.exe" becomes
                // "C:\app\UNotepad.exe".
                if (Regex.IsMatch(s, Regex.Escape("-path="), RegexOptions.IgnoreCase))
                {
                    InstallPath = Regex.Replace(s, Regex.Escape("-path="), "", RegexOptions.IgnoreCase);
                }
            }
            else
            {
                InstallPath = @".\UNotepad.exe";
            }

            // Main is synchronous, so it blocks here until the whole install sequence finishes.
            Install().GetAwaiter().GetResult();
        }

        static async Task KillUNotepadProcess()
        {
            Process[] processes = Process.GetProcessesByName("UNotepad");

            foreach (Process p in processes)
            {
                try
                {
                    // Each process gets a one-second pause before being killed; failures, such as
                    // a process that already exited, are swallowed.
                    await Task.Delay(1000);
                    p.Kill();
                }
                catch { }
            }
            
        }

        static async Task Install()
        {
            Console.WriteLine("Waiting for closing all UNotepad processes...");
            // Re-checks after each pass, so UNotepad instances that appear while others are being
            // killed are also stopped.
            while (Process.GetProcessesByName("UNotepad").Length != 0)
            {
                await KillUNotepadProcess();
            }

            Console.WriteLine("Starting updating UNotepad...");
            if (File.Exists(InstallPath))
            {
                File.Delete(InstallPath);
            }

            File.WriteAllBytes(InstallPath, Resources.UNotepad);
            Console.WriteLine("Install Complete!");

            Console.WriteLine("Starting UNotepad...");
            try
            {
                Process.Start(InstallPath);
            }
            catch { }

            // Keeps the console messages visible for two seconds before the updater exits.
            await Task.Delay(2000);
        }

           
    }
}
