using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Native
{
    /// <summary>
    /// An image in pinned memory (BytesPerPixel 4 for Bgr32 images, 1 for masks and channels),
    /// rows of Width pixels without padding. Lock/Unlock give one user at a time the raw memory;
    /// any thread may release the lock.
    /// </summary>
    public class ExclusiveNativeBuffer
    {
        internal byte[] data;
        private GCHandle handle;
        private readonly SemaphoreSlim exclusive = new SemaphoreSlim(1, 1);

        public int Width { get; private set; }
        public int Height { get; private set; }
        public readonly int BytesPerPixel;
        public int RowsInUse, ColumnsInUse;

        /// <summary>
        /// An empty Bgr32 buffer; FromBitmap gives it its size.
        /// </summary>
        public ExclusiveNativeBuffer() : this(0, 0, 4) { }

        public ExclusiveNativeBuffer(int width, int height, int bytesPerPixel)
        {
            BytesPerPixel = bytesPerPixel;
            Allocate(width, height);
        }

        private void Allocate(int width, int height)
        {
            if (handle.IsAllocated)
                handle.Free();
            Width = ColumnsInUse = width;
            Height = RowsInUse = height;
            data = new byte[(long)width * height * BytesPerPixel];
            handle = GCHandle.Alloc(data, GCHandleType.Pinned);
        }

        ~ExclusiveNativeBuffer() { if (handle.IsAllocated) handle.Free(); }

        public int Stride => Width * BytesPerPixel;
        public IntPtr MemoryPtr => handle.AddrOfPinnedObject();
        public IntPtr RowPtr(int row) => MemoryPtr + row * Stride;
        public bool IsLocked => exclusive.CurrentCount == 0;

        public void Lock() => exclusive.Wait();
        public void Unlock() => exclusive.Release();

        /// <summary>
        /// Releases the lock if it is held; returns whether it was.
        /// </summary>
        public bool TryUnlock()
        {
            lock (exclusive)
            {
                if (!IsLocked)
                    return false;
                exclusive.Release();
                return true;
            }
        }

        public void Clear() => Array.Clear(data, 0, data.Length);
        public void ClearUsedLines() => Array.Clear(data, 0, Math.Min(RowsInUse, Height) * Stride);

        /// <summary>
        /// Copies rows lines of src, starting at srcY and shifted left by srcX columns, to the lines
        /// from targetRow on; what falls outside either buffer is left out.
        /// </summary>
        public void CopyLines(ExclusiveNativeBuffer src, int srcX, int srcY, int targetRow, int rows)
        {
            int x0 = Math.Max(0, -srcX), x1 = Math.Min(Width, src.Width - srcX);
            for (int r = 0; r < rows && x1 > x0; r++)
            {
                int sy = srcY + r, ty = targetRow + r;
                if (sy >= 0 && sy < src.Height && ty >= 0 && ty < Height)
                    Buffer.BlockCopy(src.data, (sy * src.Width + x0 + srcX) * BytesPerPixel, data, (ty * Width + x0) * BytesPerPixel, (x1 - x0) * BytesPerPixel);
            }
        }

        public static void CloneData(ExclusiveNativeBuffer src, ExclusiveNativeBuffer dst)
        {
            Buffer.BlockCopy(src.data, 0, dst.data, 0, Math.Min(src.data.Length, dst.data.Length));
            dst.RowsInUse = src.RowsInUse;
            dst.ColumnsInUse = src.ColumnsInUse;
        }

        /// <summary>
        /// Copies the whole buffer to dst, which must hold Stride * Height bytes.
        /// </summary>
        public void ToIntPtr(IntPtr dst) => Marshal.Copy(data, 0, dst, data.Length);

        /// <summary>
        /// The rows firstRow to lastRow (all when -1) as a 32 bpp bitmap, or an 8 bpp grey one for
        /// a 1 byte buffer; ColumnsInUse wide when columnsInUseOnly is set.
        /// </summary>
        public Bitmap ToBitmap(bool columnsInUseOnly = false, int firstRow = 0, int lastRow = -1)
        {
            int width = columnsInUseOnly ? ColumnsInUse : Width;
            int rows = (lastRow < 0 ? Height : Math.Min(lastRow, Height)) - firstRow;
            if (width <= 0 || rows <= 0)
                return new Bitmap(1, 1);
            Bitmap bitmap = new Bitmap(width, rows, BytesPerPixel == 4 ? PixelFormat.Format32bppRgb : PixelFormat.Format8bppIndexed);
            if (BytesPerPixel == 1)
            {
                ColorPalette palette = bitmap.Palette;
                for (int i = 0; i < 256; i++)
                    palette.Entries[i] = Color.FromArgb(i, i, i);
                bitmap.Palette = palette;
            }
            BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, width, rows), ImageLockMode.WriteOnly, bitmap.PixelFormat);
            for (int r = 0; r < rows; r++)
                Marshal.Copy(data, (firstRow + r) * Stride, bits.Scan0 + r * bits.Stride, width * BytesPerPixel);
            bitmap.UnlockBits(bits);
            return bitmap;
        }

        /// <summary>
        /// Takes the pixels of bitmap; its row y lands on row y + rowOffset, rows outside are left
        /// out. RowsInUse and ColumnsInUse become the part of the bitmap that fits. A buffer too
        /// small for the bitmap takes its size first.
        /// </summary>
        public void FromBitmap(Bitmap bitmap, int? rowOffset = null)
        {
            int offset = rowOffset ?? 0;
            if (Width < bitmap.Width || Height < bitmap.Height + offset)
                Allocate(Math.Max(Width, bitmap.Width), Math.Max(Height, bitmap.Height + offset));
            int width = Math.Min(Width, bitmap.Width);
            BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, width, bitmap.Height), ImageLockMode.ReadOnly, BytesPerPixel == 4 ? PixelFormat.Format32bppRgb : PixelFormat.Format8bppIndexed);
            for (int y = Math.Max(0, -offset); y < bitmap.Height && y + offset < Height; y++)
                Marshal.Copy(bits.Scan0 + y * bits.Stride, data, (y + offset) * Stride, width * BytesPerPixel);
            bitmap.UnlockBits(bits);
            RowsInUse = Math.Max(0, Math.Min(Height, bitmap.Height + offset));
            ColumnsInUse = width;
        }

        /// <summary>
        /// Writes the columns left to right of the rows from top + rowOffset on into the top left
        /// of a Bgr32 bitmap; sourceWidth is the row length of this buffer in pixels.
        /// </summary>
        public void WritePixels4Bpp(ref WriteableBitmap bitmap, int rowOffset, int left, int right, int top, int sourceWidth, int height)
            => WritePixels(bitmap, 4, rowOffset, left, right, top, sourceWidth, height);

        /// <summary>
        /// As WritePixels4Bpp, for a one byte buffer into an 8 bpp bitmap.
        /// </summary>
        public void WritePixels1Bpp(ref WriteableBitmap bitmap, int rowOffset, int left, int right, int top, int sourceWidth, int height)
            => WritePixels(bitmap, 1, rowOffset, left, right, top, sourceWidth, height);

        private void WritePixels(WriteableBitmap bitmap, int bytesPerPixel, int rowOffset, int left, int right, int top, int sourceWidth, int height)
        {
            int y0 = top + rowOffset;
            int x0 = Math.Max(0, left), x1 = Math.Min(Math.Min(right, sourceWidth), left + bitmap.PixelWidth);
            int rows = Math.Min(Math.Min(height, bitmap.PixelHeight), data.Length / (sourceWidth * bytesPerPixel) - y0);
            if (x1 > x0 && rows > 0 && y0 >= 0)
                bitmap.WritePixels(new Int32Rect(x0, y0, x1 - x0, rows), MemoryPtr, data.Length, sourceWidth * bytesPerPixel, x0 - left, 0);
        }
    }
}
