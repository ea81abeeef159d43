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

        /// <summary>Writes one line of text, posY being its top.</summary>
        public void AddText(string text, double posX, double posY, double fontSize, bool bold)
        {
            XFont font = new XFont("Arial", fontSize, bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
            Graphics.DrawString(text, font, XBrushes.Black, posX, posY, XStringFormats.TopLeft);
        }

        /// <summary>Draws the image file scaled to fit the box, keeping its aspect ratio.</summary>
        public void AddImage(string fileName, double posX, double posY, double width, double height)
        {
            using (XImage image = XImage.FromFile(fileName))
            {
                double scale = System.Math.Min(width / image.PointWidth, height / image.PointHeight);
                Graphics.DrawImage(image, posX, posY, image.PointWidth * scale, image.PointHeight * scale);
            }
        }

        internal void Close()
        {
            graphics?.Dispose();
            graphics = null;
        }
    }
}
