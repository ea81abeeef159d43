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
            public static bool TraversingCameraImageStabilizationEnabled { get => traversingCameraImageStabilizationEnabled; set { if (traversingCameraImageStabilizationEnabled != value) { traversingCameraImageStabilizationEnabled = value; SystemProvider.TraversingCamera.RaiseImageStabilizationEnabledChanged(); } } }
            public static bool TraversingCameraSyncLedsRefreshThresholdsOnly { get => traversingCameraSyncLedsRefreshThresholdsOnly; set { if (traversingCameraSyncLedsRefreshThresholdsOnly != value) { traversingCameraSyncLedsRefreshThresholdsOnly = value; SystemProvider.TraversingCamera.RaiseSyncLedsRefreshThresholdsOnlyChanged(); } } }
            public static int TraversingCameraNumberOfReferenceImagesTakenSinceLastProgramReset { get => traversingCameraNumberOfReferenceImagesTakenSinceLastProgramReset; set { if (traversingCameraNumberOfReferenceImagesTakenSinceLastProgramReset != value) { traversingCameraNumberOfReferenceImagesTakenSinceLastProgramReset = value; SystemProvider.TraversingCamera.RaiseNumberOfReferenceImagesTakenSinceLastProgramResetChanged(); } } }
            public static int TraversingCameraSyncLedsState;
            public static double IpS, NumberOfImagesSinceLastReference, TraversingCameraImageStabilizationRegistrationQuality, TraversingCameraImageStabilizationRegistrationY;
            public static int TraversingCameraImageWidth, TraversingCameraImageHeight, TraversingCameraNumberOfLabelsOnDrum = 1, TraversingCameraSelectedIndexInReferenceImageSequence;
            public static int TraversingCameraDistanceBetweenImages_EncoderImpulses, TraversingCameraMaxDistanceBetweenImages_EncoderImpulses, TraversingCameraTriggerOffset_EncoderImpulses;
            public static double TraversingCameraDistanceBetweenImages_mm, TraversingCameraMaxDistanceBetweenImages_mm, TraversingCameraDifferenceBetweenRealAndDesiredTriggerPosition_mm, TraversingCameraLabelRepeatHeight_mm, TraversingCameraTriggerOffset_mm;
        }
    }
}
