using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using Native;

namespace TubeBase
{
    public partial class SharpenVisualSetting
    {
        /// <summary>Radius of the live view's sharpen filter in image pixels.</summary>
        public double Width { get; set; } = 1;
    }

    public partial class nqSystemProvider
    {
        public partial class nqTraversingCameraEvents
        {
            public void RaiseSendTriggerOffset(bool fromSystem, int encoderPulses) => SendTriggerOffset?.Invoke(fromSystem, encoderPulses);
        }
    }

    /// <summary>
    /// The repeat height measured from one registered repeat to the next, in lines. A measure
    /// counts when it lies within 10 % of the nominal height (GD.Production.
    /// CameraRepeatHeightCorrected_lines; a slipping web gives others) and moves the average by
    /// (1 - uncertainty) / 8 of its difference; a moved average is reported through
    /// GD.Production.EvtAverageValue. Both values start at the nominal height and start again
    /// there when it changes or on Restart.
    /// </summary>
    public class nqDynamicRepeatHeight
    {
        private int nominal;
        private double average, lastAccepted;

        public double AverageValue { get { Sync(); return average; } }
        public double LastAcceptedValue { get { Sync(); return lastAccepted; } }

        public void Push(int lines, double uncertainty)
        {
            Sync();
            if (System.Math.Abs(lines - nominal) > 0.1 * nominal)
                return;
            lastAccepted = lines;
            double old = average;
            average += (lines - average) * (1 - uncertainty) / 8;
            if (average != old)
                GD.Production.RaiseAverageValue(old, average);
        }

        public void Restart() => nominal = -1;

        private void Sync()
        {
            if (nominal != GD.Production.CameraRepeatHeightCorrected_lines)
                average = lastAccepted = nominal = GD.Production.CameraRepeatHeightCorrected_lines;
        }
    }

    /// <summary>
    /// Output signals at positions on the web (in lines, compared with GD.Statistic.AcquiredLines
    /// after each stripe). A due signal switches its output on, and off again after
    /// SignalDurationTime_ms when that is above 0; a functor, if given, must agree with the
    /// current position. NotifySubscribers tells EvtInsertSignal about a new defect.
    /// </summary>
    public class nqSignalQueue
    {
        public delegate void InsertSignalHandler(long aCurrentCameraPosition, long aPosition, long aDataLine, int aRegX, int aRegY, double aRegQuality);
        public event InsertSignalHandler EvtInsertSignal;
        public long SignalDurationTime_ms;

        private readonly Action<bool> switchOutput;
        private readonly List<KeyValuePair<long, Func<long, bool>>> signals = new List<KeyValuePair<long, Func<long, bool>>>();

        public nqSignalQueue(Action<bool> switchOutput, long signalDurationTime_ms)
        {
            this.switchOutput = switchOutput;
            SignalDurationTime_ms = signalDurationTime_ms;
            GD.Production.NewMasterCameraStripeEvent += stripe => Update(GD.Statistic.AcquiredLines);
        }

        public void InsertSignal(long aCurrentCameraPosition, long aPosition, long aDataLine, int aRegX, int aRegY, double aRegQuality, Func<long, bool> aFunctor = null)
        {
            lock (signals)
                signals.Add(new KeyValuePair<long, Func<long, bool>>(aPosition, aFunctor));
        }

        public void NotifySubscribers(long aCurrentCameraPosition, long aPosition, long aDataLine, int aRegX, int aRegY, double aRegQuality)
            => EvtInsertSignal?.Invoke(aCurrentCameraPosition, aPosition, aDataLine, aRegX, aRegY, aRegQuality);

        public int Count() { lock (signals) return signals.Count; }

        public void Clear() { lock (signals) signals.Clear(); }

        public void Update(long currentPosition)
        {
            int due;
            lock (signals)
                due = signals.RemoveAll(s => s.Key <= currentPosition && (s.Value == null || s.Value(currentPosition)));
            if (due == 0)
                return;
            switchOutput(true);
            if (SignalDurationTime_ms > 0)
                Task.Delay((int)SignalDurationTime_ms).ContinueWith(t => switchOutput(false));
        }
    }

