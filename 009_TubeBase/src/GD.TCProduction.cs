/*
 * Keeps the traversing camera's run-time state as static fields and properties of GD.TCProduction.
 * Three properties compare the new value before storing it and, on a real change, call a raise
 * method on GD.SystemProvider.TraversingCamera; the plain fields notify no one. The number of
 * labels on the drum divides the distance between images by the repeat height, rounds, and keeps
 * at least 1. For example, 1000 mm over 300 mm gives 3, while 100 mm over 300 mm rounds to 0 and
 * becomes 1.
 */
namespace TubeBase
{
    /// <summary>
    /// Which registration image the traversing camera window shows.
    /// </summary>
    public class tsTCProductionData
    {
        public enum VisibleRegistrationImage { Live, Ref }
    }

    public static partial class GD
    {
        /// <summary>
        /// Run-time state of the traversing camera; not stored.
        /// </summary>
        public static partial class TCProduction
        {
            public static tsTCProductionData.VisibleRegistrationImage ActiveVisibleRegistrationImage;
            public static bool DisableSendTriggerOffsetFromSystem, SoftwareTriggerForTraversingCameraEnabled, TakeTraversingCameraReferenceImage, TakeTraversingCameraSyncLedsOffImage;
            public static bool TraversingCameraSyncLedsLive, TraversingCameraSyncLedsOnInTestMode;
            private static bool traversingCameraImageStabilizationEnabled, traversingCameraSyncLedsRefreshThresholdsOnly;
            private static int traversingCameraNumberOfReferenceImagesTakenSinceLastProgramReset;
            /// <summary>
            /// Setting the same value again raises nothing, so subscribers react only to real
            /// changes.
            /// </summary>
            public static bool TraversingCameraImageStabilizationEnabled { get => traversingCameraImageStabilizationEnabled; set { if (traversingCameraImageStabilizationEnabled != value) { traversingCameraImageStabilizationEnabled = value; SystemProvider.TraversingCamera.RaiseImageStabilizationEnabledChanged(); } } }
            public static bool TraversingCameraSyncLedsRefreshThresholdsOnly { get => traversingCameraSyncLedsRefreshThresholdsOnly; set { if (traversingCameraSyncLedsRefreshThresholdsOnly != value) { traversingCameraSyncLedsRefreshThresholdsOnly = value; SystemProvider.TraversingCamera.RaiseSyncLedsRefreshThresholdsOnlyChanged(); } } }
            public static int TraversingCameraNumberOfReferenceImagesTakenSinceLastProgramReset { get => traversingCameraNumberOfReferenceImagesTakenSinceLastProgramReset; set { if (traversingCameraNumberOfReferenceImagesTakenSinceLastProgramReset != value) { traversingCameraNumberOfReferenceImagesTakenSinceLastProgramReset = value; SystemProvider.TraversingCamera.RaiseNumberOfReferenceImagesTakenSinceLastProgramResetChanged(); } } }
            /// <summary>
            /// These fields are written and read directly and raise no change event, unlike the
            /// three properties above.
            /// </summary>
            public static int TraversingCameraSyncLedsState;
            public static double IpS, NumberOfImagesSinceLastReference, TraversingCameraImageStabilizationRegistrationQuality, TraversingCameraImageStabilizationRegistrationY;
            public static int TraversingCameraImageWidth, TraversingCameraImageHeight, TraversingCameraSelectedIndexInReferenceImageSequence;
            /// <summary>
            /// Distances are kept both in encoder impulses and in millimetres as separate fields,
            /// and nothing here keeps the two in step, so whoever sets one must set the other.
            /// </summary>
            public static int TraversingCameraDistanceBetweenImages_EncoderImpulses, TraversingCameraTriggerOffset_EncoderImpulses;
            public static double TraversingCameraDistanceBetweenImages_mm, TraversingCameraDifferenceBetweenRealAndDesiredTriggerPosition_mm, TraversingCameraLabelRepeatHeight_mm, TraversingCameraTriggerOffset_mm;
            /// <summary>The controller board takes the distance between images in 16 bits (I2C.OutputBytes).</summary>
            public const int TraversingCameraMaxDistanceBetweenImages_EncoderImpulses = ushort.MaxValue;
            /// <summary>
            /// 65535 impulses times the encoder resolution; with the default of 0.1 mm this gives
            /// 6553.5 mm.
            /// </summary>
            public static double TraversingCameraMaxDistanceBetweenImages_mm => TraversingCameraMaxDistanceBetweenImages_EncoderImpulses * SystemSettings.EncoderResolution_mm;
            /// <summary>The labels (repeats) within one distance between images; at least 1.</summary>
            public static int TraversingCameraNumberOfLabelsOnDrum => System.Math.Max(1, (int)System.Math.Round(TraversingCameraDistanceBetweenImages_mm / Settings.PhysicalRepeatHeight_mm));
        }
    }
}
