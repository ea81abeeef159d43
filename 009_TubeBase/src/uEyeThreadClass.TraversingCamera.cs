using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Native;
using nqSyncLed = TubeBase.nqSystemSettingTraversingCamera.nqSyncLed;

namespace TubeBase
{
    public partial class nqSystemProvider
    {
        public partial class nqTraversingCameraEvents
        {
            internal void RaiseImageStabilizationRegistrationYChanged() => ImageStabilizationRegistrationYChanged?.Invoke();
            internal void RaiseImageStabilizationRegistrationQualityChanged() => ImageStabilizationRegistrationQualityChanged?.Invoke();
            internal void RaiseSyncLedsCalibrationCompleteEvent() => SyncLedsCalibrationCompleteEvent?.Invoke();
            internal void RaiseSyncLedsStateChanged() => SyncLedsStateChanged?.Invoke();
            internal void RaiseDifferenceBetweenRealAndDesiredTriggerPositionChanged(double difference_mm) => DifferenceBetweenRealAndDesiredTriggerPositionChanged?.Invoke(difference_mm);
        }
    }

    /// <summary>
    /// The traversing camera's image stabilisation and its sync LEDs, which the master stripe
    /// camera sees.
    /// </summary>
    public partial class uEyeThreadClass
    {
        /// <summary>
        /// Finds the patch of reference centred at x, y in image within radius lines either way;
        /// returns the quality, and in registrationY how many lines further the patch lies in image.
        /// </summary>
        public delegate double TraversingCameraImageRegistration(ExclusiveNativeBuffer reference, ExclusiveNativeBuffer image, int x, int y, int radius, out int registrationY);

        /// <summary>
        /// The registration of TubeAlgorithms (which references TubeBase), handed in by TubeScan.
        /// </summary>
        public TraversingCameraImageRegistration RegisterTraversingCameraImage;

        private int syncLedsCalibrationStep;
        private IntPtr syncLedsOffStripe;

        /// <summary>
        /// With image stabilisation on, registers image in Y against the reference (around the
        /// middle of the stabilisation columns, an eighth of the image height either way) and
        /// reports the shift and its quality. Returns the shift, int.MinValue for none.
        /// </summary>
        private int StabilizeTraversingCameraImage(ExclusiveNativeBuffer image)
        {
            if (!GD.TCProduction.TraversingCameraImageStabilizationEnabled || RegisterTraversingCameraImage == null)
                return int.MinValue;
            var stabilization = GD.SystemSettings.TraversingCameraConfiguration.CameraImage.Stabilization;
            double quality = RegisterTraversingCameraImage(GD.Memory.TraversingCameraReferenceImage, image, (int)(stabilization.FirstColumn + stabilization.NumberOfColumns / 2), image.Height / 2, image.Height / 8, out int registrationY);
            if (GD.TCProduction.TraversingCameraImageStabilizationRegistrationY != registrationY)
            {
                GD.TCProduction.TraversingCameraImageStabilizationRegistrationY = registrationY;
                GD.SystemProvider.TraversingCamera.RaiseImageStabilizationRegistrationYChanged();
            }
            if (GD.TCProduction.TraversingCameraImageStabilizationRegistrationQuality != quality)
            {
                GD.TCProduction.TraversingCameraImageStabilizationRegistrationQuality = quality;
                GD.SystemProvider.TraversingCamera.RaiseImageStabilizationRegistrationQualityChanged();
            }
            return registrationY;
        }

        /// <summary>
        /// The sync LEDs in a master camera stripe. Asked for with TakeTraversingCameraSyncLedsOffImage,
        /// the LEDs are switched off for the next stripe and on for the one after, and these two
        /// calibrate them. Each stripe gives the LEDs' state (bit n: LED n brighter than its
        /// threshold); LEDs lighting up tell the traversing camera's trigger.
        /// </summary>
        private void ProcessSyncLeds(IntPtr stripe, int width, int lines)
        {
            if (syncLedsCalibrationStep == 0 && GD.TCProduction.TakeTraversingCameraSyncLedsOffImage)
            {
                GD.TCProduction.TakeTraversingCameraSyncLedsOffImage = false;
                GD.TCProduction.TraversingCameraSyncLedsOnInTestMode = false;
                GD.TCProduction.TraversingCameraSendSpecialModes();
                syncLedsCalibrationStep = 1;
            }
            else if (syncLedsCalibrationStep == 1)
            {
                syncLedsOffStripe = Marshal.AllocHGlobal(width * lines * 4);
                CopyBytes(stripe, syncLedsOffStripe, width * lines * 4);
                GD.TCProduction.TraversingCameraSyncLedsOnInTestMode = true;
                GD.TCProduction.TraversingCameraSendSpecialModes();
                syncLedsCalibrationStep = 2;
            }
            else if (syncLedsCalibrationStep == 2)
            {
                CalibrateSyncLeds(syncLedsOffStripe, stripe, width, lines);
                Marshal.FreeHGlobal(syncLedsOffStripe);
                syncLedsCalibrationStep = 0;
                GD.SystemProvider.TraversingCamera.RaiseSyncLedsCalibrationCompleteEvent();
            }
            var leds = GD.SystemSettings.TraversingCameraConfiguration.SyncLeds;
            nqSyncLed[] led = { leds.Led0, leds.Led1, leds.Led2, leds.Led3 };
            int offset = lines / 2 - GD.Production.MasterCameraStripeOffset, state = 0;
            for (int n = 0; n < led.Length; n++)
                if (Gray(stripe, width, lines, led[n].X, led[n].Y + offset) > led[n].BrightnessThreshold)
                    state |= 1 << n;
            if (state == GD.TCProduction.TraversingCameraSyncLedsState)
                return;
            bool triggered = GD.TCProduction.TraversingCameraSyncLedsState == 0;
            GD.TCProduction.TraversingCameraSyncLedsState = state;
            GD.SystemProvider.TraversingCamera.RaiseSyncLedsStateChanged();
            if (triggered)
                ReportTriggerDifference(GD.Statistic.AcquiredLines);
        }

