using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Native;
using uEye;

namespace TubeBase
{
    /// <summary>
    /// The camera threads. The stripe camera thread takes one stripe from each stripe camera (or
    /// from the simulation files with GD.Production.UseSimulation; a missing file, like the end of
    /// one, gives none), records it to the simulation
    /// output streams while GD.Production.CreateSimulationStream is set, writes it to
    /// GD.Memory.StripedBitmapRingBuffer and queues it for the data processing thread. The
    /// traversing camera thread fills GD.Memory.TraversingCameraImages (and, when asked, the
    /// reference image). Both follow the state
    /// requested with ChangeStateSync / ChangeTraversingCameraStateSync.
    /// </summary>
    public partial class uEyeThreadClass
    {
        public delegate void NewTraversingCameraImageEventHandler(int index, int registrationY);

        public event NewTraversingCameraImageEventHandler TraversingCameraNewImageEvent;
        /// <summary>Raised once when the stripes stop coming (the machine stands).</summary>
        public event Action EventMachineZeroSpeed;

        public bool ActivateP1NotificationLogging;
        public nqEye TraversingCamera { get; private set; }
        public nqStepperMotor TraversingCameraStepperMotor { get; private set; } = new nqStepperMotor(StepperMotor.Connected);

        private const int RingBufferLines = 65536, NumberOfTraversingCameraImages = 3;
        private readonly List<nqEye> stripeCameras = new List<nqEye>();
        private IntPtr[] stripeMemories = new IntPtr[0];
        private int[] stripeMemoryIds = new int[0];
        private readonly object stateLock = new object();
        private State requestedState = State.eFreeze, currentState = State.eFreeze, stateBeforePause = State.eFreeze;
        private State requestedTCState = State.Paused, currentTCState = State.Paused;
        private bool scThreadRunning, tcThreadRunning;
        private int skipStripes;

        public bool IsSCRunning => scThreadRunning && currentState == State.eLive;
        public bool IsTCRunning => tcThreadRunning && currentTCState == State.Running;

        /// <summary>
        /// Opens the stripe cameras whose bit is set in cameraMask (bit 0 = camera id 1) and the
        /// traversing camera after them, sets their stripe AOI and allocates the ring buffer.
        /// maxFrequency is the stripe rate the slowest source delivers.
        /// </summary>
        public void InitCameras(uint cameraMask, out uint maxFrequency)
        {
            int cameras = GD.Production.NumberOfStripeCamerasExpected;
            maxFrequency = (uint)(1000 / Math.Max(1, GD.Production.InputSimulationDelayMS));
            if (!GD.Production.UseSimulation)
            {
                for (int id = 1; id <= cameras && (cameraMask & (1u << (id - 1))) != 0; id++)
                {
                    nqEye camera = nqEye.CreateCamera(id, false, false);
                    if (camera == null)
                    {
                        nqLog.LogError("uEyeThreadClass.InitCameras: stripe camera {0} not found.", id);
                        return;
                    }
                    GD.Settings.CameraSerialNumberOfCameraIDMinus1[id - 1] = camera.GetSerialNumber();
                    stripeCameras.Add(camera);
                    maxFrequency = Math.Min(maxFrequency, (uint)camera.Device.MaxFrameRate);
                }
            }
            if (GD.Settings.TraversingCameraExpected && (!GD.Production.TcGuiSimulation || GD.Production.ForceUseRealTraversingCameraDuringSimulation))
                TraversingCamera = nqEye.CreateCamera(cameras + 1, false, false);
            GD.Production.StripeWidthTotal = GD.Production.StripeWidthPerCamera * cameras;
            InitStripeAOIs();
            GD.Production.CameraInitializedOK = true;
        }

