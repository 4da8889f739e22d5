/*
 * Downloads the remote assistance client executable to a directory and starts it.
 * LaunchRemoteAssistanceApp always downloads into the user temp folder before each start.
 */
using BELNOLIO.Logging;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace BELNOLIO.Helpers
{
    public class RemoteAssistanceHelper
    {
        public const string RACLIENTURL = "http://www.softwarevendor.example/files/TeamViewerQS_sv.exe";

        #region Methods
        public static string Download(string workDir)
        {
            try
            {
                var path = workDir;
                // The local name is the last URL segment, so the file lands as TeamViewerQS_sv.exe
                // in workDir.
                var file = Path.GetFileName(RACLIENTURL);
                path = Path.Combine(path, file);
                WebClient wc = new WebClient();
                wc.DownloadFile(new Uri(RACLIENTURL), path);
                return path;
            }
            catch (Exception ex)
            {
                var msg = string.Format("TeamViewerController.Download(): {0}", ex.Message);
                LogController.Instance.ItemError(msg);
                throw new Exception(msg);
            }
        }

        public static void LaunchRemoteAssistanceApp()
        {
            try
            {
                // Disposing the Process object only frees its handle; the started program keeps
                // running.
                using (Process myProcess = new Process())
                {
                    var execpath = RemoteAssistanceHelper.Download(System.IO.Path.GetTempPath());
                    myProcess.StartInfo = new ProcessStartInfo(execpath);
                    myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    myProcess.Start();
                    LogController.Instance.ItemDebug("Executed TeamViewer Client");
                }
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError(string.Format("LaunchRemoteAssistanceApp(): {0}", ex.Message));
                // Both download and start failures are logged here and then reach the caller.
                throw;
            }
        }
        #endregion
    }
}
