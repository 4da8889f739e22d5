/*
 * Holds the application's stored settings on top of CommonBelnolioSettings. These are the list of
 * profiles and several feature flags, each of which raises a property-changed notification through
 * FirePropertyChanged when set. It also exposes two read-only texts taken from Defs, and can write
 * a list of settings objects to XML and read it back.
 */
namespace AttestOnlineSync.DataTypes
{
    using BELNOLIO.Settings;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;

    public class StdAppSettings : CommonBelnolioSettings
    {

        /// <summary>
        /// Backing fields for the notifying properties. Only showInvoicesToExport is turned on by
        /// the constructor; the others start false.
        /// </summary>
        private bool showInvoicesToExport;
        private bool disableUploadingOfLogs;
        private bool turnOffLogForAttachments;
        private bool showAttestedInvoicesInVisma;


        public StdAppSettings() : base()
        {
            // Starts as an empty list so that AddProfile works on a new object.
            Profiles = new List<Profile>();

            showInvoicesToExport = true;
        }

        public List<Profile> Profiles { get; set; }
        /// <summary>
        /// The setter raises the notification on every assignment, even when the value does not
        /// change.
        /// </summary>
        public bool ShowInvoicesToExport
        {
            get
            {
                return showInvoicesToExport;
            }
            set
            {
                showInvoicesToExport = value;
                FirePropertyChanged("ShowInvoicesToExport");
            }
        }
        public bool DisableUploadingOfLogs
        {
            get { return disableUploadingOfLogs; }
            set
            {
                disableUploadingOfLogs = value;
                FirePropertyChanged("DisableUploadingOfLogs");
            }
        }
        public bool TurnOffLogForAttachments
        {
            get { return turnOffLogForAttachments; }
            set
            {
                turnOffLogForAttachments = value;
                FirePropertyChanged("TurnOffLogForAttachments");
            }
        }
        public bool ShowAttestedInvoicesInVisma
        {
            get
            {
                return showAttestedInvoicesInVisma;
            }
            set
            {
                showAttestedInvoicesInVisma = value;
                FirePropertyChanged("ShowAttestedInvoicesInVisma");
            }
        }
        /// <summary>
        /// Returns text from Defs. Because this property has no setter, XmlSerializer does not
        /// write it.
        /// </summary>
        public string AlreadyAttestedSupplierInvoicesText
        {
            get
            {
                return Defs.alreadyattestedsupplierinvoices;
            }
        }
        public string ManuallyAttestedSupplierInvoicesText
        {
            get
            {
                return Defs.manuallyattestedInvoicesTxt;
            }
        }
        /// <summary>
        /// StreamWriter creates the file or overwrites an existing one.
        /// </summary>
        public static void SerializeToXML(List<StdAppSettings> items, string filename)
        {
            XmlSerializer s = new XmlSerializer(typeof(List<StdAppSettings>));
            TextWriter w = new StreamWriter(filename);
            s.Serialize(w, items);
            w.Close();
        }
        /// <summary>
        /// Throws if the file is missing or its XML does not match a list of StdAppSettings.
        /// </summary>
        public static List<StdAppSettings> DeserializeFromXML(string filename)
        {
            XmlSerializer s = new XmlSerializer(typeof(List<StdAppSettings>));
            using (TextReader r = new StreamReader(filename))
                return (List<StdAppSettings>)s.Deserialize(r);
        }

        internal void AddProfile(Profile profile)
        {
            Profiles.Add(profile);
        }

        /// <summary>
        /// Removes the first entry equal to profile, and does nothing if there is none.
        /// </summary>
        internal void RemoveProfile(Profile profile)
        {
            Profiles.Remove(profile);
        }

        /// <summary>
        /// A plain property with no change notification; it stays DateTime.MinValue until set.
        /// </summary>
        public DateTime LastWebUpdateCheck { get; set; }
    }

}
