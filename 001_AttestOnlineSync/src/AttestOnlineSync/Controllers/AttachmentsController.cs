/*
 * Collects attachment rows for a batch of supplier invoice numbers from four sources and merges
 * them into one AttachmentsModel. The sources are document-link records read over ODBC,
 * auto-invoice PDFs found through EDI rows and by file-name pattern, supplement PDFs whose names
 * carry an extra numeric suffix, and scanner files listed in the EDI table.
 * GetAttachmentsForInvoices is the entry point: it calls each source in turn, carries on past a
 * failing source, and finally numbers the merged rows through Tag. Both EDI-based lookups share
 * GetFileNamesForInvoices and differ only in the document type they ask for.
 */
using MiviMex.Controllers;
using MiviMex.Models;
using AttestOnlineSync.DataTypes;
using AttestOnlineSync.Helpers;
using AttestOnlineSync.Models;
using AttestOnlineSync.Models.ODBC;
using BELNOLIO.Helpers.ODBC;
using BELNOLIO.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows;
using Dapper;


namespace AttestOnlineSync.Controllers
{
    /// <summary>
    /// Stateless static lookups; each method takes the profile, for folder paths and database
    /// access, and the invoice numbers to match.
    /// </summary>
    public class AttachmentsController
    {
        /// <summary>
        /// Hämta ut bifogade pdf:er som har skapats av autoinvoice.
        /// Filnamn: Invoice_82a51c50-e1fc-44c7-9f69-a9061c372290_2025_03_21T12_27_02_820.pdf
        /// Till varje innefattas separata bilagor. Detta blir istället bihang för samma rad i json
        /// </summary>
        public static AttachmentModel[] GetPDFForInvoices(Profile p, int[] invoices)
        {
            // The first block reads EDI rows of type "Fakt" and swaps the stored ".xml" name for
            // ".pdf" in the auto-invoice folder. Any failure there is logged, and the regex scan
            // below still runs.
            List<AttachmentModel> pdfs = new List<AttachmentModel>();
            try
            {
                string invoicefolder = FilesystemHelper.GetAutoinvoiceFolder(p.CompanyPath);
                string picturefolder = FilesystemHelper.GetVismaScannerFolder(p.CompanyPath);

                var fileNames = GetFileNamesForInvoices(p, invoices, "Fakt");
                foreach (var f in fileNames)
                {
                    // For example, a stored DOKUMENT of "abc.xml" becomes "abc.pdf" in the
                    // auto-invoice folder, and the attachment is keyed by the EDI row's own
                    // LF_LOEPNR.
                    string filename = Path.Combine(invoicefolder, f.DOKUMENT.Replace(".xml", ".pdf"));
                    {
                        var attachment = AttachmentModel.CreateFromPDF(invnr: f.LF_LOEPNR, fullpaths: new string[] { filename });
                        pdfs.AddRange(attachment);
                    }
                }
            }
            catch (Exception e)
            {
                LogController.Instance.ItemError("Kunde inte hämta ut pdf för EDI-fakturor", e);
            }

            // $invoicenr$ is a token, not regex syntax, and is replaced once per invoice. Invoice
            // 1234 yields ^Invoice_(1234)_ followed by four digits, two digits, two digits, a T,
            // three two-digit groups each ending in an underscore, and three digits. Because of
            // the end anchor, names with the extra _N suffix handled by
            // GetSupplementedDocumentsForInvoices do not match here.
            string filter = @"^Invoice_($invoicenr$)_[0-9]{4}_[0-9]{2}_[0-9]{2}T([0-9]{2}_){3}[0-9]{3}$";
            try
            {
                string folder = FilesystemHelper.GetAutoinvoiceFolder(p.CompanyPath);
                LogController.Log.Info($"Sökväg till autoinvoice pdf filer: {folder}");
                // Throws with a message that names the cause: an empty company path, a company
                // path that does not exist, or an auto-invoice folder that does not exist.
                if (string.IsNullOrWhiteSpace(folder))
                {
                    if (string.IsNullOrWhiteSpace(p.CompanyPath))
                    {
                        throw new Exception($"Det går inte att hitta mappen för AutoInvoice-bilagor i profilen för \"{p.AOLName}\" eftersom sökvägen till företagsmappen är tom.");
                    }
                    else if (!Directory.Exists(p.CompanyPath))
                    {
                        throw new Exception($"Det går inte att hitta mappen för AutoInvoice i profilen för \"{p.AOLName}\" eftersom sökvägen till företagsmappen \"{p.CompanyPath}\" inte finns.");
                    }
                }
                else if (!Directory.Exists(folder))
                {
                    throw new Exception($"Mappen för AutoInvoice-bilagor \"{folder}\" finns inte.");
                }

                // There is one pattern lookup per invoice number, and the result goes to
                // CreateFromPDF keyed by that number.
                foreach (int invoice in invoices)
                {
                    var auto = filter.Replace("$invoicenr$", invoice.ToString());
                    string[] filenames = FilesystemHelper.EnumerateFilesByRegexp(folder, auto, "*.pdf");

                    // This setting only silences the log lines; the lookup and attachment creation
                    // run either way.
                    if(!Globals.Instance.Settings.TurnOffLogForAttachments)
                    {
                        if(filenames == null || filenames.Count() == 0 )
                        {
                            LogController.Log.Info($"Inga pdf fil till fakturanr:{invoice}");
                        }

                        LogController.Log.Info($"Levfakturanr:{invoice} har pdf filer med namn:{string.Join(",", filenames)}");
                    }

                    var attachments = AttachmentModel.CreateFromPDF(invnr: invoice, fullpaths: filenames);
                    pdfs.AddRange(attachments);

                }
            }
            catch (Exception e)
            {
                LogController.Instance.ItemError("Kunde inte hämta ut pdf från autoinvoice-mapp", e);
                // Rethrowing means the caller gets no rows from this method, including those
                // already gathered from EDI rows above.
                throw;
            }



            return pdfs.ToArray();
        }

