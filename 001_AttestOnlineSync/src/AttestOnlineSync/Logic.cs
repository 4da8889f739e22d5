/*
 * Keeps the process-wide application state: the profile list, the current profile, the settings
 * object and the data directory paths. Load reads a single-element XML settings list from
 * AttestOnlineSync.config in the common data directory and refills Profiles sorted by VismaName.
 * Save writes the same file back. AddProfile and RemoveProfile change the settings and raise
 * events, and SetCurrentProfile raises property and ProfileChanged notifications. Settings stays
 * null until Load has run, so Load must come before AddProfile, RemoveProfile or any read of
 * Settings.
 */
using BELNOLIO.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using AttestOnlineSync.DataTypes;
using AttestOnlineSync.Helpers;

namespace AttestOnlineSync
{
    /// <summary>
    /// Constant log texts shared across the program.
    /// </summary>
    public class LogMessages
    {
        #region Imports
        public const string ImportToAdmin = "Läser in data till Administration";
        #endregion
    }

    
    public partial class Globals
    {
        #region Events and Delegates
        /// <summary>
        /// Signatures for the events that AddProfile and RemoveProfile raise after changing the
        /// settings.
        /// </summary>
        public delegate void OnAddProfileHandler(Profile profile);
        public delegate void OnRemoveProfileHandler(Profile profile);
        public event EventHandler ProfileChanged;
        #endregion


        #region Instance Functions
        /// <summary>
        /// Profiles starts empty and stays empty until Load fills it from the settings.
        /// </summary>
        public Globals()
        {
            Profiles = new BindingList<Profile>();
            // ResourceXX should be named as the namespace+classname
            LocRM = new ResourceManager("AttestOnlineSync.Strings", Assembly.GetExecutingAssembly());
        }
        /// <summary>
        /// First throws when no profile has the Guid. The catch turns that into a logged error and
        /// a null return, so a null result means either no match or a failure.
        /// </summary>
        internal Profile GetProfileByGuid(Guid profile)
        {
            try
            {
                return Profiles.Where(x => x.Guid == profile).First();
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte hitta profile genom guid", ex);
                return null;
            }
        }

