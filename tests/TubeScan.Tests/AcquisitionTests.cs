/*
 * Tests drive uEyeThreadClass's camera acquisition end to end. Each test writes the static GD
 * settings it needs, builds and initialises a uEyeThreadClass, and runs its camera thread from a
 * thread factory. It then asks for states through ChangeStateSync, collects master stripes from
 * NewMasterCameraStripeEvent and checks the queued tasks, ring buffer, I2C bytes or events.
 * Finally it stops the thread and exits the cameras. GD and nqTask.ConcurrentTasks are static and
 * shared by every test, so InitCameras empties the task queue and tests put back the settings they
 * change. The order is always init, start, state requests, then stop.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Native;
using TubeAlgorithms;
using TubeBase;
using Xunit;

namespace TubeScan.Tests
{
    /// <summary>
    /// The licence stand-in refuses, so TubeScan itself starts no camera thread; these tests start
    /// the acquisition classes as TubeScanMain would.
    /// </summary>
    public class AcquisitionTests
    {
        private const int Width = 8, Lines = 4, StripeBytes = Width * Lines * 4;

        /// <summary>
        /// The GD.Production settings are global, so they are written before uEyeThreadClass is
        /// constructed: one stripe camera, 8-pixel stripes 4 lines deep, no master offset.
        /// </summary>
        private static uEyeThreadClass InitCameras(bool useSimulation)
        {
            nqDirectory.nqBasePath_initial = Path.Combine(Path.GetTempPath(), "AcquisitionTests") + Path.DirectorySeparatorChar;
            GD.Production.NumberOfStripeCamerasExpected = 1;
            GD.Production.StripeWidthPerCamera = Width;
            GD.Production.CameraStripeHeight_lines = Lines;
            GD.Production.MasterCameraStripeOffset = 0;
            GD.Production.UseSimulation = useSimulation;
            GD.Production.CreateSimulationStream = false;
            // Emptying the shared task queue first means later asserts on nqTask.ConcurrentTasks
            // see only the tasks queued by this run.
            while (nqTask.ConcurrentTasks.TryTake(out _)) { }
            var eye = new uEyeThreadClass();
            eye.InitCameras(0xFFFFFFFF, out uint _);
            return eye;
        }

        private static nqThread Start(uEyeThreadClass eye)
        {
            nqThread thread = nqStripeCameraThreadFactory.Instance.CreateThread(null, eye.ThreadSignalFunction);
            thread.Start();
            return thread;
        }

        /// <summary>
        /// The stop is requested synchronously before the thread is ended, and the test requires
        /// TerminateThread to return false within 5000 ms; ExitCameras runs only after that.
        /// </summary>
        private static void Stop(uEyeThreadClass eye, ref nqThread thread)
        {
            eye.ChangeStateSync(uEyeThreadClass.State.eStopRequest);
            Assert.False(nqThread.TerminateThread(ref thread, 5000));
            eye.ExitCameras();
        }

        /// <summary>
        /// Requests live and collects the first count master camera stripes.
        /// </summary>
        private static List<byte[]> TakeStripes(uEyeThreadClass eye, int count)
        {
            var stripes = new List<byte[]>();
            // The handler runs on the camera thread, so it copies each stripe's 128 bytes out of
            // native memory into a managed array and adds it under the lock that the waiting
            // thread polls with.
            tsProductionData.NewMasterCameraStripeEventHandler handler = stripe =>
            {
                byte[] bytes = new byte[StripeBytes];
                Marshal.Copy(stripe, bytes, 0, StripeBytes);
                lock (stripes) stripes.Add(bytes);
            };
            GD.Production.NewMasterCameraStripeEvent += handler;
            eye.ChangeStateSync(uEyeThreadClass.State.eLive);
            // SpinUntil's result is not checked: after 10 s whatever has arrived is returned, and
            // the caller's asserts then fail on too few stripes.
            SpinWait.SpinUntil(() => { lock (stripes) return stripes.Count >= count; }, 10000);
            // Unsubscribing keeps handlers from piling up on the static event across calls and
            // tests; Take(count) drops stripes that arrived between the end of the wait and the
            // unsubscribe.
            GD.Production.NewMasterCameraStripeEvent -= handler;
            lock (stripes) return stripes.Take(count).ToList();
        }

        [Fact]
        public void RecordedStripesReplayInOrderUnchangedAtTheDelay()
        {
            string dir = Path.Combine(Path.GetTempPath(), "AcquisitionTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string pattern = Path.Combine(dir, nqFile.OutputSimulationStreamFileNamePattern);

            // Recording uses capture with useSimulation false, and CreateSimulationStream is
            // switched on only after the thread runs and the output stream is in place.
            uEyeThreadClass eye = InitCameras(false);
            nqThread thread = Start(eye);
            GD.Production.SimulationOutputStreams = new[] { new FileStream(string.Format(pattern, 0), FileMode.Create) };
            GD.Production.CreateSimulationStream = true;
            TakeStripes(eye, 6);
            eye.ChangeStateSync(uEyeThreadClass.State.eFreeze);
            // The freeze comes first, and the stream is switched off and disposed under
            // SimulationStreamLockObject, so the camera thread cannot write into a closed stream.
            lock (GD.Production.SimulationStreamLockObject)
            {
                GD.Production.CreateSimulationStream = false;
                GD.Production.SimulationOutputStreams[0].Dispose();
            }
            Stop(eye, ref thread);
            byte[] recorded = File.ReadAllBytes(string.Format(pattern, 0));
            // The check is for at least 6 * 128 = 768 bytes, not exactly that, since stripes can
            // still be recorded between the sixth handled stripe and the freeze.
            Assert.True(recorded.Length >= 6 * StripeBytes);

            // A stream file that is not there gives no stripes, as the end of a stream does.
            eye = InitCameras(true);
            GD.Production.InputSimulationStreamFileNamePattern = Path.Combine(dir, "Missing {0}.bin");
            thread = Start(eye);
            eye.ChangeStateSync(uEyeThreadClass.State.eLive);
            Thread.Sleep(200);
            Stop(eye, ref thread);
            // InitCameras emptied the queue, so an empty queue here means the replay of the
            // missing file queued no stripe at all.
            Assert.Empty(nqTask.ConcurrentTasks);

            eye = InitCameras(true);
            GD.Production.InputSimulationStreamFileNamePattern = pattern;
            // With 40 ms between replayed stripes, five stripes span four gaps, so the run must
            // take at least 4 * 40 = 160 ms.
            GD.Production.InputSimulationDelayMS = 40;
            thread = Start(eye);
            var watch = Stopwatch.StartNew();
            List<byte[]> replayed = TakeStripes(eye, 5);
            watch.Stop();
            Stop(eye, ref thread);

            // The replay must give back the first five recorded 128-byte slices, byte for byte and
            // in order.
            for (int i = 0; i < 5; i++)
                Assert.Equal(recorded.Skip(i * StripeBytes).Take(StripeBytes), replayed[i]);
            Assert.True(watch.ElapsedMilliseconds >= 4 * 40);
            // Each stripe is queued at the ring line after the one before: 0, then 0 + 4 = 4, then
            // 4 + 4 = 8.
            Assert.Equal(new[] { 0, Lines, 2 * Lines }, nqTask.ConcurrentTasks.Take(3).Select(t => t.StripeAddr));
        }

        [Fact]
        public void APauseAskedOnTheUiThreadGoesThroughWhileAStripeHandlerWaitsForTheUiInInvoke()
        {
            uEyeThreadClass eye = InitCameras(false);
            nqThread thread = Start(eye);
            var inHandler = new ManualResetEventSlim();
            // Windows Forms needs an STA thread. The thread is a background one so that a deadlock
            // cannot keep the test process alive, and Join's 10 s bound turns a deadlock into a
            // failed assert.
            var ui = new Thread(() =>
            {
                var form = new System.Windows.Forms.Form();
                // As the settings window shows each master stripe: re-entered on the UI thread.
                tsProductionData.NewMasterCameraStripeEventHandler handler = stripe => { inHandler.Set(); form.Invoke(new Action(() => { })); };
                // Asked from the running message loop, as a click asks it.
                form.Shown += (s, e) => form.BeginInvoke(new Action(() =>
                {
                    // The handler signals inHandler and then blocks in form.Invoke until this UI
                    // thread pumps messages. This callback waits for that signal, so the Paused
                    // request below is made while the camera thread is stuck in its handler, and
                    // the request must return before the form can close.
                    GD.Production.NewMasterCameraStripeEvent += handler;
                    eye.ChangeStateSync(uEyeThreadClass.State.eLive);
                    inHandler.Wait();
                    GD.Production.NewMasterCameraStripeEvent -= handler;
                    eye.ChangeStateSync(uEyeThreadClass.State.Paused);
                    form.Close();
                }));
                System.Windows.Forms.Application.Run(form);
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(10000));
            Stop(eye, ref thread);
        }

        [Fact]
        public void InitialI2CInstructionsWriteTheSettingsBytes()
        {
            uEyeThreadClass eye = InitCameras(false);
            GD.Settings.FlashDurationIndex = 2;
            GD.Settings.bInvertEncoderDirection = true;
            GD.Production.EncoderStripeHeightCorrected_pulses = 50;
            GD.TCProduction.TraversingCameraDistanceBetweenImages_EncoderImpulses = 300;
            GD.TCProduction.TraversingCameraTriggerOffset_EncoderImpulses = 25;
            GD.TCProduction.TraversingCameraSyncLedsLive = true;
            GD.TCProduction.TraversingCameraSyncLedsOnInTestMode = false;
            I2C.uEyeThreadClassObject = eye;
            eye.SendInitialI2CInstructions();
            // In the expected block, 50 matches the corrected stripe height and 2 the flash
            // duration index. 44 and 1 give 300 as 1 * 256 + 44, low byte first, and 25 matches
            // the trigger offset. ReadI2C returns the last bytes written to address 0x40.
            Assert.Equal(new byte[] { 50, 0x80 | 0x08, 2, 44, 1, 25, 0 }, uEye.Camera.Connected[0].ReadI2C(0x40));

            I2C.SetDefectIO(true);
            // SetDefectIO(true) writes the block again with bit 0x01 added to the second byte,
            // leaving 0x80 and 0x08 set.
            Assert.Equal(0x80 | 0x08 | 0x01, uEye.Camera.Connected[0].ReadI2C(0x40)[1]);
            // The static I2C hook and the image distance are put back so that later tests start
            // without them.
            I2C.uEyeThreadClassObject = null;
            I2C.ResetDefectIO(false);
            GD.TCProduction.TraversingCameraDistanceBetweenImages_EncoderImpulses = 0;
            eye.ExitCameras();
        }

        [Fact]
        public void RingBufferFilledByTheCameraThreadReadsBackItsPixels()
        {
            uEyeThreadClass eye = InitCameras(false);
            nqThread thread = Start(eye);
            List<byte[]> stripes = TakeStripes(eye, 3);
            eye.ChangeStateSync(uEyeThreadClass.State.eFreeze);
            Stop(eye, ref thread);

            // The first queued task's StripeAddr is the ring line where the first stripe was
            // written. A 4-line snapshot from there copies those lines, wrapping at the ring's
            // height, and must equal the first collected stripe.
            int first = nqTask.ConcurrentTasks.Take().StripeAddr;
            ExclusiveNativeSnapshootBuffer snapshot = GD.Memory.StripedBitmapRingBuffer.CreateCircularSnapShot(first, Lines);
            byte[] pixels = new byte[StripeBytes];
            snapshot.Lock();
            Marshal.Copy(snapshot.MemoryPtr, pixels, 0, StripeBytes);
            snapshot.Unlock();
            Assert.Equal(stripes[0], pixels);
        }

        [Fact]
        public void SyncLedsCalibratedFromAnOffAndAnOnStripeGiveTheStateOfLaterStripes()
        {
            // LED n at column 7 - 2n, line 3 - n; background 10, LEDs 30 off and 200 on.
            Func<int, byte[]> stripe = lit =>
            {
                byte[] bytes = Enumerable.Repeat((byte)10, StripeBytes).ToArray();
                for (int n = 0; n < 4; n++)
                    for (int c = 0; c < 3; c++)
                        bytes[((3 - n) * Width + 7 - 2 * n) * 4 + c] = (byte)((lit & 1 << n) != 0 ? 200 : 30);
                return bytes;
            };
            string pattern = Path.Combine(Path.GetTempPath(), "SyncLeds_" + Guid.NewGuid().ToString("N") + "_{0}.bin");
            // The file holds four stripes with lit masks 0, 0, 15 and 5: 15 lights all four LEDs,
            // and 5 lights LEDs 0 and 2.
            File.WriteAllBytes(string.Format(pattern, 0), new[] { 0, 0, 15, 5 }.SelectMany(stripe).ToArray());
            var leds = GD.SystemSettings.TraversingCameraConfiguration.SyncLeds;
            leds.SearchStart_mm = 0;
            leds.SearchWidth_mm = 1000;
            var states = new List<int>();
            bool calibrated = false;
            Action stateChanged = () => states.Add(GD.TCProduction.TraversingCameraSyncLedsState), complete = () => calibrated = true;
            GD.SystemProvider.TraversingCamera.SyncLedsStateChanged += stateChanged;
            GD.SystemProvider.TraversingCamera.SyncLedsCalibrationCompleteEvent += complete;

            GD.Production.InputSimulationStreamFileNamePattern = pattern;
            GD.Production.InputSimulationDelayMS = 5;
            GD.TCProduction.TraversingCameraSyncLedsState = 0;
            // The off image is requested before the runs, and the state starts at 0, so 0 is never
            // reported as a change.
            GD.TCProduction.TakeTraversingCameraSyncLedsOffImage = true;
            Action run = () =>
            {
                uEyeThreadClass eye = InitCameras(true);
                nqThread thread = Start(eye);
                TakeStripes(eye, 4);
                Stop(eye, ref thread);
            };
            // Each run replays the whole file with a fresh uEyeThreadClass. The first run, with no
            // traversing camera expected, must raise no state change.
            run();
            Assert.Empty(states);   // no traversing camera expected: the LEDs are not read
            GD.Settings.TraversingCameraExpected = true;
            run();
            GD.Settings.TraversingCameraExpected = false;
            SpinWait.SpinUntil(() => calibrated, 5000);
            GD.SystemProvider.TraversingCamera.SyncLedsStateChanged -= stateChanged;
            GD.SystemProvider.TraversingCamera.SyncLedsCalibrationCompleteEvent -= complete;

            Assert.True(calibrated && leds.PositionsValid);
            var all = new[] { leds.Led0, leds.Led1, leds.Led2, leds.Led3 };
            Assert.Equal(new[] { 7, 5, 3, 1 }, all.Select(l => l.X));
            Assert.Equal(new[] { 1, 0, -1, -2 }, all.Select(l => l.Y - GD.Production.MasterCameraStripeOffset));
            // The threshold 115 is the midpoint of the off and on brightness: (30 + 200) / 2.
            Assert.All(all, l => Assert.Equal(new byte[] { 30, 200, 115 }, new[] { l.MaxOffBrightness, l.MinOnBrightness, l.BrightnessThreshold }));
            // Of the replayed masks, only 15 and 5 appear as state changes.
            Assert.Equal(new[] { 15, 5 }, states);
        }

        [Fact]
        public void TraversingCameraImagesRegisterAgainstTheReferenceOnceOneIsTaken()
        {
            GD.Settings.TraversingCameraExpected = GD.Production.TcGuiSimulation = true;
            GD.TCProduction.TraversingCameraImageStabilizationEnabled = false;
            uEyeThreadClass eye = InitCameras(true);
            // As TubeScan creates the camera thread object and starts its traversing camera thread.
            eye.RegisterTraversingCameraImage = new nqFastNcc64x64().RegistrationY;
            var shifts = new List<int>();
            eye.TraversingCameraNewImageEvent += (index, registrationY) => { lock (shifts) shifts.Add(registrationY); };
            // The traversing camera gets its own thread from nqTraverseCameraThreadFactory and its
            // own state requests, apart from the stripe camera thread.
            nqThread thread = nqTraverseCameraThreadFactory.Instance.CreateThread(null, eye.TraversingCameraThreadMain);
            thread.Start();
            eye.ChangeTraversingCameraStateSync(uEyeThreadClass.State.Active);
            SpinWait.SpinUntil(() => { lock (shifts) return shifts.Count > 0; }, 10000);
            // The reference is requested only after a first image has arrived. The test requires
            // that image, registered without a reference, to report int.MinValue.
            GD.TCProduction.TakeTraversingCameraReferenceImage = true;
            SpinWait.SpinUntil(() => { lock (shifts) return shifts.Count(s => s != int.MinValue) >= 3; }, 10000);
            eye.ChangeTraversingCameraStateSync(uEyeThreadClass.State.eStopRequest);
            Assert.False(nqThread.TerminateThread(ref thread, 5000));
            eye.ExitCameras();
            GD.Settings.TraversingCameraExpected = GD.Production.TcGuiSimulation = false;

            Assert.Equal(int.MinValue, shifts[0]);
            // After the reference, the first image registers at 0 and the next two at -8 and -16,
            // steps of -8; a quality above 0.99 requires near-perfect matches.
            Assert.Equal(new[] { 0, -8, -16 }, shifts.SkipWhile(s => s == int.MinValue).Take(3));
            Assert.True(GD.TCProduction.TraversingCameraImageStabilizationRegistrationQuality > 0.99);
        }

        [Fact]
        public void BacklogOfAProcessedRepeatReportsOverrunUntilTheStatusLedIsReset()
        {
            // The ring is 1000 lines high; the limits the test expects, 500 and 750, are half and
            // three quarters of it.
            GD.Memory.StripedBitmapRingBuffer = new StripedBitmapRingBuffer(Width, 1000);
            var overruns = new List<long[]>();
            int resets = 0;
            // The overrun handler records the backlog (acquired minus processed) with the three
            // limits and sets LEDSet; the reset handler counts resets and clears LEDSet.
            Action<long, long, long, long, long> overrun = (a, p, warn, critical, message) => { overruns.Add(new[] { a - p, warn, critical, message }); GD.Production.LEDSet = true; };
            Action reset = () => { resets++; GD.Production.LEDSet = false; };
            GD.Statistic.NewDataOverrunEvent += overrun;
            GD.Statistic.ResetStatusLedEvent += reset;
            try
            {
                GD.Statistic.ProcessedLines = 0;
                GD.Statistic.AcquiredLines = 900;
                // The expected backlogs, 900 - 100 = 800 and then 900 - 600 = 300, show processed
                // lines adding up to 100, 600 and 700. An overrun is expected at 800 and again at
                // 300 while the LED is still set, then a single reset at a backlog of 200.
                GD.Statistic.RepeatProcessed(100);
                GD.Statistic.RepeatProcessed(500);
                GD.Statistic.RepeatProcessed(100);
                Assert.Equal(new[] { new long[] { 800, 500, 750, 750 }, new long[] { 300, 500, 750, 750 } }, overruns);
                Assert.Equal(1, resets);
            }
            finally
            {
                // GD.Statistic and GD.Production are static and shared, so the handlers and LEDSet
                // are put back even when an assert fails.
                GD.Statistic.NewDataOverrunEvent -= overrun;
                GD.Statistic.ResetStatusLedEvent -= reset;
                GD.Production.LEDSet = false;
            }
        }
    }
}
