using System;
using uEye;

namespace TubeBase
{
    /// <summary>
    /// The camera thread's operations that the settings window calls. The camera thread
    /// (uEyeThreadClass, written with the acquisition) provides them; GD.Vision stays null while
    /// no camera thread runs.
    /// </summary>
    public interface nqIVision
    {
        bool IsSCRunning { get; }
        bool IsTCRunning { get; }
        nqITraversingCamera TraversingCamera { get; }
        nqITraversingCameraStepperMotor TraversingCameraStepperMotor { get; }
        bool IsOpen(int cameraId);
        SENSORINFO GetSensorInfo(int cameraId);
        CAMINFO GetCameraInfo(int cameraId);
        void ChangeStateSync(uEyeThreadClass.State state);
        void ChangeTraversingCameraStateSync(uEyeThreadClass.State state);
        void FactoryDefaultConfiguration();
        void InitStripeAOIs();
        void SetPhysicalStripeHeight();
        void SetGamma(int cameraId, int value);
        void SetMasterGain(int cameraId, int gain);
        void SetGainBoost(int cameraId, bool on);
        void SetColorSaturation(int cameraId, int u, int v);
        void SetTriggerDelayForStripeCameras(int us);
        void SetTriggerForStripeCameras();
        void SetTriggerForTraversingCameras();
        void SetLeftRightMirrorForStripeCameras(bool on);
        void SetLeftRightMirrorForTraversingCameras(bool on);
        void SetUpDownMirrorForStripeCameras(bool on);
        void SetUpDownMirrorForTraversingCameras(bool on);
        void CalculateSkewCorr();
        void CalculateColorCorr();
        void SetCurrentColorConverterForStripeCameras(nqBayerFilter bayerFilter);
        void SetCurrentColorConverterForTraversingCamera(nqBayerFilter bayerFilter);
        void SetCurrentEdgeEnhancementForTraversingCamera(nqEdgeEnhancement edgeEnhancement);
        void SetShutterModeForStripeCameras(nqStrobeMode strobeMode);
    }

    public interface nqITraversingCamera
    {
        void SetSaturation(int u, int v);
    }

    public interface nqITraversingCameraStepperMotor
    {
        double ResolutionInMM { get; set; }
        int FullDistanceInSteps { get; }
        void Calibrate();
    }

    public partial class uEyeThreadClass
    {
        public enum State { Active, Paused, Running, eLive, eFreeze, eStopRequest }

        /// <summary>
        /// Restores the factory configuration of the running camera thread's cameras.
        /// </summary>
        public static void FactoryDefaultConfiguration()
        {
            ((nqIVision)GD.Vision).FactoryDefaultConfiguration();
        }
    }

    public partial class nqEye
    {
        public static string GetDLLVersion()
        {
            return uEyeDriver.GetDLLVersion();
        }

        public static int GetNumberOfCameras(out int count)
        {
            return uEyeDriver.GetNumberOfCameras(out count);
        }
    }

    /// <summary>
    /// The controller board's output lines. Their state is kept here and handed on with
    /// IORefreshRequested, to which the camera thread that writes the board subscribes.
    /// </summary>
    public static partial class I2C
    {
        public static bool DefectIO, FinalStopIO, SlowDownIO, EncoderDirectionInverted;
        public static int FlashDurationIndex;

        public static event Action IORefreshRequested;

        public static void RefreshIO(bool now) { if (now) IORefreshRequested?.Invoke(); }
        public static void SetDefectIO(bool now) { DefectIO = true; RefreshIO(now); }
        public static void ResetDefectIO(bool now) { DefectIO = false; RefreshIO(now); }
        public static void TechnicanSetFinalStopIO(bool now) { FinalStopIO = true; RefreshIO(now); }
        public static void ResetFinalStopIO(bool now) { FinalStopIO = false; RefreshIO(now); }
        public static void SetSlowDownIO(bool now) { SlowDownIO = true; RefreshIO(now); }
        public static void TechnicanResetSlowDownIO(bool now) { SlowDownIO = false; RefreshIO(now); }
        public static void SelectFlashDuration(int index) { FlashDurationIndex = index; RefreshIO(true); }
        public static void SelectEncoderDirection(bool inverted) { EncoderDirectionInverted = inverted; RefreshIO(true); }
    }

    public static partial class GD
    {
        public static uEyeThreadClass Vision;

        public static partial class TCProduction
        {
            /// <summary>
            /// Sends the sync-LED modes to the controller board (I2C.OutputBytes).
            /// </summary>
            public static void TraversingCameraSendSpecialModes() { I2C.RefreshIO(true); }

            /// <summary>
            /// The trigger offset set on the debug tab; the camera thread sends it in place of the
            /// system's while DisableSendTriggerOffsetFromSystem is set.
            /// </summary>
            public static int TraversingCameraTriggerOffsetFromDebug;

            public static void TraversingCameraSendTriggerOffsetFromDebug(int offset, bool fromDebug)
            {
                TraversingCameraTriggerOffsetFromDebug = offset;
                DisableSendTriggerOffsetFromSystem = fromDebug;
            }
        }
    }
}