    /// <summary>
    /// Capture errors of a group of cameras, by uEye capture status.
    /// </summary>
    public class nqCameraErrorCounters
    {
        public int IS_CAP_STATUS_USB_TRANSFER_FAILED_Errors, IS_CAP_STATUS_DEV_TIMEOUT_Errors, IS_CAP_STATUS_API_NO_DEST_MEM_Errors, OtherErrors;
        public bool ErrorOccured => IS_CAP_STATUS_USB_TRANSFER_FAILED_Errors + IS_CAP_STATUS_DEV_TIMEOUT_Errors + IS_CAP_STATUS_API_NO_DEST_MEM_Errors + OtherErrors > 0;
    }

    public class nqCameraErrors
    {
        public readonly nqCameraErrorCounters StripeCameras = new nqCameraErrorCounters(), TraversingCamera = new nqCameraErrorCounters();
    }

    public static partial class GD
    {
        public static partial class Production
        {
            public static readonly nqDynamicRepeatHeight DynRepeatHeight = new nqDynamicRepeatHeight();
            public static readonly nqSignalQueue qDefects = new nqSignalQueue(on => { if (on) I2C.SetDefectIO(true); else I2C.ResetDefectIO(true); }, 500);
            /// <summary>The final stop stays on until the machine stops (threadMachineZeroSpeed resets it).</summary>
            public static readonly nqSignalQueue qFinalStop = new nqSignalQueue(on => I2C.TechnicanSetFinalStopIO(true), 0);
            public static readonly nqSignalQueue qSlowDown = new nqSignalQueue(on => I2C.SetSlowDownIO(true), 0);
            public static readonly nqCameraErrors CameraErrors = new nqCameraErrors();

            /// <summary>The repeat height is learned anew from the (new) reference on.</summary>
            public static void CreateDynRegistrationY() => DynRepeatHeight.Restart();

            /// <summary>The last good X registration refers to the old template: start at 0.</summary>
            public static void CreateDynBestMatchX() => LastGoodRegistrationX = 0;

            public static void ResetAccumulatedValues()
            {
                RegistrationXY = sRegistration.Zero;
                CreateDynRegistrationY();
                CreateDynBestMatchX();
            }
        }

        public static partial class Memory
        {
            private static ExclusiveNativeBuffer referenceImageSequence;

            /// <summary>One repeat per label on the drum, one below the other.</summary>
            public static ExclusiveNativeBuffer mReferenceImageSequence => Fit(ref referenceImageSequence, 4, TCProduction.TraversingCameraNumberOfLabelsOnDrum);
        }

        public static partial class TCProduction
        {
            /// <summary>
            /// Converts the distance between traversing camera images into encoder impulses (at
            /// most the maximum, when one is set) for the controller board.
            /// </summary>
            public static void TraversingCameraSendDistanceBetweenImages()
            {
                int impulses = (int)System.Math.Round(TraversingCameraDistanceBetweenImages_mm / SystemSettings.EncoderResolution_mm);
                TraversingCameraDistanceBetweenImages_EncoderImpulses = TraversingCameraMaxDistanceBetweenImages_EncoderImpulses > 0 ? System.Math.Min(impulses, TraversingCameraMaxDistanceBetweenImages_EncoderImpulses) : impulses;
                I2C.RefreshIO(true);
            }

            /// <summary>
            /// Sends the trigger offset in encoder impulses; while the debug tab's offset is in
            /// force (DisableSendTriggerOffsetFromSystem) that one is sent instead.
            /// </summary>
            public static void TraversingCameraSendTriggerOffsetFromSystem()
            {
                bool fromSystem = !DisableSendTriggerOffsetFromSystem;
                int pulses = fromSystem ? (int)System.Math.Round(TraversingCameraTriggerOffset_mm / SystemSettings.EncoderResolution_mm) : TraversingCameraTriggerOffsetFromDebug;
                TraversingCameraTriggerOffset_EncoderImpulses = pulses;
                I2C.RefreshIO(true);
                SystemProvider.TraversingCamera.RaiseSendTriggerOffset(fromSystem, pulses);
            }
        }
    }

    public static class nqExceptionHandler
    {
        /// <summary>Tells the operator that a thread failed.</summary>
        public static void HandleMessageWithExceptionWithID(string threadName, string customMessage, Exception ex, int threadId)
        {
            nqMessageBox.Show(string.Format("{0} ({1}, ID {2}):\r\n{3}", customMessage, threadName, threadId, ex.Message));
        }
    }

