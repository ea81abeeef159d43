/*
 * Checks TubeScan.exe's embedded resources and four TubeBase mechanisms its jobs use. These are
 * delayed defect signals, the filtered repeat height, trigger offset conversion to encoder pulses,
 * and copying a reference out of a striped ring buffer. The tests set and read static GD state, so
 * they belong to the shared "GD" collection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Resources;
using Native;
using TubeBase;
using Xunit;

namespace TubeScan.Tests
{
    /// <summary>
    /// TubeScanMain holds WPF windows and cannot load under Mono; these tests go through the
    /// resources and TubeBase classes that its jobs rest on.
    /// </summary>
    [Collection("GD")]
    public class TubeScanTests
    {
        [Fact]
        public void MainWindowResourcesLoadFromTheExe()
        {
            // TubeScan.exe must sit in the test's base directory, since it is loaded from there by
            // path.
            Assembly exe = Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TubeScan.exe"));
            // The base name selects the form's .resources; "lbxImagesPerLane.Items3" is the fourth
            // list box item, expected to be "4".
            var form = new ResourceManager("TubeScan.TubeScanMain", exe);
            Assert.Equal("4", form.GetString("lbxImagesPerLane.Items3"));
            Assert.Equal(new Size(1280, 1024), (Size)form.GetObject("$this.ClientSize"));
            var images = new ResourceManager("TubeScan.Properties.Resources", exe);
            Assert.IsType<Bitmap>(images.GetObject("button_Start"));
            Assert.IsType<Icon>(images.GetObject("TubeScan_48x48"));
        }

        [Fact]
        public void DefectSignalSwitchesWhenTheWebReachesItsPosition()
        {
            var switched = new List<bool>();
            // Every switch of the signal is recorded as true or false in switched.
            var queue = new nqSignalQueue(on => switched.Add(on), 0);
            const long position = 1000000000000000;
            queue.InsertSignal(0, position, 0, 0, 0, 1.0);
            // A second signal at the same position, this time with a line predicate that always
            // returns false.
            queue.InsertSignal(0, position, 0, 0, 0, 1.0, line => false);
            queue.Update(position - 1);
            Assert.Empty(switched);
            // At position - 1 nothing fires; at position the callback runs once with true, and one
            // of the two signals is still queued afterwards.
            queue.Update(position);
            Assert.Equal(new[] { true }, switched);
            Assert.Equal(1, queue.Count());
        }

        [Fact]
        public void RepeatHeightIgnoresSlipsAndFollowsMeasures()
        {
            // With the corrected height at 1000, a push of 1500 leaves the last accepted value at
            // 1000, while 1010 is accepted. The expected 1001.25 fits (7 × 1000 + 1010) / 8.
            GD.Production.CameraRepeatHeightCorrected_lines = 1000;
            GD.Production.CreateDynRegistrationY();
            GD.Production.DynRepeatHeight.Push(1500, 0);
            Assert.Equal(1000, GD.Production.DynRepeatHeight.LastAcceptedValue);
            GD.Production.DynRepeatHeight.Push(1010, 0);
            Assert.Equal(1010, GD.Production.DynRepeatHeight.LastAcceptedValue);
            Assert.Equal(1001.25, GD.Production.DynRepeatHeight.AverageValue, 6);
        }

        [Fact]
        public void TriggerOffsetIsSentInEncoderPulsesUnlessTheDebugOffsetIsInForce()
        {
            var sent = new List<Tuple<bool, int>>();
            Action<bool, int> handler = (fromSystem, pulses) => sent.Add(Tuple.Create(fromSystem, pulses));
            GD.SystemProvider.TraversingCamera.SendTriggerOffset += handler;
            // With 0.1 mm per pulse, 2.5 mm becomes 25 pulses.
            GD.SystemSettings.EncoderResolution_mm = 0.1;
            GD.TCProduction.TraversingCameraTriggerOffset_mm = 2.5;
            // Trace: debug offset 7 not in force sends nothing, the system send gives (true, 25),
            // and debug 7 in force gives (false, 7). The system send after that is suppressed, and
            // debug 0 not in force sends nothing.
            GD.TCProduction.TraversingCameraSendTriggerOffsetFromDebug(7, false);
            GD.TCProduction.TraversingCameraSendTriggerOffsetFromSystem();
            GD.TCProduction.TraversingCameraSendTriggerOffsetFromDebug(7, true);
            GD.TCProduction.TraversingCameraSendTriggerOffsetFromSystem();
            GD.TCProduction.TraversingCameraSendTriggerOffsetFromDebug(0, false);
            // The handler is removed so later tests using the same static provider do not add to
            // this list.
            GD.SystemProvider.TraversingCamera.SendTriggerOffset -= handler;
            Assert.Equal(new[] { Tuple.Create(true, 25), Tuple.Create(false, 7) }, sent);
        }

        [Fact]
        public void NewReferenceTakesTheRepeatFromItsStartLine()
        {
            GD.Production.CameraRepeatHeightCorrected_lines = 2;
            var ring = new StripedBitmapRingBuffer(3, 12);
            // The first int of each of the 12 rows is set to the row number, so a copied row shows
            // where it came from.
            for (int row = 0; row < 12; row++)
                System.Runtime.InteropServices.Marshal.WriteInt32(ring.RowPtr(row), row);
            var reference = new ExclusiveNativeBuffer();
            nqUtilities.CopyBufferNTimesLength(ring.CreateCircularSnapShot(0, 12), reference, 4, 3, 1, 2);
            // The low 24 bits are compared, so only the row number is checked. Row 2 matches the
            // repeat height of 2 set above.
            Assert.Equal(2, System.Runtime.InteropServices.Marshal.ReadInt32(reference.RowPtr(0)) & 0xFFFFFF);
            Assert.Equal(10, reference.Height);
            Assert.Equal(2, reference.RowsInUse);
            Assert.Equal(2, reference.ColumnsInUse);
        }
    }
}
