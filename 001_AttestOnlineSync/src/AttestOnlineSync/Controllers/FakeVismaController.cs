/*
 * Returns hard-coded models shaped like the results of Visma-side operations: attachments to
 * export, invoices awaiting certification, the outcome of marking invoices exported, and the
 * outcome of importing certification results. Each method builds fresh data on every call and
 * reads nothing from a database or disk. The numbers 1 to 3 used as Loepnr and DocumentNr overlap
 * with those in FakeAOLController's replies.
 */
using AttestOnlineSync.Models;
using AttestOnlineSync.Models.View.Certify;
using BELNOLIO.Logging;
using Enums.Visma;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace AttestOnlineSync.Controllers
{
    public class FakeVismaController
    {
        /// <summary>
        /// One DOCUMENT-type attachment row for document 1, tagged "1", with a local file Path and
        /// filename set.
        /// </summary>
        internal static AttachmentsModel GetAttachmentsToExportFake()
        {
            var mdl = new AttachmentsModel();
            mdl.Rows = new List<AttachmentModel>
            {
                new AttachmentModel
                {
                    Base64String = "",
                    DocumentNr = 1,
                    Filename = "test.pdf",
                    Path = @"c:\temp\test.pdf",
                    Tag = "1",
                    Type = VismaAttachmentTypes.DOCUMENT
                }
            };
            return mdl;
        }

        /// <summary>
        /// Four invoices with only Loepnr set, 1 to 4, while every other field keeps its default.
        /// Passed to ImportController.ConvertCertifiedFromVismaToAOL, each row yields one request
        /// item, since every Loepnr has a value.
        /// </summary>
        internal static ODBCSupplierInvoiceCertifyModels GetInvoiceToCertFake()
        {
            var fakeModel = new ODBCSupplierInvoiceCertifyModels
            {
                Rows = new List<ODBCSupplierInvoiceCertifyModel>
                {
                    new ODBCSupplierInvoiceCertifyModel
                    {
                        Loepnr = 1
                    },
                    new ODBCSupplierInvoiceCertifyModel
                    {
                        Loepnr = 2
                    },
                    new ODBCSupplierInvoiceCertifyModel
                    {
                        Loepnr = 3
                    },
                    new ODBCSupplierInvoiceCertifyModel
                    {
                        Loepnr = 4
                    }
                }
            };
            return fakeModel;
        }

        /// <summary>
        /// Documents 1 and 2 report OK and document 3 reports Error, so both outcomes appear in one
        /// result.
        /// </summary>
        internal static SetSupplierInvoiceAsExportedResultsModel SetInvoicesAsExportedFake()
        {
            var fakeModel = new SetSupplierInvoiceAsExportedResultsModel
            {
                Rows = new List<SetSupplierInvoiceAsExportedResultsModelRow>
                {
                    new SetSupplierInvoiceAsExportedResultsModelRow
                    {
                        DocumentNr = 1,
                        Result = VismaExportResults.OK
                    },
                    new SetSupplierInvoiceAsExportedResultsModelRow
                    {
                        DocumentNr = 2,
                        Result = VismaExportResults.OK
                    },
                    new SetSupplierInvoiceAsExportedResultsModelRow
                    {
                        DocumentNr = 3,
                        Result = VismaExportResults.Error
                    }
                }
            };
            return fakeModel;
        }

        /// <summary>
        /// Loepnr 1 and 3 succeed and Loepnr 2 fails, each with a matching ResultText.
        /// </summary>
        internal static ViewModelResultCertifyVisma ImportCertifiedFake()
        {
            var fakeModel = new ViewModelResultCertifyVisma
            {
                Rows = new List<ViewModelResultCertifyVismaRow>
                {
                    new ViewModelResultCertifyVismaRow
                    {
                        Loepnr = 1,
                        Result = VismaCertifyImportResults.OK,
                        ResultText = "OK"
                    },
                    new ViewModelResultCertifyVismaRow
                    {
                        Loepnr = 2,
                        Result = VismaCertifyImportResults.Error,
                        ResultText = "Fel"
                    },
                    new ViewModelResultCertifyVismaRow
                    {
                        Loepnr = 3,
                        Result = VismaCertifyImportResults.OK,
                        ResultText = "OK"
                    }
                }
            };
            return fakeModel;
        }
    }
}
