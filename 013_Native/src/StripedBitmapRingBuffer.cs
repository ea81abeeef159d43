using System;
using System.Runtime.InteropServices;

namespace Native
{
    /// <summary>
    /// The camera stripes side by side, Height lines deep; line numbers wrap at Height. The camera
    /// thread writes each stripe at the current line, the data processing reads repeats out of it
    /// as snapshots.
    /// </summary>
    public class StripedBitmapRingBuffer : ExclusiveNativeBuffer
    {
        public StripedBitmapRingBuffer(int width, int height) : base(width, height, 4) { }

        /// <summary>
        /// Writes rows lines of width pixels from stripe (rows without padding) at column x, from
        /// line on.
        /// </summary>
        public void WriteStripe(int line, int x, IntPtr stripe, int width, int rows)
        {
            for (int r = 0; r < rows; r++)
                Marshal.Copy(stripe + r * width * BytesPerPixel, data, (((line + r) % Height) * Width + x) * BytesPerPixel, width * BytesPerPixel);
        }

        public ExclusiveNativeSnapshootBuffer CreateCircularSnapShot(int startLine, int height) => new ExclusiveNativeSnapshootBuffer(this, startLine, height);

        internal void CopyCircular(ExclusiveNativeBuffer target, int startLine)
        {
            for (int r = 0; r < target.Height; r++)
                Buffer.BlockCopy(data, ((startLine + r) % Height) * Stride, target.data, r * Stride, Stride);
        }
    }

    /// <summary>
    /// A copy of height lines of the ring buffer from TopLine on. Line arithmetic wraps at the
    /// ring's height.
    /// </summary>
    public class ExclusiveNativeSnapshootBuffer : ExclusiveNativeBuffer
    {
        private readonly StripedBitmapRingBuffer ring;
        public int TopLine { get; private set; }

        public ExclusiveNativeSnapshootBuffer(StripedBitmapRingBuffer ring, int topLine, int height) : base(ring.Width, height, ring.BytesPerPixel)
        {
            this.ring = ring;
            TopLine = ApplyOffset(topLine, 0);
            ring.CopyCircular(this, TopLine);
        }

        /// <summary>
        /// Moves the snapshot by lines in the ring buffer and copies it again.
        /// </summary>
        public void Shift(int lines)
        {
            TopLine = ApplyOffset(TopLine, lines);
            ring.CopyCircular(this, TopLine);
        }

        public int ApplyOffset(int line, int offset) => ((line + offset) % ring.Height + ring.Height) % ring.Height;

        /// <summary>
        /// How many lines line lies after reference, going forward through the ring.
        /// </summary>
        public int GetLinesDiff(int line, int reference) => ApplyOffset(line, -reference);
    }

    /// <summary>
    /// The colour channels of an image, one byte per pixel each.
    /// </summary>
    public class ExclusiveNativeBufferGrRGBTuple
    {
        public readonly ExclusiveNativeBuffer R, G, B, Gray, Green, mGray;

        public ExclusiveNativeBufferGrRGBTuple(int width, int height)
        {
            R = new ExclusiveNativeBuffer(width, height, 1);
            G = new ExclusiveNativeBuffer(width, height, 1);
            B = new ExclusiveNativeBuffer(width, height, 1);
            Gray = new ExclusiveNativeBuffer(width, height, 1);
            Green = new ExclusiveNativeBuffer(width, height, 1);
            mGray = new ExclusiveNativeBuffer(width, height, 1);
        }

        private ExclusiveNativeBuffer[] All => new[] { R, G, B, Gray, Green, mGray };

        public int RowsInUse { get => R.RowsInUse; set { foreach (ExclusiveNativeBuffer b in All) b.RowsInUse = value; } }
        public int ColumnsInUse { get => R.ColumnsInUse; set { foreach (ExclusiveNativeBuffer b in All) b.ColumnsInUse = value; } }
        public bool IsLocked => Array.Exists(All, b => b.IsLocked);
    }
}
