/*
 * Checks a remote endpoint for a newer application version, downloads the new file and prepares a
 * temporary work folder for it. SearchForUpdate must run before FetchUpdate, because it stores the
 * download address that FetchUpdate reads to name and fetch the file; until then that address is
 * unset. GetWorkFolder gives a folder under the system temp path named after the app id, which a
 * caller can pass to FetchUpdate as its target folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Belnolio.ApplicationUpdater.Client;
using Belnolio.ApplicationUpdater.Helpers;
using Belnolio.ApplicationUpdater.Models;

namespace Belnolio.ApplicationUpdater
{
    public class UpdateController
    {
        /// <summary>
        /// Created on the first read of Instance; the public constructor still allows separate
        /// instances.
        /// </summary>
        private static UpdateController _instance;
        public static UpdateController Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UpdateController();
                }

                return _instance;
            }
        }

        private string DownloadUri { get; set; }

        public string AppFolder { get; set; }
        public string AppDataFolder { get; set; }
        public string[] FoundFiles { get; set; }

        public UpdateController()
        {
            // AppFolder is the directory that holds the executing assembly.
            AppFolder = Path.GetDirectoryName(
                Assembly.GetExecutingAssembly().Location);
        }

        public async Task<bool> SearchForUpdate(string uri, string token, string currentVersionFileName)
        {
            // Reads the version resource of the given file, which is compared with the remote
            // version below.
            var currentversion = FileVersionInfo.GetVersionInfo(currentVersionFileName);
            var controller = new ClientUpdaterHttpClient();
            var downloadResponse = await controller.GetLatestClientVersion(uri, token).ConfigureAwait(false);

            // A null response counts as no update available.
            if (downloadResponse == null)
            {
                return false;
            }

            DownloadUri = downloadResponse.DownloadUrl;

            // The remote version text is split on dots and parsed into a VersionNumber; text that
            // cannot be parsed throws instead of returning false.
            Regex re = new Regex(@"\.");
            if (!VersionHelper.TryParse(re.Split(downloadResponse.Version), out VersionNumber result))
            {
                throw new Exception("Version number is invalid and could not be parsed");
            }

            if (currentversion.FileMajorPart > result.Major)
            {
                return false;
            }

            if (currentversion.FileMajorPart < result.Major)
            {
                return true;
            }

            if (currentversion.FileMinorPart > result.Minor)
            {
                return false;
            }

            if (currentversion.FileMinorPart < result.Minor)
            {
                return true;
            }

            if (currentversion.FileBuildPart < result.Release)
            {
                return true;
            }

            if (currentversion.FileBuildPart == result.Release && currentversion.FilePrivatePart < result.Build)
            {
                return true;
            }

            return false;
        }

        public async Task FetchUpdate(string appId, string tempfolder)
        {
            // The local name is the last segment of the download address, so ".../app.exe" becomes
            // tempfolder plus "app.exe".
            string localFilename = Path.Combine(tempfolder, Path.GetFileName(DownloadUri));
            FoundFiles = new[] { localFilename };

            try
            {
                var controller = new ClientUpdaterHttpClient();
                var result = await controller.DownloadFile(DownloadUri).ConfigureAwait(false);

                if (result == null)
                {
                    throw new Exception("Could not download the new versions executable");
                }

                // Both streams are disposed once the copy finishes.
                using (Stream source = result)
                {
                    using (FileStream localStream = File.Create(localFilename))
                    {
                        await source.CopyToAsync(localStream);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the temp path joined with appId. With ensureEmpty, errors while deleting are
        /// ignored, so the folder may still hold files; it is created if missing.
        /// </summary>
        public string GetWorkFolder(string appId, bool ensureEmpty)
        {
            var dir = Path.GetTempPath();
            dir = Path.Combine(dir, appId);


            if (ensureEmpty)
            {
                if (Directory.Exists(dir))
                {
                    try
                    {
                        Directory.Delete(dir, true);
                    }
                    catch (Exception)
                    {

                    }
                }
            }

            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            return dir;
        }
    }
}
