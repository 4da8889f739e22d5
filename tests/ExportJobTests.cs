/*
 * The tests call the ApplicationController jobs behind the manual tab and check the rows each job
 * returns, the marks left in the sample database and what the service holds. A job that sends
 * invoices also marks them as exported. A refused key must throw before anything is marked.
 * Sending approvers twice shows the service remembers the ones it already has.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AttestOnlineSync.Controllers;
using Enums.AOL;
using Xunit;

namespace AttestOnlineSync.Tests
{
    /// <summary>
    /// The export jobs of the window's manual tab, through ApplicationController as the handlers call it.
    /// </summary>
    public class ExportJobTests
    {
        [Fact]
        public async Task InvoicesAreSentMarkedExportedAndNotOfferedAgain()
        {
            using (var s = new Sample())
            {
                // AttachAccounts adds the invoice's accounts to the payload, checked below with
                // account 4010 of invoice 1001.
                s.Profile.AttachAccounts = true;
                var res = await ApplicationController.ExportSupplierInvoices(safe: true);
                Assert.Equal(new[] { 1001, 1002, 1003 }, res.Rows.Select(x => x.DocumentNumber).OrderBy(x => x).ToArray());
                Assert.All(res.Rows, x => Assert.Equal("Markerad som exporterad", x.SetAsExportedVisma));

                var held = s.Held["invoices"];
                // The credit invoice's total is sent negated with two decimals, as "-500.00".
                Assert.Equal("-500.00", (string)held["1003"]["invoice"]["data"][0]["total"]);
                Assert.Equal(2, held["1001"]["invoice"]["rows"].Count());
                Assert.Equal("4010", (string)held["1001"]["invoice"]["accounts"][0]["account"]);
                Assert.Equal("exporterad till attestonline", s.Sql("select anm3 from levfkt where loepnr = 1003"));

                // Marked invoices are not offered again, so the export list is empty.
                Assert.Empty((await ApplicationController.GetInvoicesToExport()).Items);
            }
        }

        [Fact]
        public async Task TheInvoiceListShowsAttachmentLettersAndMissingTypes()
        {
            using (var s = new Sample())
            {
                // All three attachment types are required. 1001 has all three, so none is missing;
                // 1002 and 1003 have only a PDF, so 3 - 1 = 2 are missing.
                s.Profile.CheckPDF = true;
                s.Profile.CheckDocument = true;
                s.Profile.CheckSupplementedPDF = true;
                var items = (await ApplicationController.GetInvoicesToExport()).Items;
                Assert.Equal(new[] { "1001:BDP:0", "1002:P:2", "1003:P:2" }, items.Select(x => $"{x.DocumentNumber}:{x.Attachments}:{x.MissingDocument}").ToArray());
            }
        }

        [Fact]
        public async Task ARefusedKeyEndsTheExportAndMarksNothing()
        {
            using (var s = new Sample())
            {
                s.Profile.APIKey = "unknown";
                await Assert.ThrowsAsync<UnauthorizedAccessException>(() => ApplicationController.ExportSupplierInvoices(safe: true));
                // Invoices 1005 and up are left out because the sample already has 1005 in the
                // flow; none of the others may be marked.
                Assert.Equal("0", s.Sql("select count(*) from levfkt where anm3 = 'exporterad till attestonline' and loepnr < 1005"));
            }
        }

        [Fact]
        public async Task AttachmentsOfTheChosenInvoicesReachTheService()
        {
            using (var s = new Sample())
            {
                // Sends the invoices first so the service knows them when their attachments
                // arrive.
                await ApplicationController.ExportSupplierInvoices(safe: false);
                var chosen = (await ApplicationController.GetInvoicesWithAttachments()).Items.Select(x => x.DocumentNumber).ToArray();
                Assert.Equal(new[] { 1001, 1002, 1003 }, chosen);

                // Only 1001 and 1003 are chosen: 1001 sends three files and 1003 sends one, giving
                // 4 rows.
                var res = await ApplicationController.ExportAttachments(invs: new[] { 1001, 1003 }, debug: true);
                Assert.Equal(4, res.Rows.Count);
                Assert.All(res.Rows, x => Assert.Equal(AOLAttachmentsExportResponseResults.OK, x.Result));

                var held = s.Held["invoices"];
                // The type numbers 1, 2 and 3 match the PDF, the supplemented PDF and the linked
                // document.
                Assert.Equal(new[] { "1:Invoice_1001_2025_01_15T10_00_00_000.pdf", "2:Invoice_1001_2025_01_15T10_00_00_000_1.pdf", "3:avtal_1001.pdf" },
                    held["1001"]["attachments"].Select(a => (string)a["type"] + ":" + (string)a["fileName"]).OrderBy(x => x).ToArray());
                Assert.Equal("scan_1003.pdf", (string)held["1003"]["attachments"].Single()["fileName"]);
                Assert.Empty(held["1002"]["attachments"]);
                // Each sent file leaves one file in the Base64 folder, 4 in all.
                Assert.Equal(4, Directory.GetFiles(Globals.Instance.GetBase64Folder()).Length);
            }
        }

        [Fact]
        public async Task ProjectsAreSentOneRowEach()
        {
            using (var s = new Sample())
            {
                // In dry-run mode, the job returns no rows and sends nothing. The setting is
                // turned off again before the real send.
                MiviMex.Properties.Settings.Default["DryRun"] = true;
                Assert.Empty((await ApplicationController.ExportProjects()).Rows);
                Assert.Empty(s.Held["projects"]);
                MiviMex.Properties.Settings.Default["DryRun"] = false;

                var res = await ApplicationController.ExportProjects();
                Assert.Equal(new[] { "P1", "P2" }, res.Rows.Select(x => x.Project).ToArray());
                Assert.All(res.Rows, x => Assert.Equal(1, x.Result));
                Assert.Equal("Nytt kontor", (string)s.Held["projects"]["P1"]["namn"]);
            }
        }

        [Fact]
        public async Task ApproversAreAddedOnceThenKnown()
        {
            using (var s = new Sample())
            {
                var first = await ApplicationController.ExportCertifiers();
                // The first send adds both approvers, in order EE then LT. The second send gets
                // CertifierAlreadyAdded for each of them.
                Assert.Equal(new[] { "EE:OK", "LT:OK" }, first.Rows.Select(x => x.Tag + ":" + x.Result).ToArray());
                var second = await ApplicationController.ExportCertifiers();
                Assert.All(second.Rows, x => Assert.Equal(AOLCertifiersResponseResults.CertifierAlreadyAdded, x.Result));
                Assert.Equal("Lisa Testsson", (string)s.Held["certifiers"]["LT"]);

                s.Profile.APIKey = "unknown";
                await Assert.ThrowsAsync<UnauthorizedAccessException>(() => ApplicationController.ExportCertifiers());
            }
        }
    }
}
