/*
 * Declares integer result and type codes, each member with a Swedish Description attribute that
 * reflection can read. The AOL namespace covers export outcomes for accounts, booking years,
 * profit centres, projects, suppliers, attachments and supplier invoices, plus certification
 * status and certifier registration. The Visma namespace covers account filters, attachment kinds,
 * and outcomes of certify import, remark clearing, export marking and uncertifying. Every enum has
 * NA = -1, and most use 1 for success. Failure codes sit apart at 100 and up or at 10001 and up,
 * and every number is explicit, so reordering members never changes a value.
 */
namespace Enums
{
        namespace AOL
        {
            /// <summary>
            /// Outcome of exporting the selected accounts: NA, success, or the single failure code
            /// 100.
            /// </summary>
            public enum AOLAccountsResponseResults
            {
                [System.ComponentModel.Description("N/A")]
                NA = -1,//Databasens default-värde

                [System.ComponentModel.Description("Valda konton exporterades utan problem")]
                OK = 1, //DBResponseType.OK

                [System.ComponentModel.Description("Misslyckades")]
                Failed = 100
            }

            /// <summary>
            /// Outcome of receiving an attachment; the only failure is 10001, so any other failure
            /// cause has to be added as a new member.
            /// </summary>
            public enum AOLAttachmentsExportResponseResults
            {
                [System.ComponentModel.Description("N/A")]
                NA = -1,//Databasens default-värde

                [System.ComponentModel.Description("Bilaga mottagen OK")]
                OK = 1, //DBResponseType.OK

                [System.ComponentModel.Description("Kunde ej ta emot bilaga")]
                ErrorReceivingAttachment = 10001
            }

            /// <summary>
            /// Kind of an attachment. The numbers 1–3 match VismaAttachmentTypes member for member,
            /// so casting between the two through the integer keeps PDF as PDF, SUPPLEMENTEDPDF as
            /// SUPPLEMENTEDPDF and DOCUMENT as DOCUMENT.
            /// </summary>
            public enum AOLAttachmentTypes
            {
                [System.ComponentModel.Description("N/A")]
                NA = -1,//Databasens default-värde

                [System.ComponentModel.Description("PDF")]
                PDF = 1
                  ,
                [System.ComponentModel.Description("Bilaga")]
                SUPPLEMENTEDPDF = 2
                  ,
                [System.ComponentModel.Description("Dokument")]
                DOCUMENT = 3

            }

            /// <summary>
            /// Outcome of exporting a booking year, with the same shape as the accounts and
            /// profit-centre results: 1 for success and 100 for failure.
            /// </summary>
            public enum AOLBookingYearResponseResults
            {
                [System.ComponentModel.Description("N/A")]
                NA = -1,//Databasens default-värde

                [System.ComponentModel.Description("Bokföringsår exporterades utan problem")]
                OK = 1, //DBResponseType.OK

                [System.ComponentModel.Description("Misslyckades")]
                Failed = 100
            }

            /// <summary>
            /// Certification state of an item rather than a pass/fail result, and it has five
            /// non-NA states. CertifiedWithComment (5) is a separate value from Certified (1), so a
            /// check for Certified alone does not match items certified with a comment.
            /// </summary>
            public enum AOLCertifiedResponseResults
            {
                [System.ComponentModel.Description("N/A")]
                NA = -1,//Databasens default-värde

                [System.ComponentModel.Description("Attesterad")]
                Certified = 1, //DBResponseType.OK

                [System.ComponentModel.Description("Inte attesterad")]
                NotCertified = 2,

                [System.ComponentModel.Description("Borttagen från flöde")]
                RemovedFromFlow = 3,

                [System.ComponentModel.Description("Makulerad")]
                Cancelled = 4,

                [System.ComponentModel.Description("Attesterad med kommentar")]
                CertifiedWithComment = 5

            }

            /// <summary>
            /// Outcome of registering a certifier. Value 2 means the certifier was already
            /// registered, and it is kept apart from 1 rather than placed in a failure range.
            /// </summary>
            public enum AOLCertifiersResponseResults
            {
                [System.ComponentModel.Description("N/A")]
                NA = -1,//Databasens default-värde

                [System.ComponentModel.Description("Attestant upplagd OK")]
                OK = 1, //DBResponseType.OK

                [System.ComponentModel.Description("Attestant upplagd sedan tidigare")]
                CertifierAlreadyAdded = 2
            }

            /// <summary>
            /// Outcome of exporting profit centres: 1 for success and 100 for failure.
            /// </summary>
            public enum AOLProfitCentresResponseResults
            {
                [System.ComponentModel.Description("N/A")]
                NA = -1,//Databasens default-värde

                [System.ComponentModel.Description("Resultatenheter exporterades utan problem")]
                OK = 1, //DBResponseType.OK

                [System.ComponentModel.Description("Misslyckades")]
                Failed = 100
            }

            /// <summary>
            /// Outcome of receiving a project; 10001 is the only failure code.
            /// </summary>
            public enum AOLProjectsResponseResults
            {
                [System.ComponentModel.Description("N/A")]
                NA = -1,//Databasens default-värde

                [System.ComponentModel.Description("Projekt mottaget OK")]
                OK = 1, //DBResponseType.OK

                [System.ComponentModel.Description("Kunde ej ta emot projekt")]
                ErrorAddingProject = 10001
                ,
            }