        public event OnAddProfileHandler OnAddProfile;
        /// <summary>
        /// Matching ignores case and surrounding spaces, so " c:\data\comp " finds a profile stored
        /// as "C:\DATA\COMP". No match returns null without logging. A null argument or a profile
        /// with a null CompanyPath throws, which is logged before null is returned.
        /// </summary>
        internal Profile GetProfileByCompanyPath(string vismaPath)
        {
            try
            {
                return Profiles.Where(x => x.CompanyPath.ToUpper().Trim() == vismaPath.ToUpper().Trim()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte hitta profile genom företagssökväg", ex);
                return null;
            }
        }
        public event OnRemoveProfileHandler OnRemoveProfile;
        #endregion


        #region Class Functions

        #region Singleton pattern
        // Singleton start
        public static Globals Instance
        {
            // The single instance is created on first access.
            get
            {
                if (instance == null)
                    instance = new Globals();
                return instance;
            }

        }
        // Singleton slut
        #endregion Singleton pattern

        #endregion Instance Functions

        #region Functions

        internal string GetLicenseFile()
        {
            // license.xml in the common data directory.
            return Path.Combine(GetCommonDataDir(), "license.xml");
        }

        public BindingList<Profile> Profiles { get; set; }

        public Profile CurrentProfile { get { return prof; } }
        public StdAppSettings Settings { get { return settings; } }
        public Dictionary<Connections, string> ConnectionStrings { get; set; }

        public ResourceManager LocRM { get; set; }

        #endregion Functions

        #region Methods

        /// <summary>
        /// Profiles live in the same directory as the settings file.
        /// </summary>
        public static string GetProfileFolder()
        {
            return Globals.Instance.GetCommonDataDir();
        }

        public static string GetDateTimeFormat()
        {
            return "dd-MM-yy";
        }
        /// <summary>
        /// The culture is looked up once and then reused from the static field.
        /// </summary>
        public static CultureInfo GetCulture()
        {
            if (chosenculture == null)
            {
                chosenculture = CultureInfo.GetCultureInfo("NL-BE");
            }
            return chosenculture;
        }

        public static void ValidateLicense()
        {
        }
        /// <summary>
        /// An empty DataPath setting falls back to DataPartner\AttestOnlineSync under the
        /// machine-wide application data folder; otherwise the setting is used as it stands.
        /// </summary>
        public string GetCommonDataDir()
        {
            if (Properties.Settings.Default.DataPath == string.Empty)
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\DataPartner\AttestOnlineSync";
            return Properties.Settings.Default.DataPath;
        }

        public void Save()
        {
            SaveSettings();
        }

        /// <summary>
        /// Rebuilds Profiles in place instead of replacing the list, so anything bound to the same
        /// BindingList sees the new contents, ordered by VismaName.
        /// </summary>
        public void Load()
        {
            LoadSettings();

            Profiles.Clear();
            foreach (var p in (settings.Profiles.OrderBy(x => x.VismaName)))
            {
                Profiles.Add(p);
            }
        }

        /// <summary>
        /// The first call creates the dictionary and runs GenerateConnStrings before the lookup.
        /// The lookup uses the indexer, so a connection with no entry throws KeyNotFoundException.
        /// </summary>
        public string GetConnectionString(Connections conn)
        {
            if (ConnectionStrings == null)
            {
                ConnectionStrings = new Dictionary<Connections, string>();
                GenerateConnStrings();
            }
            return ConnectionStrings[conn];
        }

        public void GenerateConnStrings()
        {
        }

        #endregion
        /// <summary>
        /// Changes only the settings and raises the event; the Profiles binding list is not updated
        /// here.
        /// </summary>
        internal void AddProfile(Profile profile)
        {
            settings.AddProfile(profile);
            OnAddProfile(profile);
        }

        internal void RemoveProfile(Profile profile)
        {
            settings.RemoveProfile(profile);
            OnRemoveProfile(profile);
        }


        internal string GetBase64Folder()
        {
            return Path.Combine(GetCommonDataDir(), Defs.BASE64FOLDER);
        }

        /// <summary>
        /// Both names are announced as changed so bound views refresh, then ProfileChanged is
        /// raised. A null profile throws at the first notification.
        /// </summary>
        internal void SetCurrentProfile(Profile prof)
        {
            this.prof = prof;
            this.prof.FirePropertyChanged("AOLName");
            this.prof.FirePropertyChanged("VismaName");
            OnProfileChanged();
        }

        private void OnProfileChanged()
        {
            if (ProfileChanged != null)
            {
                ProfileChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// A failure to create the directory is swallowed, and the serializer call is still
        /// attempted. The settings are wrapped in a one-item list because LoadSettings reads back
        /// element 0 of that list.
        /// </summary>
        private void SaveSettings()
        {
            string filename = GetCommonDataFile("AttestOnlineSync.config");
            string path = Path.GetDirectoryName(filename);
            if (!Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch { }
            }

            StdAppSettings.SerializeToXML(
                new List<StdAppSettings>() { Settings },
                filename
                );
        }


        /// <summary>
        /// settings is cleared first so an earlier object never survives a failed read. A missing
        /// or unreadable file is only logged and yields fresh default settings, so after this call
        /// settings is never null.
        /// </summary>
        private void LoadSettings()
        {
            string filename = GetCommonDataFile("AttestOnlineSync.config");
            settings = null;
            
            try
            {
                var settingslist = StdAppSettings.DeserializeFromXML(filename);
                settings = settingslist[0];

                EnvInfo.Add("Prefs File", filename);
            }
            catch (Exception ex)
            {
                LogController.Instance.NewMessage("Inläsningsfel: " + ex.Message);
            }
            if (settings == null)
            {
                settings = new StdAppSettings();
            }
        }

        private string GetCommonDataFile(string filename)
        {
            return Path.Combine(GetCommonDataDir(), filename);
        }

        #region Fields
        /// <summary>
        /// instance and chosenculture are filled lazily. prof stays null until SetCurrentProfile,
        /// and settings stays null until LoadSettings.
        /// </summary>
        static Globals instance = null;
        static CultureInfo chosenculture = null;
        private Profile prof = null;
        private StdAppSettings settings = null;
        #endregion

    }
}