        /// <summary>
        /// Sets each stripe camera's AOI to a stripe (at the scan mode's global offset plus the
        /// camera's own) and gives it a memory of that size; the ring buffer is made anew for the
        /// stripe width and height. The stripe height in mm, its encoder equivalent (times the
        /// height compensation factor) and the repeat height in lines follow from it.
        /// </summary>
        public void InitStripeAOIs()
        {
            int width = GD.Production.StripeWidthPerCamera, lines = GD.Production.CameraStripeHeight_lines;
            ScanModeInspectionSetting scanMode = GD.Settings.ScanModeInspectionSetting;
            GD.Production.MasterCameraStripeOffset = scanMode.GlobalStripeOffset;
            GD.Production.CameraPhysicalStripeHeight_mm = lines * GD.Settings.CameraResolution_mm;
            GD.Production.EncoderStripeHeightCorrected_mm = GD.Production.CameraPhysicalStripeHeight_mm * scanMode.HeightCompensationFactor;
            GD.Production.EncoderStripeHeightCorrected_pulses = GD.Production.EncoderStripeHeightCorrected_mm / GD.SystemSettings.EncoderResolution_mm;
            GD.Production.UpdateFromSettings();
            FreeStripeMemories();
            stripeMemories = new IntPtr[GD.Production.NumberOfStripeCamerasExpected];
            stripeMemoryIds = new int[stripeMemories.Length];
            for (int n = 0; n < stripeMemories.Length; n++)
            {
                if (n < stripeCameras.Count)
                {
                    stripeCameras[n].SetAoi(0, GD.Production.MasterCameraStripeOffset + GD.Settings.StripeOffsets[n], width, lines);
                    stripeCameras[n].Device.AllocImageMem(width, lines, 32, out stripeMemories[n], out stripeMemoryIds[n]);
                    stripeCameras[n].SetImageMem(stripeMemories[n], stripeMemoryIds[n]);
                }
                else
                    stripeMemories[n] = Marshal.AllocHGlobal(width * lines * 4);
            }
            GD.Memory.StripedBitmapRingBuffer = new StripedBitmapRingBuffer(width * stripeMemories.Length, RingBufferLines / lines * lines);
        }

        private void FreeStripeMemories()
        {
            for (int n = 0; n < stripeMemories.Length; n++)
                if (n < stripeCameras.Count)
                    stripeCameras[n].FreeImageMem(stripeMemories[n], stripeMemoryIds[n]);
                else
                    Marshal.FreeHGlobal(stripeMemories[n]);
            stripeMemories = new IntPtr[0];
        }

        public void ExitCameras()
        {
            FreeStripeMemories();
            foreach (nqEye camera in stripeCameras)
                camera.ExitCamera();
            stripeCameras.Clear();
            TraversingCamera?.ExitCamera();
            TraversingCamera = null;
            GD.Production.CameraInitializedOK = false;
        }

        /// <summary>
        /// Sends the controller board its start values from the settings.
        /// </summary>
        public void SendInitialI2CInstructions()
        {
            I2C.FlashDurationIndex = GD.Settings.FlashDurationIndex;
            I2C.EncoderDirectionInverted = GD.Settings.bInvertEncoderDirection;
            SendIOState();
        }

        /// <summary>
        /// Writes I2C.OutputBytes to the board through the master camera.
        /// </summary>
        public void SendIOState()
        {
            if (stripeCameras.Count > 0)
                stripeCameras[0].WriteI2C(0x40, 1 << 29, I2C.OutputBytes());
        }

        public void SetSkipStripes(int numberOfStripes) => skipStripes = numberOfStripes;

        /// <summary>
        /// Takes the failed captures that the cameras report, by status, into the error counters.
        /// </summary>
        private static void CountCaptureErrors(nqCameraErrorCounters counters, IEnumerable<nqEye> cameras)
        {
            int[] status = new int[4];
            foreach (nqEye camera in cameras)
                for (int i = 0; i < status.Length; i++)
                    status[i] += camera.Device.CaptureStatus[i];
            counters.IS_CAP_STATUS_USB_TRANSFER_FAILED_Errors = status[0];
            counters.IS_CAP_STATUS_DEV_TIMEOUT_Errors = status[1];
            counters.IS_CAP_STATUS_API_NO_DEST_MEM_Errors = status[2];
            counters.OtherErrors = status[3];
        }

        /// <summary>
        /// Asks the stripe camera thread for state and waits until it has taken it. Paused stops
        /// the acquisition, Active goes back to the state before the pause.
        /// </summary>
        public void ChangeStateSync(State state)
        {
            lock (stateLock)
            {
                if (state == State.Paused)
                    stateBeforePause = currentState;
                requestedState = state == State.Active ? stateBeforePause : state;
                while (scThreadRunning && currentState != requestedState)
                    WaitForCameraThread();
                currentState = requestedState;
            }
        }

