/*
 * Shows live frames from the traversing camera in a WPF window placed at the top of a chosen
 * screen. The constructor fixes the image geometry from GD.TCProduction, creates a Bgr32
 * WriteableBitmap of that size, subscribes to GD.Vision's new-image event and starts the camera;
 * closing the window unsubscribes. Each event is throttled to the configured maximum frame rate
 * and marshalled to the UI thread. There the shared image buffer is copied into the bitmap under
 * its reader lock, an image counter is drawn on it, and the Image element is resized and shifted
 * to show the zoomed area.
 */
namespace TubeScan
{
    using System;
    using System.Windows;
    using System.Windows.Media.Imaging;
    using TubeBase;

    /// <summary>
    /// ToString returns Name, so controls that show items by their string form display the name; Id
    /// does not appear in that text.
    /// </summary>
    public class NameId
    {
        public string Name;
        public string Id;
        public override string ToString()
        {
            return Name;
        }
    }
    /// <summary>
    /// Interaction logic for TraversingCameraWindowWPF.xaml
    /// </summary>
    public partial class TraversingCameraWindowWPF : Window
    {
        public double LeftOffset { get; private set; }
        readonly int imageWidth;
        readonly int imageHeight;
        readonly int imageStride;
        readonly int imageSize;
        readonly Int32Rect sourceRect;
        WriteableBitmap writeableBitmap;
        /// <summary>
        /// The glyph set holds space, sign, separator and digit characters, which covers the
        /// counter text drawn on each frame.
        /// </summary>
        readonly CharBitmaps cb = new CharBitmaps(" +-.,0123456789", "Arial", 36, System.Drawing.FontStyle.Bold);
        /// <summary>
        /// Starts at DateTime's default value, so the first frame always passes the frame-rate
        /// check.
        /// </summary>
        DateTime lastDisplayUtcTime;
        int numberOfRegistrationQualityFails;

        public TraversingCameraWindowWPF()
        {
            InitializeComponent();
            // A negative virtual-screen left means a monitor lies left of the primary one, and the
            // window goes there. Otherwise a virtual screen wider than the primary places the
            // window just right of it, at 1920 with two 1920-pixel monitors. With one screen it
            // stays at 0.
            if (SystemParameters.VirtualScreenLeft < 0)
                LeftOffset = SystemParameters.VirtualScreenLeft;
            else if (SystemParameters.VirtualScreenWidth > SystemParameters.PrimaryScreenWidth)
                LeftOffset = SystemParameters.PrimaryScreenWidth;
            else
                LeftOffset = 0;
            Left = LeftOffset;
            Top = 0;
            // In GUI simulation the size is forced to 1600 by 1200 before it is read below, so
            // every size derives from those values.
            if (GD.Production.TcGuiSimulation) //Synthetische Bilder erzeugen?
            {
                GD.TCProduction.TraversingCameraImageWidth = 1600;
                GD.TCProduction.TraversingCameraImageHeight = 1200;
                GD.Vision.SetStepperMotorSimulation();
            }
            imageWidth = GD.TCProduction.TraversingCameraImageWidth;
            imageHeight = GD.TCProduction.TraversingCameraImageHeight;
            // Bgr32 uses 4 bytes per pixel, so at 1600 by 1200 the stride is 6400 bytes and
            // imageSize is 7,680,000 bytes, the amount WritePixels copies per frame.
            imageStride = imageWidth * 4;
            imageSize = imageStride * imageHeight;
            sourceRect = new Int32Rect(0, 0, GD.TCProduction.TraversingCameraImageWidth, GD.TCProduction.TraversingCameraImageHeight);
            writeableBitmap = new WriteableBitmap(
                GD.TCProduction.TraversingCameraImageWidth,
                GD.TCProduction.TraversingCameraImageHeight,
                (double)GD.Production.SystemParametersDpiX,
                (double)GD.Production.SystemParametersDpiY,
                System.Windows.Media.PixelFormats.Bgr32,
                null);
            // Subscribing before the camera is switched to Running means no event raised after the
            // switch is missed by this window.
            GD.Vision.TraversingCameraNewImageEvent += new uEyeThreadClass.NewTraversingCameraImageEventHandler(GD_Vision_NewTraversingCameraImageEvent);
            GD.Vision.ChangeTraversingCameraStateSync(uEyeThreadClass.State.Running);
            TraversingCameraImage.Source = writeableBitmap;
        }

        void traversingCameraWindowWPF_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A new delegate for the same method and instance compares equal to the subscribed
            // one, so this removes it.
            GD.Vision.TraversingCameraNewImageEvent -= new uEyeThreadClass.NewTraversingCameraImageEventHandler(GD_Vision_NewTraversingCameraImageEvent);
        }

