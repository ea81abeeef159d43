// Stand-in for the IDS uEye camera driver (a device, not available here): the connected cameras
// with their serial numbers, the settings they are given, the frames they deliver and the I2C
// bytes written through them to the controller board.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace uEye
{
    public class Camera
    {
        public const int IS_SUCCESS = 0, IS_NO_SUCCESS = -1;

        /// <summary>
        /// One stripe camera (id 1) and one traversing camera (id 2).
        /// </summary>
        public static readonly List<Camera> Connected = new List<Camera> { new Camera(1, "4103219876", 1024, 1024), new Camera(2, "4103219877", 1600, 1200) };

        public readonly int CameraId, SensorWidth, SensorHeight;
        public readonly string SerialNumber, SensorName = "stand-in line sensor", Date = "01.01.2020", Version = "1.0";
        public int MaxFrameRate = 100;
        public bool IsOpen { get; private set; }
        public int AoiX, AoiY, AoiWidth, AoiHeight;
        public long FramesDelivered;
        /// <summary>Failed captures by status: USB transfer failed, device timeout, no destination memory, other.</summary>
        public readonly int[] CaptureStatus = new int[4];
        /// <summary>The settings given by name (gain, gamma, trigger, mirror, ...).</summary>
        public readonly Dictionary<string, object> Parameters = new Dictionary<string, object>();
        /// <summary>The I2C writes: device address, register and bytes.</summary>
        public readonly List<Tuple<int, int, byte[]>> I2CWrites = new List<Tuple<int, int, byte[]>>();

        private readonly Dictionary<int, Tuple<IntPtr, int, int, int>> memories = new Dictionary<int, Tuple<IntPtr, int, int, int>>();
        private int activeMemoryId, lastMemoryId;

        private Camera(int cameraId, string serialNumber, int sensorWidth, int sensorHeight)
        {
            CameraId = cameraId;
            SerialNumber = serialNumber;
            SensorWidth = AoiWidth = sensorWidth;
            SensorHeight = AoiHeight = sensorHeight;
        }

        public static Camera Open(int cameraId)
        {
            Camera camera = Connected.Find(c => c.CameraId == cameraId);
            if (camera != null)
                camera.IsOpen = true;
            return camera;
        }

        public int Exit()
        {
            IsOpen = false;
            return IS_SUCCESS;
        }

        public int Set(string parameter, object value)
        {
            Parameters[parameter] = value;
            return IS_SUCCESS;
        }

        public int SetAoi(int x, int y, int width, int height)
        {
            if (width <= 0 || height <= 0 || x + width > SensorWidth || y + height > SensorHeight)
                return IS_NO_SUCCESS;
            (AoiX, AoiY, AoiWidth, AoiHeight) = (x, y, width, height);
            return IS_SUCCESS;
        }

        public int AllocImageMem(int width, int height, int bitsPerPixel, out IntPtr memory, out int memoryId)
        {
            memory = Marshal.AllocHGlobal(width * height * bitsPerPixel / 8);
            memoryId = ++lastMemoryId;
            memories[memoryId] = Tuple.Create(memory, width, height, bitsPerPixel);
            return IS_SUCCESS;
        }

        public int SetImageMem(IntPtr memory, int memoryId)
        {
            activeMemoryId = memoryId;
            return memories.ContainsKey(memoryId) ? IS_SUCCESS : IS_NO_SUCCESS;
        }

        public int FreeImageMem(IntPtr memory, int memoryId)
        {
            if (!memories.Remove(memoryId))
                return IS_NO_SUCCESS;
            Marshal.FreeHGlobal(memory);
            return IS_SUCCESS;
        }

        /// <summary>
        /// Delivers one frame of the AOI's size into the active image memory: byte i of frame n
        /// holds (n + i) & 0xFF.
        /// </summary>
        public int FreezeVideo(int wait10ms)
        {
            if (!IsOpen || !memories.TryGetValue(activeMemoryId, out var memory))
            {
                CaptureStatus[IsOpen ? 2 : 3]++;
                return IS_NO_SUCCESS;
            }
            int length = Math.Min(AoiWidth, memory.Item2) * Math.Min(AoiHeight, memory.Item3) * memory.Item4 / 8;
            byte[] frame = new byte[length];
            for (int i = 0; i < length; i++)
                frame[i] = (byte)(FramesDelivered + i);
            Marshal.Copy(frame, 0, memory.Item1, length);
            FramesDelivered++;
            return IS_SUCCESS;
        }

        public int WriteI2C(int deviceAddress, int register, byte[] bytes)
        {
            lock (I2CWrites)
                I2CWrites.Add(Tuple.Create(deviceAddress, register, (byte[])bytes.Clone()));
            return IS_SUCCESS;
        }

        /// <summary>
        /// The bytes last written to the device address, or null.
        /// </summary>
        public byte[] ReadI2C(int deviceAddress)
        {
            lock (I2CWrites)
                return I2CWrites.FindLast(w => w.Item1 == deviceAddress)?.Item3;
        }
    }

    /// <summary>
    /// The traversing camera's stepper motor: moves to a position in steps along its axis.
    /// </summary>
    public class StepperMotor
    {
        public static readonly StepperMotor Connected = new StepperMotor();
        public int FullDistanceInSteps = 40000, PositionInSteps;

        public int ReferenceRun()
        {
            PositionInSteps = 0;
            return FullDistanceInSteps;
        }

        public void MoveTo(int steps) => PositionInSteps = Math.Max(0, Math.Min(FullDistanceInSteps, steps));
    }
}
