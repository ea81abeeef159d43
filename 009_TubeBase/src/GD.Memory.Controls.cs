/*
 * Loads the start of a raw simulation stream file into a 32-bit GDI+ bitmap, one stripe line after
 * another.
 */
using System.Drawing;
using System.IO;
using Native;

namespace TubeBase
{
    public static partial class GD
    {
        public static partial class Memory
        {
            /// <summary>
            /// The reference image.
            /// </summary>
            public static ExclusiveNativeBuffer mReference = new ExclusiveNativeBuffer();
        }
    }

    public static partial class nqUtilities
    {
        /// <summary>
        /// The first lines of a simulation stream file, a stripe of 32-bit pixels
        /// (GD.Production.StripeWidthPerCamera wide) after the other.
        /// </summary>
        public static Bitmap BitmapFromFile(string fileName, int lines)
        {
            int width = GD.Production.StripeWidthPerCamera;
            // Room for the requested lines, 4 bytes per pixel; for example, width 1000 and 10
            // lines gives 40000 bytes.
            byte[] bytes = new byte[width * 4 * lines];
            int read;
            using (FileStream stream = File.OpenRead(fileName))
                read = stream.Read(bytes, 0, bytes.Length);
            // Counts only the whole lines read, but never fewer than one, so the bitmap always has
            // a valid height.
            lines = System.Math.Max(1, read / (width * 4));
            var bitmap = new Bitmap(width, lines, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            var data = bitmap.LockBits(new Rectangle(0, 0, width, lines), System.Drawing.Imaging.ImageLockMode.WriteOnly, bitmap.PixelFormat);
            // Copies no more than was read, and no more than the bitmap holds.
            System.Runtime.InteropServices.Marshal.Copy(bytes, 0, data.Scan0, System.Math.Min(read, data.Stride * lines));
            bitmap.UnlockBits(data);
            return bitmap;
        }
    }
}
