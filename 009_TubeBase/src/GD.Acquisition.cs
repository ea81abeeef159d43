using System;
using System.Threading;
using Native;

namespace TubeBase
{
    public static partial class GD
    {
        /// <summary>
        /// Registers the camera thread object as the vision system.
        /// </summary>
        public static void SetThreadClassObject(uEyeThreadClass threadClassObject) => Vision = threadClassObject;

        public static partial class Memory
        {
            /// <summary>The stripes of all cameras, written by the camera thread.</summary>
            public static StripedBitmapRingBuffer StripedBitmapRingBuffer;
            /// <summary>The traversing camera's last images, each guarded by its lock.</summary>
            public static ExclusiveNativeBuffer[] TraversingCameraImages;
            public static ReaderWriterLockSlim[] TraversingCameraImageReaderWriterLockSlims;
            public static ExclusiveNativeBuffer TraversingCameraReferenceImage;
        }

        public static partial class Production
        {
            public static void RaiseNewMasterCameraStripe(IntPtr stripe) => NewMasterCameraStripeEvent?.Invoke(stripe);
        }
    }

    public partial class nqStatistic
    {
        private readonly StatisticEntry storeStripe = new StatisticEntry(), lineLag = new StatisticEntry();

        public void RegisterStoreStripeTime(long ticks) => Register(storeStripe, ticks, NewStoreStripeStatisticEvent);
        public void RegisterLineLag() => Register(lineLag, LineLag, NewLineLagStatisticEvent);

        /// <summary>
        /// Reports the backlog of acquired but unprocessed lines against the ring buffer of
        /// ringLines lines while it is negative or at least half of the ring (the warning level;
        /// critical and logged from three quarters on), and while the status LED is not green
        /// (GD.Production.LEDSet). A backlog back below the warning level resets that LED.
        /// </summary>
        private void CheckDataOverrun(long ringLines)
        {
            long lag = LineLag, warn = ringLines / 2, critical = ringLines * 3 / 4;
            if (lag < 0 || lag >= warn || GD.Production.LEDSet)
                NewDataOverrunEvent?.Invoke(AcquiredLines, ProcessedLines, warn, critical, critical);
            if (GD.Production.LEDSet && lag >= 0 && lag < warn)
                ResetStatusLedEvent?.Invoke();
        }
    }
}
