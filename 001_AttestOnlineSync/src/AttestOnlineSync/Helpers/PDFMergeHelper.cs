/*
 * Merges one to ten PDF files, in the given order, into one document and returns it as bytes. Bad
 * arguments and missing files throw, and any failure is logged as an error and rethrown.
 */
using log4net;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace AttestOnlineSync.Helpers
{
    public class PDFMergeHelper
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public static byte[] MergePDFSasByte(string[] paths)
        {
            try
            {
                if (paths == null || paths.Length == 0)
                {
                    throw new System.ArgumentException("Paths need to be present");
                }
                // Eleven or more paths are refused before any file is opened.
                if (paths.Length > 10)
                {
                    throw new System.ArgumentException("Too many pdfs to merge");
                }


                using (PdfDocument doc = new PdfDocument())
                {
                    for (int i = 0; i < paths.Length; i++)
                    {
                        string path = paths[i];
                        // Each file is checked inside the loop, so files before a missing one are
                        // already appended when it throws; nothing is returned in that case.
                        if (!File.Exists(path))
                        {
                            logger.Debug("Could not find file: " + path);
                            throw new FileNotFoundException("Could not find file: " + path);
                        }

                        using (PdfLoadedDocument lds = new PdfLoadedDocument(path))
                        {
                            doc.Append(lds);
                        }
                    }

                    using (MemoryStream ms = new MemoryStream())
                    {
                        // The document is saved to memory, and ToArray copies the bytes so the
                        // result outlives the stream and the document.
                        doc.Save(ms);
                        return ms.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Kunde inte slå ihop PDFer", ex);
                throw;
            }
        }
    }
}