        public void ChangeTraversingCameraStateSync(State state)
        {
            lock (stateLock)
            {
                requestedTCState = state == State.Active ? State.Running : state;
                while (tcThreadRunning && currentTCState != requestedTCState)
                    WaitForCameraThread();
                currentTCState = requestedTCState;
            }
        }

        /// <summary>
        /// Waits in stateLock for a camera thread to take its state. On a thread with a message
        /// loop (the UI) its messages are pumped meanwhile, outside the lock, so that a camera
        /// thread waiting for the UI in Invoke goes on to take it.
        /// </summary>
        private void WaitForCameraThread()
        {
            if (!System.Windows.Forms.Application.MessageLoop)
            {
                Monitor.Wait(stateLock);
                return;
            }
            Monitor.Wait(stateLock, 10);
            Monitor.Exit(stateLock);
            try
            {
                System.Windows.Forms.Application.DoEvents();
            }
            finally
            {
                Monitor.Enter(stateLock);
            }
        }

        /// <summary>
        /// Takes the requested state; returns it.
        /// </summary>
        private State TakeState(ref State current, State requested)
        {
            lock (stateLock)
            {
                current = requested;
                Monitor.PulseAll(stateLock);
                return current;
            }
        }

        /// <summary>
        /// The stripe camera thread.
        /// </summary>
        public void ThreadSignalFunction(SynchronizationContext ui, int threadId)
        {
            nqLog.LogInfo("Stripe camera thread with sequency ID {0} is started.", threadId);
            int cameras = stripeMemories.Length, width = GD.Production.StripeWidthPerCamera, lines = GD.Production.CameraStripeHeight_lines;
            int stripeBytes = width * lines * 4, stripeAddr = 0;
            byte[] stripe = new byte[stripeBytes];
            FileStream[] inputs = GD.Production.UseSimulation
                ? Enumerable.Range(0, cameras).Select(n => string.Format(GD.Production.InputSimulationStreamFileNamePattern, n)).Select(f => File.Exists(f) ? File.OpenRead(f) : null).ToArray()
                : new FileStream[0];
            lock (stateLock)
                scThreadRunning = true;
            try
            {
                while (true)
                {
                    State state = TakeState(ref currentState, requestedState);
                    if (state == State.eStopRequest)
                        break;
                    if (state != State.eLive)
                    {
                        Thread.Sleep(10);
                        continue;
                    }
                    long begin = Stopwatch.GetTimestamp();
                    bool acquired = true;
                    for (int n = 0; n < cameras && acquired; n++)
                    {
                        if (GD.Production.UseSimulation)
                        {
                            acquired = inputs[n]?.Read(stripe, 0, stripeBytes) == stripeBytes;
                            Marshal.Copy(stripe, 0, stripeMemories[n], stripeBytes);
                        }
                        else
                        {
                            acquired = stripeCameras[n].FreezeVideo(100) == Camera.IS_SUCCESS;
                            if (!acquired)
                                CountCaptureErrors(GD.Production.CameraErrors.StripeCameras, stripeCameras);
                            Marshal.Copy(stripeMemories[n], stripe, 0, stripeBytes);
                        }
                        if (acquired && GD.Production.CreateSimulationStream)
                            lock (GD.Production.SimulationStreamLockObject)
                                GD.Production.SimulationOutputStreams?[n].Write(stripe, 0, stripeBytes);
                    }
                    if (GD.Production.UseSimulation)
                        Thread.Sleep(GD.Production.InputSimulationDelayMS);
                    if (!acquired)
                    {
                        if (!GD.Production.MachineStopped)
                            EventMachineZeroSpeed?.Invoke();
                        GD.Production.TriggersSinceLastMachineStopCounter = 0;
                        Thread.Sleep(10);
                        continue;
                    }
                    if (skipStripes > 0)
                    {
                        skipStripes--;
                        continue;
                    }
                    StoreStripe(stripeAddr, cameras, width, lines);
                    GD.Statistic.RegisterStoreStripeTime(Stopwatch.GetTimestamp() - begin);
                    nqTask.ConcurrentTasks.Add(new nqTask(nqTaskType.Thread) { StripeAddr = stripeAddr, AccumulatedLines = lines });
                    stripeAddr = (stripeAddr + lines) % GD.Memory.StripedBitmapRingBuffer.Height;
                }
            }
            finally
            {
                foreach (FileStream input in inputs)
                    input?.Dispose();
                lock (stateLock)
                {
                    scThreadRunning = false;
                    Monitor.PulseAll(stateLock);
                }
                nqLog.LogInfo("Stripe camera thread with sequency ID {0} is finished.", threadId);
            }
        }