        /// <summary>
        /// Finds the four sync LEDs in the search band: the runs of columns where a line is brighter
        /// by more than LedsSearchBrightnessThreshold with the LEDs on than off, from left to right
        /// Led3 to Led0, each at the middle of its run and its brightest line (stored relative to
        /// the stripe's middle line on the sensor). With TraversingCameraSyncLedsRefreshThresholdsOnly
        /// the positions stay. Each LED's brightness off and on gives its MaxOff- and MinOnBrightness.
        /// </summary>
        private static void CalibrateSyncLeds(IntPtr off, IntPtr on, int width, int lines)
        {
            var leds = GD.SystemSettings.TraversingCameraConfiguration.SyncLeds;
            nqSyncLed[] fromLeft = { leds.Led3, leds.Led2, leds.Led1, leds.Led0 };
            int offset = lines / 2 - GD.Production.MasterCameraStripeOffset;
            Func<int, int, int> difference = (x, y) => Gray(on, width, lines, x, y) - Gray(off, width, lines, x, y);
            Func<int, int> brightestLine = x => Enumerable.Range(0, lines).OrderByDescending(y => difference(x, y)).First();
            if (!GD.TCProduction.TraversingCameraSyncLedsRefreshThresholdsOnly)
            {
                var runs = new List<int[]>();
                for (int x = Math.Max(0, leds.SearchStart); x < Math.Min(width, leds.SearchEnd); x++)
                    if (difference(x, brightestLine(x)) > leds.LedsSearchBrightnessThreshold)
                    {
                        if (runs.Count > 0 && runs[runs.Count - 1][1] == x - 1)
                            runs[runs.Count - 1][1] = x;
                        else
                            runs.Add(new[] { x, x });
                    }
                leds.PositionsValid = runs.Count == fromLeft.Length;
                if (!leds.PositionsValid)
                    return;
                for (int n = 0; n < runs.Count; n++)
                {
                    fromLeft[n].X = (runs[n][0] + runs[n][1]) / 2;
                    fromLeft[n].Y = brightestLine(fromLeft[n].X) - offset;
                }
                leds.LedAverageWidth_mm = runs.Average(r => r[1] - r[0] + 1) * GD.Settings.CameraResolution_mm;
            }
            foreach (nqSyncLed led in fromLeft)
            {
                led.MaxOffBrightness = (byte)Gray(off, width, lines, led.X, led.Y + offset);
                led.MinOnBrightness = (byte)Gray(on, width, lines, led.X, led.Y + offset);
            }
        }

        /// <summary>
        /// The traversing camera was triggered at line (of the stripe cameras). It was to be
        /// triggered at the middle of the selected label of the reference sequence (from the
        /// reference's line on, one average repeat per label) moved by the camera's centre position
        /// less its offset to the stripe cameras; the difference, within half a sequence either
        /// way, is reported in mm.
        /// </summary>
        private static void ReportTriggerDifference(long line)
        {
            double repeat = GD.Production.DynRepeatHeight.AverageValue, sequence = repeat * GD.TCProduction.TraversingCameraNumberOfLabelsOnDrum;
            if (sequence <= 0)
                return;
            double desired = GD.Production.LineNumberOfReferenceImage + (GD.TCProduction.TraversingCameraSelectedIndexInReferenceImageSequence + 0.5) * repeat
                + (GD.Settings.TraversingCameraCenterPositionY_mm - GD.SystemSettings.TraversingCameraConfiguration.CameraPosition.OffsetY_mm) / GD.Settings.CameraResolution_mm;
            double lines = ((line - desired) % sequence + 1.5 * sequence) % sequence - sequence / 2;
            GD.TCProduction.TraversingCameraDifferenceBetweenRealAndDesiredTriggerPosition_mm = lines * GD.Settings.CameraResolution_mm;
            GD.SystemProvider.TraversingCamera.RaiseDifferenceBetweenRealAndDesiredTriggerPositionChanged(GD.TCProduction.TraversingCameraDifferenceBetweenRealAndDesiredTriggerPosition_mm);
        }

        /// <summary>
        /// The grey value of the Bgr32 pixel x, y of a stripe; outside it the nearest edge pixel.
        /// </summary>
        private static int Gray(IntPtr stripe, int width, int lines, int x, int y)
        {
            int pixel = Marshal.ReadInt32(stripe, 4 * (Math.Max(0, Math.Min(lines - 1, y)) * width + Math.Max(0, Math.Min(width - 1, x))));
            return ((pixel & 0xFF) + (pixel >> 8 & 0xFF) + (pixel >> 16 & 0xFF)) / 3;
        }
    }
}
