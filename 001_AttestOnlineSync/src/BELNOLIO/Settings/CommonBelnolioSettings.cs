/*
 * Holds the Visma company connection settings as a bindable object. Every setter except
 * CompanySQLAuthModeAsInt raises PropertyChanged with its property's name through
 * FirePropertyChanged. Each password is kept twice, as plain text and as encrypted text, and
 * setting either side recomputes the other through Encryption. The plain password properties and
 * the enum auth mode carry XmlIgnore, so XML serialization stores the encrypted strings and the
 * nullable int. Reading them back runs the Encrypted and AsInt setters, which restore the other
 * forms.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using BELNOLIO.Adk;
using BELNOLIO.Utils;

namespace BELNOLIO.Settings
{
    public class CommonBelnolioSettings : INotifyPropertyChanged
    {

        #region Privat settings

        private string companypath = string.Empty;
        private string commonfiles = string.Empty;
        private string programpath = string.Empty;
        private string username = string.Empty;
        private string lastloadedversion;
        private string passwordplain;
        private string passwordencrypted;

        private string sqlusername = string.Empty;
        private string sqlpasswordplain;
        private string sqlpasswordencrypted;
        private int? sqlauthmode;

        #endregion

        public CommonBelnolioSettings()
        {
            this.companypath = "";
            this.commonfiles = "";
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string ProgramPath
        {
            get { return programpath; }
            set
            {
                programpath = value;
                FirePropertyChanged("ProgramPath");
            }
        }

        public string CompanyPath
        {
            get { return companypath; }
            set
            {
                companypath = value;
                FirePropertyChanged("CompanyPath");
            }
        }

        public string CommonFiles
        {
            get { return commonfiles; }
            set
            {
                commonfiles = value;
                FirePropertyChanged("CommonFiles");
            }
        }

        public string LastLoadedVersion
        {
            get { return lastloadedversion; }
            set
            {
                lastloadedversion = value;
                FirePropertyChanged("LastLoadedVersion");
            }
        }

        protected void FirePropertyChanged(string propertyName)
        {
            // Each setter passes its own property name as a string literal, so renaming a property
            // means updating that string too.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public string CompanyUsername
        {
            get { return username; }
            set
            {
                username = value;
                FirePropertyChanged("CompanyUsername");
            }
        }

        /// <summary>
        /// Krypterad
        /// </summary>
        [XmlIgnore]
        public string CompanyPassword
        {
            get { return passwordplain; }
            set
            {
                passwordplain = value;
                // A non-empty password is re-encrypted under the current Encryption passphrase,
                // and an empty one clears the stored form. Null does not count as empty: it goes
                // to EncryptString, where encoding it throws after the plain field has already
                // been set.
                if (string.Empty != value)
                {
                    passwordencrypted = Encryption.EncryptString(value);
                }
                else
                {
                    passwordencrypted = string.Empty;
                }

                FirePropertyChanged("CompanyPassword");
            }
        }
        public string CompanyPasswordEncrypted
        {
            get
            {
                return passwordencrypted;
            }
            set
            {
                passwordencrypted = value;
                // The plain field first takes the raw value. If decryption then throws, for
                // example on text that is not Base64, the plain password equals the encrypted text
                // instead of keeping an old value. Empty input skips decryption.
                passwordplain = value;
                try
                {
                    if (value != string.Empty)
                    {
                        passwordplain = Encryption.DecryptString(value);
                    }
                }
                catch { ; }
                FirePropertyChanged("CompanyPasswordEncrypted");
            }
        }

        public string CompanySQLUsername
        {
            get { return sqlusername; }
            set
            {
                sqlusername = value;
                FirePropertyChanged("CompanySQLUsername");
            }
        }

        /// <summary>
        /// Krypterad
        /// </summary>
        [XmlIgnore]
        public string CompanySQLPassword
        {
            get { return sqlpasswordplain; }
            set
            {
                sqlpasswordplain = value;
                if (string.Empty != value)
                {
                    sqlpasswordencrypted = Encryption.EncryptString(value);
                }
                else
                {
                    sqlpasswordencrypted = string.Empty;
                }

                FirePropertyChanged("CompanySQLPassword");
            }
        }

        public string CompanySQLPasswordEncrypted
        {
            get
            {
                return sqlpasswordencrypted;
            }
            set
            {
                sqlpasswordencrypted = value;
                // Same rule as the company password: when decryption fails, the plain SQL password
                // is left equal to the encrypted text.
                sqlpasswordplain = value;

                try
                {
                    if (value != string.Empty)
                    {
                        sqlpasswordplain = Encryption.DecryptString(value);
                    }
                }
                catch { }

                FirePropertyChanged("CompanySQLPasswordEncrypted");
            }
        }

        [XmlIgnore]
        public IntegrationSqlAuthModes CompanySQLAuthMode
        {
            get
            {
                // An unset mode (null) reads as the enum value cast from 0.
                return (IntegrationSqlAuthModes)sqlauthmode.GetValueOrDefault();
            }
            set
            {
                sqlauthmode = (int)value;
                FirePropertyChanged("CompanySQLAuthMode");
            }
        }

        public int? CompanySQLAuthModeAsInt
        {
            get
            {
                return sqlauthmode;
            }
            set
            {
                // Unlike the other setters, this one raises no PropertyChanged, so a binding to
                // CompanySQLAuthMode is not notified when the int is set directly, as
                // deserialization does.
                sqlauthmode = value;
            }
        }
    }
}
