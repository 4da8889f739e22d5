/*
 * Launches the given installer or file as a new process with a normal window and returns at once,
 * without waiting for it to exit.
 */
using System.Diagnostics;

namespace Belnolio.ApplicationUpdater.Helpers
{
    public class InstallerHelper
    {
        public void InstallNewVersion(string path)
        {

            using (Process process = new Process())
            {
                process.StartInfo = new ProcessStartInfo(path)
                {
                    WindowStyle = ProcessWindowStyle.Normal
                };

                process.Start();
            }
        }

    }

}
