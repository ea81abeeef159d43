using System;
using uEye;

namespace TubeBase
{
    public partial class uEyeThreadClass
    {
        public enum State { Active, Paused, Running, eLive, eFreeze, eStopRequest }

        /// <summary>
        /// Restores the factory configuration of the running camera thread's cameras.
        /// </summary>
        public static void FactoryDefaultConfiguration()
        {
            GD.Vision.ClearCameraParameters();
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
