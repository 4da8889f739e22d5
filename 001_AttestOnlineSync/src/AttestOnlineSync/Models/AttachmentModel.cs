/*
 * Builds attachment records from file paths or a document row, filling the document number, type,
 * file name, path and Base64 file content. CreateFromSupplement and CreateFromPDF turn an array of
 * paths into one record per path under a shared document number. They differ in the type they set
 * and in how they treat empty input and file-name errors. CreateFromDocument maps a single
 * document row and parses its number from text. When the file name, the number or the encoding
 * fails, it logs the error and returns a partly filled record.
 */
using AttestOnlineSync.Helpers;
using BELNOLIO.Logging;
using Enums.Visma;
using System;
using System.Collections.Generic;
using System.IO;

namespace AttestOnlineSync.Models
{
    public class AttachmentModel
    {
        public AttachmentModel()
        {
            // Type starts as NA, so a record built directly rather than through a factory method
            // is still marked as untyped.
            Type = VismaAttachmentTypes.NA;
        }

        public int DocumentNr { get; set; }
        public string Path { get; set; }
        public string Base64String { get; set; }
        public VismaAttachmentTypes Type { get; set; }

        public string Filename { get; set; }
        /// <summary>
        /// Tag can only be set from inside this assembly, and none of the factory methods here set
        /// it, so it stays null on the records they build.
        /// </summary>
        public string Tag { get; internal set; }

        internal static AttachmentModel[] CreateFromSupplement(int invnr, string[] fullpaths)
        {
            List<AttachmentModel> rows = new List<AttachmentModel>();

            // A null or empty path array is rejected here; CreateFromPDF instead returns an empty
            // array for an empty input.
            if (fullpaths == null || fullpaths.Length == 0)
            {
                throw new ArgumentException("Paths need to be present");
            }

            foreach (var path in fullpaths)
            {
                rows.Add(new AttachmentModel()
                {
                    Type = VismaAttachmentTypes.SUPPLEMENTEDPDF,
                    DocumentNr = invnr,
                    Base64String = Base64Helper.Base64EncodeFile(path),
                    Filename = System.IO.Path.GetFileName(path),
                    Path = path
                });
            }

            return rows.ToArray();
        }

        internal static AttachmentModel[] CreateFromPDF(int invnr, string[] fullpaths)
        {
            List<AttachmentModel> rows = new List<AttachmentModel>();

            foreach (var path in fullpaths)
            {
                AttachmentModel model = new AttachmentModel()
                {
                    DocumentNr = invnr,
                    Path = path,
                    Type = VismaAttachmentTypes.PDF
                };
                // Encoding sits outside the try below, so an exception from it propagates, while a
                // file-name failure is only logged and leaves Filename null.
                model.Base64String = Base64Helper.Base64EncodeFile(path);
                
                try
                {
                    model.Filename = System.IO.Path.GetFileName(path);
                }
                catch (Exception)
                {
                    LogController.Instance.ItemError($"Kunde inte hämta ut filnamn för faktura: {invnr}");
                }

                rows.Add(model);
            }

            return rows.ToArray();
            
        }

        internal static AttachmentModel CreateFromDocument(Models.ODBC.ODBCDocumentModel x)
        {
            try
            {
                var row = new AttachmentModel();

                // Both Path and the encoded content come from the row's Dokument value.
                row.Path = x.Dokument;

                row.Type = VismaAttachmentTypes.DOCUMENT;

                try
                {
                    row.Filename = System.IO.Path.GetFileName(x.Dokument);
                }
                catch (Exception)
                {

                    LogController.Instance.ItemError($"Kunde inte hämta ut filnamn för faktura: {x.Loepnr}");
                }

                // If Loepnr is not an integer, for example "12A", DocumentNr stays 0 and the
                // record is still returned after the error is logged.
                var val = 0;
                if (int.TryParse(x.Loepnr, out val))
                {
                    row.DocumentNr = val;
                }
                else
                {
                    LogController.Instance.ItemError($"Kunde inte konvertera fakturanummer: {x.Loepnr}");
                }

                // An encoding failure is logged, leaves Base64String null and still returns the
                // record.
                try
                {
                    row.Base64String = Base64Helper.Base64EncodeFile(x.Dokument);
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError($"Kunde inte konvertera fil, blob tom för faktura: {x.Loepnr}", ex);
                }

                return row;
            }
            catch(Exception ex)
            {
                // Errors the inner catches do not handle, such as a null row, are logged with the
                // original exception. They are then rethrown as a new Exception that carries only
                // the message text.
                var msg = "Fel uppstod i AttachmentModel CreateFromDocument(): " + ex.Message;
                LogController.Instance.ItemError(msg, ex);
                throw new Exception(msg);
            }

        }
    }
}
