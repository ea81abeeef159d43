/*
 * Turns the reference image into per-pixel, per-channel tolerance bands and a map of inspection
 * zones, then checks each live repeat against them. Signed_GenerateMinMaxImagesAndInspectionZones
 * writes into whichever buffer of each GD.Memory pair is not being read, then flips the matching
 * GD.Production flag, so Signed_FineInspection reads the latest finished set. The inspection
 * splits the live pixels into B, G, R and Gray and marks the pixels that fall outside the bands.
 * It then clears pixels in zone 0, opens the mask, lets the blob filter drop blobs that don't
 * count, and tallies the rest per image and lane. The reference-to-live comparison reads
 * referenceChannels, which only a min/max build fills, so such a build must come first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading.Tasks;
using Native;
using TubeBase;
using TubeSpeedAlgorithms;

namespace TubeAlgorithms
{
    /// <summary>
    /// The fine (high resolution) inspection, pixel by pixel with the HR settings. The reference
    /// gives each pixel's channels B, G, R (colour tolerances) and Gray (light tolerance) a
    /// minimum and maximum, eroded and dilated ReferenceImageErosion / ReferenceImageDilation
    /// times. A live pixel deviates when a channel leaves them (live to reference), or when the
    /// reference leaves the live pixel's own min/max (reference to live, LiveImageErosion /
    /// LiveImageDilation); combined takes only pixels where both deviate. The deviations inside
    /// the inspection zones (the lanes less GD.Settings.ExclusionRegions) are opened OpenLoops
    /// times, and the blob filter keeps those that count; each counts in results[image, lane].
    /// </summary>
    public class nqFineInspection
    {
        /// <summary>
        /// Stopwatch ticks spent splitting and building the live min/max images, summed over calls
        /// until Reset; TicksSum covers the whole step and the other fields its parts.
        /// </summary>
        public class TimeProfileCreateMinMax
        {
            public long TicksSum, TicksSplit, TicksMinMax, TicksErode, TicksDilate;
            public void Reset() { TicksSum = TicksSplit = TicksMinMax = TicksErode = TicksDilate = 0; }
        }

        /// <summary>
        /// Stopwatch ticks of the defect detection steps after the split, summed over calls until
        /// Reset; TicksSum spans the comparison through the error assignment.
        /// </summary>
        public class TimeProfileDefectDetect
        {
            public long TicksSum, TicksComparision, TicksLaneMask, TicksMorphology, TicksBlobFilter, TicksErrorAssign;
            public void Reset() { TicksSum = TicksComparision = TicksLaneMask = TicksMorphology = TicksBlobFilter = TicksErrorAssign = 0; }
        }

        /// <summary>
        /// Working buffers kept between calls and reallocated by Fit only when too small. A min/max
        /// build fills referenceChannels and a later reference-to-live comparison reads it, so
        /// calls on one instance share these buffers.
        /// </summary>
        private ExclusiveNativeBufferGrRGBTuple referenceChannels, liveChannels, liveMin, liveMax, scratch;
        private ExclusiveNativeBuffer maskScratch;

        /// <summary>
        /// Builds the min/max images (with the feature map) and/or the inspection zones from
        /// GD.Memory.mReferenceClone into the buffers not in use, then switches to them.
        /// </summary>
        public unsafe void Signed_GenerateMinMaxImagesAndInspectionZones(bool modePhase, bool buildMinMaxImages, bool buildInspectionZones, List<nqShape> exclusionRegions)
        {
            ExclusiveNativeBuffer reference = GD.Memory.mReferenceClone;
            // The used part of the reference clone sets the size of both the min/max images and
            // the zone map.
            int w = reference.ColumnsInUse, h = reference.RowsInUse;
            if (buildMinMaxImages)
            {
                bool shadow = GD.Production.UseShadowBufferMinMax;
                // The flag names the pair the inspection reads now (the shadow pair when true), so
                // the build writes into the other pair, and the inspection keeps complete images
                // until the flag flips.
                ExclusiveNativeBufferGrRGBTuple min = shadow ? GD.Memory.mMinRefGrRGB : GD.Memory.mMinRefGrRGBShadow, max = shadow ? GD.Memory.mMaxRefGrRGB : GD.Memory.mMaxRefGrRGBShadow;
                ExclusiveNativeBuffer feature = shadow ? GD.Memory.mFeatureMapByte : GD.Memory.mFeatureMapByteShadow;
                Fit(ref referenceChannels, w, h);
                // The reference is split without a registration shift or blur; the channels stay
                // in referenceChannels for the reference-to-live comparison.
                Split(reference, 0, w, h, false, referenceChannels);
                // Example: a reference blue value of 100 with a blue tolerance of 20 gives min 80
                // and max 120, before the erosion and dilation below are applied.
                Widen(referenceChannels, min, max);
                ErodeOrDilate(min, GD.Settings.HRDefectInspectionSetting.ReferenceImageErosion, true);
                ErodeOrDilate(max, GD.Settings.HRDefectInspectionSetting.ReferenceImageDilation, false);
                // The print is the foreground: darker than the middle grey.
                feature.RowsInUse = h;
                feature.ColumnsInUse = w;
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                        ((byte*)feature.RowPtr(y))[x] = ((byte*)referenceChannels.Gray.RowPtr(y))[x] < 128 ? (byte)255 : (byte)0;
                // The flip comes only after every image is written, so the next inspection takes
                // the new set as a whole.
                GD.Production.UseShadowBufferMinMax = !shadow;
            }

            if (buildInspectionZones)
            {
                bool shadow = GD.Production.UseShadowBufferInspectionZones;
                // The same double buffering as the min/max images, with its own flag.
                ExclusiveNativeBuffer zones = shadow ? GD.Memory.mInspectionZones : GD.Memory.mInspectionZonesShadow;
                int[] laneAreas = shadow ? GD.Memory.mLaneAreas : GD.Memory.mLaneAreasShadow;
                // Both are cleared first because only non-excluded pixels are written below, so
                // excluded pixels keep zone 0 and add no area.
                Array.Clear(laneAreas, 0, laneAreas.Length);
                zones.Clear();
                zones.RowsInUse = h;
                zones.ColumnsInUse = w;
                // The exclusion shapes are painted white into a bitmap of the image size, at least
                // 1 x 1 because Bitmap rejects zero sizes; a pixel that a shape covers no longer
                // reads 0.
                using (Bitmap excluded = new Bitmap(Math.Max(1, w), Math.Max(1, h), PixelFormat.Format32bppArgb))
                {
                    using (Graphics g = Graphics.FromImage(excluded))
                        foreach (nqShape shape in exclusionRegions ?? new List<nqShape>())
                        {
                            // Shapes are in reference-image coordinates, which start LeftOffsetInReferenceImage to the left.
                            int dx = -(int)GD.Production.LeftOffsetInReferenceImage;
                            Rectangle box = new Rectangle(shape.Location.X + dx, shape.Location.Y, shape.Size.Width, shape.Size.Height);
                            // A polygon with at least three points is filled as drawn. Ellipses
                            // and circles fill their box as an ellipse, and every other shape, a
                            // shorter polygon included, fills its box as a rectangle.
                            if (shape is nqShapePolygon polygon && polygon.PolygonPoints.Count > 2)
                                g.FillPolygon(Brushes.White, polygon.PolygonPoints.ConvertAll(p => new Point(p.X + dx, p.Y)).ToArray());
                            else if (shape.ShapeType == nqShapeType.Ellipse || shape.ShapeType == nqShapeType.Circle)
                                g.FillEllipse(Brushes.White, box);
                            else
                                g.FillRectangle(Brushes.White, box);
                        }
                    // Rows are reached through the locked bitmap's Stride rather than by assuming
                    // rows of w packed words.
                    BitmapData bits = excluded.LockBits(new Rectangle(0, 0, excluded.Width, excluded.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                    for (int y = 0; y < h; y++)
                    {
                        uint* zone = (uint*)zones.RowPtr(y), mask = (uint*)(bits.Scan0 + y * bits.Stride);
                        for (int x = 0; x < w; x++)
                            if (mask[x] == 0)
                            {
                                // x is scaled by UserControlWindowScaleWidth before the lookup.
                                // The low byte of the zone word is the lane index used in
                                // laneAreas and results, and the bits above it give the image
                                // index read in Signed_FineInspection.
                                zone[x] = nqCalc.LaneZone(x * GD.Production.UserControlWindowScaleWidth, y, h, GD.Settings.ImagesPerLane, GD.Settings.NumberOfLanes, GD.Settings.Lanes);
                                laneAreas[zone[x] & 0xFF]++;
                            }
                    }
                    excluded.UnlockBits(bits);
                }
                // Entry 0 collects the non-excluded pixels whose lane byte is 0, and it is not
                // kept as a lane area.
                laneAreas[0] = 0;
                GD.Production.UseShadowBufferInspectionZones = !shadow;
            }
        }

        /// <summary>
        /// Inspects the live repeat (read regX columns to the right; the Y registration has moved
        /// the snapshot already) into GD.Memory.mDefectResult.R and results. True when a defect
        /// counted. The profiles may be null.
        /// </summary>
        public unsafe bool Signed_FineInspection(ExclusiveNativeSnapshootBuffer aLive, int regX, int regY, nqBlobFilter aBlobFilter, bool applyBlur3x3, bool combinedAnalyze,
                                                 bool compareMinMaxLiveToRef, bool compareMinMaxRefToLive, int[,] results,
                                                 TimeProfileCreateMinMax aTimeProfileMinMax, TimeProfileDefectDetect aTimeProfileDefectDetect)
        {
            // Null profiles are replaced by throwaway ones, so the timing code below needs no
            // checks.
            TimeProfileCreateMinMax mm = aTimeProfileMinMax ?? new TimeProfileCreateMinMax();
            TimeProfileDefectDetect dd = aTimeProfileDefectDetect ?? new TimeProfileDefectDetect();
            // These reads pick, in each pair, the buffer the last build switched to.
            ExclusiveNativeBufferGrRGBTuple min = GD.Production.UseShadowBufferMinMax ? GD.Memory.mMinRefGrRGBShadow : GD.Memory.mMinRefGrRGB;
            ExclusiveNativeBufferGrRGBTuple max = GD.Production.UseShadowBufferMinMax ? GD.Memory.mMaxRefGrRGBShadow : GD.Memory.mMaxRefGrRGB;
            ExclusiveNativeBuffer zones = GD.Production.UseShadowBufferInspectionZones ? GD.Memory.mInspectionZonesShadow : GD.Memory.mInspectionZones;
            ExclusiveNativeBuffer mask = GD.Memory.mDefectResult.R;
            // Taking the smaller of the zone map and live sizes keeps every zone lookup inside the
            // map.
            int w = Math.Min(zones.ColumnsInUse, aLive.ColumnsInUse), h = Math.Min(zones.RowsInUse, aLive.RowsInUse);

            long start = Stopwatch.GetTimestamp(), t = start;
            Fit(ref liveChannels, w, h);
            // regX shifts the reads to the right: with regX 3, live pixel 0 comes from source
            // column 3, and columns past the edge repeat the last column.
            Split(aLive, regX, w, h, applyBlur3x3, liveChannels);
            mm.TicksSplit += Lap(ref t);
            // Needed only for the reference-to-live comparison; the live bands use the same
            // tolerances as the reference bands but the live erosion and dilation counts.
            if (compareMinMaxRefToLive)
            {
                Fit(ref liveMin, w, h);
                Fit(ref liveMax, w, h);
                Widen(liveChannels, liveMin, liveMax);
                mm.TicksMinMax += Lap(ref t);
                ErodeOrDilate(liveMin, GD.Settings.HRDefectInspectionSetting.LiveImageErosion, true);
                mm.TicksErode += Lap(ref t);
                ErodeOrDilate(liveMax, GD.Settings.HRDefectInspectionSetting.LiveImageDilation, false);
                mm.TicksDilate += Lap(ref t);
            }
            // Lap moves t forward after each step, so t - start is the whole step and the parts
            // add up to it.
            mm.TicksSum += t - start;

            start = t;
            // Clearing the whole buffer also zeroes pixels beyond w x h left over from an earlier,
            // larger image.
            mask.Clear();
            mask.RowsInUse = h;
            mask.ColumnsInUse = w;
            ExclusiveNativeBuffer[] live = Channels(liveChannels), lo = Channels(min), hi = Channels(max);
            // These stay null when the reference-to-live comparison is off, and the short-circuit
            // in the loop then never reads them.
            ExclusiveNativeBuffer[] reference = compareMinMaxRefToLive ? Channels(referenceChannels) : null, liveLo = compareMinMaxRefToLive ? Channels(liveMin) : null, liveHi = compareMinMaxRefToLive ? Channels(liveMax) : null;
            // Each iteration writes only its own row, so rows run in parallel without locks;
            // NumberOfFeeds caps the threads, with a minimum of one.
            Parallel.For(0, h, new ParallelOptions { MaxDegreeOfParallelism = Math.Max(1, nqAlgorithms.NumberOfFeeds) }, y =>
            {
                for (int x = 0; x < w; x++)
                {
                    bool liveToRef = Outside(live, lo, hi, x, y);
                    bool refToLive = compareMinMaxRefToLive && Outside(reference, liveLo, liveHi, x, y);
                    // && binds tighter than ||. Without combinedAnalyze, a pixel deviates when
                    // live-to-ref is enabled and fails, or when ref-to-live fails; a live-to-ref
                    // failure alone gives 0 if that comparison is disabled. Combined needs both
                    // failures, so with ref-to-live disabled it marks nothing.
                    bool deviates = combinedAnalyze ? liveToRef && refToLive : compareMinMaxLiveToRef && liveToRef || refToLive;
                    ((byte*)mask.RowPtr(y))[x] = deviates ? (byte)255 : (byte)0;
                }
            });
            dd.TicksComparision += Lap(ref t);
            // Excluded pixels, and any other pixel whose zone word is 0, are dropped before the
            // opening, so they neither count nor feed blobs.
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    if (((uint*)zones.RowPtr(y))[x] == 0)
                        ((byte*)mask.RowPtr(y))[x] = 0;
            dd.TicksLaneMask += Lap(ref t);
            // Each loop passes the mask through maskScratch and back, so the result ends in mask;
            // an OpenLoops of 0 leaves the mask as compared.
            for (int i = 0; i < GD.Settings.HRDefectInspectionSetting.OpenLoops; i++)
            {
                Fit(ref maskScratch, w, h);
                nqMorph.Morph(mask, maskScratch, true);
                nqMorph.Morph(maskScratch, mask, false);
            }
            dd.TicksMorphology += Lap(ref t);
            // Filter clears from the mask the pixels of blobs that don't count, and returns how
            // many blobs counted.
            int blobs = aBlobFilter.Filter(mask);
            dd.TicksBlobFilter += Lap(ref t);
            // For each counting blob, the zone comes from the first pixel in its box, in row
            // order, that belongs to any counting blob; the loops stop once zone is nonzero.
            foreach (nqBlob blob in aBlobFilter.Blobs)
            {
                uint zone = 0;
                for (int y = blob.Y; zone == 0 && y < blob.Y + blob.Height; y++)
                    for (int x = blob.X; zone == 0 && x < blob.X + blob.Width; x++)
                        if (aBlobFilter.IsDefectPixel(x, y))
                            zone = ((uint*)zones.RowPtr(y))[x];
                // The image index (zone >> 8) and the lane (low byte) address results; for
                // example, zone 0x0203 counts in results[2, 3]. A box that yields no nonzero zone
                // counts in results[0, 0].
                results[zone >> 8, zone & 0xFF]++;
            }
            dd.TicksErrorAssign += Lap(ref t);
            dd.TicksSum += t - start;
            // blobs equals the number of counting blobs, so true means at least one.
            return blobs > 0;
        }

        /// <summary>
        /// Returns the ticks since t and moves t to now, so consecutive laps split the elapsed time
        /// without gaps.
        /// </summary>
        private static long Lap(ref long t)
        {
            long now = Stopwatch.GetTimestamp(), lap = now - t;
            t = now;
            return lap;
        }

        /// <summary>
        /// The order B, G, R, Gray matches the channel indices in Split and the tolerance order in
        /// Widen.
        /// </summary>
        private static ExclusiveNativeBuffer[] Channels(ExclusiveNativeBufferGrRGBTuple t) => new[] { t.B, t.G, t.R, t.Gray };

        /// <summary>
        /// True when any of the four channels lies outside its band; the bounds are inclusive, so a
        /// value of 80 with a min of 80 is inside.
        /// </summary>
        private static unsafe bool Outside(ExclusiveNativeBuffer[] v, ExclusiveNativeBuffer[] lo, ExclusiveNativeBuffer[] hi, int x, int y)
        {
            for (int c = 0; c < 4; c++)
            {
                byte p = ((byte*)v[c].RowPtr(y))[x];
                if (p < ((byte*)lo[c].RowPtr(y))[x] || p > ((byte*)hi[c].RowPtr(y))[x])
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The channels B, G, R and Gray of the Bgr32 source read regX columns to the right,
        /// averaged over 3 x 3 pixels when blurred.
        /// </summary>
        private static unsafe void Split(ExclusiveNativeBuffer source, int regX, int w, int h, bool blur, ExclusiveNativeBufferGrRGBTuple target)
        {
            ExclusiveNativeBuffer[] channel = Channels(target);
            target.RowsInUse = h;
            target.ColumnsInUse = w;
            // With blur the window is 3 x 3 (radius 1); without it, only the pixel itself.
            int r = blur ? 1 : 0;
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int b = 0, g = 0, red = 0, n = 0;
                    // Rows outside the source are skipped and not counted, while columns are
                    // clamped and counted. Blurred at y 0, the window has 2 rows, so n is 6. Rows
                    // are bounded by the full Height, not RowsInUse.
                    for (int ny = Math.Max(0, y - r); ny <= Math.Min(source.Height - 1, y + r); ny++)
                        for (int nx = x - r; nx <= x + r; nx++, n++)
                        {
                            // Bgr32 pixels take 4 bytes, blue first; the column is shifted by regX
                            // and clamped into the source width.
                            byte* p = (byte*)source.RowPtr(ny) + 4 * Math.Max(0, Math.Min(source.Width - 1, nx + regX));
                            b += p[0]; g += p[1]; red += p[2];
                        }
                    ((byte*)channel[0].RowPtr(y))[x] = (byte)(b / n);
                    ((byte*)channel[1].RowPtr(y))[x] = (byte)(g / n);
                    ((byte*)channel[2].RowPtr(y))[x] = (byte)(red / n);
                    ((byte*)channel[3].RowPtr(y))[x] = (byte)((b + g + red) / (3 * n));
                }
        }

        /// <summary>
        /// min and max of each channel widened by the HR colour (B, G, R) and light (Gray)
        /// tolerances, in grey levels.
        /// </summary>
        private static unsafe void Widen(ExclusiveNativeBufferGrRGBTuple values, ExclusiveNativeBufferGrRGBTuple min, ExclusiveNativeBufferGrRGBTuple max)
        {
            ColorInspectionSetting color = GD.Settings.HRColorInspectionSetting;
            LightInspectionSetting light = GD.Settings.HRLightInspectionSetting;
            // Gray uses the mean of the three light tolerances, rounded down; for example, 10, 11
            // and 12 give 11.
            int[] tolerance = { (int)color.ColorToleranceBlue, (int)color.ColorToleranceGreen, (int)color.ColorToleranceRed,
                                ((int)light.LightToleranceRed + (int)light.LightToleranceGreen + (int)light.LightToleranceBlue) / 3 };
            ExclusiveNativeBuffer[] v = Channels(values), lo = Channels(min), hi = Channels(max);
            min.RowsInUse = max.RowsInUse = values.RowsInUse;
            min.ColumnsInUse = max.ColumnsInUse = values.ColumnsInUse;
            for (int c = 0; c < 4; c++)
                for (int y = 0; y < values.RowsInUse; y++)
                {
                    byte* p = (byte*)v[c].RowPtr(y), l = (byte*)lo[c].RowPtr(y), u = (byte*)hi[c].RowPtr(y);
                    for (int x = 0; x < values.ColumnsInUse; x++)
                    {
                        // Clamping keeps the bands inside 0 to 255: a value of 250 with a
                        // tolerance of 20 gives a max of 255 rather than a wrapped byte.
                        l[x] = (byte)Math.Max(0, p[x] - tolerance[c]);
                        u[x] = (byte)Math.Min(255, p[x] + tolerance[c]);
                    }
                }
        }

        /// <summary>
        /// Erodes or dilates the tuple loops times in place.
        /// </summary>
        private void ErodeOrDilate(ExclusiveNativeBufferGrRGBTuple tuple, int loops, bool erode)
        {
            // Each loop writes the result into scratch and copies the four channels back; with
            // loops at 0 the tuple is unchanged.
            for (int i = 0; i < loops; i++)
            {
                // scratch is sized to the full buffer of the tuple, not just the rows in use.
                Fit(ref scratch, tuple.R.Width, tuple.R.Height);
                if (erode)
                    nqMorph.ErodeRawRGBChannels(tuple, scratch);
                else
                    nqMorph.DilateRawRGBChannels(tuple, scratch);
                // CopyLines with no shift copies RowsInUse full-width rows back, so the next loop
                // and the caller find the result in the tuple.
                foreach (ExclusiveNativeBuffer[] pair in new[] { new[] { tuple.B, scratch.B }, new[] { tuple.G, scratch.G }, new[] { tuple.R, scratch.R }, new[] { tuple.Gray, scratch.Gray } })
                    pair[0].CopyLines(pair[1], 0, 0, 0, tuple.RowsInUse);
            }
        }

        private static void Fit(ref ExclusiveNativeBufferGrRGBTuple tuple, int w, int h)
        {
            // A missing or too small tuple is replaced and its content lost; a larger one is kept
            // as is, and the callers set its in-use size.
            if (tuple == null || tuple.R.Width < w || tuple.R.Height < h)
                tuple = new ExclusiveNativeBufferGrRGBTuple(w, h);
        }

        private static void Fit(ref ExclusiveNativeBuffer buffer, int w, int h)
        {
            if (buffer == null || buffer.Width < w || buffer.Height < h)
                buffer = new ExclusiveNativeBuffer(w, h, 1);
            // The single buffer gets its in-use size here because the blob filter reads
            // ColumnsInUse and RowsInUse.
            buffer.RowsInUse = h;
            buffer.ColumnsInUse = w;
        }
    }
}