        private void GD_Vision_NewTraversingCameraImageEvent(int newTraversingCameraImageIndex, int registrationY)
        {
            DateTime now = DateTime.UtcNow;
            // frametime is the minimum gap between shown frames; MaxFps 25 gives 0.04 s, and
            // events arriving sooner are dropped, not queued. The timestamp is stored only after
            // the display call returns.
            var frametime = 1.0 / GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.MaxFps;
            if ((now - lastDisplayUtcTime).TotalSeconds >= frametime)
            {
                // int.MinValue is treated as no registration offset.
                if (registrationY == int.MinValue)
                    registrationY = 0;
                ShowTraversingCameraImage(newTraversingCameraImageIndex, registrationY);
                lastDisplayUtcTime = now;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowTraversingCameraImage(int newTraversingCameraImageIndex, int registrationY)
        {
            // Off the UI thread, the method re-enters itself through Dispatcher.Invoke, which
            // blocks the calling thread until the frame has been shown.
            if (this.Dispatcher.CheckAccess())
            {
                // A zero timeout never waits. If the buffer is held for writing, this frame is
                // skipped and a trace warning is logged.
                if (GD.Memory.TraversingCameraImageReaderWriterLockSlims[newTraversingCameraImageIndex].TryEnterReadLock(0))
                {
                    int imageX = writeableBitmap.PixelWidth;
                    int imageY = writeableBitmap.PixelHeight;
                    // Example: width 1600, AoiZoom 1.5, ActualWidth 1200 and ZoomCenterX 0.5 give
                    // zoomWidth 2400 and marginX -600, which shifts the image left to show its
                    // middle. marginY also subtracts registrationY times the zoom, so a
                    // registrationY of 20 moves the image up another 30.
                    int zoomWidth = (int)(imageX * GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.AoiZoom);
                    int zoomHeight = (int)(imageY * GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.AoiZoom);
                    var displayY = registrationY * GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.AoiZoom;
                    var marginX = -GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ZoomCenterX * (zoomWidth - this.ActualWidth);
                    var marginY = -GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ZoomCenterY * (zoomHeight - this.ActualHeight) - displayY;
                    try
                    {
                        GD.Memory.TraversingCameraImages[newTraversingCameraImageIndex].Lock();
                        IntPtr nativeImageReference = GD.Memory.TraversingCameraImages[newTraversingCameraImageIndex].MemoryPtr;
                        // Copies the whole frame and overwrites the previous counter text, so the
                        // number is redrawn on every frame.
                        writeableBitmap.WritePixels(sourceRect, nativeImageReference, imageSize, imageStride);
                        var displayHeightDiff = -GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ZoomCenterY * (zoomHeight - this.ActualHeight);
                        // The counter position is at least 2 and at most half the bitmap size on
                        // each axis. A marginX of -600 puts it at x 600; a positive margin gives
                        // 2.
                        var numberOffsetX = Math.Max(-(int)marginX, 2);
                        var numberOffsetY = Math.Max(-(int)displayHeightDiff, 2);
                        if (numberOffsetX > writeableBitmap.PixelWidth / 2)
                            numberOffsetX = writeableBitmap.PixelWidth / 2;
                        if (numberOffsetY > writeableBitmap.PixelHeight / 2)
                            numberOffsetY = writeableBitmap.PixelHeight / 2;
                        cb.DrawStringOnWriteableBitmap(
                            GD.TCProduction.NumberOfImagesSinceLastReference.ToString(),
                            writeableBitmap,
                            numberOffsetX,
                            numberOffsetY);
                    }
                    finally
                    {
                        // Released in reverse order of acquisition, even if the copy or the
                        // drawing throws.
                        GD.Memory.TraversingCameraImages[newTraversingCameraImageIndex].TryUnlock();
                        GD.Memory.TraversingCameraImageReaderWriterLockSlims[newTraversingCameraImageIndex].ExitReadLock();
                    }
                    // Size and margin are applied after both locks are released; they move only
                    // the Image element and never touch the shared buffer.
                    TraversingCameraImage.Width = zoomWidth;
                    TraversingCameraImage.Height = zoomHeight;
                    TraversingCameraImage.Margin = new Thickness(marginX, marginY, 0, 0);
                }
                else
                    nqLog.LogTraceWarning("Traversing camera image with index {0} can't be"
                        + " locked and processed inside TraversingCameraWindowWPF.ShowTraversingCameraImage", newTraversingCameraImageIndex);
            }
            else
                this.Dispatcher.Invoke(new Action(() => ShowTraversingCameraImage(newTraversingCameraImageIndex, registrationY)));
        }
    }
}
