namespace TubeBase
{
    public static partial class I2C
    {
        public static bool InspectionActiveIO;

        public static void SetInspectionActiveIO(bool now) { InspectionActiveIO = true; RefreshIO(now); }
        public static void ResetInspectionActiveIO(bool now) { InspectionActiveIO = false; RefreshIO(now); }
        public static void ResetSlowDownIO(bool now) { SlowDownIO = false; RefreshIO(now); }

        private static uEyeThreadClass threadClassObject;

        /// <summary>
        /// The camera thread object whose master camera writes the board.
        /// </summary>
        public static uEyeThreadClass uEyeThreadClassObject
        {
            get => threadClassObject;
            set
            {
                if (threadClassObject != null)
                    IORefreshRequested -= threadClassObject.SendIOState;
                threadClassObject = value;
                if (value != null)
                    IORefreshRequested += value.SendIOState;
            }
        }

        /// <summary>
        /// The board's bytes: the encoder pulses per stripe, then flash duration (bits 7-6),
        /// inspection active (bit 4), encoder direction (bit 3), final stop (bit 2), slow-down
        /// (bit 1) and defect (bit 0); then the traversing camera's sync LEDs (bit 0 on in test mode,
        /// bit 1 live), its distance between images and its trigger offset in encoder impulses
        /// (16 bits each, low byte first).
        /// </summary>
        public static byte[] OutputBytes()
        {
            byte mode = (byte)(FlashDurationIndex << 6);
            if (InspectionActiveIO) mode |= 0x10;
            if (EncoderDirectionInverted) mode |= 0x08;
            if (FinalStopIO) mode |= 0x04;
            if (SlowDownIO) mode |= 0x02;
            if (DefectIO) mode |= 0x01;
            byte syncLeds = (byte)((GD.TCProduction.TraversingCameraSyncLedsOnInTestMode ? 1 : 0) | (GD.TCProduction.TraversingCameraSyncLedsLive ? 2 : 0));
            int distance = GD.TCProduction.TraversingCameraDistanceBetweenImages_EncoderImpulses, offset = GD.TCProduction.TraversingCameraTriggerOffset_EncoderImpulses;
            return new byte[] { (byte)System.Math.Round(GD.Production.EncoderStripeHeightCorrected_pulses), mode, syncLeds,
                (byte)distance, (byte)(distance >> 8), (byte)offset, (byte)(offset >> 8) };
        }
    }
}
