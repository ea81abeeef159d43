using System;
using Native;

namespace TubeBase
{
    /// <summary>
    /// The coarse inspection and the histogram registration. Bgr32 pixels are read as bytes B, G,
    /// R; channel tuples hold one byte per pixel. The coarse inspection works on grid cells of
    /// gridX x gridY pixels: the reference gives each cell a minimum and maximum template, the
    /// live repeat its average, and a cell deviates when its average leaves the templates.
    /// </summary>
    public static class nqCalc
    {
        #region Histogram registration
        /// <summary>
        /// The profiles of the histogram zone (columns histogramX to histogramX + histogramW) of
        /// the repeat's rows: refX the mean grey of each column, refY that of each row, scaled to
        /// 0..1 by histogrammMaxValue.
        /// </summary>
        public static void CalculateHistogramOnReference(ExclusiveNativeBuffer aReference, int histogramX, int histogramW, int repeatHeight, int histogrammMaxValue,
                                                         double[] refXData, double[] refYData, int extraLines)
        {
            Profiles(aReference, histogramX, histogramW, repeatHeight, histogrammMaxValue, refXData, refYData, extraLines);
        }

        /// <summary>
        /// Registers the live repeat against the reference profiles: X within webMovementXMax
        /// columns, Y cyclically over the repeat height (a repeat follows the last one), each at the
        /// smallest mean squared difference of the profiles (dif2 data). The result is where the
        /// reference's content lies in the live repeat; it is zero while the registration is
        /// disabled or the web runs no faster than the threshold (mm/s).
        /// </summary>
        public static sRegistration CalculateHistogramForSnapshootLong4(bool isHistogramRegistrationEnabled, ExclusiveNativeSnapshootBuffer aSnapshot, int histogramX, int histogramW,
                                                                        int repeatHeight, int histogrammMaxValue, int webMovementXMax, double speedThreshold_mm_s,
                                                                        double[] actXData, double[] refXData, double[] actYData, double[] refYData,
                                                                        double[] dif2XData, double[] dif2YData, int extraLines)
        {
            sRegistration registration = sRegistration.Zero;
            if (!isHistogramRegistrationEnabled || GD.Statistic.AverageMachineSpeed * 1000.0 <= speedThreshold_mm_s)
                return registration;

            Profiles(aSnapshot, histogramX - webMovementXMax, histogramW + 2 * webMovementXMax, repeatHeight, histogrammMaxValue, actXData, actYData, extraLines);
            double best = double.MaxValue;
            for (int k = 0; k <= 2 * webMovementXMax; k++)
            {
                double sum = 0;
                for (int i = 0; i < histogramW; i++)
                    sum += Sqr(refXData[i] - actXData[i + k]);
                dif2XData[k] = sum / histogramW;
                if (dif2XData[k] < best)
                {
                    best = dif2XData[k];
                    registration.RegX = k - webMovementXMax;
                }
            }
            best = double.MaxValue;
            for (int k = 0; k < repeatHeight; k++)
            {
                double sum = 0;
                for (int j = 0; j < repeatHeight; j++)
                    sum += Sqr(refYData[j] - actYData[(j + k) % repeatHeight]);
                dif2YData[k] = sum / repeatHeight;
                if (dif2YData[k] < best)
                {
                    best = dif2YData[k];
                    registration.RegY = k > repeatHeight / 2 ? k - repeatHeight : k;
                }
            }
            return registration;
        }

        private static double Sqr(double v) => v * v;

        private static unsafe void Profiles(ExclusiveNativeBuffer aBuffer, int x0, int width, int repeatHeight, int maxValue, double[] xData, double[] yData, int extraLines)
        {
            Array.Clear(xData, 0, width);
            Array.Clear(yData, 0, repeatHeight);
            for (int j = 0; j < repeatHeight; j++)
            {
                byte* row = (byte*)aBuffer.RowPtr(Math.Min(aBuffer.Height - 1, extraLines + j));
                for (int i = 0; i < width; i++)
                {
                    byte* p = row + 4 * Math.Max(0, Math.Min(aBuffer.Width - 1, x0 + i));
                    double gray = (p[0] + p[1] + p[2]) / (3.0 * maxValue);
                    xData[i] += gray / repeatHeight;
                    yData[j] += gray / width;
                }
            }
        }
        #endregion

