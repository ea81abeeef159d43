using System;
using System.Collections.Generic;
using Native;

namespace TubeSpeedAlgorithms
{
    /// <summary>
    /// One group of connected defect pixels: its bounding box and its number of pixels.
    /// </summary>
    public struct nqBlob
    {
        public int X, Y, Width, Height, Pixels;
    }

    /// <summary>
    /// Finds the blobs (8-connected pixels that are not 0) of a defect mask and keeps only those
    /// that count as defects; the pixels of the others are cleared from the mask.
    /// A blob smaller than the exclusion size in both directions is noise and dropped. A blob
    /// passes the size filter when it reaches MinBlobWidth or MinBlobHeight, or both when the
    /// filtering is coupled; with the area sub-filter it must also hold a MinAreaWidth x
    /// MinAreaHeight window with at least MinAreaDensityInPercent of its pixels set. Small blobs
    /// no further apart than the splash width and height are joined, and the splash counts when
    /// its joined box passes the size filter.
    /// </summary>
    public class nqBlobFilter : IDisposable
    {
        public int MinBlobWidth, MinBlobHeight;
        public bool CoupledSizeFiltering;
        public bool AreaSubFilterEnabled;
        public int MinAreaWidth, MinAreaHeight, MinAreaDensityInPercent;
        public int MinBlobExclusionWidth, MinBlobExclusionHeight;
        public int MinBlobSplashWidth, MinBlobSplashHeight;

        /// <summary>
        /// The blobs that counted in the last Filter call.
        /// </summary>
        public readonly List<nqBlob> Blobs = new List<nqBlob>();

        private readonly int bytesPerPixel;
        private int[] labels;
        private bool[] keep = new bool[1];
        private int labelsWidth;

        /// <summary>
        /// The filter holds the labels of an image of up to maxWidth x maxHeight pixels of
        /// bytesPerPixel bytes each.
        /// </summary>
        public nqBlobFilter(int maxWidth, int maxHeight, int bytesPerPixel)
        {
            labels = new int[maxWidth * maxHeight];
            this.bytesPerPixel = bytesPerPixel;
        }

        public void Dispose() { labels = null; }