        private void StoreStripe(int stripeAddr, int cameras, int width, int lines)
        {
            for (int n = 0; n < cameras; n++)
                GD.Memory.StripedBitmapRingBuffer.WriteStripe(stripeAddr, n * width, stripeMemories[n], width, lines);
            if (GD.Settings.TraversingCameraExpected)
                ProcessSyncLeds(stripeMemories[0], width, lines);
            GD.Production.RaiseNewMasterCameraStripe(stripeMemories[0]);
            Interlocked.Add(ref GD.Statistic.AcquiredLines, lines);
            GD.Production.TriggersSinceLastMachineStopCounter++;
            GD.Statistic.RegisterLineLag();
        }

        /// <summary>
        /// The traversing camera thread: while Running, each image of the camera (or a synthetic
        /// one with GD.Production.TcGuiSimulation) goes to the next of
        /// GD.Memory.TraversingCameraImages, then TraversingCameraNewImageEvent tells its index and
        /// its registration in Y against the reference (int.MinValue without image stabilisation).
        /// </summary>
        public void TraversingCameraThreadMain(SynchronizationContext ui, int threadId)
        {
            bool synthetic = TraversingCamera == null;
            if (synthetic)
            {
                GD.TCProduction.TraversingCameraImageWidth = 1600;
                GD.TCProduction.TraversingCameraImageHeight = 1200;
            }
            else
            {
                nqEye.Resolution resolution = TraversingCamera.GetResolution();
                GD.TCProduction.TraversingCameraImageWidth = resolution.X;
                GD.TCProduction.TraversingCameraImageHeight = resolution.Y;
            }
            int width = GD.TCProduction.TraversingCameraImageWidth, height = GD.TCProduction.TraversingCameraImageHeight;
            GD.Memory.TraversingCameraImages = Enumerable.Range(0, NumberOfTraversingCameraImages).Select(i => new ExclusiveNativeBuffer(width, height, 4)).ToArray();
            GD.Memory.TraversingCameraImageReaderWriterLockSlims = Enumerable.Range(0, NumberOfTraversingCameraImages).Select(i => new ReaderWriterLockSlim()).ToArray();
            GD.Memory.TraversingCameraReferenceImage = new ExclusiveNativeBuffer(width, height, 4);
            IntPtr memory = IntPtr.Zero;
            int memoryId = 0, index = 0;
            if (!synthetic)
            {
                TraversingCamera.Device.AllocImageMem(width, height, 32, out memory, out memoryId);
                TraversingCamera.SetImageMem(memory, memoryId);
            }
            lock (stateLock)
                tcThreadRunning = true;
            try
            {
                Stopwatch frameWatch = Stopwatch.StartNew();
                for (long frame = 0; TakeState(ref currentTCState, requestedTCState) != State.eStopRequest; frame++)
                {
                    if (currentTCState != State.Running || !synthetic && TraversingCamera.FreezeVideo(100) != Camera.IS_SUCCESS)
                    {
                        if (currentTCState == State.Running)
                            CountCaptureErrors(GD.Production.CameraErrors.TraversingCamera, new[] { TraversingCamera });
                        Thread.Sleep(10);
                        continue;
                    }
                    index = (index + 1) % NumberOfTraversingCameraImages;
                    ExclusiveNativeBuffer image = GD.Memory.TraversingCameraImages[index];
                    GD.Memory.TraversingCameraImageReaderWriterLockSlims[index].EnterWriteLock();
                    image.Lock();
                    if (synthetic)
                        DrawSyntheticImage(image, frame);
                    else
                        CopyBytes(memory, image.MemoryPtr, width * height * 4);
                    image.Unlock();
                    GD.Memory.TraversingCameraImageReaderWriterLockSlims[index].ExitWriteLock();
                    GD.TCProduction.NumberOfImagesSinceLastReference++;
                    GD.TCProduction.IpS = 1000.0 / Math.Max(1, frameWatch.ElapsedMilliseconds);
                    frameWatch.Restart();
                    if (GD.TCProduction.TakeTraversingCameraReferenceImage)
                        TakeTraversingCameraReferenceImage(image);
                    TraversingCameraNewImageEvent?.Invoke(index, StabilizeTraversingCameraImage(image));
                    if (synthetic)
                        Thread.Sleep(40);
                }
            }
            finally
            {
                if (!synthetic)
                    TraversingCamera.FreeImageMem(memory, memoryId);
                lock (stateLock)
                {
                    tcThreadRunning = false;
                    Monitor.PulseAll(stateLock);
                }
            }
        }

