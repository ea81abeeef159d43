using System;
using System.IO;
using uEye;

namespace TubeBase
{
    /// <summary>
    /// One uEye camera, opened by id (1-based). The driver's return codes are handed on where
    /// the callers read them.
    /// </summary>
    public partial class nqEye
    {
        public struct Resolution { public int X, Y; }

        internal readonly Camera Device;

        private nqEye(Camera device) { Device = device; }

        /// <summary>
        /// Opens the camera with cameraId; null when there is none.
        /// </summary>
        public static nqEye CreateCamera(int cameraId, bool useDeviceId, bool startLive)
        {
            Camera device = Camera.Open(cameraId);
            return device == null ? null : new nqEye(device);
        }

        public string GetSerialNumber() => Device.SerialNumber;
        public Resolution GetResolution() => new Resolution { X = Device.SensorWidth, Y = Device.SensorHeight };

        /// <summary>
        /// Loads the camera's parameter file (nqFile.DefaultCameraIniFilenamePrefix + serial
        /// number in the configuration folder) when there is one.
        /// </summary>
        public int LoadIniFile(uint cameraHandle, out uint result)
        {
            string fileName = Path.Combine(nqDirectory.pathRenlatixConfig, nqFile.DefaultCameraIniFilenamePrefix + Device.SerialNumber + ".ini");
            int error = File.Exists(fileName) ? Device.Set("ParameterFile", fileName) : Camera.IS_NO_SUCCESS;
            result = unchecked((uint)error);
            return error;
        }

        public string GetWhiteBalanceFilename(int strobeModeIndex, bool forWriting)
            => string.Format("{0}{1}_{2}.bmp", nqFile.DefaultWhiteBalanceFilenamePrefix, Device.SerialNumber, strobeModeIndex);

        public void SetTriggerTimeout(uint timeout) => Device.Set("TriggerTimeout", timeout);
        public void SetAoi(int x, int y, int width, int height) => Device.SetAoi(x, y, width, height);

        /// <summary>
        /// Allocates an image memory; the driver writes its address into the block that memory
        /// points to.
        /// </summary>
        public unsafe void AllocImageMem(int width, int height, int bitsPerPixel, ref IntPtr memory, ref int memoryId)
        {
            Device.AllocImageMem(width, height, bitsPerPixel, out IntPtr address, out memoryId);
            *(IntPtr*)memory = address;
        }

        public void SetImageMem(IntPtr memory, int memoryId) => Device.SetImageMem(memory, memoryId);
        public void FreeImageMem(IntPtr memory, int memoryId) => Device.FreeImageMem(memory, memoryId);
        public void SetHardwareGain(int master, int red, int green, int blue) => Device.Set("HardwareGain", new[] { master, red, green, blue });
        public void SetHardwareGain(int master) => SetHardwareGain(master, -1, -1, -1);
        public void SetGainBoost(bool on) => Device.Set("GainBoost", on);
        public void SetSaturation(int u, int v) => Device.Set("Saturation", new[] { u, v });
        public void SetShutterMode(uint mode) => Device.Set("ShutterMode", mode);
        public void SetExternalTrigger(int mode) => Device.Set("ExternalTrigger", mode);
        public void WriteI2C(int deviceAddress, int register, byte[] bytes) => Device.WriteI2C(deviceAddress, register, bytes);
        public int FreezeVideo(int wait10ms) => Device.FreezeVideo(wait10ms);
        public void StopLiveVideo(int wait) => Device.Set("Live", false);
        public void ExitCamera() => Device.Exit();
    }
}
