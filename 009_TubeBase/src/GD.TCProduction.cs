namespace TubeBase
{
    /// <summary>
    /// Which registration image the traversing camera window shows.
    /// </summary>
    public class tsTCProductionData
    {
        public enum VisibleRegistrationImage { Live, Ref }
    }

    public enum TraversingCameraProduction { TraversingCameraIdle, TOP_ExtendedDepthOfField_SnapShot, BOTTOM_ExtendedDepthOfField_SnapShot }

    public static partial class GD
    {
        /// <summary>
        /// Run-time state of the traversing camera; not stored.
        /// </summary>
        public static partial class TCProduction
        {
            public static tsTCProductionData.VisibleRegistrationImage ActiveVisibleRegistrationImage;
            public static TraversingCameraProduction TakingPhase;
            public static bool DisableSendTriggerOffsetFromSystem, SoftwareTriggerForTraversingCameraEnabled, TakeTraversingCameraReferenceImage, TakeTraversingCameraSyncLedsOffImage;
            public static bool IsPositionBehind2, IsTakingImageSequence, OnTake4Mosaik, OnTakeImageSequence, TraversingCameraImageStabilizationEnabled;
            public static bool TraversingCameraSyncLedsLive, TraversingCameraSyncLedsOnInTestMode, TraversingCameraSyncLedsRefreshThresholdsOnly;
            public static int GlobalRox2Start, GlobalRox2End, Position2CounterUpDown, TraversingCameraSyncLedsState;
            public static double IpS, NumberOfImagesSinceLastReference, TraversingCameraImageStabilizationRegistrationQuality, TraversingCameraImageStabilizationRegistrationY;
            public static int TraversingCameraImageWidth, TraversingCameraImageHeight, TraversingCameraNumberOfLabelsOnDrum = 1, TraversingCameraNumberOfReferenceImagesTakenSinceLastProgramReset, TraversingCameraSelectedIndexInReferenceImageSequence;
            public static int TraversingCameraDistanceBetweenImages_EncoderImpulses, TraversingCameraMaxDistanceBetweenImages_EncoderImpulses, TraversingCameraTriggerOffset_EncoderImpulses;
            public static double TraversingCameraDistanceBetweenImages_mm, TraversingCameraMaxDistanceBetweenImages_mm, TraversingCameraDifferenceBetweenRealAndDesiredTriggerPosition_mm, TraversingCameraLabelRepeatHeight_mm, TraversingCameraTriggerOffset_mm;
        }
    }
}
