/*
 * Drives the image inspection steps on small synthetic images: template registration, coarse
 * cell-based inspection, fine inspection with its blob filter and exclusion shapes, splash
 * grouping of blobs, writing and reading the defect file, and turning that file into roll-map
 * defects. Helpers paint flat grey references and live repeats with one darker square, so each
 * test knows where a defect must appear. The fine inspection and roll-map tests set GD's static
 * settings and memory buffers before each run, so they depend on tests not running side by side.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Native;
using TubeAlgorithms;
using TubeBase;
using TubeRecorder.DefectFile;
using TubeSpeedAlgorithms;
using TubeWpfControls;
using Xunit;

namespace TubeScan.Tests
{
    // One class: the fine inspection and the roll map go through GD's static buffers and settings.
    public class InspectionTests
    {
        /// <summary>
        /// All inspection images are 128 by 64 pixels, which TwoLanes splits into two 64-pixel
        /// lanes.
        /// </summary>
        private const int W = 128, H = 64;

        /// <summary>
        /// Writes a grey level into each 32-bit pixel as equal red, green and blue bytes under an
        /// opaque alpha; the value is cast to a byte, so callers keep it within 0 to 255 (200 minus
        /// a darkness of 100 gives 100).
        /// </summary>
        private static unsafe void Paint(ExclusiveNativeBuffer b, Func<int, int, int> gray)
        {
            for (int y = 0; y < b.Height; y++)
                for (int x = 0; x < b.Width; x++)
                {
                    byte v = (byte)gray(x, y);
                    ((uint*)b.RowPtr(y))[x] = 0xFF000000u | (uint)(v << 16 | v << 8 | v);
                }
        }

        /// <summary>A live repeat: the reference's grey with a square spot darker by darkness.</summary>
        private static ExclusiveNativeSnapshootBuffer Live(Func<int, int, int> gray, Rectangle spot, int darkness)
        {
            // The ring is painted over both repeats, but the snapshot taken from row 0 covers only
            // H rows, so the live image has the reference's size.
            var ring = new StripedBitmapRingBuffer(W, 2 * H);
            Paint(ring, (x, y) => gray(x, y) - (spot.Contains(x, y) ? darkness : 0));
            return ring.CreateCircularSnapShot(0, H);
        }

        private static LANEstruc[] TwoLanes() => new[] { new LANEstruc { enabled = true, left_pos = 0, width = 64 }, new LANEstruc { enabled = true, left_pos = 64, width = 64 } };

        [Fact]
        public void ShiftedLiveRepeatIsRegisteredBackByTheShift()
        {
            // A fixed seed makes the texture the same each run; its 260 by 260 size leaves room
            // for the shifted reads to wrap by modulo.
            Random random = new Random(1);
            int[,] texture = new int[260, 260];
            for (int y = 0; y < 260; y++)
                for (int x = 0; x < 260; x++)
                    texture[y, x] = random.Next(256);
            var reference = new ExclusiveNativeBuffer(200, 200, 4);
            Paint(reference, (x, y) => texture[y, x]);
            var ring = new StripedBitmapRingBuffer(200, 300);
            Paint(ring, (x, y) => texture[(y + 3) % 260, (x + 255) % 260]);   // 5 to the right, 3 up
            var ncc = new nqFastNcc64x64();
            ncc.SetupTemplateImage(reference, 60, 60);
            ncc.SetupLiveImage(ring.CreateCircularSnapShot(0, 200), 60, 60);
            // Live pixel (x, y) takes texture (x − 5, y + 3), which moves the content 5 right and
            // 3 up; the registration reports this as relX 5 and relY −3, and a quality above 0.99
            // shows the shifted textures match.
            double quality = ncc.Registration(false, false, 0, out int relX, out int relY);
            Assert.Equal(5, relX);
            Assert.Equal(-3, relY);
            Assert.True(quality > 0.99);
        }

        /// <summary>
        /// Runs the coarse inspection against a flat grey 200 reference. It builds per-cell min and
        /// max images on an 8 by 8 grid, erodes and dilates them, and computes zones for the two
        /// lanes. It then averages the cells of a live repeat carrying the spot and compares them
        /// with the limits. It returns the counts, and the caller's defect buffer receives the mark
        /// image.
        /// </summary>
        private static int[,] Coarse(Rectangle spot, int darkness, ExclusiveNativeBuffer defect)
        {
            var reference = new ExclusiveNativeBuffer(W, H, 4);
            Paint(reference, (x, y) => 200);
            var min = new ExclusiveNativeBufferGrRGBTuple(W, H); var max = new ExclusiveNativeBufferGrRGBTuple(W, H);
            var minTmp = new ExclusiveNativeBufferGrRGBTuple(W, H); var maxTmp = new ExclusiveNativeBufferGrRGBTuple(W, H);
            nqCalc.CalculateMinMaxOnCurrentBufferChannels(reference, minTmp, maxTmp, 8, 8, 30, 30, 30, true, 60, 60, 60);
            nqMorph.ErodeRawRGBChannels(minTmp, min);
            nqMorph.DilateRawRGBChannels(maxTmp, max);
            var zones = new ExclusiveNativeBuffer(W, H, 4);
            nqCalc.CalculateInspectionZones(zones, new int[33], minTmp.RowsInUse, minTmp.ColumnsInUse, 2, 2, 8, 1, TwoLanes());
            var liveCells = new ExclusiveNativeBufferGrRGBTuple(W, H); var average = new ExclusiveNativeBufferGrRGBTuple(W, H);
            nqCalc.CalculateLiveAverageChannels(0, 0, Live((x, y) => 200, spot, darkness), liveCells, 8, 8);
            nqMorph.AverageRawChannel(liveCells, average);
            int[,] results = new int[2, 3];
            nqCalc.CalculateDefectImageChannels(results, defect, average, zones, min, max, 8, 8, 1, 4, 1);
            return results;
        }

        [Fact]
        public void CoarseInspectionFindsADarkSpotAboveTheDefectSizeInItsLaneAtItsLine()
        {
            var defect = new ExclusiveNativeBuffer(W, H, 1);
            // The 24 by 24 spot at (80, 40) covers the 3 by 3 cells in columns 10 to 12 and rows 5
            // to 7, all inside the right lane since x ≥ 64.
            int[,] results = Coarse(new Rectangle(80, 40, 24, 24), 100, defect);
            Assert.True(results[1, 2] > 0);
            // results[1, 2] equals the sum of all entries, so no other entry received a count.
            Assert.Equal(results[1, 2], results.Cast<int>().Sum());
            Assert.Equal(255, ByteAt(defect, 90, 50));
            Assert.Equal(0, ByteAt(defect, 90, 30));

            // The next two calls reuse the defect buffer from the first call, so they are judged
            // by their counts alone.
            Assert.Equal(0, Coarse(new Rectangle(80, 40, 8, 8), 100, defect).Cast<int>().Sum());     // one cell: below DefectsInRadius
            Assert.Equal(0, Coarse(new Rectangle(80, 40, 24, 24), 20, defect).Cast<int>().Sum());    // within the light tolerance
        }

        /// <summary>
        /// Reads the buffer's private byte array by reflection so tests can write mask pixels
        /// directly, indexed as y times width plus x for one-byte pixels.
        /// </summary>
        private static byte[] Bytes(ExclusiveNativeBuffer b) => (byte[])typeof(ExclusiveNativeBuffer).GetField("data", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(b);

        /// <summary>
        /// Returns the first byte of pixel (x, y); in the grey images painted here all colour bytes
        /// are equal, so this is the grey level.
        /// </summary>
        private static unsafe byte ByteAt(ExclusiveNativeBuffer b, int x, int y) => ((byte*)b.RowPtr(y))[x * b.BytesPerPixel];

        /// <summary>
        /// Sets GD up for two lanes with one image per lane over a 128-wide stripe, with light
        /// tolerances of 30 and colour tolerances of 60. It builds limit images and zones from a
        /// flat 200 reference clone with the given exclusions. It then runs the fine inspection on
        /// a live repeat darkened by 100 inside the spot, using a blob filter that needs 5 by 5.
        /// </summary>
        private static int[,] Fine(Rectangle spot, List<nqShape> exclusions)
        {
            GD.Production.StripeWidthTotal = W;
            GD.Production.CameraRepeatHeightCorrected_lines = H;
            GD.Production.NumberOfVisibleExtraLinesBeforeAndAfterRepeat = 0;
            GD.Production.UserControlWindowScaleWidth = 1;
            GD.Settings.Lanes = TwoLanes();
            GD.Settings.NumberOfLanes = 2;
            GD.Settings.ImagesPerLane = 1;
            GD.Settings.HRLightInspectionSetting = new LightInspectionSetting { LightToleranceRed = 30, LightToleranceGreen = 30, LightToleranceBlue = 30 };
            GD.Settings.HRColorInspectionSetting = new ColorInspectionSetting { ColorToleranceRed = 60, ColorToleranceGreen = 60, ColorToleranceBlue = 60 };
            GD.Settings.HRDefectInspectionSetting = new HRDefectInspectionSetting();
            Paint(GD.Memory.mReferenceClone, (x, y) => 200);
            GD.Memory.mReferenceClone.RowsInUse = H;
            GD.Memory.mReferenceClone.ColumnsInUse = W;
            var fine = new nqFineInspection();
            fine.Signed_GenerateMinMaxImagesAndInspectionZones(false, true, true, exclusions);
            using (var blobFilter = new nqBlobFilter(W, H, 1) { MinBlobWidth = 5, MinBlobHeight = 5, CoupledSizeFiltering = true })
            {
                int[,] results = new int[1, 3];
                fine.Signed_FineInspection(Live((x, y) => 200, spot, 100), 0, 0, blobFilter, false, false, true, false, results, null, null);
                return results;
            }
        }

        [Fact]
        public void FineInspectionCountsBlobsAboveTheSizeOutsideExclusionRegions()
        {
            Rectangle spot = new Rectangle(20, 30, 6, 6);
            // The 6 by 6 spot at (20, 30) lies in the left lane and passes the 5 by 5 blob
            // minimum, so the middle entry counts one.
            Assert.Equal(new[] { 0, 1, 0 }, Fine(spot, new List<nqShape>()).Cast<int>());
            // A width of 4 is below MinBlobWidth 5, so the blob is dropped.
            Assert.Equal(0, Fine(new Rectangle(20, 30, 4, 6), new List<nqShape>()).Cast<int>().Sum());
            // The ellipse centre is (25, 35) with radius 15, and every corner of the spot lies
            // within about 7.1 of it, so the exclusion covers the defect.
            Assert.Equal(0, Fine(spot, new List<nqShape> { new nqShape { ShapeType = nqShapeType.Ellipse, Location = new Point(10, 20), Size = new Size(30, 30) } }).Cast<int>().Sum());
        }

        [Fact]
        public void FineInspectionWithoutExclusionRegionsInspectsTheWholeLanes()
        {
            // A null exclusion list gives the same single count as an empty one, so the whole lane
            // area is still inspected.
            GD.Settings.ExclusionRegions = null;
            Assert.Equal(new[] { 0, 1, 0 }, Fine(new Rectangle(20, 30, 6, 6), GD.Settings.ExclusionRegions).Cast<int>());
        }

        [Fact]
        public void SplashesOfSmallBlobsCountTogether()
        {
            var mask = new ExclusiveNativeBuffer(40, 20, 1);
            var data = Bytes(mask);
            foreach (int x in new[] { 2, 5, 8, 30 })      // three drops two pixels apart, one far off
                data[10 * 40 + x] = data[11 * 40 + x] = 255;
            data[2 * 40 + 20] = 255;                     // a single pixel: excluded noise
            using (var filter = new nqBlobFilter(40, 20, 1) { MinBlobWidth = 6, MinBlobHeight = 6, MinBlobExclusionWidth = 2, MinBlobExclusionHeight = 2, MinBlobSplashWidth = 2, MinBlobSplashHeight = 2 })
            {
                // The three drops at x 2, 5 and 8 come back as one blob bounded by x 2 to 8 and
                // rows 10 to 11. Each drop alone, and the group's height of 2, fall below the 6 by
                // 6 blob minimum. The lone drop at x 30 is cleared from the mask in place, while
                // the grouped drops stay.
                Assert.Equal(1, filter.Filter(mask));
                Assert.Equal(new Rectangle(2, 10, 7, 2), new Rectangle(filter.Blobs[0].X, filter.Blobs[0].Y, filter.Blobs[0].Width, filter.Blobs[0].Height));
                Assert.Equal(0, data[10 * 40 + 30]);
                Assert.Equal(255, data[11 * 40 + 5]);
            }
        }

        /// <summary>Two repeats with defects against one reference: lanes 2 (image 0) and 3, then lane 1.</summary>
        private static string WriteRoll()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tdd-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var reference = new ExclusiveNativeBuffer(W, H, 4);
            Paint(reference, (x, y) => 200);
            var live = Live((x, y) => 200, new Rectangle(20, 30, 6, 6), 100);
            var mask = new ExclusiveNativeBuffer(W, H, 1);
            var data = Bytes(mask);
            for (int y = 30; y < 36; y++)
                for (int x = 20; x < 26; x++)
                    data[y * W + x] = 255;
            using (var blobFilter = new nqBlobFilter(W, H, 1) { MinBlobWidth = 5, MinBlobHeight = 5 })
            using (var file = new nqDefectFile(dir, "roll", 10))
            {
                blobFilter.Filter(mask);
                var featureMap = new ExclusiveNativeBuffer(W, H, 1);
                file.DefectFileCreateInspectionEntry(1000, 5, 2, 0, 0.97, 0.95, reference, 4, 900, live, featureMap, blobFilter, new[,] { { 0, 0, 1, 0 }, { 0, 0, 0, 2 } }, new int[33]);
                // All counts here are zero, so this repeat adds no entry.
                file.DefectFileCreateInspectionEntry(1100, 6, 0, 0, 0.9, 0.97, reference, 4, 900, live, featureMap, blobFilter, new[,] { { 0, 0, 0, 0 }, { 0, 0, 0, 0 } }, new int[33]);
                file.DefectFileCreateInspectionEntry(1200, 8, 0, 0, 0.9, 0.97, reference, 4, 900, live, featureMap, blobFilter, new[,] { { 0, 1, 0, 0 }, { 0, 0, 0, 0 } }, new int[33]);
                // The three entries are the reference entry that came with the first call and the
                // two calls that had defects.
                Assert.Equal(3ul, file.TotalNumberOfEntries);
            }
            return dir;
        }

        [Fact]
        public void DefectsWrittenToTheDefectFileComeBackThroughItsIndex()
        {
            using (var file = new nqDefectFile(WriteRoll(), "roll"))
            {
                // Entry 0 is the reference entry with no lanes; entries 1 and 2 are the defect
                // repeats, with lane n stored as bit n − 1; reading past the last entry returns
                // false.
                Assert.True(file.ReadIndexEntry(0, out ulong line, out ulong repeat, out uint lanes));
                Assert.Equal((900ul, 4ul, 0u), (line, repeat, lanes));
                Assert.True(file.ReadIndexEntry(1, out line, out repeat, out lanes));
                Assert.Equal((1000ul, 5ul, 0b110u), (line, repeat, lanes));
                Assert.True(file.ReadIndexEntry(2, out line, out repeat, out lanes));
                Assert.Equal((1200ul, 8ul, 0b1u), (line, repeat, lanes));
                Assert.False(file.ReadIndexEntry(3, out _, out _, out _));

                var image = new ExclusiveNativeBuffer(W, H, 4); var mask = new ExclusiveNativeBuffer(W, H, 1); var reference = new ExclusiveNativeBuffer(W, H, 4);
                Assert.True(file.ReadDefectImages(1, image, mask, reference, out int regX, out _, out double quality));
                Assert.Equal((2, 0.97), (regX, quality));
                Assert.Equal(255, ByteAt(mask, 22, 32));
                Assert.Equal(0, ByteAt(mask, 40, 32));
                Assert.Equal(200, ByteAt(reference, 22, 32));
                Assert.Equal(100, ByteAt(image, 20, 32));   // the live pixel two to the right
                // Entry 0 is the reference entry and carries no defect images.
                Assert.False(file.ReadDefectImages(0, image, mask, reference, out _, out _, out _));
            }
        }

        [Fact]
        public void RollMapProcessingPlacesStoredDefectsOnTheirLanesAndShowsASelectedOne()
        {
            GD.Production.StripeWidthTotal = W;
            GD.Production.CameraRepeatHeightCorrected_lines = H;
            GD.Production.NumberOfVisibleExtraLinesBeforeAndAfterRepeat = 0;
            nqDefectsProvider provider = nqDefectsProvider.Instance;
            // The provider is a shared singleton and the task queue is static, so both are emptied
            // first; otherwise defects or tasks left by earlier tests could satisfy the checks
            // below.
            provider.Clear();
            while (nqTask.ConcurrentTasks.TryTake(out _)) { }
            using (var file = new nqDefectFile(WriteRoll(), "roll"))
            using (var processing = new nqDynamicRollMapProcessingClass(file, true))
            {
                // Provider lanes are zero-based: lane 1's defect from repeat 8 sits in Defects[0]
                // at position 8 with storage index 2, and lanes 2 and 3 of repeat 5 land in
                // Defects[1] and [2] with index 1.
                Assert.Equal(new[] { (8.0, 2) }, provider.Defects[0].Select(d => (d.DefectPosition, d.StorageIndex)));
                Assert.Equal(new[] { (5.0, 1) }, provider.Defects[1].Select(d => (d.DefectPosition, d.StorageIndex)));
                Assert.Equal(new[] { (5.0, 1) }, provider.Defects[2].Select(d => (d.DefectPosition, d.StorageIndex)));
                Assert.Empty(provider.Defects[3]);

                processing.SelectDefectStorage(1);
                // Selecting storage 1 posts a freeze task carrying that entry's quality and x
                // offset and fills the roll-map mask buffer; the wait of up to 5 seconds allows
                // the task to arrive after the call returns.
                Assert.True(nqTask.ConcurrentTasks.TryTake(out nqTask task, 5000));
                Assert.Equal((nqTaskType.FreezeTask, 0.97, 2), (task.TaskType, task.RegQuality, task.RegX));
                Assert.Equal(255, ByteAt(GD.Memory.mRollMapDefectMaskBuffer, 22, 32));
            }
        }
    }
}
