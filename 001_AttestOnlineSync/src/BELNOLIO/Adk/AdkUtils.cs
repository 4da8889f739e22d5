/*
 * Reaches Visma Administration two ways: instance methods forward to static AdkNet4Wrapper.Adk
 * calls that open and close a company and write invoice notes, while static methods build, hold
 * and use one connection string for the company SQL database. InitDefaultSQLHelper must run before
 * GetSQLHelper or GetCompanyNameFromSQL, which otherwise throw InvalidOperationException. The
 * string is static, so all callers share the most recent one.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using AttestOnlineSync;
using BELNOLIO.Helpers;
using BELNOLIO.Helpers.ODBC;
using AdkNet4Wrapper;

namespace BELNOLIO.Adk
{
    /// <summary>
    /// Anslutning till Visma Administration: programmeringsgränssnittet (Adk) per instans och
    /// företagets SQL-databas via en gemensam anslutningssträng.
    /// </summary>
    public class AdkUtils
    {
        /// <summary>
        /// Null until InitDefaultSQLHelper runs; each later call replaces it for everyone.
        /// </summary>
        private static string connectionString;

        /// <summary>
        /// owner is ignored; instances hold no state, and the Adk session itself is static, so all
        /// instances share it.
        /// </summary>
        public AdkUtils(object owner)
        {
        }

        public void ConnectAdk(string commonFilesFolder, string companyFolder, string username, string password)
        {
            AdkNet4Wrapper.Adk.Open(commonFilesFolder, companyFolder, username, password);
        }

        public void DisconnectAdk()
        {
            AdkNet4Wrapper.Adk.Close();
        }

        /// <summary>
        /// Skriver ett anteckningsfält (Note1..Note3) på en leverantörsfaktura i det öppna företaget
        /// </summary>
        public void SetSupplierInvoiceNote(int documentNumber, string field, string value)
        {
            AdkNet4Wrapper.Adk.SetSupplierInvoiceNote(documentNumber, field, value);
        }

        /// <summary>
        /// Visma Administrations programmapp enligt adm_info.ini i gemensamma filer, null om den saknas.
        /// </summary>
        public static string GetProgramPath()
        {
            // Any failure, such as an unset CommonFiles path or an unreadable file, returns null
            // just like a missing file.
            try
            {
                var ini = Path.Combine(Globals.Instance.Settings.CommonFiles, "adm_info.ini");
                return File.Exists(ini) ? new IniParser(ini).GetSetting("SPCSADM", "ProgramPath") : null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Anslutningssträng till företagets databas: servern från inställningen SqlServer, databasen
        /// efter företagsmappens namn, Windows- eller SQL-inloggning.
        /// </summary>
        public static void InitDefaultSQLHelper(string companyPath, IntegrationSqlAuthModes mode, string user, string password)
        {
            if (string.IsNullOrEmpty(companyPath))
                throw new ArgumentException("Företagsmapp saknas");
            // Initial Catalog is the company folder's last name, e.g. D:\Foretag\AB1\ gives AB1
            // once the trailing slash is trimmed.
            var b = new System.Data.Common.DbConnectionStringBuilder
            {
                ["Provider"] = "SQLOLEDB",
                ["Data Source"] = AttestOnlineSync.Properties.Settings.Default.SqlServer,
                ["Initial Catalog"] = companyPath.TrimEnd('\\', '/').Split('\\', '/').Last()
            };
            // Windows mode or an empty user name gives integrated security; any other mode with a
            // user name sends user and password.
            if (mode == IntegrationSqlAuthModes.Windows || string.IsNullOrEmpty(user))
                b["Integrated Security"] = "SSPI";
            else
            {
                b["User ID"] = user;
                b["Password"] = password;
            }
            connectionString = b.ConnectionString;
        }

        public static ODBCHelper GetSQLHelper(bool open)
        {
            if (connectionString == null)
                throw new InvalidOperationException("InitDefaultSQLHelper måste anropas först");
            return new ODBCHelper(connectionString, open);
        }

        public static string GetCurrentCompanyConnectionString(bool includePassword)
        {
            // The full string is returned when asked for or when none is set yet, which is null;
            // otherwise Password is masked with asterisks.
            if (includePassword || connectionString == null)
                return connectionString;
            var b = new System.Data.Common.DbConnectionStringBuilder { ConnectionString = connectionString };
            if (b.ContainsKey("Password"))
                b["Password"] = "*****";
            return b.ConnectionString;
        }

        public static string GetCompanyNameFromSQL()
        {
            // Opens a fresh connection and disposes it afterwards; a null or DBNull result comes
            // back as an empty string from Convert.ToString.
            using (var helper = GetSQLHelper(true))
            using (var cmd = new OleDbCommand("select ftgnamn from prm", helper.Connection))
            {
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }
    }
}