            /// <summary>
            /// Outcome of placing a supplier invoice on a certification flow. 10001 means the
            /// invoice was not placed because a flow already exists for it.
            /// </summary>
            public enum AOLSupplierInvoiceExportResponseResults
            {
                [System.ComponentModel.Description("N/A")]
                NA = -1,//Databasens default-värde

                [System.ComponentModel.Description("Placerad på flöde")]
                OK = 1, //DBResponseType.OK

                [System.ComponentModel.Description("Ej placerad på flöde, finns redan på flöde")]
                CertifyflowAlreadyStarted = 10001
            }

            /// <summary>
            /// Supplier export outcome. The members are declared out of numeric order (-1, 1, 100,
            /// 2, 101), but each number is explicit, so moving members does not change any value.
            /// </summary>
            public enum AOLSuppliersResponseResult
            {
                [System.ComponentModel.Description("N/A")]
                NA = -1,//Databasens default-värde

                [System.ComponentModel.Description("Valda leverantörer exporterades utan problem")]
                OK = 1, //DBResponseType.OK

                [System.ComponentModel.Description("Misslyckades")]
                Failed = 100,

                [System.ComponentModel.Description("Leverantörer exporterade")]
                Exported = 2,

                [System.ComponentModel.Description("Leverantörer kunde inte exporteras")]
                Other = 101
            }

        }


        namespace Visma
        {

            /// <summary>
            /// Account selection filter for Visma, where NA means no filter is set; SUBACCOUNT and
            /// ALL are the two real choices.
            /// </summary>
            public enum VismaAccountFilters
            {
                [System.ComponentModel.Description("Inte satt")]
                NA = -1,//Databasens default-värde

                [System.ComponentModel.Description("x i subkonto")]
                SUBACCOUNT = 1,

                [System.ComponentModel.Description("Alla")]
                ALL = 2
            }


            /// <summary>
            /// Attachment kinds on the Visma side; the values equal AOLAttachmentTypes one for one.
            /// </summary>
            public enum VismaAttachmentTypes
            {
                [System.ComponentModel.Description("N/A")]
                NA = -1,//Databasens default-värde

                [System.ComponentModel.Description("PDF")]
                PDF = 1
                  ,
                [System.ComponentModel.Description("Bilaga")]
                SUPPLEMENTEDPDF = 2
                  ,
                [System.ComponentModel.Description("Dokument")]
                DOCUMENT = 3

            }

            /// <summary>
            /// Result of importing a certification into Visma. 1 means both the certification and
            /// the local remark succeeded, while 2 and 3 are partial successes. 101–103 cover rows
            /// changed in AOL and written back, and 10001 is a plain failure.
            /// </summary>
            public enum VismaCertifyImportResults
            {
                [System.ComponentModel.Description("N/A")]
                NA = -1,//Databasens default-värde

                [System.ComponentModel.Description("Attesterad & lokal anmärkning")]
                OK = 1 //DBResponseType.OK
                    ,
                /// <summary>
                /// Despite the name, the label says the local remark succeeded but the
                /// certification failed.
                /// </summary>
                [System.ComponentModel.Description("Lokal anm. OK, Attest fel")]
                OKLocalRemark = 2,

                /// <summary>
                /// The label says the certification succeeded but the local remark failed.
                /// </summary>
                [System.ComponentModel.Description("Attest OK, Lokal anm. fel")]
                OKAttest = 3,


                [System.ComponentModel.Description("Gick ej att attestera")]
                Error = 10001,


                /// <summary>
                /// 101 and 103 are failures on the modified-row path, and 102 is its success; they
                /// share a range, so a numeric range test alone cannot separate success from
                /// failure.
                /// </summary>
                [System.ComponentModel.Description("Kunde inte uppdatera ändrad rad i Visma från AOL")]
                ErrorModifyRow = 101,

                [System.ComponentModel.Description("Uppdaterade ändrad rad i Visma från AOL")]
                SuccessModifyRow = 102,

                [System.ComponentModel.Description("Kunde inte validera rad före import till Visma efter ändring i AOL")]
                ErrorModifyValidate = 103

            }



            /// <summary>
            /// Result of clearing a remark. A missing invoice (10002) is reported apart from a
            /// general failure (10001).
            /// </summary>
            public enum VismaClearRemarkResults
            {
                [System.ComponentModel.Description("N/A")]
                NA = -1,//Databasens default-värde

                [System.ComponentModel.Description("Rensad")]
                OK = 1 //DBResponseType.OK
                    ,

                [System.ComponentModel.Description("Gick ej att rensa")]
                Error = 10001,

                [System.ComponentModel.Description("Hittade inte faktura")]
                NotFound = 10002
            }

            /// <summary>
            /// Result of marking an invoice as exported in Visma.
            /// </summary>
            public enum VismaExportResults
            {
                [System.ComponentModel.Description("N/A")]
                NA = -1,//Databasens default-värde

                [System.ComponentModel.Description("Markerad som exporterad")]
                OK = 1 //DBResponseType.OK
                    ,

                [System.ComponentModel.Description("Gick ej att markera som exporterad")]
                Error = 10001
            }

            /// <summary>
            /// Result of removing a certification in Visma; 10001 covers every failure.
            /// </summary>
            public enum VismaUncertifyInvoiceResults
            {
                [System.ComponentModel.Description("N/A")]
                NA = -1,//Databasens default-värde

                [System.ComponentModel.Description("OK")]
                OK = 1 //DBResponseType.OK
                    ,

                [System.ComponentModel.Description("Kunde ej uppdatera attest")]
                Error = 10001
            }

        }
}
