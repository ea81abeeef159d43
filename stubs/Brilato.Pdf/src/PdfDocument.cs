// Stand-in for the Brilato.Pdf library (not available here): a document of pages, written by PDFsharp.
using System.Collections.Generic;
using System.IO;
using PdfSharp.Fonts;
using PdfSharp.Snippets.Font;

namespace Brilato.Pdf
{
    public class PdfDocument
    {
        private readonly PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();
        private readonly List<PdfPage> pages = new List<PdfPage>();

        static PdfDocument()
        {
            // Where the platform has no fonts for PDFsharp (Linux), text is set in the Segoe WP fonts PDFsharp carries.
            GlobalFontSettings.FallbackFontResolver = new FailsafeFontResolver();
        }

        public PdfDocument()
        {
            // Under Mono PDFsharp's zlib streams lack the Adler-32 trailer, which Ghostscript warns about.
            document.Options.NoCompression = true;
            document.Options.CompressContentStreams = false;
        }

        public PdfPage AddPage()
        {
            PdfPage page = new PdfPage(document.AddPage());
            pages.Add(page);
            return page;
        }

        public void SaveToStream(Stream stream)
        {
            // PDFsharp refuses a document without pages; an empty document is saved as one blank page.
            if (pages.Count == 0)
            {
                AddPage();
            }
            foreach (PdfPage page in pages)
            {
                page.Close();
            }
            document.Save(stream, false);
        }

        public void Save(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
            {
                SaveToStream(stream);
            }
        }
    }
}
