/*
 * Sets up an isolated environment for each test. A shell script builds a sample company in a new
 * temporary folder, and a local HTTP server reads from a service folder. The program's settings
 * and a new profile are pointed at both. Settings and the Globals singleton are static and shared,
 * so parallel runs are disabled for the assembly and one-time event wiring is guarded by a static
 * flag. Helpers drive the server, query the company's SQLite file, run processes, pump the window
 * loop and read private fields. Dispose stops the server and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ApprovalService;
using AttestOnlineSync.DataTypes;
using AttestOnlineSync.Helpers;
using Mono.Data.Sqlite;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AttestOnlineSync.Tests
{
    /// <summary>
    /// A fresh sample company (stubs/Company/build.sh), an approval-service stand-in on a free port and a
    /// data folder, joined the way the program joins them: settings, one profile pointing at both.
    /// </summary>
    public sealed class Sample : IDisposable
    {
        public const string Key = "key1";
        /// <summary>
        /// Found once, when the class is first used, by walking up from the test assembly's folder
        /// to the first folder holding the solution file.
        /// </summary>
        public static readonly string Root = FindRoot();
        /// <summary>
        /// Set on the first construction so the Globals profile handlers are attached only once.
        /// Without it, every later Sample would add one more handler, and each added profile would
        /// be put in the list again.
        /// </summary>
        private static bool started;

        /// <summary>
        /// A new GUID for each instance keeps the folders of successive Samples apart. Every other
        /// path below is derived from this one.
        /// </summary>
        public string Dir { get; } = Path.Combine(Path.GetTempPath(), "aol-test-" + Guid.NewGuid().ToString("N"));
        public string Install => Path.Combine(Dir, "Install");
        public string Company => Path.Combine(Install, "Foretag");
        public string ServiceData => Path.Combine(Dir, "service");
        public string DataPath => Path.Combine(Dir, "data");
        public ApprovalServer Server { get; }
        public Profile Profile { get; }

        public Sample()
        {
            // The script receives the install folder as its argument. Run asserts exit code 0, so
            // a failed build ends the constructor with the script's output as the message.
            Run("bash", $"\"{Path.Combine(Root, "stubs", "Company", "build.sh")}\" \"{Install}\"");
            Directory.CreateDirectory(ServiceData);
            // The server reads the accepted API keys and their company names from this file. The
            // name given for Key is what the connection test reports.
            File.WriteAllText(Path.Combine(ServiceData, "keys.json"), "{\"" + Key + "\": \"Exempelbolaget AB\", \"key2\": \"Annat AB\"}");
            // Port 0 leaves the choice of a free port to the server. The port is then read back
            // through Server.Port for the profile endpoint and for the proxy.
            Server = new ApprovalServer(0, ServiceData);

            // These are written before Load so the program reads and saves its config in this
            // Sample's data folder and uses its SQL folder.
            Properties.Settings.Default["DataPath"] = DataPath;
            Properties.Settings.Default["SqlServer"] = Path.Combine(Install, "SQL");
            MiviMex.Properties.Settings.Default["DryRun"] = false;
            if (!started)
            {
                started = true;
                AssemblyLocator.Init();
                Globals.Instance.OnAddProfile += p => Globals.Instance.Profiles.Add(p);
                Globals.Instance.OnRemoveProfile += p => Globals.Instance.Profiles.Remove(p);
            }
            // Load runs on every construction to read the config from the new data folder. The
            // common-files and program paths are set afterwards, so the loaded settings cannot
            // replace them.
            Globals.Instance.Load();
            Globals.Instance.Settings.CommonFiles = Path.Combine(Install, "Gemensamma");
            Globals.Instance.Settings.ProgramPath = Path.Combine(Install, "Program");
            Profile = new Profile
            {
                CompanyPath = Company,
                Endpoint = $"http://127.0.0.1:{Server.Port}/",
                APIKey = Key,
                CompanyUsername = "ADMIN",
                CompanyPassword = "hemligt",
                CompanySQLAuthMode = BELNOLIO.Adk.IntegrationSqlAuthModes.SqlUser,
                CompanySQLUsername = "aol",
                CompanySQLPassword = "sqlpass",
                SupplierInvoiceStartNumber = 1000
            };
            // The profile is added and also made current, so calls that act on the current profile
            // use this company.
            Globals.Instance.AddProfile(Profile);
            Globals.Instance.SetCurrentProfile(Profile);
        }

        /// <summary>What the approval-service stand-in holds for the sample company.</summary>
        public JObject Held => Server.Company(Key);

        /// <summary>Approves, comments, changes or removes an invoice in the stand-in, as the service's users do.</summary>
        public void Approve(int loepnr, int status, string comment = null, string modified = "[]")
        {
            using (var web = new System.Net.WebClient())
            {
                web.Headers["Authorization"] = "Bearer " + Key;
                // The body is built as raw JSON. The comment is serialised, so null stays null and
                // quotes are escaped. The modified text is inserted as given and must already be a
                // JSON array, which is why its default is an empty array.
                web.UploadString(Profile.Endpoint + "stub/approve", "{\"loepnr\": " + loepnr + ", \"status\": " + status
                    + ", \"comment\": " + Newtonsoft.Json.JsonConvert.SerializeObject(comment) + ", \"modified\": " + modified + "}");
            }
        }

        /// <summary>One value from the sample company's database.</summary>
        public string Sql(string query)
        {
            // The database file is the one the build script writes into the install folder's SQL
            // subfolder.
            using (var con = new SqliteConnection("Data Source=" + Path.Combine(Install, "SQL", "Foretag.sqlite") + ";Version=3;"))
            {
                con.Open();
                using (var cmd = new SqliteCommand(query, con))
                    return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        public static string Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // Standard output and standard error are joined to serve as the assertion message when
            // the exit code is not 0.
            var output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, output);
            return output;
        }

        /// <summary>Runs the window message loop until done, failing after the given time.</summary>
        public static void Pump(Func<bool> done, int seconds = 60)
        {
            var watch = Stopwatch.StartNew();
            do
            {
                // DoEvents handles pending window messages so forms can load and bind while the
                // test thread waits.
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(20);
                // The time check comes before the condition, so the loop runs at least once, and a
                // condition that only turns true after the limit still fails.
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(seconds), "timed out");
            }
            while (!done());
        }

        /// <summary>A private field of a form or control, such as one of its designer controls.</summary>
        public static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(Path.GetDirectoryName(typeof(Sample).Assembly.Location));
            while (!dir.GetFiles("AttestOnlineSync.slnx").Any())
                dir = dir.Parent;
            return dir.FullName;
        }

        public void Dispose()
        {
            Server.Dispose();
            // Delete errors from files still held open are ignored, so a locked file leaves the
            // folder behind without failing the test.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