        /// <summary>
        /// Hämta ut bifogade pdf:er som har skapats av autoinvoice.
        /// Filnamn: Invoice_82a51c50-e1fc-44c7-9f69-a9061c372290_2025_03_21T12_27_02_820.pdf
        /// Till varje innefattas separata bilagor. Detta blir istället bihang för samma rad i json
        /// </summary>
        public static AttachmentModel[] GetSupplementedDocumentsForInvoices(Profile p, int[] invoices)
        {
            LogController.Instance.ItemDebug("Hämtar ut dokument");
            List<AttachmentModel> files = new List<AttachmentModel>();
            // This is the main PDF pattern plus an underscore and one or more digits at the end.
            // For invoice 1234, names ending in _1 or _2 after the time stamp match, while the
            // plain PDF name does not.
            string filter = @"^Invoice_($invoicenr$)_[0-9]{4}_[0-9]{2}_[0-9]{2}T([0-9]{2}_){3}[0-9]{3}_[0-9]+$";
            try
            {
                string folder = FilesystemHelper.GetAutoinvoiceFolder(p.CompanyPath);
                LogController.Log.Info($"Sökväg till autoinvoice bilaga filer: {folder}");
                if (string.IsNullOrWhiteSpace(folder))
                {
                    if (string.IsNullOrWhiteSpace(p.CompanyPath))
                    {
                        throw new Exception($"Det går inte att hitta mappen för AutoInvoice-bilagor i profilen för \"{p.AOLName}\" eftersom sökvägen till företagsmappen är tom.");
                    }
                    else if (!Directory.Exists(p.CompanyPath))
                    {
                        throw new Exception($"Det går inte att hitta mappen för AutoInvoice i profilen för \"{p.AOLName}\" eftersom sökvägen till företagsmappen \"{p.CompanyPath}\" inte finns.");
                    }
                }
                else if (!Directory.Exists(folder))
                {
                    throw new Exception($"Mappen för AutoInvoice-bilagor \"{folder}\" finns inte.");
                }


                foreach (int invoice in invoices)
                {
                    var auto = filter.Replace("$invoicenr$", invoice.ToString());
                    string[] filenames = FilesystemHelper.EnumerateFilesByRegexp(folder, auto, "*.pdf");
                    // Invoices with no matching supplement are skipped, so CreateFromSupplement is
                    // only called with at least one path.
                    if (filenames == null || filenames.Count() == 0)
                    {
                        if (!Globals.Instance.Settings.TurnOffLogForAttachments)
                        {
                            LogController.Log.Info($"Inga bilagor till fakturanr:{invoice}");
                        }

                        continue;
                    }

                    if (!Globals.Instance.Settings.TurnOffLogForAttachments)
                    {
                        LogController.Log.Info($"Levfakturanr:{invoice} har bilagor med namn:{string.Join(",", filenames)}");
                    }
                    var attachments = AttachmentModel.CreateFromSupplement(invnr: invoice, fullpaths: filenames);
                    files.AddRange(attachments);
                    
                }
            }
            catch (Exception e)
            {
                LogController.Instance.ItemError("Kunde inte hämta ut pdf från autoinvoice-mapp", e);
                throw;
            }


            return files.ToArray();
        }


