/*
 * Builds and manages the work-folder tree for import and export. A static work folder, set by
 * SetWorkFolder, is the root of every export and import subfolder path, so it must be set first;
 * with the initial empty value, paths start at "\export" or "\import". The move and copy methods
 * resolve a target subfolder, create it if missing, delete any file already at the target name,
 * then move or copy, logging source and target. Log and temp folders sit under the common data
 * directory instead.
 */
using AttestOnlineSync.Exceptions;
using BELNOLIO.Logging;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace AttestOnlineSync.Helpers
{
    public class FilesystemHelper
    {
        /// <summary>
        /// Shared by all callers and empty until SetWorkFolder runs.
        /// </summary>
        static String workfolder = String.Empty;

        /// <summary>
        /// The log file is log.txt inside the Logs folder resolved by GetApplicationFolder below.
        /// </summary>
        public static String GetDefaultLogFilename()
        {
            String logfolder = GetApplicationFolder(Defs.ApplicationFolders.Logs);

            String filename = "log.txt";
            return Path.Combine(logfolder, filename);
        }

        public static string GetExecutingFolder()
        {
            // CodeBase is a URI, so it is parsed and LocalPath is used to get a plain file path
            // before taking its directory.
            Uri uri = new Uri(Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetDirectoryName(uri.LocalPath);
        }

        public static string GetProfileFolder(string profile)
        {
            // Joined with a literal backslash, so profile "A" under root "C:\Data" gives
            // "C:\Data\A".
            return Globals.GetProfileFolder() + @"\" + profile;
        }

        public static string GetWorkFolder()
        {
            return workfolder;
        }

        public static void SetWorkFolder(string folder)
        {
            LogController.Instance.AddEventDebug("SetWorkFolder",
                        "Changes workfolder to: " + folder);
            workfolder = folder;
        }

        public enum ExportWorkFolders
        {
            Skickat,
            Felaktiga,
            Skickas,
            Omvandlas,
            Omvandlade,
            EjSkickat,
            Obehandlade,
        }

        public enum ImportWorkFolders
        {
            Behandlade,
            Felaktiga,
            Hamtas,
            Obehandlade,
            Omvandlade,
            Aborted
        }

        /// <summary>
        /// Plain string concatenation onto the work folder. With work folder "D:\W", Skickat gives
        /// "D:\W\export\skickat".
        /// </summary>
        public static string GetExportFolder(ExportWorkFolders wf)
        {
            String base_path = GetWorkFolder();
            switch (wf)
            {
                case ExportWorkFolders.Felaktiga:
                    return base_path + @"\export\felaktiga";
                case ExportWorkFolders.Obehandlade:
                    return base_path + @"\export\obehandlade";
                case ExportWorkFolders.Omvandlade:
                    return base_path + @"\export\omvandlade";
                case ExportWorkFolders.Omvandlas:
                    return base_path + @"\export\omvandlas";
                case ExportWorkFolders.Skickas:
                    return base_path + @"\export\skickas";
                case ExportWorkFolders.Skickat:
                    return base_path + @"\export\skickat";
                // This member's folder name differs from the member name: it is "ej_skickade".
                case ExportWorkFolders.EjSkickat:
                    return base_path + @"\export\ej_skickade";
                default:
                    // Every declared member is handled above, so only a cast integer outside the
                    // enum reaches this.
                    throw new Exception("Not yet implemented folder:  " + wf.ToString());
            }
        }

        public static string GetImportFolder(ImportWorkFolders wf)
        {
            String base_path = GetWorkFolder();
            switch (wf)
            {
                case ImportWorkFolders.Behandlade:
                    return base_path + @"\import\behandlade";
                case ImportWorkFolders.Felaktiga:
                    return base_path + @"\import\felaktiga";
                case ImportWorkFolders.Hamtas:
                    return base_path + @"\import\hamtas";
                case ImportWorkFolders.Obehandlade:
                    return base_path + @"\import\obehandlade";
                case ImportWorkFolders.Omvandlade:
                    return base_path + @"\import\omvandlade";
                // Aborted maps to the folder "avbrutna".
                case ImportWorkFolders.Aborted:
                    return base_path + @"\import\avbrutna";
                default:
                    throw new Exception("Not yet implemented folder:  " + wf.ToString());
            }
        }

        /// <summary>
        /// Creates only the import tree, meaning the import root and its six subfolders. Export
        /// folders are created on demand by the move and copy methods.
        /// </summary>
        public static void CreateProfileFileStructure()
        {

            String workFolder = GetWorkFolder();

            String[] dirs = new String[]{
                workFolder + @"\import",
                GetImportFolder(ImportWorkFolders.Behandlade),
                GetImportFolder(ImportWorkFolders.Felaktiga),
                GetImportFolder(ImportWorkFolders.Hamtas),
                GetImportFolder(ImportWorkFolders.Obehandlade),
                GetImportFolder(ImportWorkFolders.Omvandlade),
                GetImportFolder(ImportWorkFolders.Aborted)
            };

            foreach (String dir in dirs)
            {
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
            }
        }

        /// <summary>
        /// Moves a file into an export subfolder under its own file name, replacing any file
        /// already there; failures are logged and rethrown.
        /// </summary>
        public static void MoveToFolder(String filetosend, ExportWorkFolders topath)
        {
            try
            {
                String pathtosave = GetExportFolder(topath);
                if (!Directory.Exists(pathtosave))
                {
                    Directory.CreateDirectory(pathtosave);
                }
                pathtosave = Path.Combine(pathtosave, Path.GetFileName(filetosend));

                // File.Move throws when the target exists, so the old file is deleted first.
                if (System.IO.File.Exists(pathtosave))
                {
                    System.IO.File.Delete(pathtosave);
                }

                LogController.Log.Debug("-- Moving --");
                LogController.Log.Debug(filetosend);
                LogController.Log.Debug(pathtosave);

                System.IO.File.Move(filetosend, pathtosave);
            }
            catch (Exception ex)
            {
                LogController.Log.Debug("MoveToFolder", ex);
                throw;
            }

        }

        public static void MoveToFolder(String filetosend, ImportWorkFolders topath)
        {
            try
            {
                String pathtosave = GetImportFolder(topath);
                if (!Directory.Exists(pathtosave))
                {
                    Directory.CreateDirectory(pathtosave);
                }
                // The target is joined with a literal backslash here; for a plain file name this
                // gives the same result as Path.Combine.
                pathtosave = pathtosave + @"\" + Path.GetFileName(filetosend);

                LogController.Log.Debug(string.Format("Flyttar fil {0:s} till {1:s}", filetosend, pathtosave));

                if (System.IO.File.Exists(pathtosave))
                {
                    LogController.Log.Debug(string.Format("Tar bort fil {0:s}", pathtosave));
                    System.IO.File.Delete(pathtosave);
                }

                LogController.Log.Debug("-- Moving --");
                LogController.Log.Debug(filetosend);
                LogController.Log.Debug(pathtosave);

                System.IO.File.Move(filetosend, pathtosave);
            }
            catch (Exception ex)
            {
                LogController.Log.Debug("MoveToFolder", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies a file into an export subfolder under a new name, and the source stays in place.
        /// CreateDirectory does nothing when the folder already exists, so no check is needed.
        /// </summary>
        public static void CopyTempFileToFolder(String filetosend, String newname, ExportWorkFolders topath)
        {
            try
            {
                String pathtosave = GetExportFolder(topath);
                Directory.CreateDirectory(pathtosave);
                pathtosave = pathtosave + @"\" + newname;

                if (System.IO.File.Exists(pathtosave))
                {
                    System.IO.File.Delete(pathtosave);
                }

                LogController.Log.Debug("-- Copying --");
                LogController.Log.Debug(filetosend);
                LogController.Log.Debug(pathtosave);

                System.IO.File.Copy(filetosend, pathtosave);
            }
            catch (Exception ex)
            {
                LogController.Log.Debug("CopyTempFileToFolder", ex);
                throw;
            }
        }

        /// <summary>
        /// Same steps as the copy variant, but the file is moved, so the source no longer exists
        /// afterwards.
        /// </summary>
        public static void MoveTempFileToFolder(string filetosend, string newname, ExportWorkFolders topath)
        {
            try
            {
                String pathtosave = GetExportFolder(topath);
                Directory.CreateDirectory(pathtosave);
                pathtosave = pathtosave + @"\" + newname;

                if (System.IO.File.Exists(pathtosave))
                {
                    System.IO.File.Delete(pathtosave);
                }

                LogController.Log.Debug("-- Moving --");
                LogController.Log.Debug(filetosend);
                LogController.Log.Debug(pathtosave);

                System.IO.File.Move(filetosend, pathtosave);
            }
            catch (Exception ex)
            {
                LogController.Log.Debug("MoveTempFileToFolder", ex);
                throw;
            }
        }

        /// <summary>
        /// Logs and Tmp both resolve under the common data directory, using the folder name from
        /// Defs; any other value throws NotImplementedException.
        /// </summary>
        internal static string GetApplicationFolder(Defs.ApplicationFolders folder)
        {
            string folderName = string.Empty;

            switch (folder)
            {
                case Defs.ApplicationFolders.Logs:
                    {
                        folderName = Defs.GetFolderName(folder);
                        return Path.Combine(Globals.Instance.GetCommonDataDir(), folderName);
                    }
                case Defs.ApplicationFolders.Tmp:
                    {
                        folderName = Defs.GetFolderName(folder);
                        return Path.Combine(Globals.Instance.GetCommonDataDir(), folderName);
                    }
                default:
                    {
                        throw new NotImplementedException("GetApplicationFolder is not implemented for " + folder.ToString());
                    }
            }
        }

        /// <summary>
        /// A null or empty company path gives null rather than a path, so callers must check for
        /// null.
        /// </summary>
        internal static string GetAutoinvoiceFolder(string companypath)
        {
            if (String.IsNullOrEmpty(companypath))
            {
                return null;
            }

            return Path.Combine(companypath, AttestOnlineSync.Defs.AUTO_INVOICE_FOLDER);
        }

        /// <summary>
        /// Same rule as the auto-invoice folder: a null or empty company path gives null.
        /// </summary>
        internal static string GetVismaScannerFolder(string companypath)
        {
            if (String.IsNullOrEmpty(companypath))
            {
                return null;
            }

            return Path.Combine(companypath, AttestOnlineSync.Defs.VISMA_SCANNER_FOLDER);
        }

        /// <summary>
        /// Returns the full paths of files that match the extension glob and whose name without
        /// extension matches the pattern, ignoring case. For example, pattern "^inv\d+$" with
        /// "*.xml" keeps "inv42.xml" but not "inv42a.xml". A missing folder throws the project's
        /// DirectoryNotFoundException, and every error is logged and rethrown.
        /// </summary>
        internal static string[] EnumerateFilesByRegexp(string folder, string regexp, string extension)
        {
            try
            {
                if (!Directory.Exists(folder))
                    throw new AttestOnlineSync.Exceptions.DirectoryNotFoundException("Mappen \"" + folder + "\" kunde inte hittas");

                // The @ before regexp is only identifier syntax and does not change the string.
                // The pattern is unanchored unless it contains anchors, so it matches anywhere in
                // the name.
                Regex re = new Regex(@regexp, RegexOptions.IgnoreCase | RegexOptions.Singleline);

                return
                    Directory.GetFiles(folder, @extension)
                             .Select(x => new { Path = x, Name = Path.GetFileNameWithoutExtension(x) })
                             .ToArray()
                             .Where(x => re.IsMatch(x.Name))
                             .Select(x => x.Path)
                             .ToArray();
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError(
                    String.Format("Kunde inte hämta ut filer från mapp genom reguljärt uttryck"), ex);
                throw;
            }
        }
    }
}