        #region Inspection zones
        /// <summary>
        /// Marks each cell of the rows x cols grid with its zone (see LaneZone); laneAreas[lane]
        /// counts the cells of each lane. Lane positions are screen pixels, scaleWidth screen
        /// pixels per image pixel.
        /// </summary>
        public static unsafe void CalculateInspectionZones(ExclusiveNativeBuffer aZones, int[] laneAreas, int rows, int cols, int imagesPerLane, int numberOfLanes,
                                                           int gridX, int scaleWidth, LANEstruc[] lanes)
        {
            Array.Clear(laneAreas, 0, laneAreas.Length);
            aZones.Clear();
            aZones.RowsInUse = rows;
            aZones.ColumnsInUse = cols;
            for (int y = 0; y < rows; y++)
            {
                uint* zone = (uint*)aZones.RowPtr(y);
                for (int x = 0; x < cols; x++)
                {
                    zone[x] = LaneZone((x * gridX + gridX / 2) * (double)scaleWidth, y, rows, imagesPerLane, numberOfLanes, lanes);
                    laneAreas[zone[x] & 0xFF]++;
                }
            }
            laneAreas[0] = 0;
        }

        /// <summary>
        /// The zone of a point: its lane number (from 1) | the index of its image along the repeat
        /// &lt;&lt; 8; 0 outside the enabled lanes.
        /// </summary>
        public static uint LaneZone(double screenX, int row, int rows, int imagesPerLane, int numberOfLanes, LANEstruc[] lanes)
        {
            for (int lane = 0; lane < numberOfLanes; lane++)
                if (lanes[lane].enabled && screenX >= lanes[lane].left_pos && screenX < lanes[lane].left_pos + lanes[lane].width)
                    return (uint)(lane + 1) | (uint)(row * imagesPerLane / rows) << 8;
            return 0;
        }

        /// <summary>
        /// Turns the used part of the zones by 180 degrees, as the live image is turned.
        /// </summary>
        public static unsafe void RotateInspectionZones(ExclusiveNativeBuffer aZones)
        {
            int w = aZones.ColumnsInUse, h = aZones.RowsInUse;
            for (int i = 0, j = w * h - 1; i < j; i++, j--)
            {
                uint* a = (uint*)aZones.RowPtr(i / w) + i % w, b = (uint*)aZones.RowPtr(j / w) + j % w;
                uint t = *a; *a = *b; *b = t;
            }
        }
        #endregion

        #region Coarse inspection
        /// <summary>
        /// The templates of each grid cell of the reference: R, G and B take the cell's lowest and
        /// highest value widened by the colour tolerances (when checkColor, else the full range
        /// 0..255), Gray (the brightness) by the mean of the light tolerances.
        /// </summary>
        public static unsafe void CalculateMinMaxOnCurrentBufferChannels(ExclusiveNativeBuffer aReference, ExclusiveNativeBufferGrRGBTuple aMin, ExclusiveNativeBufferGrRGBTuple aMax,
                                                                         int gridX, int gridY, int lightToleranceRed, int lightToleranceGreen, int lightToleranceBlue,
                                                                         bool checkColor, int colorToleranceRed, int colorToleranceGreen, int colorToleranceBlue)
        {
            int cols = aReference.ColumnsInUse / gridX, rows = aReference.RowsInUse / gridY;
            int lightTolerance = (lightToleranceRed + lightToleranceGreen + lightToleranceBlue) / 3;
            // Channel order as in the pixel: B, G, R, then the grey.
            int[] tolerance = { colorToleranceBlue, colorToleranceGreen, colorToleranceRed, lightTolerance };
            ExclusiveNativeBuffer[] min = { aMin.B, aMin.G, aMin.R, aMin.Gray }, max = { aMax.B, aMax.G, aMax.R, aMax.Gray };
            aMin.RowsInUse = aMax.RowsInUse = rows;
            aMin.ColumnsInUse = aMax.ColumnsInUse = cols;
            int[] lo = new int[4], hi = new int[4];
            for (int cy = 0; cy < rows; cy++)
                for (int cx = 0; cx < cols; cx++)
                {
                    for (int c = 0; c < 4; c++) { lo[c] = 255; hi[c] = 0; }
                    for (int y = cy * gridY; y < (cy + 1) * gridY; y++)
                    {
                        byte* p = (byte*)aReference.RowPtr(y) + 4 * cx * gridX;
                        for (int x = 0; x < gridX; x++, p += 4)
                            for (int c = 0; c < 4; c++)
                            {
                                int v = c < 3 ? p[c] : (p[0] + p[1] + p[2]) / 3;
                                lo[c] = Math.Min(lo[c], v);
                                hi[c] = Math.Max(hi[c], v);
                            }
                    }
                    for (int c = 0; c < 4; c++)
                    {
                        bool check = c == 3 || checkColor;
                        ((byte*)min[c].RowPtr(cy))[cx] = (byte)(check ? Math.Max(0, lo[c] - tolerance[c]) : 0);
                        ((byte*)max[c].RowPtr(cy))[cx] = (byte)(check ? Math.Min(255, hi[c] + tolerance[c]) : 255);
                    }
                }
        }