        /// <summary>
        /// Hämta ut bifogade dokument som är kopplade till fakturan genom 
        /// men dokumentlänksregistret.
        /// 
        /// Schemat fungerar enligt följande
        ///   --An entry in the document generation history is an entry in the Document link table from the start  
        ///   --Status 0 means new entry  
        ///   --Status 1 means validated entry  
        ///   --Status -1 valitaded failed 
        ///   --Flag 1 check the settings for Applies to when deleting, delete the content, it's a document type  
        ///   --Flag 4 document available  
        ///   --Flag 5 it's a document title, use the content field for the document title  
        ///   --The rest are uninteresting at the moment
        /// </summary>
        public static AttachmentModel[] GetDocumentsForInvoices(Profile p, int[] invoices)
        {
            LogController.Instance.ItemDebug("Hämtar ut dokument");

            List<AttachmentModel> documents = new List<AttachmentModel>();
            try
            {
                ODBCDocumentModel[] ds;
                
                try
                {
                    // Wrapping the error in a new Exception keeps only the message text of the
                    // ODBC failure; the outer catch then logs and rethrows it.
                    ds = VismaController.GetDocumentLinksByODBC(p, invoices);
                }
                catch (Exception e)
                {
                    throw new Exception($"Fel uppstod i VismaController.GetDocumentLinksByODBC(): {e.Message}");
                }

                try
                {
                    // attachments is a lazy query. Each Count() below and the final AddRange
                    // enumerate ds again and call CreateFromDocument afresh for every row. Errors
                    // raised during those enumerations are therefore caught by this inner try.
                    IEnumerable<AttachmentModel> attachments = ds.Select((x) =>
                    {                        
                        return AttachmentModel.CreateFromDocument(x);
                    });

                    LogController.Instance.ItemInfo($"Antal dokument före borttagning av tom data: {attachments.Count()}");

                    attachments = attachments.Where((x) =>
                    {
                        // Rows whose Base64String is null or empty carry no file content and are
                        // dropped. For example, 5 links with 2 empty ones log 5 and then 3.
                        return !string.IsNullOrEmpty(x.Base64String);
                    });

                    LogController.Instance.ItemInfo($"Antal dokument efter borttagning av tom data: {attachments.Count()}");

                    documents.AddRange(attachments);
                }
                catch (Exception e)
                {
                    throw new Exception($"Fel uppstod när AttatchmentModel skulle skapas från dokument: {e.Message}");
                }
                
            }
            catch (Exception e)
            {
                LogController.Instance.ItemError("Kunde inte hämta ut dokumentlänkar.", e);
                throw;
            }

            return documents.ToArray();
        }

        /// <summary>
        /// Lists EDI rows of the default type ScanFakt and builds one PDF attachment per row from
        /// FILENAME inside the company's scanner folder. Any failure is logged at info level and
        /// rethrown.
        /// </summary>
        public static AttachmentModel[] GetVismaInvoiceAttachmentsForInvoices(Profile p, int[] invoices)
        {
            try
            {
                List<AttachmentModel> pdfs = new List<AttachmentModel>();
                string picturefolder = FilesystemHelper.GetVismaScannerFolder(p.CompanyPath);

                var fileNames = GetFileNamesForInvoices(p, invoices);
                foreach (var f in fileNames)
                {
                    string filename = Path.Combine(picturefolder, f.FILENAME);
                    {
                        var attachment = AttachmentModel.CreateFromPDF(invnr: f.LF_LOEPNR, fullpaths: new string[] { filename });
                        pdfs.AddRange(attachment);
                    }
                }

                return pdfs.ToArray();
            }
            catch (Exception e)
            {
                LogController.Instance.ItemInfo("Fanns inga Visma Scanner bilagor att hämta");
                throw;
            }
        }

