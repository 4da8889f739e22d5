/*
 * Opens files or other targets through the Windows shell, so the program registered for each
 * target handles it.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace BELNOLIO.Helpers
{
    public static class ShellHelper
    {
        /// <summary>
        /// UseShellExecute lets document paths open in their associated program instead of being
        /// run as executables.
        /// </summary>
        public static void ShellExec(string str)
        {
            if (str == null)
            {
                throw (new ArgumentNullException("String must not be null"));
            }
            
            var p = new Process();
            p.StartInfo.FileName = str;
            p.StartInfo.UseShellExecute = true;
            p.Start();
        }

        public static void ExecuteDownloadedFile(string docname)
        {

            using (var myProcess = new Process())
            {
                myProcess.StartInfo = new ProcessStartInfo();
                myProcess.StartInfo.WorkingDirectory = "/Temp";
                myProcess.StartInfo.FileName = docname;
                myProcess.StartInfo.UseShellExecute = true;
                myProcess.Start();
                // Waits at most one millisecond, so the call does not block while the opened
                // program runs.
                myProcess.WaitForExit(1);
            }
        }
    }
}
