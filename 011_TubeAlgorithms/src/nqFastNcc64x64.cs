using System;
using Native;

namespace TubeAlgorithms
{
    /// <summary>
    /// Fine registration: finds where a 64 x 64 grey patch of the reference lies in the live
    /// repeat, by the normalised cross-correlation over all shifts within the search radius.
    /// </summary>
    public class nqFastNcc64x64
    {
        private const int N = 64;
        /// <summary>The search radius in pixels without extension.</summary>
        private const int Radius = 16;
        private readonly double[] template = new double[N * N];
        private double templateNorm;
        private ExclusiveNativeBuffer live;
        private int liveX, liveY;

        /// <summary>
        /// Takes the patch at x, y of the reference, less its mean.
        /// </summary>
        public void SetupTemplateImage(ExclusiveNativeBuffer aReference, int x, int y)
        {
            double mean = 0;
            for (int i = 0; i < N * N; i++)
                mean += (template[i] = Gray(aReference, x + i % N, y + i / N)) / (N * N);
            templateNorm = 0;
            for (int i = 0; i < N * N; i++)
            {
                template[i] -= mean;
                templateNorm += template[i] * template[i];
            }
            templateNorm = Math.Sqrt(templateNorm);
        }

        /// <summary>
        /// The live repeat and the place where the patch lies when the web has not moved.
        /// </summary>
        public void SetupLiveImage(ExclusiveNativeBuffer aLive, int x, int y)
        {
            live = aLive;
            liveX = x;
            liveY = y;
        }

        /// <summary>
        /// Returns the best correlation (-1..1) and its shift: the patch lies relX, relY further in
        /// the live repeat. A disabled direction is not searched.
        /// </summary>
        public double Registration(bool aDisableX, bool aDisableY, int aSearchExtension, out int aRelX, out int aRelY)
        {
            int r = Radius + aSearchExtension, rx = aDisableX ? 0 : r, ry = aDisableY ? 0 : r, size = N + 2 * r;
            double[] gray = new double[size * size];
            for (int i = 0; i < gray.Length; i++)
                gray[i] = Gray(live, liveX - r + i % size, liveY - r + i / size);
            double best = double.MinValue;
            aRelX = aRelY = 0;
            for (int dy = -ry; dy <= ry; dy++)
                for (int dx = -rx; dx <= rx; dx++)
                {
                    double sum = 0, sumSq = 0, cross = 0;
                    for (int j = 0; j < N; j++)
                    {
                        int row = (j + dy + r) * size + dx + r;
                        for (int i = 0; i < N; i++)
                        {
                            double v = gray[row + i];
                            sum += v;
                            sumSq += v * v;
                            cross += template[j * N + i] * v;
                        }
                    }
                    double liveNorm = Math.Sqrt(Math.Max(0, sumSq - sum * sum / (N * N)));
                    double ncc = liveNorm * templateNorm > 0 ? cross / (liveNorm * templateNorm) : 0;
                    if (ncc > best)
                    {
                        best = ncc;
                        aRelX = dx;
                        aRelY = dy;
                    }
                }
            return best;
        }

        /// <summary>
        /// Registration in Y only, of the patch of aReference centred at x, y in aLive, searched
        /// aRadius lines either way (at least the search radius). Returns the best correlation;
        /// aRelY as in Registration.
        /// </summary>
        public double RegistrationY(ExclusiveNativeBuffer aReference, ExclusiveNativeBuffer aLive, int x, int y, int aRadius, out int aRelY)
        {
            SetupTemplateImage(aReference, x - N / 2, y - N / 2);
            SetupLiveImage(aLive, x - N / 2, y - N / 2);
            return Registration(true, false, Math.Max(0, aRadius - Radius), out _, out aRelY);
        }

        /// <summary>
        /// The grey value of a Bgr32 pixel; outside the buffer the nearest edge pixel.
        /// </summary>
        private static unsafe double Gray(ExclusiveNativeBuffer b, int x, int y)
        {
            byte* p = (byte*)b.RowPtr(Math.Max(0, Math.Min(b.Height - 1, y))) + 4 * Math.Max(0, Math.Min(b.Width - 1, x));
            return (p[0] + p[1] + p[2]) / 3.0;
        }
    }
}
