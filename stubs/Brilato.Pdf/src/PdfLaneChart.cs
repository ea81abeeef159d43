// Stand-in for the Brilato.Pdf library (not available here): a chart of lanes (columns) and entries (rows) on a page.
using System.Drawing;
using PdfSharp.Drawing;

namespace Brilato.Pdf.Charts
{
    public abstract class PdfLaneChart
    {
        private readonly PdfPage page;
        private readonly float width, height;
        protected int lanesCount;
        protected int entriesCount;
        protected float laneSpace;

        protected PointF PageOffset { get; }
        protected float EntryHeight { get; }

        protected PdfLaneChart(PdfPage aPage, double aPosX, double aPosY, double aWidth, double aHeight, int aLanesCount, int aEntriesCount)
        {
            page = aPage;
            PageOffset = new PointF((float)aPosX, (float)aPosY);
            width = (float)aWidth;
            height = (float)aHeight;
            lanesCount = aLanesCount;
            entriesCount = aEntriesCount;
            laneSpace = width / lanesCount;
            EntryHeight = height / entriesCount;
        }

        protected abstract void DrawPageContent(PdfPage pdfPage);

        /// <summary>Draws the frame and lane grid, then the derived chart's content.</summary>
        public void Draw()
        {
            XGraphics g = page.Graphics;
            XPen gridPen = new XPen(XColors.Gray, 0.5);
            for (int lane = 1; lane < lanesCount; lane++)
            {
                g.DrawLine(gridPen, PageOffset.X + lane * laneSpace, PageOffset.Y, PageOffset.X + lane * laneSpace, PageOffset.Y + height);
            }
            g.DrawRectangle(new XPen(XColors.Black, 1), PageOffset.X, PageOffset.Y, width, height);
            DrawPageContent(page);
        }

        protected void AddLinePatternFilledRectangle(PdfPage pdfPage, RectangleF rect, Color borderColor, double borderWidth, int linePatternStepWidth)
        {
            XGraphics g = pdfPage.Graphics;
            XPen pen = new XPen(XColor.FromArgb(borderColor.ToArgb()), borderWidth);
            XGraphicsState state = g.Save();
            g.IntersectClip(new XRect(rect.X, rect.Y, rect.Width, rect.Height));
            // Diagonals rising to the right, one every step along the top edge.
            for (float x = rect.Left - rect.Height; x < rect.Right; x += linePatternStepWidth)
            {
                g.DrawLine(pen, x, rect.Bottom, x + rect.Height, rect.Top);
            }
            g.Restore(state);
            g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
        }

        protected void AddSymbol(PdfPage pdfPage, int laneIndex, int entryIndex, float symbolWidth, float borderWidth, Color borderColor, bool filled)
        {
            XColor color = XColor.FromArgb(borderColor.ToArgb());
            XPen pen = new XPen(color, borderWidth);
            // A square centred in the cell.
            double x = PageOffset.X + (laneIndex + 0.5) * laneSpace - symbolWidth / 2;
            double y = PageOffset.Y + (entryIndex + 0.5) * EntryHeight - symbolWidth / 2;
            if (filled)
            {
                pdfPage.Graphics.DrawRectangle(pen, new XSolidBrush(color), x, y, symbolWidth, symbolWidth);
            }
            else
            {
                pdfPage.Graphics.DrawRectangle(pen, x, y, symbolWidth, symbolWidth);
            }
        }
    }
}
