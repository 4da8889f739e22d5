/*
 * Holds the settings for one synchronization pairing between a Visma company and an AOL company,
 * and raises PropertyChanged for any subscriber whenever a property setter runs. Each setter
 * stores into a private field and then calls FirePropertyChanged, naming the property either with
 * a literal or through PropertyNameHelper applied to the running setter. Passwords are kept as
 * pairs of plain and encrypted fields that the setters keep in step. The plain password properties
 * and the enum auth mode carry XmlIgnore, so XmlSerializer sees only the encrypted passwords and
 * the int form of the mode.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Reflection;
using BELNOLIO.Adk;
using BELNOLIO.Utils;
using MiviMex;
using System.Collections.Generic;
using AttestOnlineSync.Models;
using AttestOnlineSync.Helpers;

namespace AttestOnlineSync.DataTypes
{
    /// <summary>
    /// Innehåller alla inställningar som behövs för synkronisering
    /// med ett visst komplettg Visma-företag (sökväg) och ett AOL-bolag
    /// </summary>
    public class Profile : INotifyPropertyChanged
    {
        private string companyPath;
        private string vismaname;
        private string apikey;
        private string endpoint;
        private string username = string.Empty;
        private string aolname;
        private Guid guid;
        private int? supplierInvoiceStartNumber;
        private string exportedField;
        private bool? useRemarkExport;
        private bool? excludeBlockedInvoices;
        private bool? useRemarkImport;
        private bool? attachAccounts;
        /// <summary>
        /// Backs CheckSupplementedPDF, not a property named after this field.
        /// </summary>
        private bool? checkAttachment;
        private bool? checkDocument;
        private bool? checkPDF;
        private bool? importModified;
        private bool exportSuppliers;
        /// <summary>
        /// DateTime.MinValue, set in the constructor, is the value until something assigns
        /// LastProjectExport.
        /// </summary>
        private DateTime lastProjectExport;

        /// <summary>
        /// Plain and encrypted forms of the company password; the CompanyPassword and
        /// CompanyPasswordEncrypted setters each write both fields.
        /// </summary>
        private string passwordplain;
        private string passwordencrypted;

        private string sqlusername = string.Empty;
        private string sqlpasswordplain;
        private string sqlpasswordencrypted;
        /// <summary>
        /// Nullable int behind the enum; CompanySQLAuthMode reads null as the enum member whose
        /// value is 0.
        /// </summary>
        private int? sqlauthmode;
        /// <summary>
        /// Starts as an empty array and is replaced by assignment only; it raises no
        /// PropertyChanged.
        /// </summary>
        public AccountSetting[] Accounts { get; set; }
        /// <summary>
        /// Left null until the first read of Suppliers creates it.
        /// </summary>
        private List<SupplierModel> suppliers;

        /// <summary>
        /// Sets defaults for a new profile: display name "Nytt företag", endpoint from the MiviMex
        /// application settings, a fresh Guid and "anm3" as the exported field. Fields not assigned
        /// here, such as aolname, supplierInvoiceStartNumber, excludeBlockedInvoices and
        /// useRemarkImport, stay null.
        /// </summary>
        public Profile()
        {
            this.companyPath = string.Empty;
            this.vismaname = "Nytt företag";
            this.endpoint = MiviMex.Properties.Settings.Default.AOLEndpoint;
            this.apikey = string.Empty;
            this.guid = Guid.NewGuid();
            this.exportedField = "anm3";
            this.useRemarkExport = null;

            // Assigned through the property, so sqlauthmode holds Unset as an int; the
            // PropertyChanged it raises has no handler yet and is skipped by the null check.
            this.CompanySQLAuthMode = IntegrationSqlAuthModes.Unset;

            this.attachAccounts = false;
            this.checkAttachment = false;
            this.checkDocument = false;
            this.checkPDF = false;
            this.Accounts = new AccountSetting[] { };
            this.importModified = false;
            this.exportSuppliers = false;
            this.lastProjectExport = DateTime.MinValue;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Lagrar resultatet av företagsigenkänningen
        /// </summary>
        public string CompanyPath
        {
            get { return this.companyPath; }
            set { this.companyPath = value; FirePropertyChanged("CompanyPath"); }
        }


        /// <summary>
        /// Namnet för Visma-företaget som angetts i programmet.
        /// </summary>
        public string VismaName
        {
            get { return this.vismaname; }
            // The name comes from PropertyNameHelper.PropertyName given this setter's MethodBase,
            // whereas CompanyPath, Guid and the credential properties pass literal names.
            set { this.vismaname = value; FirePropertyChanged(PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        /// <summary>
        /// Namnet på AOL-bolaget.
        /// </summary>
        public string AOLName
        {
            get { return this.aolname; }
            set { this.aolname = value; FirePropertyChanged(PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }


        public string APIKey
        {
            get { return this.apikey; }
            set { this.apikey = value; FirePropertyChanged(PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        public string Endpoint
        {
            get { return this.endpoint; }
            set { this.endpoint = value; FirePropertyChanged(PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        /// <summary>
        /// A new value per instance unless the setter assigns another.
        /// </summary>
        public Guid Guid { get { return this.guid; } set { this.guid = value; FirePropertyChanged("Guid"); } }

        /// <summary>
        /// Read-only, so XmlSerializer skips it, and setting VismaName or AOLName raises no
        /// PropertyChanged for Display. Each name goes through StringTruncateHelper.Truncate with
        /// 30 before being joined as "{visma} &lt;-&gt; {aol}".
        /// </summary>
        public string Display
        {
            get
            {
                return string.Format("{0} <-> {1}", StringTruncateHelper.Truncate(vismaname,30),StringTruncateHelper.Truncate(aolname,30));
            }
        }

        public int? SupplierInvoiceStartNumber
        {
            get { return this.supplierInvoiceStartNumber; }
            set { this.supplierInvoiceStartNumber = value; FirePropertyChanged(PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        public string ExportedField
        {
            get { return this.exportedField; }
            set { this.exportedField = value; FirePropertyChanged(PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        /// <summary>
        /// Maps exportedField case-insensitively: "anm1", "anm2" and "anm3" become "Note1", "Note2"
        /// and "Note3", so "ANM2" gives "Note2" and any other text gives null. exportedField must
        /// be non-null because ToUpper is called on it; the constructor sets "anm3".
        /// </summary>
        public string ExportedFieldVisma
        {
            get
            {
                if (exportedField.ToUpper() == "anm1".ToUpper()) return "Note1";
                if (exportedField.ToUpper() == "anm2".ToUpper()) return "Note2";
                if (exportedField.ToUpper() == "anm3".ToUpper()) return "Note3";
                return null;
            }
        }

        public bool? ExcludeBlockedInvoices
        {
            get { return this.excludeBlockedInvoices; }
            set { this.excludeBlockedInvoices = value; FirePropertyChanged(PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }
        public bool? UseRemarkExport
        {
            get { return this.useRemarkExport; }
            set { this.useRemarkExport = value; FirePropertyChanged(PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }
        public bool? UseRemarkImport
        {
            get { return this.useRemarkImport; }
            set { this.useRemarkImport = value; FirePropertyChanged(PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }
        public bool? AttachAccounts
        {
            get { return this.attachAccounts; }
            set { this.attachAccounts = value; FirePropertyChanged(PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        public bool ExportSuppliers
        {
            get { return this.exportSuppliers; }
            set { this.exportSuppliers = value; FirePropertyChanged(PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        /// <summary>
        /// Backed by checkAttachment, which the constructor sets to false.
        /// </summary>
        public bool? CheckSupplementedPDF
        {
            get { return this.checkAttachment; }
            set { this.checkAttachment = value; FirePropertyChanged(PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        public bool? CheckDocument
        {
            get { return this.checkDocument; }
            set { this.checkDocument = value; FirePropertyChanged(PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        public bool? CheckPDF
        {
            get { return this.checkPDF; }
            set { this.checkPDF = value; FirePropertyChanged(PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        public DateTime LastProjectExport
        {
            get { return this.lastProjectExport; }
            set { this.lastProjectExport = value; FirePropertyChanged(PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        public bool? ImportModified
        {
            get { return this.importModified; }
            set { this.importModified = value; FirePropertyChanged(PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        public string CompanyUsername { get { return this.username; } set { this.username = value; FirePropertyChanged("CompanyUsername"); } }
        
        /// <summary>
        /// Not serialized. Setting it stores the plain text and also writes passwordencrypted,
        /// either via BELNOLIO.Utils.Encryption.EncryptString or as empty when the value is empty.
        /// Only the "CompanyPassword" change is raised.
        /// </summary>
        [XmlIgnore]
        public string CompanyPassword
        {
            get { return this.passwordplain; }
            set { this.passwordplain = value; if (string.Empty != value) this.passwordencrypted = BELNOLIO.Utils.Encryption.EncryptString(value); else this.passwordencrypted = string.Empty; FirePropertyChanged("CompanyPassword"); }
        }

        /// <summary>
        /// The serialized form. Setting it stores the cipher text and first copies it into
        /// passwordplain, then overwrites that with DecryptString's result when the value is not
        /// empty. If decryption throws, the exception is swallowed and passwordplain keeps the
        /// cipher text. Only this property's change is raised, not CompanyPassword's.
        /// </summary>
        public string CompanyPasswordEncrypted
        {
            get { return this.passwordencrypted; }
            set { this.passwordencrypted = value; this.passwordplain = value; try { if (value != string.Empty) this.passwordplain = BELNOLIO.Utils.Encryption.DecryptString(value); } catch { } FirePropertyChanged("CompanyPasswordEncrypted"); }
        }

        public string CompanySQLUsername { get { return this.sqlusername; } set { this.sqlusername = value; FirePropertyChanged("CompanySQLUsername"); } }

        /// <summary>
        /// Same pairing as CompanyPassword, over sqlpasswordplain and sqlpasswordencrypted.
        /// </summary>
        [XmlIgnore]
        public string CompanySQLPassword
        {
            get { return this.sqlpasswordplain; }
            set { this.sqlpasswordplain = value; if (string.Empty != value) this.sqlpasswordencrypted = BELNOLIO.Utils.Encryption.EncryptString(value); else this.sqlpasswordencrypted = string.Empty; FirePropertyChanged("CompanySQLPassword"); }
        }

        /// <summary>
        /// Same decrypt-with-fallback as CompanyPasswordEncrypted, filling sqlpasswordplain.
        /// </summary>
        public string CompanySQLPasswordEncrypted
        {
            get { return this.sqlpasswordencrypted; }
            set { this.sqlpasswordencrypted = value; this.sqlpasswordplain = value; try { if (value != string.Empty) this.sqlpasswordplain = BELNOLIO.Utils.Encryption.DecryptString(value); } catch { } FirePropertyChanged("CompanySQLPasswordEncrypted"); }
        }

        /// <summary>
        /// Not serialized; CompanySQLAuthModeAsInt carries the value. The setter stores the enum as
        /// an int.
        /// </summary>
        [XmlIgnore]
        public IntegrationSqlAuthModes CompanySQLAuthMode
        {
            get { return (IntegrationSqlAuthModes)(this.sqlauthmode ?? 0); }
            set { this.sqlauthmode = (int)value; FirePropertyChanged("CompanySQLAuthMode"); }
        }

        /// <summary>
        /// Serialized counterpart of CompanySQLAuthMode; it writes the field directly and raises no
        /// PropertyChanged.
        /// </summary>
        public int? CompanySQLAuthModeAsInt { get { return this.sqlauthmode; } set { this.sqlauthmode = value; } }

        /// <summary>
        /// Never returns null: a null list, including one assigned through the setter, is replaced
        /// by a new empty list on the next read. Neither accessor raises PropertyChanged.
        /// </summary>
        public List<SupplierModel> Suppliers
        {
            get
            {
                if (this.suppliers == null) this.suppliers = new List<SupplierModel>();
                return this.suppliers;
            }
            set { this.suppliers = value; }
        }

        /// <summary>
        /// Public so code outside the class can raise a change for any name; it does nothing when
        /// no handler is attached.
        /// </summary>
        public void FirePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
