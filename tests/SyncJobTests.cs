/*
 * Runs the synchronisation jobs end to end against a fresh Sample. Invoices are exported to the
 * sample server, approved there and imported back. A full run is checked through the data the
 * server holds and through SQL against the company tables. One run survives a failing step but
 * stops on a rejected key. Log files are uploaded while older ones are moved aside. Both the
 * returned result rows and the database contents are asserted.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AttestOnlineSync.Controllers;
using AttestOnlineSync.DataTypes;
using AttestOnlineSync.Services;
using Enums.AOL;
using Xunit;

namespace AttestOnlineSync.Tests
{
    /// <summary>
    /// Import of approvals and the full synchronisation, through ApplicationController as the window calls them.
    /// </summary>
    public class SyncJobTests
    {
        [Fact]
        public async Task ApprovalsMadeInTheServiceAreWrittenBack()
        {
            using (var s = new Sample())
            {
                // Export runs first so the server holds invoices 1001 to 1003, which the approvals
                // below refer to.
                await ApplicationController.ExportSupplierInvoices(safe: true);
                // Both flags are set between export and import, so the import also applies changed
                // rows and stores the comment as a local remark, as the queries for 1001 and 1002
                // check.
                s.Profile.UseRemarkImport = true;
                s.Profile.ImportModified = true;
                // Invoice 1001 gets status 1 with one changed row, 1002 gets status 5 with a
                // comment, and 1003 is left unapproved.
                s.Approve(1001, 1, modified: "[{\"account\": \"5010\", \"project\": \"P2\", \"row_number\": 1, \"txt\": \"Pärmar till mässan\"}]");
                s.Approve(1002, 5, "Ok enligt avtal");

                var res = await ApplicationController.ImportCertified(safe: true);
                // Each result row reads as number, the service's answer and what was written to
                // the company. The unapproved 1003 gets N/A and keeps its export remark with
                // attest 0.
                Assert.Equal(new[] { "1001:Attesterad:Uppdaterade ändrad rad i Visma från AOL", "1002:Attesterad med kommentar:Attesterad & lokal anmärkning", "1003:Inte attesterad:N/A" },
                    res.Rows.Select(x => $"{x.DocumentNumber}:{x.ResponseFromAOL}:{x.SetAsExportedVisma}").ToArray());
                Assert.Equal("1|attesterad i attestonline", s.Sql("select attest || '|' || anm3 from levfkt where loepnr = 1001"));
                // The changed row's account, project and text must replace row 1 of invoice 1001.
                Assert.Equal("5010|P2|Pärmar till mässan", s.Sql("select konto || '|' || projekt || '|' || txt from levfktrad where doknr = 1001 and radnr = 1"));
                Assert.Equal("1|Ok enligt avtal", s.Sql("select attest || '|' || lokalanm from levfkt where loepnr = 1002"));
                Assert.Equal("0|exporterad till attestonline", s.Sql("select attest || '|' || anm3 from levfkt where loepnr = 1003"));
            }
        }

        [Fact]
        public async Task SynchronisationSendsEverythingAndWritesBack()
        {
            using (var s = new Sample())
            {
                // Only account 4010 for year 2025 is configured, so the server must hold exactly
                // one account.
                s.Profile.Accounts = new[] { new AccountSetting { Number = 4010, YearId = "2025" } };
                s.Profile.ExportSuppliers = true;
                // A blank profile is made current, so the run must use the profile passed to
                // Synchronize and not the global current one.
                Globals.Instance.SetCurrentProfile(new Profile());
                var res = await ApplicationController.Synchronize(s.Profile);

                Assert.Equal(AOLBookingYearResponseResults.OK, res.ExportBookingYears.Result);
                Assert.Equal(AOLAccountsResponseResults.OK, res.ExportAccounts.Result);
                Assert.Equal(AOLProfitCentresResponseResults.OK, res.ExportProfitCentres.Result);
                var held = s.Held;
                // The server keeps booking years, invoices and suppliers as objects keyed by their
                // identifiers, so property names are compared in order.
                Assert.Equal(new[] { "2024", "2025" }, held["bookingYears"].Select(x => ((Newtonsoft.Json.Linq.JProperty)x).Name).ToArray());
                Assert.Equal("4010", (string)held["accounts"].Single().First["account"]);
                Assert.Equal(2, held["projects"].Count());
                Assert.Equal(2, held["profitCentres"].Count());
                Assert.Equal(2, held["certifiers"].Count());
                Assert.Equal(new[] { "1001", "1002", "1003" }, held["invoices"].Select(x => ((Newtonsoft.Json.Linq.JProperty)x).Name).ToArray());
                // The count is summed over all three invoices, so five attachments in total are
                // expected and not five per invoice.
                Assert.Equal(5, held["invoices"].Sum(x => x.First["attachments"].Count()));
                Assert.Equal(3, held["suppliers"].Count());
                Assert.Equal("111-1111", (string)held["suppliers"]["10"]["bgiro"]);
                Assert.Equal("3", s.Sql("select count(*) from levfkt where loepnr in (1001, 1002, 1003) and anm3 = 'exporterad till attestonline'"));
                // Invoice 1006 is not exported, but its anm3 must be set to the manual-approval
                // remark.
                Assert.Equal("attesterad manuellt i visma", s.Sql("select anm3 from levfkt where loepnr = 1006"));
            }
        }

        [Fact]
        public async Task AFailingStepIsLoggedAndTheRunGoesOn()
        {
            using (var s = new Sample())
            {
                // Blanking resenh in every resenh row makes the profit-centre export report NA and
                // send nothing, while the certifier and invoice steps still complete.
                s.Sql("update resenh set resenh = ''");
                var res = await ApplicationController.Synchronize(s.Profile);
                Assert.Equal(AOLProfitCentresResponseResults.NA, res.ExportProfitCentres.Result);
                Assert.Empty(s.Held["profitCentres"]);
                Assert.Equal(2, s.Held["certifiers"].Count());
                Assert.Equal(3, s.Held["invoices"].Count());

                // An unknown key, unlike the failing step, is expected to end the whole run with
                // UnauthorizedAccessException.
                s.Profile.APIKey = "unknown";
                await Assert.ThrowsAsync<UnauthorizedAccessException>(() => ApplicationController.Synchronize(s.Profile));
            }
        }

        [Fact]
        public async Task LogsGoUpAndOlderOnesMoveAside()
        {
            using (var s = new Sample())
            {
                var logs = Path.Combine(s.DataPath, "Logs");
                Directory.CreateDirectory(logs);
                // Today's log uses the same yyyyMMdd name pattern as the older file. It must stay
                // in place after the upload, while the 2024 file moves into OldLogs.
                var today = Path.Combine(logs, "AttestOnlineSync_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                File.WriteAllText(today, "idag");
                File.WriteAllText(Path.Combine(logs, "AttestOnlineSync_20240101.log"), "förr");

                await new S3LogUploaderService().Handle(s.Profile);

                Assert.True(File.Exists(today));
                Assert.True(File.Exists(Path.Combine(logs, "OldLogs", "AttestOnlineSync_20240101.log")));
                // Both logs must reach the server's uploads folder. Contents are sorted before
                // comparing so the upload order does not matter.
                var uploaded = Directory.GetFiles(Path.Combine(s.ServiceData, "uploads")).Select(File.ReadAllText).OrderBy(x => x).ToArray();
                Assert.Equal(new[] { "förr", "idag" }, uploaded);
            }
        }
    }
}
