/*
 * Returns fixed responses shaped like Attest Online replies, covering supplier invoice export,
 * attachment export, certification status and certifier registration, without contacting any
 * service. Each method builds a new object on every call from literal data. The result codes vary
 * across rows, so the handling of each code can be exercised. The attachment method goes further
 * than the others: it maps its raw rows into a view model, casting numeric result and type codes
 * to enums and translating the type through the enum converter.
 */
using MiviMex.Models;
using AttestOnlineSync.Models.View.Attachments;
using BELNOLIO.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AttestOnlineSync.Controllers
{
    public class FakeAOLController
    {
        /// <summary>
        /// The request is ignored. The reply holds three rows, one each for Result 1 with text OK,
        /// Result 10_001 and Result -1, tagged "1" to "3" in Loepnr order.
        /// </summary>
        public SupplierInvoiceResponseModelV1 ExportSupplierInvoicesFake(SupplierInvoicesRequestModelV1 req)
        {
            var res = new SupplierInvoiceResponseModelV1();
            res.Data = new List<SupplierInvoiceResponseItemV1>
            {
                new SupplierInvoiceResponseItemV1
                {
                    // Loepnr pairs each reply row with the invoice it answers; Tag echoes a
                    // caller-supplied marker as a string.
                    Loepnr = 1,
                    Result = 1,
                    ResultText = "OK",
                    Tag = "1"
                },
                new SupplierInvoiceResponseItemV1
                {
                    Loepnr = 2,
                    Result = 10_001,
                    ResultText = "Redan på flöde",
                    Tag = "2"
                },
                new SupplierInvoiceResponseItemV1
                {
                    Loepnr = 3,
                    Result = -1,
                    ResultText = "Okänt resultat",
                    Tag = "3"
                }
            };
            return res;
        }

        /// <summary>
        /// Returns four rows. The third and fourth both carry Loepnr 3 and Tag "1" but differ in
        /// Typ (2 and 1) and Result (10_001 and 1), so one invoice can have attachments with mixed
        /// outcomes.
        /// </summary>
        internal static ViewModelResultsExportAttachments ExportAttachmentsFake()
        {
            var resp = new AttachmentsResponseModelV1
            {
                Data = new List<AttachmentResponseModel>
                {
                    new AttachmentResponseModel
                    {
                        Filnamn = "test.pdf",
                        Loepnr = 1,
                        Result = 1,
                        ResultText = "OK",
                        Tag = "1",
                        Typ = 3
                    },
                    new AttachmentResponseModel
                    {
                        Filnamn = "test2.pdf",
                        Loepnr = 2,
                        Result = 1,
                        ResultText = "OK",
                        Tag = "2",
                        Typ = 3
                    },
                    new AttachmentResponseModel
                    {
                        Filnamn = "test3.pdf",
                        Loepnr = 3,
                        Result = 10_001,
                        ResultText = "Kunde inte ta emot fil",
                        Tag = "1",
                        Typ = 2
                    },
                    new AttachmentResponseModel
                    {
                        Filnamn = "test4.pdf",
                        Loepnr = 3,
                        Result = 1,
                        ResultText = "OK",
                        Tag = "1",
                        Typ = 1
                    }
                }
            };

            // Each raw row becomes a view row. Result is cast directly to the export-results enum,
            // so an undefined code such as 10_001 still casts without error. Typ is cast to the
            // attachment-type enum and then translated to the Visma type by the converter.
            // ResultText is not carried over.
            var vm = new ViewModelResultsExportAttachments
            {
                Rows = resp.Data.Select(x => new ViewModelResultsExportAttachmentsRow
                {
                    Filnamn = x.Filnamn,
                    Loepnr = x.Loepnr,
                    Result = (Enums.AOL.AOLAttachmentsExportResponseResults)x.Result,
                    Tag = x.Tag,
                    Type = Helpers.EnumConverter.AttachmentAOLToVisma((Enums.AOL.AOLAttachmentTypes)x.Typ)
                }).ToList()
            };

            return vm;
        }

        /// <summary>
        /// Three status rows: Loepnr 1 and 2 have Result 1 with an attested text, and Loepnr 3 has
        /// Result 2 with a not-attested text. No Tag is set.
        /// </summary>
        internal static CertifiedResponsesModelV1 ExportCertifiedFake()
        {
            var resp = new CertifiedResponsesModelV1
            {
                Data = new List<CertifiedResponseModelV1>
                {
                    new CertifiedResponseModelV1
                    {
                        Loepnr = 1,
                        Result = 1,
                        ResultText = "Attesterad"
                    },
                    new CertifiedResponseModelV1
                    {
                        Loepnr = 2,
                        Result = 1,
                        ResultText = "Attesterad"
                    },
                    new CertifiedResponseModelV1
                    {
                        Loepnr = 3,
                        Result = 2,
                        ResultText = "Inte Attesterad"
                    },
                }
            };
            return resp;
        }
        /// <summary>
        /// Two certifier rows keyed by Tag and the certifier's name rather than Loepnr. Result 1
        /// marks a newly added certifier and Result 2 one that already existed.
        /// </summary>
        internal static CertifiersResponseModelV1 ExportCertifiersFake()
        {
            var resp = new CertifiersResponseModelV1
            {
                Data = new List<CertifierResponseModelV1>
                {
                    new CertifierResponseModelV1
                    {
                        Attest = "Erik Exempelsson",
                        Result = 1,
                        ResultText = "Upplagd",
                        Tag = "EE"
                    },
                    new CertifierResponseModelV1
                    {
                        Attest = "Lisa Testsson",
                        Result = 2,
                        ResultText = "Upplagd sedan tidigare",
                        Tag = "LT"
                    }
                }
            };
            return resp;
        }
    }
}
