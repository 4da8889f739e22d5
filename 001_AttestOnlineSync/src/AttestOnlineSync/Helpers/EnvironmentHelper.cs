/*
 * Resolves data and log locations. A non-empty DataPath setting is used as the root; otherwise a
 * fixed subfolder of the machine-wide common application data folder is used. The Logs folder and
 * the log.txt path are built under that root. It also gives the executable's folder from the first
 * command-line argument and creates fresh random temp directories.
 */
using System;

namespace AttestOnlineSync.Helpers
{
    class EnvironmentHelper
    {
        private static EnvironmentHelper instance;

        public static EnvironmentHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new EnvironmentHelper();
                }
                return instance;
            }
        }

        public static string GetCommonDataDir()
        {
            // Only an exactly empty string falls through. Any other value, whitespace included, is
            // returned as the path.
            if (AttestOnlineSync.Properties.Settings.Default.DataPath != string.Empty)
            {
                return AttestOnlineSync.Properties.Settings.Default.DataPath;
            }
            else
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                    + "\\DraraLix\\AttestOnlineSync";
            }
        }

        public static string GetApplicationFolder(Defs.ApplicationFolders folder)
        {
            string path = string.Empty;

            // Only Logs is handled; any other folder value throws NotImplementedException.
            switch (folder)
            {
                case Defs.ApplicationFolders.Logs:
                    {
                        string folderName = "Logs";
                        path = System.IO.Path.Combine(GetCommonDataDir(), folderName);
                        break;
                    }
                default:
                    {
                        throw new NotImplementedException("GetApplicationFolder::" + folder.ToString());
                    }
            }
            return path;
        }

        public static string GetDefaultLogFilename()
        {
            string logfolder = GetApplicationFolder(Defs.ApplicationFolders.Logs);
            string filename = System.IO.Path.Combine(logfolder, "log.txt");
            return filename;
        }

        public static string GetApplicationPath()
        {
            // The first command-line argument is the program path, so its directory is the
            // application folder.
            return System.IO.Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]);
        }

        public static string GetProfileFolder()
        {
            return GetCommonDataDir();
        }

        public static string GetTempDirectory()
        {
            // Each call creates a folder with a random name under the system temp path and returns
            // it.
            string tempDirectory = System.IO.Path.GetRandomFileName();
            tempDirectory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), tempDirectory);
            System.IO.Directory.CreateDirectory(tempDirectory);
            return tempDirectory;
        }

        static string GetCommonDataFile(string filename)
        {
            return System.IO.Path.Combine(GetCommonDataDir(), filename);
        }
    }
}
