using AttestOnlineSync;
using BELNOLIO.Logging;
using System;
using System.IO;

namespace BELNOLIO.Helpers
{
    public class VersionHelper
    {

        #region Methods
        /// <summary>
        /// Reads the Ver key of the SPCSADM section from adm_info.ini in the given directory. It
        /// records the value in Settings.LastLoadedVersion and returns it.
        /// </summary>
        public static string LoadVersion(string commonfiles)
        {
            try
            {

                string filename = null;
                if (Directory.Exists(commonfiles))
                {
                    filename = new DirectoryInfo(commonfiles).FullName;
                }

                // A directory that does not exist leaves filename null, so it raises the same "no
                // path given" error as an empty path.
                if (string.IsNullOrEmpty(filename))
                {
                    throw new Exception("Ingen sökväg till gemensamma filer angiven. Kan inte hämta ut version. Ange i inställningarna.");
                }
                filename = Path.Combine(filename, "adm_info.ini");
                IniParser parser = new IniParser(filename);
                string strVer = parser.GetSetting("SPCSADM", "Ver");
                Globals.Instance.Settings.LastLoadedVersion = strVer;
                return strVer;
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte hämta ut version", ex);
                // Every failure, including a missing directory, is logged and then rethrown to the
                // caller.
                throw ex;
            }
        }
        #endregion
    }
}
