using System;
using Native;

namespace TubeBase
{
    /// <summary>
    /// Morphology on the channels R, G, B and Gray of a channel tuple, over its RowsInUse x
    /// ColumnsInUse part: erosion takes the minimum of each pixel's 3x3 neighbourhood, dilation
    /// the maximum.
    /// </summary>
    public static class nqMorph
    {
        public static void ErodeRawRGBChannels(ExclusiveNativeBufferGrRGBTuple aSource, ExclusiveNativeBufferGrRGBTuple aTarget) => Morph(aSource, aTarget, true);

        public static void DilateRawRGBChannels(ExclusiveNativeBufferGrRGBTuple aSource, ExclusiveNativeBufferGrRGBTuple aTarget) => Morph(aSource, aTarget, false);

        /// <summary>
        /// Copies R, G and B and sets the help channel Gray to their average.
        /// </summary>
        public static unsafe void AverageRawChannel(ExclusiveNativeBufferGrRGBTuple aSource, ExclusiveNativeBufferGrRGBTuple aTarget)
        {
            aTarget.RowsInUse = aSource.RowsInUse;
            aTarget.ColumnsInUse = aSource.ColumnsInUse;
            for (int y = 0; y < aSource.RowsInUse; y++)
            {
                byte* r = (byte*)aSource.R.RowPtr(y), g = (byte*)aSource.G.RowPtr(y), b = (byte*)aSource.B.RowPtr(y);
                byte* tr = (byte*)aTarget.R.RowPtr(y), tg = (byte*)aTarget.G.RowPtr(y), tb = (byte*)aTarget.B.RowPtr(y), gray = (byte*)aTarget.Gray.RowPtr(y);
                for (int x = 0; x < aSource.ColumnsInUse; x++)
                {
                    tr[x] = r[x]; tg[x] = g[x]; tb[x] = b[x];
                    gray[x] = (byte)((r[x] + g[x] + b[x]) / 3);
                }
            }
        }

        private static void Morph(ExclusiveNativeBufferGrRGBTuple aSource, ExclusiveNativeBufferGrRGBTuple aTarget, bool erode)
        {
            aTarget.RowsInUse = aSource.RowsInUse;
            aTarget.ColumnsInUse = aSource.ColumnsInUse;
            Morph(aSource.R, aTarget.R, erode);
            Morph(aSource.G, aTarget.G, erode);
            Morph(aSource.B, aTarget.B, erode);
            Morph(aSource.Gray, aTarget.Gray, erode);
        }

        /// <summary>
        /// Erodes or dilates one byte channel; the neighbourhood ends at the edges of the used part.
        /// </summary>
        public static unsafe void Morph(ExclusiveNativeBuffer aSource, ExclusiveNativeBuffer aTarget, bool erode)
        {
            int w = aSource.ColumnsInUse, h = aSource.RowsInUse;
            byte* s = (byte*)aSource.MemoryPtr, t = (byte*)aTarget.MemoryPtr;
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int v = erode ? 255 : 0;
                    for (int ny = Math.Max(0, y - 1); ny <= Math.Min(h - 1, y + 1); ny++)
                        for (int nx = Math.Max(0, x - 1); nx <= Math.Min(w - 1, x + 1); nx++)
                            v = erode ? Math.Min(v, s[ny * aSource.Stride + nx]) : Math.Max(v, s[ny * aSource.Stride + nx]);
                    t[y * aTarget.Stride + x] = (byte)v;
                }
        }
    }
}
