using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Media.Imaging;

namespace TubeBase
{
    /// <summary>
    /// The characters of a fixed set, drawn once in white on black, to be copied onto Bgr32
    /// bitmaps (the image counter of the traversing camera view). Other characters are left out.
    /// </summary>
    public class CharBitmaps
    {
        private readonly Dictionary<char, Bitmap> glyphs = new Dictionary<char, Bitmap>();

        public CharBitmaps(string characters, string fontName, float size, System.Drawing.FontStyle style)
        {
            using (var font = new Font(fontName, size, style))
            using (var measure = Graphics.FromImage(new Bitmap(1, 1)))
                foreach (char c in characters)
                {
                    SizeF extent = measure.MeasureString(c.ToString(), font, PointF.Empty, StringFormat.GenericTypographic);
                    var glyph = new Bitmap(System.Math.Max(1, (int)System.Math.Ceiling(extent.Width)), System.Math.Max(1, (int)System.Math.Ceiling(extent.Height)), PixelFormat.Format32bppRgb);
                    using (var g = Graphics.FromImage(glyph))
                    {
                        g.Clear(System.Drawing.Color.Black);
                        g.DrawString(c.ToString(), font, Brushes.White, 0, 0, StringFormat.GenericTypographic);
                    }
                    glyphs[c] = glyph;
                }
        }

        /// <summary>
        /// Copies the glyphs of text side by side onto bitmap from (x, y) on, clipped at its edges.
        /// </summary>
        public void DrawStringOnWriteableBitmap(string text, WriteableBitmap bitmap, int x, int y)
        {
            foreach (char c in text)
            {
                if (!glyphs.TryGetValue(c, out Bitmap glyph))
                    continue;
                int width = System.Math.Min(glyph.Width, bitmap.PixelWidth - x), height = System.Math.Min(glyph.Height, bitmap.PixelHeight - y);
                if (width <= 0 || height <= 0)
                    return;
                BitmapData bits = glyph.LockBits(new Rectangle(0, 0, glyph.Width, glyph.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
                bitmap.WritePixels(new Int32Rect(0, 0, width, height), bits.Scan0, bits.Stride * glyph.Height, bits.Stride, x, y);
                glyph.UnlockBits(bits);
                x += glyph.Width;
            }
        }
    }
}