        /// <summary>
        /// Filters the ColumnsInUse x RowsInUse part of mask and returns the number of blobs that
        /// count (see Blobs).
        /// </summary>
        public unsafe int Filter(ExclusiveNativeBuffer mask)
        {
            int w = mask.ColumnsInUse, h = mask.RowsInUse, stride = mask.Stride;
            byte* p = (byte*)mask.MemoryPtr;
            Array.Clear(labels, 0, w * h);
            var found = new List<nqBlob>();
            var stack = new Stack<int>();
            for (int start = 0; start < w * h; start++)
            {
                if (labels[start] != 0 || p[start / w * stride + start % w * bytesPerPixel] == 0)
                    continue;
                // Flood fill with the blob's number (1-based) and grow its box.
                int label = found.Count + 1, x0 = start % w, x1 = x0, y0 = start / w, y1 = y0, n = 0;
                labels[start] = label;
                stack.Push(start);
                while (stack.Count > 0)
                {
                    int i = stack.Pop(), x = i % w, y = i / w;
                    n++;
                    x0 = Math.Min(x0, x); x1 = Math.Max(x1, x); y0 = Math.Min(y0, y); y1 = Math.Max(y1, y);
                    for (int ny = Math.Max(0, y - 1); ny <= Math.Min(h - 1, y + 1); ny++)
                        for (int nx = Math.Max(0, x - 1); nx <= Math.Min(w - 1, x + 1); nx++)
                        {
                            int j = ny * w + nx;
                            if (labels[j] == 0 && p[ny * stride + nx * bytesPerPixel] != 0)
                            {
                                labels[j] = label;
                                stack.Push(j);
                            }
                        }
                }
                found.Add(new nqBlob { X = x0, Y = y0, Width = x1 - x0 + 1, Height = y1 - y0 + 1, Pixels = n });
            }

            // group[i] is the blob that blob i was joined to (itself when alone).
            int[] group = new int[found.Count];
            bool[] small = new bool[found.Count];
            for (int i = 0; i < found.Count; i++)
            {
                group[i] = i;
                small[i] = !PassesSize(found[i].Width, found[i].Height) && !IsExcluded(found[i]);
            }
            if (MinBlobSplashWidth > 0 && MinBlobSplashHeight > 0)
                for (int i = 0; i < found.Count; i++)
                    for (int j = i + 1; j < found.Count; j++)
                        if (small[i] && small[j] && Gap(found[i].X, found[i].Width, found[j].X, found[j].Width) <= MinBlobSplashWidth
                                                 && Gap(found[i].Y, found[i].Height, found[j].Y, found[j].Height) <= MinBlobSplashHeight)
                            group[Root(group, j)] = Root(group, i);

            keep = new bool[found.Count + 1];
            labelsWidth = w;
            Blobs.Clear();
            for (int i = 0; i < found.Count; i++)
            {
                if (IsExcluded(found[i]) || Root(group, i) != i)
                    continue;
                nqBlob box = found[i];
                for (int j = i + 1; j < found.Count; j++)
                    if (Root(group, j) == i)
                    {
                        int bx1 = Math.Max(box.X + box.Width, found[j].X + found[j].Width), by1 = Math.Max(box.Y + box.Height, found[j].Y + found[j].Height);
                        box.X = Math.Min(box.X, found[j].X); box.Y = Math.Min(box.Y, found[j].Y);
                        box.Width = bx1 - box.X; box.Height = by1 - box.Y; box.Pixels += found[j].Pixels;
                    }
                bool splash = box.Pixels != found[i].Pixels;
                if (!PassesSize(box.Width, box.Height) || !splash && AreaSubFilterEnabled && !HasDenseArea(found[i], i + 1, w))
                    continue;
                Blobs.Add(box);
                for (int j = i; j < found.Count; j++)
                    if (Root(group, j) == i)
                        keep[j + 1] = true;
            }

            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    if (!keep[labels[y * w + x]])
                        p[y * stride + x * bytesPerPixel] = 0;
            return Blobs.Count;
        }

        /// <summary>
        /// Whether the pixel belongs to a blob that counted in the last Filter call.
        /// </summary>
        public bool IsDefectPixel(int x, int y) => keep[labels[y * labelsWidth + x]];

        private bool PassesSize(int width, int height) => CoupledSizeFiltering ? width >= MinBlobWidth && height >= MinBlobHeight
                                                                               : width >= MinBlobWidth || height >= MinBlobHeight;

        private bool IsExcluded(nqBlob blob) => MinBlobExclusionWidth > 0 && MinBlobExclusionHeight > 0
                                                && blob.Width < MinBlobExclusionWidth && blob.Height < MinBlobExclusionHeight;

        private static int Gap(int a, int aLength, int b, int bLength) => Math.Max(b - (a + aLength), a - (b + bLength));

        private static int Root(int[] group, int i)
        {
            while (group[i] != i)
                i = group[i];
            return i;
        }

        /// <summary>
        /// Whether some MinAreaWidth x MinAreaHeight window inside the blob's box holds enough of
        /// its pixels.
        /// </summary>
        private bool HasDenseArea(nqBlob blob, int label, int w)
        {
            int aw = MinAreaWidth, ah = MinAreaHeight;
            if (blob.Width < aw || blob.Height < ah)
                return false;
            // Summed-area table of the blob's pixels, one row and column larger than the box.
            int[,] sum = new int[blob.Height + 1, blob.Width + 1];
            for (int y = 0; y < blob.Height; y++)
                for (int x = 0; x < blob.Width; x++)
                    sum[y + 1, x + 1] = sum[y, x + 1] + sum[y + 1, x] - sum[y, x] + (labels[(blob.Y + y) * w + blob.X + x] == label ? 1 : 0);
            for (int y = ah; y <= blob.Height; y++)
                for (int x = aw; x <= blob.Width; x++)
                    if ((sum[y, x] - sum[y - ah, x] - sum[y, x - aw] + sum[y - ah, x - aw]) * 100 >= MinAreaDensityInPercent * aw * ah)
                        return true;
            return false;
        }
    }
}