        /// <summary>
        /// The requested reference: a copy of image (only this thread writes the images). Tracking
        /// (image stabilization) runs on it.
        /// </summary>
        private static void TakeTraversingCameraReferenceImage(ExclusiveNativeBuffer image)
        {
            lock (GD.Memory.TraversingCameraReferenceImageLock)
                CopyBytes(image.MemoryPtr, GD.Memory.TraversingCameraReferenceImage.MemoryPtr, image.Width * image.Height * 4);
            GD.TCProduction.TakeTraversingCameraReferenceImage = false;
            GD.TCProduction.NumberOfImagesSinceLastReference = 0;
            GD.TCProduction.TraversingCameraNumberOfReferenceImagesTakenSinceLastProgramReset++;
            GD.TCProduction.TraversingCameraImageStabilizationEnabled = true;
        }

        private static unsafe void CopyBytes(IntPtr source, IntPtr target, int bytes) => Buffer.MemoryCopy((void*)source, (void*)target, bytes, bytes);

        /// <summary>
        /// Diagonal grey stripes that move 8 lines a frame. Each stripe gets lighter on a curve, not
        /// a straight ramp, so that a patch of one image lies at a single place in the next.
        /// </summary>
        private static unsafe void DrawSyntheticImage(ExclusiveNativeBuffer image, long frame)
        {
            uint* pixel = (uint*)image.MemoryPtr;
            for (int y = 0; y < image.Height; y++)
                for (int x = 0; x < image.Width; x++)
                {
                    uint ramp = (uint)((x + y + frame * 8) & 0xFF), grey = ramp * ramp / 255;
                    *pixel++ = grey * 0x010101u;
                }
        }

        /// <summary>
        /// The traversing camera's stepper motor without the device: moves take effect at once.
        /// </summary>
        public void SetStepperMotorSimulation() => TraversingCameraStepperMotor = new nqStepperMotor(null);

        public bool IsOpen(int cameraId) => cameraId <= stripeCameras.Count && stripeCameras[cameraId - 1].Device.IsOpen;

        public SENSORINFO GetSensorInfo(int cameraId) => new SENSORINFO { strSensorName = stripeCameras[cameraId - 1].Device.SensorName };

        public CAMINFO GetCameraInfo(int cameraId)
        {
            Camera device = stripeCameras[cameraId - 1].Device;
            return new CAMINFO { SerNo = device.SerialNumber, Date = device.Date, Version = device.Version };
        }

        private void SetStripeCameras(string parameter, object value) => stripeCameras.ForEach(c => c.Device.Set(parameter, value));
        private void SetStripeCamera(int cameraId, string parameter, object value) { if (cameraId <= stripeCameras.Count) stripeCameras[cameraId - 1].Device.Set(parameter, value); }

        /// <summary>
        /// The factory defaults: every parameter given to the cameras is dropped.
        /// </summary>
        private void ClearCameraParameters()
        {
            stripeCameras.ForEach(c => c.Device.Parameters.Clear());
            TraversingCamera?.Device.Parameters.Clear();
        }

