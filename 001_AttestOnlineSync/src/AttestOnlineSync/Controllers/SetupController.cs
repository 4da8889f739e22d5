/*
 * Applies install-time values from a setup.xml file in the current directory to the application's
 * stored settings. Setup reads the file into a SetupModel. It then rewrites the assembly's .config
 * file, keeping a dated backup, and reloads the settings. Next it copies the Visma values into the
 * global settings and into the first profile, and finally saves the globals. A missing setup.xml
 * ends the run after one error log line. Any exception during the run is caught and logged only at
 * debug level, so setup failures never reach the caller.
 */
using AttestOnlineSync.Helpers;
using AttestOnlineSync.Properties;
using BELNOLIO.Logging;
using BELNOLIO.Setup.Models;
using BELNOLIO.Utils;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.XPath;

namespace AttestOnlineSync.Controllers
{
    public class SetupController
    {
        private XDocument appconfigxmldata;
        public string AppConfigFilename { get; set; }

        /// <summary>
        /// Wrapper for the parsed setup file. VismaSetupConfig stays null until LoadSetupConfig
        /// fills it.
        /// </summary>
        internal class SetupModel
        {
            public SetupModel()
            {
                VismaSetupConfig = null;
            }
            public VismaSetupConfig VismaSetupConfig { get; set; }
        }

