// STAND-IN: the parts of the paid Syncfusion.Pdf package that Helpers/PDFMergeHelper.cs uses
// (PdfDocument.Append/Save and Parsing.PdfLoadedDocument), compiled into the program and handing
// the merging on to PDFsharp.
using System;
using System.IO;
using PdfSharp.Pdf.IO;

namespace Syncfusion.Pdf
{
    public class PdfDocument : IDisposable
    {
        private readonly PdfSharp.Pdf.PdfDocument doc = new PdfSharp.Pdf.PdfDocument();

        public void Append(Parsing.PdfLoadedDocument loaded)
        {
            foreach (var page in loaded.Document.Pages)
                doc.AddPage(page);
        }

        public void Save(Stream stream)
        {
            doc.Save(stream, false);
        }

        public void Dispose()
        {
            doc.Dispose();
        }
    }
}

namespace Syncfusion.Pdf.Parsing
{
    public class PdfLoadedDocument : IDisposable
    {
        public PdfLoadedDocument(string path)
        {
            Document = PdfReader.Open(path, PdfDocumentOpenMode.Import);
        }

        internal PdfSharp.Pdf.PdfDocument Document { get; }

        public void Dispose()
        {
            Document.Dispose();
        }
    }
}
