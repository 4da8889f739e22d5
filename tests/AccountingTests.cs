/*
 * Each test builds a fresh sample company with Sample, and the using block disposes it when the
 * test ends, so a change one test makes to remarks or profile flags is not carried into the next.
 * Reading tests compare what the controllers return for suppliers, attachments, accounts, booking
 * years and profit centres with the sample data. Writing tests then query the sample's tables
 * directly through s.Sql to see what a call stored. The invoice tests follow one path: an invoice
 * offered for export is marked as exported, which moves it into the list awaiting approval, and an
 * imported approval reply then writes attest flags, remarks and row changes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AttestOnlineSync.Controllers;
using AttestOnlineSync.Models;
using BELNOLIO.Adk;
using Enums.AOL;
using Enums.Visma;
using MiviMex.Models;
using Xunit;

namespace AttestOnlineSync.Tests
{
    /// <summary>
    /// The accounting system's access: SQL through the OLE DB stand-in, the programming interface
    /// through BELNOLIO.Adk, and VismaController's rules on a fresh sample company.
    /// </summary>
    public class AccountingTests
    {
        [Fact]
        public void SuppliersAreTheActiveOnesTrimmed()
        {
            using (var s = new Sample())
            {
                var suppliers = SuppliersController.GetSuppliers(s.Profile);
                // Only active suppliers come back, in supplier-number order, with their numbers
                // trimmed, so the expected list holds bare values such as "10" rather than padded
                // ones.
                Assert.Equal(new[] { "10", "20", "30" }, suppliers.Select(x => x.SupplierNr));
                Assert.Equal("Kontorsvaror AB", suppliers[0].SupplierName);
            }
        }

        [Fact]
        public void AttachmentsComeFromDocumentLinksAutoInvoiceAndScanner()
        {
            using (var s = new Sample())
            {
                // Invoice 4711 is absent here; the three numbers are the sample invoices that
                // carry attachments.
                var rows = AttachmentsController.GetAttachmentsForInvoices(s.Profile, new[] { 1001, 1002, 1003 }).Rows;
                // Each row is turned into a "number:type:file" string and sorted, so the check
                // does not depend on the order in which the three sources are read.
                var found = rows.Select(x => $"{x.DocumentNr}:{x.Type}:{x.Filename}").OrderBy(x => x).ToArray();
                // Invoice 1001 has one file from each source: a linked document, an automatic
                // invoice PDF and its supplemented copy with the "_1" suffix. Invoices 1002 and
                // 1003 have only one PDF each.
                Assert.Equal(new[]
                {
                    "1001:DOCUMENT:avtal_1001.pdf",
                    "1001:PDF:Invoice_1001_2025_01_15T10_00_00_000.pdf",
                    "1001:SUPPLEMENTEDPDF:Invoice_1001_2025_01_15T10_00_00_000_1.pdf",
                    "1002:PDF:Invoice_5b2c7d4e-8f10-4a2b-9c3d-1e2f3a4b5c6d_2025_01_16T09_30_00_000.pdf",
                    "1003:PDF:scan_1003.pdf"
                }, found);
                // Every row must carry the file's contents, not just its name, because the export
                // later sends this text.
                Assert.All(rows, x => Assert.False(string.IsNullOrEmpty(x.Base64String)));
            }
        }

        [Fact]
        public void TheInterfaceRefusesAWrongPasswordAndAFolderThatIsMissing()
        {
            using (var s = new Sample())
            {
                var common = Globals.Instance.Settings.CommonFiles;
                // The static overload takes the folder and login as arguments, so a wrong password
                // ("fel") and a folder with an extra "X" can each be tested without touching the
                // global settings.
                Assert.ThrowsAny<Exception>(() => AdminController.ConnectToAdk(new AdkUtils(null), common, s.Company, "ADMIN", "fel"));
                Assert.ThrowsAny<Exception>(() => AdminController.ConnectToAdk(new AdkUtils(null), common, s.Company + "X", "ADMIN", "hemligt"));

                // The instance ConnectToAdk reads the folder and login from
                // Globals.Instance.Settings, so they are set here before the controller is
                // created. The lower-case user name still connects once the password is right.
                Globals.Instance.Settings.CompanyPath = s.Company;
                Globals.Instance.Settings.CompanyUsername = "admin";
                Globals.Instance.Settings.CompanyPassword = "fel";
                using (var admin = new AdminController())
                {
                    // A failed attempt must leave ConnectedToAdk false; otherwise later calls
                    // would treat a half-open connection as usable.
                    Assert.ThrowsAny<Exception>(() => admin.ConnectToAdk());
                    Assert.False(admin.ConnectedToAdk);
                    Globals.Instance.Settings.CompanyPassword = "hemligt";
                    admin.ConnectToAdk();
                    Assert.True(admin.ConnectedToAdk);
                    // Disconnecting resets the flag, and the second ConnectToAdk shows that the
                    // same controller can connect again after that.
                    admin.DisconnectFromAdk();
                    Assert.False(admin.ConnectedToAdk);
                    admin.ConnectToAdk();
                    // The company name is read through PrmController while the connection opened
                    // above is still active.
                    Assert.Equal("Exempelbolaget AB", new PrmController().GetCompanyName());
                }
            }
        }

        [Fact]
        public void CompanyNameThroughSqlAndLoginRules()
        {
            using (var s = new Sample())
            {
                // SQL-user mode with the right password. The connection string returned for false
                // must not contain the password, so it can be shown or logged.
                AdkUtils.InitDefaultSQLHelper(s.Company, IntegrationSqlAuthModes.SqlUser, "aol", "sqlpass");
                Assert.Equal("Exempelbolaget AB", AdkUtils.GetCompanyNameFromSQL());
                Assert.DoesNotContain("sqlpass", AdkUtils.GetCurrentCompanyConnectionString(false));

                // Initialising with a wrong password does not throw; the error only appears when
                // the first query runs.
                AdkUtils.InitDefaultSQLHelper(s.Company, IntegrationSqlAuthModes.SqlUser, "aol", "fel");
                Assert.ThrowsAny<Exception>(() => AdkUtils.GetCompanyNameFromSQL());

                // A successful check returns the company name paired with "OK". With a wrong
                // password, Item1 is null and Item2 holds a message that mentions "lösenord".
                var api = VismaController.TestAPIConnection(s.Profile);
                Assert.Equal(Tuple.Create("Exempelbolaget AB", "OK"), api);
                s.Profile.CompanyPassword = "fel";
                Assert.Null(VismaController.TestAPIConnection(s.Profile).Item1);
                Assert.Contains("lösenord", VismaController.TestAPIConnection(s.Profile).Item2);
            }
        }

        [Fact]
        public void MasterDataIsReadThroughTheControllers()
        {
            using (var s = new Sample())
            {
                var accounts = AccountsController.GetAllAccounts(s.Profile);
                var a4010 = accounts.Single(x => x.konto == "4010");
                // Account 4010 needs a project and may take a profit centre without requiring one,
                // so each flag is read separately from the account's settings.
                Assert.True(a4010.ProjectRequired && a4010.ProfitCentreOptional && !a4010.ProfitCentreRequired);
                // The inactive flag stays a string, "True" rather than a bool, so it is compared
                // as text.
                Assert.Equal("True", accounts.Single(x => x.konto == "4090").ej_aktivt);

                var years = BookingYearController.GetAllBookingYears(s.Profile);
                // Booking year "2025" ends on 31 December, the last day of its final period.
                Assert.Equal(new DateTime(2025, 12, 31), years.Single(x => x.Year == "2025").PeriodEnd);
                Assert.Equal(new[] { "10", "20" }, ProfitCentreController.GetAllProfitCentres(s.Profile).Select(x => x.Number));
                // The organisation number keeps its dash, in the form "556677-8899".
                Assert.Equal("556677-8899", VismaController.GetOrgNr(s.Profile));
            }
        }

        [Fact]
        public void InvoicesToExportFollowTheProfileAndNegateCredit()
        {
            using (var s = new Sample())
            {
                // With the default profile, the three unexported sample invoices are offered in
                // number order.
                var invoices = VismaController.GetSupplierInvoicesToExport(s.Profile).Invoices;
                Assert.Equal(new[] { "1001", "1002", "1003" }, invoices.Select(x => x.Head.LOEPNR));
                // Invoice 1003 is a credit note, so its amounts are negated: a total of 500
                // becomes -500 and VAT of 100 becomes -100.
                var credit = invoices.Single(x => x.Head.LOEPNR == "1003").Head;
                Assert.Equal(-500m, decimal.Parse(credit.TOTAL));
                Assert.Equal(-100m, decimal.Parse(credit.MOMSBEL));
                Assert.Equal(2, invoices.First().Rows.Count);

                // Turning on ExcludeBlockedInvoices removes the blocked invoice 1002 from the
                // export list.
                s.Profile.ExcludeBlockedInvoices = true;
                Assert.DoesNotContain("1002", VismaController.GetSupplierInvoicesToExport(s.Profile).Invoices.Select(x => x.Head.LOEPNR));
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void MarkingExportedWritesTheKeywordSafeOrUnsafe(bool safe)
        {
            using (var s = new Sample())
            {
                // ExportedField chooses the column that receives the remark; here it is anm2
                // instead of the column the other tests read.
                s.Profile.ExportedField = "anm2";
                // 4711 does not exist, so each variant returns one result per number in input
                // order: OK for 1001 and Error for 4711.
                var res = safe ? VismaController.SetInvoicesAsExportedSafe(s.Profile, new[] { 1001, 4711 })
                               : VismaController.SetInvoicesAsExportedUnsafe(s.Profile, new[] { 1001, 4711 });
                Assert.Equal(new[] { VismaExportResults.OK, VismaExportResults.Error }, res.Rows.Select(x => x.Result).ToArray());
                Assert.Equal("exporterad till attestonline", s.Sql("select anm2 from levfkt where loepnr = 1001"));
                // Once the remark is stored, 1001 is no longer offered for export but appears in
                // the list waiting for approval.
                Assert.DoesNotContain("1001", VismaController.GetSupplierInvoicesToExport(s.Profile).Invoices.Select(x => x.Head.LOEPNR));
                Assert.Contains(1001, VismaController.GetSupplierInvoicesToCertify(s.Profile).Rows.Select(x => x.Loepnr.Value));
            }
        }

        [Fact]
        public void ApprovalsAreWrittenBack()
        {
            using (var s = new Sample())
            {
                // All three invoices are marked as exported first; only invoices in the approval
                // flow can take an approval reply.
                VismaController.SetInvoicesAsExportedUnsafe(s.Profile, new[] { 1001, 1002, 1003 });
                // UseRemarkImport lets the local remark from 1002's reply be written;
                // ImportModified lets 1001's changed row be applied.
                s.Profile.UseRemarkImport = true;
                s.Profile.ImportModified = true;
                var resp = new CertifiedResponsesModel
                {
                    Rows = new List<CertifiedResponseModel>
                    {
                        new CertifiedResponseModel { Loepnr = 1001, Result = AOLCertifiedResponseResults.Certified,
                            Modified = new[] { new SupplierInvoiceImportModifiedResponseModelV1 { AccountCode = "5010", ProjectCode = "P2", VismaRowNr = 2 } } },
                        new CertifiedResponseModel { Loepnr = 1002, Result = AOLCertifiedResponseResults.CertifiedWithComment,
                            ImportData = new SupplierInvoiceImportResponseModelV1 { LocalRemark = "Ok enligt avtal" } },
                        new CertifiedResponseModel { Loepnr = 1003, Result = AOLCertifiedResponseResults.NotCertified },
                    }
                };
                var res = VismaController.ImportCertifiedInvoice(s.Profile, resp, false).Rows;
                // There is one result per reply, in reply order: the changed row gives
                // SuccessModifyRow, approval with a comment gives OK, and not approved gives NA.
                Assert.Equal(new[] { VismaCertifyImportResults.SuccessModifyRow, VismaCertifyImportResults.OK, VismaCertifyImportResults.NA }, res.Select(x => x.Result).ToArray());
                // Approval sets attest to 1 and replaces the exported remark in anm3 with the
                // approved remark.
                Assert.Equal("1|attesterad i attestonline", s.Sql("select attest || '|' || anm3 from levfkt where loepnr = 1001"));
                // Row 2 takes the new account and project, while its profit centre 10 is kept
                // because the change did not name one.
                Assert.Equal("5010|P2|10", s.Sql("select konto || '|' || projekt || '|' || resenh from levfktrad where doknr = 1001 and radnr = 2"));
                Assert.Equal("Ok enligt avtal", s.Sql("select lokalanm from levfkt where loepnr = 1002"));
                // A not-approved reply leaves attest at 0 and the exported remark unchanged, so
                // the invoice stays in the flow.
                Assert.Equal("0|exporterad till attestonline", s.Sql("select attest || '|' || anm3 from levfkt where loepnr = 1003"));
                // 1003 remains, and 1005 was already in the flow in the sample data; the approved
                // 1001 and 1002 have left it.
                Assert.Equal(new[] { 1003, 1005 }, VismaController.GetSupplierInvoicesToCertify(s.Profile).Rows.Select(x => x.Loepnr.Value).ToArray());
            }
        }

        [Fact]
        public void RowChangesWithoutRowNumberOrRemovedFromFlow()
        {
            using (var s = new Sample())
            {
                VismaController.SetInvoicesAsExportedUnsafe(s.Profile, new[] { 1001, 1002 });
                s.Profile.ImportModified = true;
                var resp = new CertifiedResponsesModel
                {
                    Rows = new List<CertifiedResponseModel>
                    {
                        new CertifiedResponseModel { Loepnr = 1001, Result = AOLCertifiedResponseResults.Certified,
                            Modified = new[] { new SupplierInvoiceImportModifiedResponseModelV1 { AccountCode = "5010" } } },
                        new CertifiedResponseModel { Loepnr = 1002, Result = AOLCertifiedResponseResults.RemovedFromFlow },
                    }
                };
                // The change for 1001 has no VismaRowNr, so it cannot be matched to a row. The
                // result is ErrorModifyValidate, and a remark about bad row data is stored.
                var res = VismaController.ImportCertifiedInvoice(s.Profile, resp, true).Rows;
                Assert.Equal(VismaCertifyImportResults.ErrorModifyValidate, res[0].Result);
                Assert.Equal("attesterad i aol fel raddata", s.Sql("select anm3 from levfkt where loepnr = 1001"));
                // RemovedFromFlow clears the remark to an empty string, which puts 1002 back among
                // the invoices offered for export.
                Assert.Equal("", s.Sql("select anm3 from levfkt where loepnr = 1002"));
                Assert.Contains("1002", VismaController.GetSupplierInvoicesToExport(s.Profile).Invoices.Select(x => x.Head.LOEPNR));
            }
        }

        [Fact]
        public void RevokeAndManuallyCertifiedRemark()
        {
            using (var s = new Sample())
            {
                // Taking 1001 out of the approval flow stores the revoked remark; the unknown
                // number 4711 throws instead of doing nothing.
                ApplicationController.RemoveInvoiceFromAttest(1001, s.Profile);
                Assert.Equal("återkallad från flöde", s.Sql("select anm3 from levfkt where loepnr = 1001"));
                Assert.ThrowsAny<Exception>(() => ApplicationController.RemoveInvoiceFromAttest(4711, s.Profile));

                // Invoice 1006 is approved in the accounting system without having been approved
                // through the flow, so it is the only one listed.
                var manual = VismaController.GetSupplierInvoicesWhereCertifiedManually(s.Profile);
                Assert.Equal(new[] { 1006 }, manual);
                VismaController.UpdateManuallyCertifiedInvoicesWithRemark(manual, s.Profile);
                Assert.Equal("attesterad manuellt i visma", s.Sql("select anm3 from levfkt where loepnr = 1006"));
                // After the remark is written, 1006 is no longer listed, so running the update
                // again finds nothing to do.
                Assert.Empty(VismaController.GetSupplierInvoicesWhereCertifiedManually(s.Profile));
            }
        }
    }
}