        /// <summary>
        /// The stripe height in lines from the scan mode's physical stripe height, then the AOIs for it.
        /// </summary>
        public void SetPhysicalStripeHeight()
        {
            if (GD.Settings.ScanModeInspectionSetting.PhysicalStripeHeight_mm > 0)
                GD.Production.CameraStripeHeight_lines = (int)Math.Round(GD.Settings.ScanModeInspectionSetting.PhysicalStripeHeight_mm / GD.Settings.CameraResolution_mm);
            InitStripeAOIs();
        }

        public void SetGamma(int cameraId, int value) => SetStripeCamera(cameraId, "Gamma", value);
        public void SetMasterGain(int cameraId, int gain) { if (cameraId <= stripeCameras.Count) stripeCameras[cameraId - 1].SetHardwareGain(gain); }
        public void SetGainBoost(int cameraId, bool on) { if (cameraId <= stripeCameras.Count) stripeCameras[cameraId - 1].SetGainBoost(on); }
        public void SetColorSaturation(int cameraId, int u, int v) { if (cameraId <= stripeCameras.Count) stripeCameras[cameraId - 1].SetSaturation(u, v); }
        public void SetTriggerDelayForStripeCameras(int us) => SetStripeCameras("TriggerDelay", us);
        public void SetTriggerForStripeCameras() => SetStripeCameras("SoftwareTrigger", GD.Production.SoftwareTriggerForStripeCamerasEnabled);
        public void SetTriggerForTraversingCameras() => TraversingCamera?.Device.Set("SoftwareTrigger", GD.TCProduction.SoftwareTriggerForTraversingCameraEnabled);
        public void SetLeftRightMirrorForStripeCameras(bool on) => SetStripeCameras("MirrorLeftRight", on);
        public void SetLeftRightMirrorForTraversingCameras(bool on) => TraversingCamera?.Device.Set("MirrorLeftRight", on);
        public void SetUpDownMirrorForStripeCameras(bool on) => SetStripeCameras("MirrorUpDown", on);
        public void SetUpDownMirrorForTraversingCameras(bool on) => TraversingCamera?.Device.Set("MirrorUpDown", on);
        public void SetCurrentColorConverterForStripeCameras(nqBayerFilter bayerFilter) => SetStripeCameras("ColorConverter", bayerFilter);
        public void SetCurrentColorConverterForTraversingCamera(nqBayerFilter bayerFilter) => TraversingCamera?.Device.Set("ColorConverter", bayerFilter);
        public void SetCurrentEdgeEnhancementForTraversingCamera(nqEdgeEnhancement edgeEnhancement) => TraversingCamera?.Device.Set("EdgeEnhancement", edgeEnhancement);
        public void SetShutterModeForStripeCameras(nqStrobeMode strobeMode) => SetStripeCameras("ShutterMode", strobeMode);

        /// <summary>
        /// The skew and colour corrections are computed by the camera driver from its own images,
        /// so they are asked of it by name.
        /// </summary>
        public void CalculateSkewCorr() => SetStripeCameras("CalculateSkewCorrection", true);
        public void CalculateColorCorr() => SetStripeCameras("CalculateColorCorrection", true);
    }

    /// <summary>
    /// The traversing camera's stepper motor; without a device (simulation) it keeps the
    /// position itself.
    /// </summary>
    public class nqStepperMotor
    {
        private readonly StepperMotor device;
        public double ResolutionInMM { get; set; } = 0.01;
        public int FullDistanceInSteps { get; private set; } = 40000;
        public int PositionInSteps { get; private set; }

        public nqStepperMotor(StepperMotor device) { this.device = device; }

        public void Calibrate() => FullDistanceInSteps = device?.ReferenceRun() ?? FullDistanceInSteps;

        public void SetTargetPositionInMM(double position_mm, CancellationToken cancellationToken)
        {
            int steps = Math.Max(0, Math.Min(FullDistanceInSteps, (int)Math.Round(position_mm / ResolutionInMM)));
            if (cancellationToken.IsCancellationRequested)
                return;
            device?.MoveTo(steps);
            PositionInSteps = device?.PositionInSteps ?? steps;
        }
    }
}
