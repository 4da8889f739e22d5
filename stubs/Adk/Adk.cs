// STAND-IN: the accounting system's programming interface (the native library AdkNet4Wrapper.dll
// that BELNOLIO.Adk wraps and Helpers/AssemblyLocator.cs loads from the program path).
// It opens one company at a time on the same SQLite company database that the OLE DB stand-in
// reads: the common-files folder's adm_info.ini names the database folder ([SQL] Server), and the
// database file is <Server>/<company folder name>.sqlite. Users and passwords are the rows of the
// company's anv table. Only what BELNOLIO.Adk calls is here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace AdkNet4Wrapper
{
    public class AdkException : Exception
    {
        public AdkException(string message) : base(message) { }
    }

    public static class Adk
    {
        private static SqliteConnection db;

        public static bool IsOpen => db != null;

        public static void Open(string commonFiles, string companyPath, string user, string password)
        {
            Close();
            var ini = Path.Combine(commonFiles ?? "", "adm_info.ini");
            if (!File.Exists(ini))
                throw new AdkException("Gemensamma filer hittades inte: " + commonFiles);
            if (string.IsNullOrEmpty(companyPath) || !Directory.Exists(companyPath))
                throw new AdkException("Företagsmappen hittades inte: " + companyPath);
            var server = File.ReadAllLines(ini).Select(l => l.Trim())
                .Where(l => l.StartsWith("Server=", StringComparison.OrdinalIgnoreCase))
                .Select(l => l.Substring(7)).FirstOrDefault();
            var file = Path.Combine(server ?? "", companyPath.TrimEnd('/', '\\').Split('/', '\\').Last() + ".sqlite");
            if (!File.Exists(file))
                throw new AdkException("Företagets databas hittades inte: " + file);
            var con = new SqliteConnection("Data Source=" + file + ";Version=3;");
            con.Open();
            using (var cmd = new SqliteCommand("select count(*) from anv where upper(anvid) = upper(@u) and loesen = @p", con))
            {
                cmd.Parameters.AddWithValue("@u", user ?? "");
                cmd.Parameters.AddWithValue("@p", password ?? "");
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                {
                    con.Dispose();
                    throw new AdkException("Felaktigt användarnamn eller lösenord");
                }
            }
            db = con;
        }

        public static void Close()
        {
            db?.Dispose();
            db = null;
        }

        /// <summary>
        /// The first record of a register, field name to value.
        /// </summary>
        public static Dictionary<string, object> First(string register)
        {
            using (var cmd = new SqliteCommand("select * from " + Register(register) + " limit 1", Db))
            using (var r = cmd.ExecuteReader())
            {
                if (!r.Read())
                    throw new AdkException("Registret är tomt: " + register);
                return Enumerable.Range(0, r.FieldCount).ToDictionary(i => r.GetName(i), i => r.GetValue(i), StringComparer.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Finds a supplier invoice by its number and writes one of its note fields (Note1..Note3).
        /// </summary>
        public static void SetSupplierInvoiceNote(int number, string field, string value)
        {
            var column = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "Note1", "anm1" }, { "Note2", "anm2" }, { "Note3", "anm3" } };
            if (!column.TryGetValue(field ?? "", out var name))
                throw new AdkException("Okänt fält: " + field);
            using (var cmd = new SqliteCommand("update levfkt set " + name + " = @v where loepnr = @n", Db))
            {
                cmd.Parameters.AddWithValue("@v", value);
                cmd.Parameters.AddWithValue("@n", number);
                if (cmd.ExecuteNonQuery() == 0)
                    throw new AdkException("Leverantörsfakturan hittades inte: " + number);
            }
        }

        private static SqliteConnection Db => db ?? throw new AdkException("Inget företag är öppnat");

        private static string Register(string name)
        {
            if (!name.All(char.IsLetterOrDigit))
                throw new AdkException("Okänt register: " + name);
            return name;
        }
    }
}
