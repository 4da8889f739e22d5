/*
 * These tests drive the client's request controllers against the sample's approval service and
 * then check both the replies and what the service holds in s.Held. The controllers split a large
 * request into batches, send each one, and merge the replies in request order. Shared library
 * settings such as ExportSuppliersMaxSize and DryRun change how they send. Signed upload follows
 * its own sequence: request upload cards, upload a file to a card's signed URL, then attach the
 * cards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MiviMex.Controllers;
using MiviMex.Exceptions;
using MiviMex.Interfaces;
using MiviMex.Models;
using MiviMex.Models.S3;
using MiviMex.Services;
using Xunit;

namespace AttestOnlineSync.Tests
{
    /// <summary>
    /// The web service client's own rules, through its public classes against the approval-service stand-in.
    /// </summary>
    public class ClientLibraryTests
    {
        /// <summary>
        /// Builds a request with invoices numbered 1 to count; each has one head that carries only
        /// its number.
        /// </summary>
        private static SupplierInvoicesRequestModelV1 Invoices(int count)
        {
            var req = new SupplierInvoicesRequestModelV1();
            req.Data.AddRange(Enumerable.Range(1, count).Select(i => (ISupplierInvoicesRequestV1)new SupplierInvoice
            {
                Head = new List<ISupplierInvoiceHeadV1> { new SupplierInvoice.SupplierInvoiceHead { loepnr = i.ToString() } }
            }));
            return req;
        }

        [Fact]
        public async Task InvoiceBatchesAreMergedInOrderAndAKnownInvoiceIsAlreadyInTheFlow()
        {
            using (var s = new Sample())
            {
                // All 25 invoices go through, and the replies come back in the order 1 to 25 even
                // though the client sends them in batches.
                var resp = await new SupplierInvoiceControllerV1().Post(Invoices(25), Sample.Key, s.Profile.Endpoint);
                Assert.Equal(Enumerable.Range(1, 25), resp.Data.Select(x => x.Loepnr));
                Assert.All(resp.Data, x => Assert.Equal(1, x.Result));
                Assert.Equal(25, s.Held["invoices"].Count());

                resp = await new SupplierInvoiceControllerV1().Post(Invoices(1), Sample.Key, s.Profile.Endpoint);
                // Invoice 1 is already held by the service, so sending it again returns 10001
                // rather than 1.
                Assert.Equal(10001, resp.Data.Single().Result);
            }
        }

        [Fact]
        public async Task ProjectsGoInBatchesOfAThousand()
        {
            using (var s = new Sample())
            {
                var req = new ProjectsRequestModelV1();
                req.Data.AddRange(Enumerable.Range(1, 2500).Select(i => (IProjectRequestV1)new ProjectRequestModelV1 { Project = "P" + i }));
                // SplitRequestByRows cuts 2500 rows into 1000, 1000 and the remaining 500.
                Assert.Equal(new[] { 1000, 1000, 500 }, ProjectsControllerV1.SplitRequestByRows(req).Select(x => x.Data.Count).ToArray());

                var resp = await new ProjectsControllerV1().Post(req, Sample.Key, s.Profile.Endpoint);
                // All 2500 distinct project names come back, so no batch was lost or sent twice.
                Assert.Equal(2500, resp.Data.Select(x => x.Project).Distinct().Count());
                Assert.Equal(2500, s.Held["projects"].Count());
            }
        }

        [Fact]
        public async Task SuppliersGoInBatchesOfTheSettingWithOneReplyEach()
        {
            using (var s = new Sample())
            {
                // The batch size comes from a shared library setting. It is set to 2 here and
                // restored to 1000 in finally, so later tests use the normal size.
                MiviMex.Properties.Settings.Default["ExportSuppliersMaxSize"] = 2;
                try
                {
                    var req = new SuppliersRequestModelV1();
                    req.Data.AddRange(Enumerable.Range(1, 5).Select(i => new SuppliersRequestModelV1 { SupplierNr = i.ToString() }));
                    var replies = await new SuppliersControllerV1().Post(req, Sample.Key, s.Profile.Endpoint);
                    // Each batch gets its own reply, and each summary begins with its count: 5
                    // suppliers in batches of 2 give "2", "2", "1".
                    Assert.Equal(new[] { "2", "2", "1" }, replies.Select(x => x.SummarySuppliers.Trim().Split(' ')[0]).ToArray());
                    Assert.Equal(5, s.Held["suppliers"].Count());
                }
                finally
                {
                    MiviMex.Properties.Settings.Default["ExportSuppliersMaxSize"] = 1000;
                }
            }
        }

        [Fact]
        public async Task ARefusedKeyAndABadRequestBecomeTheClientsExceptions()
        {
            using (var s = new Sample())
            {
                // A key the service does not know becomes UnauthorizedAccessException.
                await Assert.ThrowsAsync<UnauthorizedAccessException>(() => new SupplierInvoiceControllerV1().Post(Invoices(1), "unknown", s.Profile.Endpoint));

                // An invoice with no head is rejected by the service. The error message starts
                // with "Fel: Felaktig begäran", and nothing is stored.
                var bad = new SupplierInvoicesRequestModelV1();
                bad.Data.Add(new SupplierInvoice());
                var ex = await Assert.ThrowsAsync<Exception>(() => new SupplierInvoiceControllerV1().Post(bad, Sample.Key, s.Profile.Endpoint));
                Assert.StartsWith("Fel: Felaktig begäran", ex.Message);
                Assert.Equal(0, s.Held["invoices"].Count());
            }
        }

        [Fact]
        public async Task DryRunSendsNothing()
        {
            using (var s = new Sample())
            {
                // With DryRun on, both invoice and attachment posts throw DryRunException, and the
                // service holds no invoices.
                MiviMex.Properties.Settings.Default["DryRun"] = true;
                await Assert.ThrowsAsync<DryRunException>(() => new SupplierInvoiceControllerV1().Post(Invoices(3), Sample.Key, s.Profile.Endpoint));
                Assert.Equal(0, s.Held["invoices"].Count());
                var attachments = new AttachmentsRequestModelV1();
                attachments.Data.Add(new AttachmentRequestModel { Loepnr = 1 });
                await Assert.ThrowsAsync<DryRunException>(() => new AttachmentsControllerV1().Post(attachments, Sample.Key, s.Profile.Endpoint));
            }
        }

        [Fact]
        public async Task SignedUploadRoundTrip()
        {
            using (var s = new Sample())
            {
                // Invoice 1 is sent first so that the card for document 1 can attach to a known
                // invoice.
                await new SupplierInvoiceControllerV1().Post(Invoices(1), Sample.Key, s.Profile.Endpoint);
                var file = Path.Combine(s.Company, "AutoInvoice", "Invoice_1001_2025_01_15T10_00_00_000.pdf");
                var client = new AttachmentsControllerV1();
                // The cards come back in request order, each with a signed URL and a Uuid.
                var cards = await client.Post(new List<S3ObjectUploadRequest>
                {
                    new S3ObjectUploadRequest { FileName = "a.pdf", Type = 1, DocumentNumber = 1 },
                    new S3ObjectUploadRequest { FileName = "b.pdf", Type = 2, DocumentNumber = 2 }
                }, Sample.Key, s.Profile.Endpoint);
                Assert.Equal(new[] { "a.pdf", "b.pdf" }, cards.Select(x => x.FileName).ToArray());
                // Only the first card's file is uploaded; the second card's document 2 is unknown
                // to the service.
                new AttachmentS3Uploader().UploadObject(cards[0].SignedUrl, file);

                var resp = await client.Attach(cards, Sample.Key, s.Profile.Endpoint);
                // Document 1 attaches with result 1, and document 2 gets 10001.
                Assert.Equal(new[] { 1, 10001 }, resp.Data.Select(x => x.Result).ToArray());
                Assert.Equal("a.pdf", (string)s.Held["invoices"]["1"]["attachments"][0]["fileName"]);
                // The stored upload, named by its Uuid, matches the original file byte for byte.
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(s.ServiceData, "uploads", cards[0].Uuid)));
            }
        }
    }
}