        /// <summary>
        /// Reads EDI rows of the given document type whose LF_LOEPNR is among the invoice numbers.
        /// The ?name? markers are Dapper's pseudo-positional parameters for OLE DB, and Dapper
        /// expands the int array into one parameter per element for the in list.
        /// InitDefaultSQLHelper has to run before GetSQLHelper, which takes no profile argument.
        /// </summary>
        static List<VismaScannerAttachments> GetFileNamesForInvoices(Profile p, int[] invoices, string documentType = "ScanFakt")
        {
            List<VismaScannerAttachments> list = new List<VismaScannerAttachments>();
            InitDefaultSQLHelperProfile.InitDefaultSQLHelper(p);
            using (BELNOLIO.Helpers.ODBC.ODBCHelper helper = BELNOLIO.Adk.AdkUtils.GetSQLHelper(true))
            {
                OleDbConnection con = helper.Connection;

                string query = $@"
                                SELECT [LF_LOEPNR],[FILENAME], DOKUMENT
                                FROM [EDI]
                                where [DOKTYP] = ?DocumentType? and LF_LOEPNR in ?InvoicesToQuery?";
                // Disposing the helper at the end of the using block also ends use of this
                // connection, so the rows are materialised with ToList inside the block.
                list = con.Query<VismaScannerAttachments>(query, new { InvoicesToQuery = invoices, DocumentType = documentType }).ToList();
            }
            return list;
        }

        /// <summary>
        /// Returns an empty model at once for null or empty input. Otherwise the four sources run
        /// in a fixed order: document links, auto-invoice PDFs, supplements, then scanner files.
        /// Each failure is logged at debug level and skipped, so the result may hold rows from only
        /// some sources.
        /// </summary>
        public static AttachmentsModel GetAttachmentsForInvoices(Profile p, int[] invoices)
        {
            LogController.Instance.ItemDebug("Hämtar ut bilagor");

            var output = new AttachmentsModel();
            if (invoices == null || invoices.Count() == 0)
            {
                return output;
            }

            try
            {
                var documents = GetDocumentsForInvoices(p, invoices);
                output.Rows.AddRange(documents);

            }
            catch (Exception e)
            {
                LogController.Instance.ItemDebug("Unable to get documents for invoices " + string.Join(",", invoices), e);
            }

            try
            {
                var pdfs = GetPDFForInvoices(p, invoices);
                output.Rows.AddRange(pdfs);
            }
            catch (Exception e)
            {
                LogController.Instance.ItemDebug("Unable to get pdfs for invoices " + string.Join(",", invoices), e);
            }

            try
            {
                var appendices = GetSupplementedDocumentsForInvoices(p, invoices);
                output.Rows.AddRange(appendices);
            }
            catch (Exception e)
            {
                LogController.Instance.ItemDebug("Unable to get appendicies for invoices " + string.Join(",", invoices), e);
            }

            try
            {
                var scannerAttachments = GetVismaInvoiceAttachmentsForInvoices(p, invoices);
                output.Rows.AddRange(scannerAttachments);
            }
            catch (Exception e)
            {
                LogController.Instance.ItemDebug("Unable to get visma scanner attachments for invoices " + string.Join(",", invoices), e);
            }

            

            // Numbers the rows by position: the lambda writes the zero-based index as a string
            // into Tag, so the third row gets "2". The trailing ToList is what makes the lazy
            // Select run.
            var withTags = output.Rows.ToList().Select((x, y) =>
            {
                x.Tag = y.ToString();
                return x.Tag;
            }).ToList();

            return output;
        }
    }

    /// <summary>
    /// Row shape for the EDI query; Dapper fills each property from the selected column of the same
    /// name.
    /// </summary>
    public class VismaScannerAttachments
    {
        public int LF_LOEPNR { get; set; }
        public string FILENAME { get; set; }
        public string DOKUMENT { get; set; }

    }
}
