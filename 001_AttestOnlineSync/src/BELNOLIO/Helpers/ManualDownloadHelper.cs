/*
 * Downloads the PDF manual from a fixed URL into a given directory and returns the full local
 * path.
 */
using BELNOLIO.Logging;
using System;
using System.IO;
using System.Net;

namespace BELNOLIO.Helpers
{
    public class ManualDownloadHelper
    {
        public const string MANUALLINK = "http://download.softwarevendor.example/attestonline/manual/manual.pdf";


        #region Methods

        public static string Download(string workDir)
        {
            try
            {
                var path = workDir;
                // The local file name is the last segment of the URL, so the file is saved as
                // manual.pdf inside workDir.
                var file = Path.GetFileName(MANUALLINK);
                path = Path.Combine(path, file);
                WebClient wc = new WebClient();
                wc.DownloadFile(new Uri(MANUALLINK), path);
                return path;
            }
            catch (Exception ex)
            {
                // The failure is logged, then rethrown as a new exception carrying the same
                // prefixed message.
                var msg = string.Format("ManualDownloader.Download(): {0}", ex.Message);
                LogController.Instance.ItemError(msg);
                throw new Exception(msg);
            }
        }

        #endregion
    }
}
