/*
 * Shows the live strobe image from a native buffer in a WPF window, together with a blinking red
 * defect overlay, an optional reference image and a bar for the horizontal web displacement.
 * ShowWPFImage picks a defect state from the afterglow stopwatch, then ShowImageFromBuffer copies
 * pixels into reused WriteableBitmaps and recreates them when the size or format no longer fits.
 * LayoutImageComponents fits each bitmap into the maximum live-image area held in GD.Production
 * and passes the resulting sizes to the zoom and sharpen shader effects. The bitmaps and their
 * used-line counts are the state shared between filling and layout. The constructor subscribes to
 * GD.Production.LiveViewLayoutChanged, and Window_Closing removes that subscription.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

using Native;
using TubeBase;
using TubeControls;
using HLSLShader;
using nqSharpenShaderEffect = TubeControls.nqSharpenByLumaShaderEffect;
using TubeWpfControls;
using Ghostscript.NET.Viewer;

namespace TubeScan
{
    /// <summary>
    /// Interaction logic for StrobeWindowWPF.xaml
    /// </summary>
    public partial class StrobeWindowWPF : Window, IGPUShader
    {
        /// <summary>
        /// For fast performance use a pre-created Brush or make it a static field. 
        /// Do not create it inline unless you want to pay the performance cost of creating a new object each time you do it.
        /// </summary>
        static readonly SolidColorBrush greenSolidColorBrush = new SolidColorBrush(Colors.Green);
        static readonly SolidColorBrush yellowSolidColorBrush = new SolidColorBrush(Colors.Yellow);
        static readonly SolidColorBrush redSolidColorBrush = new SolidColorBrush(Colors.Red);

        /// <summary>
        /// Read once in the constructor from GD.Production and used for every WriteableBitmap this
        /// window creates.
        /// </summary>
        private readonly int DPI_X, DPI_Y;

        /// <summary>
        /// Palette for the Indexed8 defect overlay: indices 0 to 254 are fully transparent and
        /// index 255 is red, so only overlay pixels written as 255 show over the strobe image.
        /// </summary>
        private BitmapPalette defectOverlayBitmapPalette;

        private nqZoomShaderEffect StrobeImageZoomShaderEffect;
        private nqSharpenShaderEffect StrobeImageSharpenShaderEffect;
        private nqZoomShaderEffect ReferenceImageZoomShaderEffect;
        private nqSharpenShaderEffect ReferenceImageSharpenShaderEffect;

        /// <summary>
        /// Restarted on each new defect. While it runs the border is red, and frames without a
        /// defect keep showing the last overlay.
        /// </summary>
        private Stopwatch afterGlowStopwatch;
        private DispatcherTimer defectImageBlinkingDispatcherTimer;
        /// <summary>
        /// Time of the last overlay visibility change. The tick handler compares the elapsed
        /// milliseconds with the on and off durations.
        /// </summary>
        private DateTime defectImageBlinkingDispatcherTimerLastToggleTime;

        private WriteableBitmap StrobeImageWritableBitmap;
        /// <summary>
        /// Lines actually filled in the bitmap. This can be less than PixelHeight because a bitmap
        /// is reused while the frame height stays within 90 percent of it, and layout uses this
        /// count for the vertical fit.
        /// </summary>
        private int StrobeImageWritableBitmapNumberOfLinesUsed = 0;

        private WriteableBitmap StrobeDefectImageWriteableBitmap;
        private int StrobeDefectImageWriteableBitmapNumberOfLinesUsed = 0;

        private WriteableBitmap ReferenceImageWritableBitmap;
        private int ReferenceImageWritableBitmapNumberOfLinesUsed = 0;

        public StrobeWindowWPF()
        {
            DPI_X = GD.Production.SystemParametersDpiX;
            DPI_Y = GD.Production.SystemParametersDpiY;

            InitializeComponent();

            // If the virtual screen starts left of the primary screen, the window goes to that
            // left edge. If it is wider, the window starts just past the primary screen's width.
            // Otherwise only one screen's width is available, so the window gets a border and can
            // be resized.
            if (SystemParameters.VirtualScreenLeft < 0)
            {
                Left = SystemParameters.VirtualScreenLeft;
            }
            else if (SystemParameters.VirtualScreenWidth > SystemParameters.PrimaryScreenWidth)
            {
                Left = SystemParameters.PrimaryScreenWidth;
            }
            else
            {
                Left = 0;
                WindowStyle = System.Windows.WindowStyle.SingleBorderWindow;
                ResizeMode = System.Windows.ResizeMode.CanResize;

            }
            Top = 0;

            List<Color> defectOverlayBitmapColorPalette = new List<Color>(256);
            defectOverlayBitmapColorPalette.AddRange(Enumerable.Repeat(Color.FromArgb(0, 0, 0, 0), 255));
            defectOverlayBitmapColorPalette.Add(Colors.Red);
            defectOverlayBitmapPalette = new BitmapPalette(defectOverlayBitmapColorPalette);

            StrobeImageZoomShaderEffect = nqZoomShaderEffect.Create();
            StrobeImageSharpenShaderEffect = nqSharpenShaderEffect.Create();
            ReferenceImageZoomShaderEffect = nqZoomShaderEffect.Create();
            ReferenceImageSharpenShaderEffect = nqSharpenShaderEffect.Create();

            // StrobeImage and StrobeDefectImage share one zoom effect instance, so the overlay is
            // scaled and offset exactly like the strobe image. The sharpen effects sit on the
            // canvases, not on the defect image.
            StrobeImage.Effect = StrobeImageZoomShaderEffect;
            StrobeDefectImage.Effect = StrobeImageZoomShaderEffect;
            Canvas_StrobeImage.Effect = StrobeImageSharpenShaderEffect;
            ReferenceImage.Effect = ReferenceImageZoomShaderEffect;
            Canvas_ReferenceImage.Effect = ReferenceImageSharpenShaderEffect;


            GD.StrobeWindow = this;


            afterGlowStopwatch = new Stopwatch();
            // The tick interval only sets how often blinking is checked. The on and off durations
            // come from settings in the tick handler.
            defectImageBlinkingDispatcherTimer = new DispatcherTimer { Interval = nqConst.StrobeWindowDefectImageBlinkingDispatcherTimerInterval };
            defectImageBlinkingDispatcherTimer.Tick += new System.EventHandler(defectImageBlinkingDispatcherTimer_Tick);

            // The event passes a bool, and LayoutImageComponents treats true as a live-view event
            // that DisableLiveImageLayout can suppress.
            GD.Production.LiveViewLayoutChanged += LayoutImageComponents;
        }

        /// <summary>
        /// White background when bookmarks are shown, gray otherwise. The indicator uses Hidden
        /// rather than Collapsed, so it keeps its layout space.
        /// </summary>
        public void SetBookmarksVisibility(bool bookmarksVisibility, bool hideWebDisplacementIndicator)
        {
            Rectangle_WebMovementBackground.BookmarksVisibility = bookmarksVisibility;

            if (bookmarksVisibility)
            {
                Rectangle_WebMovementBackground.Background = Brushes.White;
            }
            else
            {
                Rectangle_WebMovementBackground.Background = Brushes.Gray;
            }

            if (hideWebDisplacementIndicator)
            {
                Rectangle_WebMovement.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                Rectangle_WebMovement.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Stops the afterglow and blinking and clears the displayed sources, but keeps the
        /// bitmaps, so the next frame reuses them if its size and format still match.
        /// </summary>
        public void ResetLiveView()
        {
            afterGlowStopwatch.Reset();
            defectImageBlinkingDispatcherTimer.Stop();

            BorderBrush = greenSolidColorBrush;
            StrobeImage.Source = null;
            StrobeDefectImage.Source = null;

            Rectangle_WebMovement.Fill = greenSolidColorBrush; // Default to no displacement...
            Rectangle_WebMovement.Margin = new Thickness(40, 0, 40, 0); // Reset re-position because of max displacement icons
        }

        public void ShowWPFImage(ExclusiveNativeBuffer aBuffer, ExclusiveNativeBuffer aDefectBuffer, bool aIsDefect, int registrationX, int registrationY, int aLeftBound, int aRightBound, int aTop, int aDefectTop, int aShowHeight, PixelFormat aPF)
        {
            // Defect state per frame: a defect gives sdtNew and restarts the afterglow. With no
            // defect and the afterglow running, elapsed time past DefectsAfterGlowTime (and no
            // manual confirmation pending) resets it to sdtHide; otherwise the result is sdtLast.
            // With no afterglow running it stays sdtHide.
            ShowDefectType showDefect = ShowDefectType.sdtHide;

            if (aIsDefect == true)
            {
                showDefect = ShowDefectType.sdtNew;
                afterGlowStopwatch.Restart();
            }
            else if (afterGlowStopwatch.IsRunning == true)
            {
                // Fully finish the afterglow if 
                // 1. One of the parameters that can influence this has changed (such as AfterGlow Time, or EPC settings ...) OR 
                // 2. We are permanently in the afterglow mode, because some kind of static defect keeps showing up all the time! 
                if ((afterGlowStopwatch.ElapsedMilliseconds > GD.Settings.DefectsAfterGlowTime) && !GD.Production.WaitForManualDefectConfirmation)
                {
                    afterGlowStopwatch.Reset();
                }
                else
                {
                    showDefect = ShowDefectType.sdtLast;
                    // Dropping the defect buffer keeps the last overlay bitmap untouched for
                    // sdtLast. The switch in ShowImageFromBuffer also leaves the blink timer
                    // running for this state.
                    aDefectBuffer = null;
                 }
            }


            // Includes the new-defect frame, because the stopwatch was just restarted.
            BorderBrush = (afterGlowStopwatch.IsRunning == true) ? redSolidColorBrush : greenSolidColorBrush;

            // With the freeze setting on, frames during the afterglow are skipped except one
            // carrying a new defect, so the defect frame stays on screen. The registration
            // indicator below is still updated for skipped frames.
            if (!GD.Settings.FreezeLiveViewDuringDefectsAfterGlowTime || !afterGlowStopwatch.IsRunning || showDefect == ShowDefectType.sdtNew)
            {
                ShowImageFromBuffer(aBuffer, aDefectBuffer, showDefect, registrationX, registrationY, aLeftBound, aRightBound, aTop, aDefectTop, aShowHeight, aPF);
            }

            #region Visualisation of Registration-X (move strobe icons):
            
            // Draw the red rectangle in the for the Registration-X visualisatie
            int width = aRightBound + 2 * GD.Settings.WebMovementXMax;
            // Example: aRightBound 1000 and WebMovementXMax 50 give width 1100. A 550-pixel
            // background gives Scaler 0.5, and RegX -20 gives Voor 30, so the indicator's left
            // edge is at 15.
            double Scaler = Rectangle_WebMovementBackground.ActualWidth / width;
            int Voor = GD.Settings.WebMovementXMax + GD.Production.RegistrationXY.RegX;
            Canvas.SetLeft(Rectangle_WebMovement, Scaler * Voor);

            // Draw e.g. different colours if registration-x is close to it's maximum...
            double perc = (double)Math.Abs(GD.Production.RegistrationXY.RegX) / (double)GD.Settings.WebMovementXMax;
            // Example with WebMovementXMax 40: a RegX of 30 or -30 gives 0.75 (red), 20 gives 0.5
            // (yellow), 10 gives 0.25 (green).
            if (perc >= 0.75)
            {
                Rectangle_WebMovement.Fill = redSolidColorBrush;
            }
            else if (perc >= 0.50)
            {
                Rectangle_WebMovement.Fill = yellowSolidColorBrush;
            }
            else
            {
                Rectangle_WebMovement.Fill = greenSolidColorBrush;
            }

            #endregion
        }

        public void ShowReferenceImage()
        {
            ExclusiveNativeBuffer referenceBuffer = GD.Memory.mReference;
            // The extra lines before and after the repeat are excluded at both ends. For example,
            // 1100 rows in use with 50 extra lines gives 1000 lines.
            int referenceImageHeight = referenceBuffer.RowsInUse - 2 * GD.Production.NumberOfVisibleExtraLinesBeforeAndAfterRepeat;

            // A new Bgr32 bitmap is built on each call, sized to the used stripe width and the
            // trimmed height.
            ReferenceImageWritableBitmap = new WriteableBitmap(
                                                 GD.Production.StripeWidthTotalNumberOfUsedPixels,
                                                 referenceImageHeight,
                                                 DPI_X,
                                                 DPI_Y,
                                                 System.Windows.Media.PixelFormats.Bgr32,
                                                 null
                                              );

            referenceBuffer.Lock();
            // The extra-line count is passed in the position where ShowImageFromBuffer passes its
            // top row, so copying starts after the leading extra lines. The buffer is locked only
            // for the duration of the copy.
            referenceBuffer.WritePixels4Bpp(
                                ref ReferenceImageWritableBitmap,
                                0,
                                0,
                                GD.Production.StripeWidthTotalNumberOfUsedPixels,
                                GD.Production.NumberOfVisibleExtraLinesBeforeAndAfterRepeat,
                                referenceBuffer.Width,
                                referenceImageHeight
                             );
            referenceBuffer.Unlock();

            ReferenceImageWritableBitmapNumberOfLinesUsed = referenceImageHeight;



            ReferenceImage.Source = ReferenceImageWritableBitmap;

            // Switches to the reference view. The layout call passes false, so
            // DisableLiveImageLayout cannot suppress it.
            Canvas_StrobeImage.Visibility = Visibility.Hidden;
            Canvas_StrobeDefectImage.Visibility = Visibility.Hidden;
            Canvas_ReferenceImage.Visibility = Visibility.Visible;

            LayoutImageComponents(false);
        }

        public void HideReferenceImage()
        {
            Canvas_ReferenceImage.Visibility = Visibility.Hidden;
            Canvas_StrobeImage.Visibility = Visibility.Visible;
            Canvas_StrobeDefectImage.Visibility = Visibility.Visible;

            // With the bitmap null, layout treats the reference as invalid and gives its
            // components zero width.
            ReferenceImageWritableBitmap = null;
            LayoutImageComponents(false);
        }

        public void LayoutImageComponents(bool isLiveViewEvent)
        {
            // Only calls raised as live-view events (true) can be skipped. Calls made directly
            // from this window pass false and always run.
            if (isLiveViewEvent && GD.Production.DisableLiveImageLayout)
            {
                return;
            }

            // The layout event may be raised off the UI thread, so the call is re-entered
            // synchronously on the dispatcher with the same flag.
            if (Dispatcher.CheckAccess())
            {
                // Each strobe and reference bitmap is laid out twice: once to size its zoom
                // effect, once to size its canvas and sharpen effect. The defect canvas is only
                // sized because it shares the strobe zoom effect.
                LayoutImageComponent(StrobeImageWritableBitmap, StrobeImageWritableBitmapNumberOfLinesUsed, null, StrobeImageZoomShaderEffect, null);
                LayoutImageComponent(StrobeImageWritableBitmap, StrobeImageWritableBitmapNumberOfLinesUsed, Canvas_StrobeImage, null, StrobeImageSharpenShaderEffect);
                LayoutImageComponent(StrobeDefectImageWriteableBitmap, StrobeDefectImageWriteableBitmapNumberOfLinesUsed, Canvas_StrobeDefectImage, null, null);
                LayoutImageComponent(ReferenceImageWritableBitmap, ReferenceImageWritableBitmapNumberOfLinesUsed, null, ReferenceImageZoomShaderEffect, null);
                LayoutImageComponent(ReferenceImageWritableBitmap, ReferenceImageWritableBitmapNumberOfLinesUsed, Canvas_ReferenceImage, null, ReferenceImageSharpenShaderEffect);
            }
            else
            {
                Dispatcher.Invoke(
                    () =>
                    {
                        LayoutImageComponents(isLiveViewEvent);
                    }
                );
            }
        }

        private void LayoutImageComponent(
                        WriteableBitmap writeableBitmap,
                        int numberOfLinesUsed,
                        FrameworkElement frameworkElement,
                        nqZoomShaderEffect zoomShaderEffect,
                        nqSharpenShaderEffect sharpenShaderEffect
                     )

        {
            // An invalid bitmap keeps zoomToFit at 1 and pixel sizes at 0, so the width and
            // offsets below come out as zero.
            bool isWriteableBitmapValid = (writeableBitmap != null) && (writeableBitmap.PixelWidth > 0) && (writeableBitmap.PixelHeight > 0);
            int bitmapPixelWidth = 0;
            int bitmapPixelHeight = 0;
            double zoomToFit = 1.0;
            if (isWriteableBitmapValid)
            {
                bitmapPixelWidth = writeableBitmap.PixelWidth;
                bitmapPixelHeight = writeableBitmap.PixelHeight;

                double maxFactorInXDirection = (double)GD.Production.MaxLiveImageScreenWidth / bitmapPixelWidth;
                double maxFactorInYDirection = (double)GD.Production.MaxLiveImageScreenHeight / numberOfLinesUsed;
                // Example: a 1600x900 area and a 2000-pixel-wide bitmap with 500 used lines give
                // factors 0.8 and 1.8, so zoomToFit is 0.8.
                zoomToFit = Math.Min(maxFactorInXDirection, maxFactorInYDirection); // Minimum is used, because we should always place the complete live image (so with all white borders...)
            }


            double adjustedZoomToFit = zoomToFit * GD.Production.LiveViewZoom;
            int adjustedImageWidth = (int)(bitmapPixelWidth * adjustedZoomToFit);
            int adjustedImageHeight = (int)(numberOfLinesUsed * adjustedZoomToFit);
            // Continuing the example with LiveViewZoom 2: the adjusted zoom is 1.6, giving
            // 3200x800. This is clipped to 1600x800, with margins 0 and 50 that centre it in the
            // area.
            int width = Math.Min(adjustedImageWidth, GD.Production.MaxLiveImageScreenWidth);
            int height = Math.Min(adjustedImageHeight, GD.Production.MaxLiveImageScreenHeight);

            int leftMargin = (GD.Production.MaxLiveImageScreenWidth - width) / 2;
            int topMargin = (GD.Production.MaxLiveImageScreenHeight - height) / 2;

            if (frameworkElement != null)
            {
                frameworkElement.Margin = new Thickness(leftMargin, topMargin, 0, 0);
                frameworkElement.Width = width;
                frameworkElement.Height = height;
            }

            if (zoomShaderEffect != null)
            {
                zoomShaderEffect.TextureSize2D = new System.Windows.Size(width, height);
                zoomShaderEffect.BitmapSize = new System.Windows.Size(bitmapPixelWidth, bitmapPixelHeight);
                zoomShaderEffect.UsedBitmapSize = new System.Windows.Size(bitmapPixelWidth, numberOfLinesUsed);

                // Padding is only the part of the target larger than the bitmap. In the example,
                // 1600 is less than 2000, so widthPadding is 0.
                int widthPadding = Math.Max(width - bitmapPixelWidth, 0);
                int heightPadding = Math.Max(height - bitmapPixelHeight, 0);
                zoomShaderEffect.SetPaddings(0, 0, widthPadding, heightPadding);

                zoomShaderEffect.Zoom = adjustedZoomToFit;


                double ox = 0;
                double oy = 0;
                if (isWriteableBitmapValid)
                {
                    // Offsets are non-zero only when the zoomed image exceeds the area. In the
                    // example, ox = 1600*2000*0.8/(3200*1600) = 0.5 and oy = 0, so
                    // LiveViewZoomCenterX is scaled by 0.5 and the vertical centre has no effect.
                    ox = (double)(adjustedImageWidth - width) * bitmapPixelWidth * Math.Min((double)width / bitmapPixelWidth, 1.0) / (adjustedImageWidth * width);
                    oy = (double)(adjustedImageHeight - height) * numberOfLinesUsed * Math.Min((double)height / numberOfLinesUsed, 1.0) / (adjustedImageHeight * height);
                }
                zoomShaderEffect.OffsetX = GD.Production.LiveViewZoomCenterX * ox;
                zoomShaderEffect.OffsetY = GD.Production.LiveViewZoomCenterY * oy;
            }

            if (sharpenShaderEffect != null)
            {
                sharpenShaderEffect.TextureSize2D = new System.Windows.Size(width, height);

                // Sharpen width grows linearly with zoom and amount with its square root. For
                // example, zoom 4 multiplies width by 4 and amount by 2.
                sharpenShaderEffect.Width = GD.Settings.SharpenVisualSetting.Width * adjustedZoomToFit;
                sharpenShaderEffect.Amount = GD.Settings.SharpenVisualSetting.Amount * Math.Sqrt(adjustedZoomToFit);
            }
        }

        private void ShowImageFromBuffer(
                        ExclusiveNativeBuffer buffer,
                        ExclusiveNativeBuffer defectBuffer,
                        ShowDefectType showDefect,
                        int registrationX, int registrationY,
                        int left, int right, int top, int aDefectTop, int height,
                        PixelFormat pixelFormat
                     )
        {
            // The bitmap width is the bound range; the registration shift is applied only when
            // copying.
            int width = right - left;


            // Sometimes, the white border livewievw cannot be used for the big size!:
            if (StrobeImageWritableBitmap == null || StrobeImageWritableBitmap.PixelWidth != width || StrobeImageWritableBitmap.PixelHeight < height || height < 0.9 * StrobeImageWritableBitmap.PixelHeight || StrobeImageWritableBitmap.Format != pixelFormat)
            {
                StrobeImageWritableBitmap = new WriteableBitmap(
                                                width,
                                                height,
                                                DPI_X, DPI_Y,
                                                pixelFormat,
                                                null
                                             );

                LayoutImageComponents(true);
            }
            buffer.Lock();

                // The strobe copy shifts both bounds by registrationX and passes registrationY.
                // The defect copy below passes 0 and unshifted bounds.
                buffer.WritePixels4Bpp(
                    ref StrobeImageWritableBitmap,
                    registrationY, 
                    left + registrationX,
                    right + registrationX,
                    top, 
                    buffer.Width,
                    height
                );

            buffer.Unlock();

            if (defectBuffer != null && showDefect == ShowDefectType.sdtNew)
            {
                // The overlay bitmap is kept at exactly the strobe bitmap's pixel size, so the
                // shared zoom effect maps both identically.
                if (StrobeDefectImageWriteableBitmap == null || StrobeDefectImageWriteableBitmap.PixelWidth != StrobeImageWritableBitmap.PixelWidth || StrobeDefectImageWriteableBitmap.PixelHeight != StrobeImageWritableBitmap.PixelHeight)
                {
                    StrobeDefectImageWriteableBitmap = new WriteableBitmap(
                                                           StrobeImageWritableBitmap.PixelWidth,
                                                           StrobeImageWritableBitmap.PixelHeight,
                                                           DPI_X, DPI_Y,
                                                           PixelFormats.Indexed8,
                                                           defectOverlayBitmapPalette
                                                       );

                    LayoutImageComponents(true);
                }
                defectBuffer.Lock();
                    defectBuffer.WritePixels1Bpp(
                        ref StrobeDefectImageWriteableBitmap,
                        0,
                        left,
                        right,
                        aDefectTop,
                        defectBuffer.Width,
                        height
                    );


                defectBuffer.Unlock();
            }

            // Strobe and overlay line counts are updated together. Layout is redone only when the
            // count changes, which also corrects a layout done right after a bitmap was recreated.
            if (StrobeImageWritableBitmapNumberOfLinesUsed != height)
            {
                StrobeImageWritableBitmapNumberOfLinesUsed = height;
                StrobeDefectImageWriteableBitmapNumberOfLinesUsed = height;
                LayoutImageComponents(true);
            }
            StrobeImage.Source = StrobeImageWritableBitmap;

            // sdtLast has no case, so the current overlay and its blinking continue unchanged.
            switch (showDefect)
            {
                case ShowDefectType.sdtNew:
                    defectImageBlinkingDispatcherTimer.Stop();

                    StrobeDefectImage.Source = StrobeDefectImageWriteableBitmap;
                    StrobeDefectImage.Visibility = Visibility.Visible;

                    // Resetting the toggle time makes the new overlay stay visible for a full
                    // DefectBlinkingOnTime before the first hide.
                    defectImageBlinkingDispatcherTimerLastToggleTime = DateTime.UtcNow;
                    defectImageBlinkingDispatcherTimer.Start();

                    break;
                case ShowDefectType.sdtHide:
                    defectImageBlinkingDispatcherTimer.Stop();

                    StrobeDefectImage.Visibility = Visibility.Hidden;

                    break;
            }
        }

        /// <summary>
        /// Toggles only when the time since the last toggle exceeds the on or off duration, so
        /// actual durations round up to the next tick. For example, a 500 ms on-time with 100 ms
        /// ticks hides the overlay on the first tick after 500 ms.
        /// </summary>
        private void defectImageBlinkingDispatcherTimer_Tick(object sender, System.EventArgs e)
        {
            DateTime now = System.DateTime.UtcNow;
            double msSliceFromLastToggleTime = (now - defectImageBlinkingDispatcherTimerLastToggleTime).TotalMilliseconds;
            if (StrobeDefectImage.Visibility == Visibility.Visible)
            {
                if (msSliceFromLastToggleTime > GD.Settings.DefectBlinkingOnTime)
                {
                    StrobeDefectImage.Visibility = Visibility.Hidden;
                    defectImageBlinkingDispatcherTimerLastToggleTime = now;
                }
            }
            else 
            {
                if (msSliceFromLastToggleTime > GD.Settings.DefectBlinkingOffTime)
                {
                    StrobeDefectImage.Visibility = Visibility.Visible;
                    defectImageBlinkingDispatcherTimerLastToggleTime = now;
                }
            }
        }

        private enum ShowDefectType { sdtNew = 0, sdtLast = 1, sdtHide = 2 }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The maximum live-image area read by every layout calculation comes from the grid
            // width and the first row's height. Resizing therefore refits all images.
            GD.Production.MaxLiveImageScreenWidth = (int)MainGrid.ActualWidth;
            GD.Production.MaxLiveImageScreenHeight = (int)MainGrid.RowDefinitions[0].ActualHeight;
            LayoutImageComponents(false);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Matches the subscription made in the constructor.
            GD.Production.LiveViewLayoutChanged -= LayoutImageComponents;
        }
        
        protected override void OnActivated(System.EventArgs e)
        {
            base.OnActivated(e);
            
            // Rollmap settings are reapplied each time the window is activated.
            SetBookmarksVisibility(GD.SystemSettings.RollmapConfiguration.ShowBookmarksOnLiveViewScreen, GD.SystemSettings.RollmapConfiguration.HideWebDisplacementIndicator);
            // This overrides the gray that SetBookmarksVisibility sets when bookmarks are hidden.
            Rectangle_WebMovementBackground.Background = Brushes.White; // Background must always be White for Rollmap...
        }
    }
}
