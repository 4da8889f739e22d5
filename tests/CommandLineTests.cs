/*
 * Each test passes command-line switches through Run, which parses them and hands the result to
 * CommandController.ProcessArguments, just as a launch of the program would. Commands finish in
 * the background, so the tests poll with Until for a visible effect in the sample database or the
 * service. The remaining tests call UpdateDynamicMenu and Setup directly, check the menu file and
 * the profile they produce, and restore any process-wide state they change.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using AttestOnlineSync.Controllers;
using AttestOnlineSync.Helpers;
using BELNOLIO.Logging;
using Xunit;

namespace AttestOnlineSync.Tests
{
    /// <summary>
    /// The switches, through the program's own path: ApplicationCommandLines.Parse, Add, CommandController.ProcessArguments.
    /// </summary>
    public class CommandLineTests
    {
        /// <summary>
        /// onNewCommand is set before Add, so each added command is dispatched. The program name is
        /// put first because Parse expects the full argument list of a launch.
        /// </summary>
        private static void Run(params string[] switches)
        {
            ApplicationCommandLines.onNewCommand = CommandController.ProcessArguments;
            ApplicationCommandLines.Add(ApplicationCommandLines.Parse(new[] { "AttestOnlineSync.exe" }.Concat(switches).ToArray()));
        }

        /// <summary>
        /// Polls every 50 ms and fails with "timed out" after 60 seconds.
        /// </summary>
        private static async Task Until(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60), "timed out");
                await Task.Delay(50);
            }
        }

        /// <summary>
        /// Turns forward slashes into backslashes, the form used for company folders on the command
        /// line and in the profile.
        /// </summary>
        private static string Windows(string path) => path.Replace('/', '\\');

        [Fact]
        public async Task JobSwitchesRunForTheProfileByGuidOrByCompanyFolder()
        {
            using (var s = new Sample())
            {
                // The profile's folder is stored in backslash form, so the /vismapath value used
                // below matches it.
                s.Profile.CompanyPath = Windows(s.Company);
                Run("/nogui", "/exportinvoices", "/profile", s.Profile.Guid.ToString());
                // The export is done when the service holds 5 attachments: three for 1001 and one
                // each for 1002 and 1003.
                await Until(() => s.Held["invoices"].Sum(x => x.First["attachments"].Count()) == 5);
                Assert.Equal("exporterad till attestonline", s.Sql("select anm3 from levfkt where loepnr = 1002"));

                // Approves 1002 in the service so that /importattest has a reply to import; the
                // profile is found here by folder, not by GUID.
                s.Approve(1002, 1);
                Run("/importattest", "/vismapath", Windows(s.Company));
                await Until(() => s.Sql("select attest from levfkt where loepnr = 1002") == "True");

                Run("/synchronize", "/profile", s.Profile.Guid.ToString());
                // Synchronising sends the two approvers and writes the manual-approval remark on
                // 1006.
                await Until(() => s.Held["certifiers"].Count() == 2 && s.Sql("select anm3 from levfkt where loepnr = 1006") == "attesterad manuellt i visma");
            }
        }

        [Fact]
        public async Task WithoutAProfileTheCommandIsRefused()
        {
            using (var s = new Sample())
            {
                Exception refused = null;
                // The refusal only surfaces as an exception in the debug log, so a handler
                // captures it; its unsubscription in finally keeps the shared logger clean.
                EventHandler<BELNOLIO.Logging.EventLog.ItemDebugEventArgs> onDebug = (o, e) => refused = e.Exception ?? refused;
                LogController.Instance.OnItemDebug += onDebug;
                try
                {
                    Run("/synchronize");
                    await Until(() => refused != null);
                    Assert.Equal("Profil måste anges", refused.Message);
                    Assert.Empty(s.Held["invoices"]);
                }
                finally
                {
                    LogController.Instance.OnItemDebug -= onDebug;
                }
            }
        }

        [Fact]
        public async Task RemoveFromFlowRevokesAndABadIdChangesNothing()
        {
            using (var s = new Sample())
            {
                // The non-numeric id "tusen" is rejected without changing anything. The count of
                // revoked remarks is therefore exactly 1, from the valid command for 1002.
                Run("/removeinvoicefromflow", "/id", "tusen", "/profile", s.Profile.Guid.ToString());
                Run("/removeinvoicefromflow", "/id", "1002", "/profile", s.Profile.Guid.ToString());
                await Until(() => s.Sql("select anm3 from levfkt where loepnr = 1002") == "återkallad från flöde");
                Assert.Equal("1", s.Sql("select count(*) from levfkt where anm3 = 'återkallad från flöde'"));
            }
        }

        [Fact]
        public void TheIntegrationMenuKeepsOneSetOfItsEntriesAndABackup()
        {
            using (var s = new Sample())
            {
                var common = Globals.Instance.Settings.CommonFiles;
                var file = Path.Combine(common, Defs.DYNAMICMENUFILE);
                ApplicationController.UpdateDynamicMenu();
                var doc = XDocument.Load(file);
                // Adds a foreign integration's menu that a second update must leave in place.
                doc.Root.Add(new XElement("Menu", new XAttribute("Name", "Annan integration")));
                doc.Save(file);

                // Waits just over a second between the two updates; the test then expects two
                // separate backup files.
                System.Threading.Thread.Sleep(1100);
                ApplicationController.UpdateDynamicMenu();
                var menus = XDocument.Load(file).Descendants("Menu").ToArray();
                // After the update, the file holds the foreign menu and a single copy of the
                // product's menu with its 3 items, not a duplicate.
                Assert.Equal(2, menus.Length);
                Assert.Contains(menus, m => (string)m.Attribute("Name") == "Annan integration");
                var ours = menus.Single(m => (string)m.Attribute("Name") == AssemblyInfo.Product);
                Assert.Equal(3, ours.Elements("MenuItem").Count());
                Assert.Contains(ours.Elements("MenuItem"), i => ((string)i.Attribute("Parameters")).Contains("/removeinvoicefromflow /vismapath %F /id %U"));
                Assert.Equal(2, Directory.GetFiles(common, "DynamicMenu_old_*.xml").Length);
            }
        }

        [Fact]
        public void InstallCreatesTheProfileOfTheSetupFile()
        {
            using (var s = new Sample())
            {
                var cwd = Directory.GetCurrentDirectory();
                // Setup reads its setup file from the current directory, so it points there and is
                // restored in finally.
                Directory.SetCurrentDirectory(s.Install);
                try
                {
                    SetupController.Setup();
                }
                finally
                {
                    Directory.SetCurrentDirectory(cwd);
                }
                // Reloads the settings so that the profile Setup saved is read back from storage.
                Globals.Instance.Load();
                var p = Globals.Instance.Profiles.Single();
                Assert.Equal(s.Install + "\\Foretag", p.CompanyPath);
                Assert.Equal("demo-key", p.APIKey);
                Assert.Equal(1000, p.SupplierInvoiceStartNumber);
                Assert.Equal("hemligt", p.CompanyPassword);
                Assert.Equal(BELNOLIO.Adk.IntegrationSqlAuthModes.SqlUser, p.CompanySQLAuthMode);
                Assert.Equal(s.Install + "\\Gemensamma", Globals.Instance.Settings.CommonFiles);
            }
        }
    }
}