        /// <summary>
        /// The average R, G and B of each grid cell of the live repeat, read regX columns to the
        /// right (the Y registration has already moved the snapshot).
        /// </summary>
        public static unsafe void CalculateLiveAverageChannels(int regX, int regY, ExclusiveNativeSnapshootBuffer aSnapshot, ExclusiveNativeBufferGrRGBTuple aTarget, int gridX, int gridY)
        {
            int cols = aSnapshot.ColumnsInUse / gridX, rows = aSnapshot.RowsInUse / gridY;
            aTarget.RowsInUse = rows;
            aTarget.ColumnsInUse = cols;
            ExclusiveNativeBuffer[] channel = { aTarget.B, aTarget.G, aTarget.R };
            int[] sum = new int[3];
            for (int cy = 0; cy < rows; cy++)
                for (int cx = 0; cx < cols; cx++)
                {
                    sum[0] = sum[1] = sum[2] = 0;
                    for (int y = cy * gridY; y < (cy + 1) * gridY; y++)
                    {
                        byte* row = (byte*)aSnapshot.RowPtr(y);
                        for (int x = cx * gridX; x < (cx + 1) * gridX; x++)
                        {
                            byte* p = row + 4 * Math.Max(0, Math.Min(aSnapshot.Width - 1, x + regX));
                            sum[0] += p[0]; sum[1] += p[1]; sum[2] += p[2];
                        }
                    }
                    for (int c = 0; c < 3; c++)
                        ((byte*)channel[c].RowPtr(cy))[cx] = (byte)(sum[c] / (gridX * gridY));
                }
        }

        /// <summary>
        /// A cell of the inspection zones deviates when at least minDeviatingChannels of its live
        /// R, G, B and Gray leave the templates; it is a defect when at least defectsInRadius cells
        /// within searchRadius cells (itself included) deviate. Defect cells are set (255) in the
        /// defect image, pixel for pixel, and counted in results[image, lane]. Returns the number
        /// of defect cells.
        /// </summary>
        public static unsafe int CalculateDefectImageChannels(int[,] results, ExclusiveNativeBuffer aDefect, ExclusiveNativeBufferGrRGBTuple aLive, ExclusiveNativeBuffer aZones,
                                                              ExclusiveNativeBufferGrRGBTuple aMin, ExclusiveNativeBufferGrRGBTuple aMax, int gridX, int gridY,
                                                              int searchRadius, int defectsInRadius, int minDeviatingChannels)
        {
            int cols = Math.Min(aLive.ColumnsInUse, aMin.ColumnsInUse), rows = Math.Min(aLive.RowsInUse, aMin.RowsInUse);
            ExclusiveNativeBuffer[] live = { aLive.R, aLive.G, aLive.B, aLive.Gray }, min = { aMin.R, aMin.G, aMin.B, aMin.Gray }, max = { aMax.R, aMax.G, aMax.B, aMax.Gray };
            bool[,] deviates = new bool[rows, cols];
            for (int cy = 0; cy < rows; cy++)
                for (int cx = 0; cx < cols; cx++)
                {
                    int n = 0;
                    for (int c = 0; c < 4; c++)
                    {
                        byte v = ((byte*)live[c].RowPtr(cy))[cx];
                        if (v < ((byte*)min[c].RowPtr(cy))[cx] || v > ((byte*)max[c].RowPtr(cy))[cx])
                            n++;
                    }
                    deviates[cy, cx] = n >= minDeviatingChannels && ((uint*)aZones.RowPtr(cy))[cx] != 0;
                }

            aDefect.Clear();
            aDefect.RowsInUse = rows * gridY;
            aDefect.ColumnsInUse = cols * gridX;
            int defects = 0;
            for (int cy = 0; cy < rows; cy++)
                for (int cx = 0; cx < cols; cx++)
                {
                    if (!deviates[cy, cx])
                        continue;
                    int near = 0;
                    for (int ny = Math.Max(0, cy - searchRadius); ny <= Math.Min(rows - 1, cy + searchRadius); ny++)
                        for (int nx = Math.Max(0, cx - searchRadius); nx <= Math.Min(cols - 1, cx + searchRadius); nx++)
                            if (deviates[ny, nx])
                                near++;
                    if (near < defectsInRadius)
                        continue;
                    uint zone = ((uint*)aZones.RowPtr(cy))[cx];
                    results[zone >> 8, zone & 0xFF]++;
                    defects++;
                    for (int y = cy * gridY; y < (cy + 1) * gridY; y++)
                        for (int x = cx * gridX; x < (cx + 1) * gridX; x++)
                            ((byte*)aDefect.RowPtr(y))[x] = 255;
                }
            return defects;
        }
        #endregion
    }
}