    public static partial class nqUtilities
    {
        /// <summary>
        /// Gives dst the repeat (GD.Production.CameraRepeatHeightCorrected_lines) of src at startY
        /// n times, with the extraLines of src before and after it; dst uses one repeat and width
        /// columns.
        /// </summary>
        public static void CopyBufferNTimesLength(ExclusiveNativeBuffer src, ExclusiveNativeBuffer dst, int n, int startY, int extraLines, int width)
        {
            int repeat = GD.Production.CameraRepeatHeightCorrected_lines;
            int before = System.Math.Min(startY, extraLines);
            // The last repeat with the lines after it gives dst its size.
            using (Bitmap bitmap = src.ToBitmap(false, startY - before, startY + repeat + extraLines))
                dst.FromBitmap(bitmap, (n - 1) * repeat);
            dst.CopyLines(src, 0, startY - before, 0, before);
            for (int i = 0; i < n - 1; i++)
                dst.CopyLines(src, 0, startY, before + i * repeat, repeat);
            dst.RowsInUse = repeat;
            dst.ColumnsInUse = width;
        }

        /// <summary>Appends rows lines of src from srcY on to dst at rowOffset.</summary>
        public static void AppendBuffer(ExclusiveNativeBuffer src, ExclusiveNativeBuffer dst, int srcY, int rows, int width, int rowOffset)
        {
            dst.CopyLines(src, 0, srcY, rowOffset, rows);
            dst.RowsInUse = rowOffset + rows;
            dst.ColumnsInUse = width;
        }

        /// <summary>Saves the rows firstRow (at least 0) to lastRow (all: -1) as a .bmp file.</summary>
        public static void SaveBuffer(ExclusiveNativeBuffer buffer, string directory, string fileName, int firstRow = 0, int lastRow = -1)
        {
            Directory.CreateDirectory(directory);
            using (Bitmap bitmap = buffer.ToBitmap(false, System.Math.Max(0, firstRow), lastRow))
                bitmap.Save(Path.Combine(directory, fileName), System.Drawing.Imaging.ImageFormat.Bmp);
        }

        public static void SaveRGBBuffers(ExclusiveNativeBufferGrRGBTuple channels, string directory, string redFileName, string greenFileName, string blueFileName)
        {
            SaveBuffer(channels.R, directory, redFileName);
            SaveBuffer(channels.G, directory, greenFileName);
            SaveBuffer(channels.B, directory, blueFileName);
        }

        /// <summary>Saves every channel; the pattern's {0} takes the channel name.</summary>
        public static void SaveMultichannelColorBuffers(ExclusiveNativeBufferGrRGBTuple channels, string directory, string fileNamePattern)
        {
            SaveRGBBuffers(channels, directory, string.Format(fileNamePattern, "R"), string.Format(fileNamePattern, "G"), string.Format(fileNamePattern, "B"));
            SaveBuffer(channels.Gray, directory, string.Format(fileNamePattern, "Gray"));
        }

        /// <summary>
        /// Saves the images of one inspection into a time-stamped folder below pathDebug (the
        /// registration and grid cells in its name); null images are left out.
        /// </summary>
        public static void EmergencySaveImages(bool fine, int regX, int regY, int cells, ExclusiveNativeBuffer reference, ExclusiveNativeBuffer defect,
            ExclusiveNativeBuffer live, ExclusiveNativeBufferGrRGBTuple liveAverage, ExclusiveNativeBufferGrRGBTuple min, ExclusiveNativeBufferGrRGBTuple max,
            ExclusiveNativeBuffer zones, ExclusiveNativeBuffer featureMap)
        {
            string directory = Path.Combine(nqDirectory.pathDebug, string.Format("Emergency_{0:yyyyMMdd_HHmmss_fff}_{1}_SX{2}_SY{3}_C{4}", DateTime.Now, fine ? "HR" : "LR", regX, regY, cells));
            foreach (var image in new[] { Tuple.Create("reference", reference), Tuple.Create("defect", defect), Tuple.Create("live", live), Tuple.Create("zones", zones), Tuple.Create("features", featureMap) })
                if (image.Item2 != null)
                    SaveBuffer(image.Item2, directory, image.Item1 + ".bmp");
            foreach (var channels in new[] { Tuple.Create("average", liveAverage), Tuple.Create("min", min), Tuple.Create("max", max) })
                if (channels.Item2 != null)
                    SaveMultichannelColorBuffers(channels.Item2, directory, channels.Item1 + "_{0}.bmp");
        }
    }
}