        public static void Setup()
        {
            try
            {
                string setupFile = Path.Combine(Directory.GetCurrentDirectory(), "setup.xml");
                if (!File.Exists(setupFile))
                {
                    LogController.Log.Error("SetupValues file does not exist: " + setupFile);
                    return;
                }
                SetupModel setupSettings = LoadSetupConfig(setupFile);

                // The config file sits next to the executing assembly. It is located by the
                // assembly's path, not by the current directory that setup.xml is read from.
                var s = new SetupController() { AppConfigFilename = Path.Combine(GetExecutingFolder(), GetAppConfigName()) };
                // LoadAppConfig must run first, because SaveAppConfig writes the document it
                // loaded.
                s.LoadAppConfig();
                s.SaveAppConfig();

                // must be done or else the assembly does not change the setting
                Settings.Default.Reload();
                // load alla the visma settings
                Globals.Instance.Load();

                // Globals must be loaded before these two calls so that the values from setup.xml
                // overwrite the stored ones. Globals.Instance.Save then persists the result.
                s.SetupVisma(setupSettings.VismaSetupConfig);
                s.SetupProfile(setupSettings.VismaSetupConfig);

                Globals.Instance.Save();
            }
            catch (Exception exc)
            {
                LogController.Log.Debug("Setup", exc);
            }
        }
        /// <summary>
        /// Converts the assembly's CodeBase URI to a local path and returns its folder.
        /// </summary>
        public static string GetExecutingFolder()
        {
            Uri uriFilename = new Uri(Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetDirectoryName(uriFilename.LocalPath);
        }

        /// <summary>
        /// Appends ".config" to the assembly's file name. For example, Tool.exe gives
        /// Tool.exe.config.
        /// </summary>
        public static string GetAppConfigName()
        {
            Uri uriFilename = new Uri(Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetFileName(uriFilename.LocalPath) + ".config";
        }


        /// <summary>
        /// Parse or read errors are logged and rethrown. Setup catches them, so a bad setup.xml
        /// ends the whole setup quietly.
        /// </summary>
        internal static SetupModel LoadSetupConfig(string filename)
        {
            try
            {
                var setupsettings = new SetupModel();
                XDocument xmldata = XDocument.Load(filename);
                setupsettings.VismaSetupConfig = VismaSetupConfig.CreateFrom(xmldata);
                return setupsettings;
            }
            catch (Exception exc)
            {
                LogController.Log.Debug("LoadSetupConfig", exc);
                throw;
            }
        }

        private static void SetLogFile(XDocument doc)
        {
            var appenders = doc.XPathSelectElements("//configuration/log4net/appender[@name='DefaultLog']/param");
            if (appenders == null)
                return;
            foreach (var item in appenders)
            {
                if (item.Attribute("name") != null)
                {
                    item.Attribute("value").Value = EnvironmentHelper.GetDefaultLogFilename();
                    break;
                }
            }
        }

        /// <summary>
        /// The document is first saved to the FileResource's file, so a document that cannot be
        /// written throws before the original config is touched. After that, the current config is
        /// moved to a backup named after it plus the date as yyyyMMdd and ".old". The new content
        /// is then written under the original name.
        /// </summary>
        private void SaveAppConfig()
        {
            using (FileResource r = new FileResource())
            {
                appconfigxmldata.Save(r.Filename);

                string appconfignameOld = AppConfigFilename + DateTime.Now.ToString("yyyyMMdd") + ".old";
                // An existing backup from the same day is deleted first. If that delete fails, the
                // error is only logged, and File.Move then throws because the target still exists.
                if (File.Exists(appconfignameOld))
                {
                    try
                    {
                        File.Delete(appconfignameOld);
                    }
                    catch (Exception exc)
                    {
                        LogController.Log.Debug(string.Format("Failed to rename file {0} to .old", appconfignameOld), exc);
                    }
                }
                File.Move(AppConfigFilename, appconfignameOld);

                appconfigxmldata.Save(AppConfigFilename);
            }
        }

        private void LoadAppConfig()
        {
            try
            {
                // A missing or malformed config throws here after the log entry, which aborts
                // Setup.
                appconfigxmldata = XDocument.Load(AppConfigFilename);
            }
            catch (Exception exc)
            {
                LogController.Log.Debug(string.Format("Failed to load {0}, please replace it, or re-install", AppConfigFilename), exc);
                throw;
            }
        }


        /// <summary>
        /// Folders, integration username and Visma install paths are overwritten only when
        /// setup.xml gives a non-empty value. Passwords are overwritten only when the value is not
        /// blank. The SQL auth mode is always overwritten. The SQL username is filled only when
        /// none is stored yet, so an existing one is kept.
        /// </summary>
        private void SetupVisma(VismaSetupConfig vismaSetupConfig)
        {
            if (!string.IsNullOrEmpty(vismaSetupConfig.CompanyPath))
                Globals.Instance.Settings.CompanyPath = vismaSetupConfig.CompanyPath;

            if (!string.IsNullOrEmpty(vismaSetupConfig.VismaAdminInstallDir))
                Globals.Instance.Settings.ProgramPath = vismaSetupConfig.VismaAdminInstallDir;

            if (!string.IsNullOrEmpty(vismaSetupConfig.VismaAdminCommonFilesDir))
                Globals.Instance.Settings.CommonFiles = vismaSetupConfig.VismaAdminCommonFilesDir;

            if (!string.IsNullOrEmpty(vismaSetupConfig.IntegrationUsername))
                Globals.Instance.Settings.CompanyUsername = vismaSetupConfig.IntegrationUsername;

            if (!string.IsNullOrWhiteSpace(vismaSetupConfig.IntegrationPassword))
                Globals.Instance.Settings.CompanyPassword = vismaSetupConfig.IntegrationPassword;

            Globals.Instance.Settings.CompanySQLAuthModeAsInt = vismaSetupConfig.SQLAuthMode;
            if (string.IsNullOrWhiteSpace(Globals.Instance.Settings.CompanySQLUsername))
                Globals.Instance.Settings.CompanySQLUsername = vismaSetupConfig.SQLUsername;

            if (!string.IsNullOrWhiteSpace(vismaSetupConfig.SQLPassword))
                Globals.Instance.Settings.CompanySQLPassword = vismaSetupConfig.SQLPassword;

        }

        /// <summary>
        /// Creates an empty profile when none exist; after that, only the first profile is changed.
        /// The API key and the supplier invoice start number are set only when they are empty, null
        /// or zero, so earlier values survive a rerun. The company and SQL fields follow the same
        /// rules as SetupVisma.
        /// </summary>
        private void SetupProfile(VismaSetupConfig vismaSetupConfig)
        {
            if (Globals.Instance.Settings.Profiles == null || Globals.Instance.Settings.Profiles.Count == 0)
                Globals.Instance.Settings.AddProfile(new DataTypes.Profile());

            var firstProfile = Globals.Instance.Settings.Profiles.First();
            if (string.IsNullOrEmpty(firstProfile.APIKey))
                firstProfile.APIKey = vismaSetupConfig.AOL_ApiKey;

            if ((firstProfile.SupplierInvoiceStartNumber ?? 0) == 0)
                firstProfile.SupplierInvoiceStartNumber = vismaSetupConfig.AOL_startnr;

            if (!string.IsNullOrEmpty(vismaSetupConfig.CompanyPath))
                firstProfile.CompanyPath = vismaSetupConfig.CompanyPath;

            if (!string.IsNullOrEmpty(vismaSetupConfig.IntegrationUsername))
                firstProfile.CompanyUsername = vismaSetupConfig.IntegrationUsername;

            if (!string.IsNullOrWhiteSpace(vismaSetupConfig.IntegrationPassword))
                firstProfile.CompanyPassword = vismaSetupConfig.IntegrationPassword;

            firstProfile.CompanySQLAuthModeAsInt = vismaSetupConfig.SQLAuthMode;
            if (string.IsNullOrWhiteSpace(firstProfile.CompanySQLUsername))
                firstProfile.CompanySQLUsername = vismaSetupConfig.SQLUsername;

            if (!string.IsNullOrWhiteSpace(vismaSetupConfig.SQLPassword))
                firstProfile.CompanySQLPassword = vismaSetupConfig.SQLPassword;

        }
    }

}
