// Stand-in for the Brilato.Pdf library (not available here): a page whose drawing goes to its PDFsharp content stream.
using PdfSharp.Drawing;

namespace Brilato.Pdf
{
    public class PdfPage
    {
        private readonly PdfSharp.Pdf.PdfPage page;
        private XGraphics graphics;

        internal PdfPage(PdfSharp.Pdf.PdfPage aPage)
        {
            page = aPage;
        }

        // Top-left origin, y downwards, in points.
        internal XGraphics Graphics
        {
            get { return graphics ?? (graphics = XGraphics.FromPdfPage(page)); }
        }

        internal void Close()
        {
            graphics?.Dispose();
            graphics = null;
        }
    }
}
