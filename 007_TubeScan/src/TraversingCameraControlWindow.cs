/*
 * Provides a WinForms panel for a traversing camera. It shows one stripe of the reference image
 * sequence with a box marking the camera's field of view. Dragging that box sets the camera X
 * position and the trigger offset. The panel also places and zooms a separate WPF viewer window.
 * Camera and vision events are subscribed in Load and removed in FormClosing; every handler except
 * the debug-button toggle re-enters itself on the UI thread through Invoke before touching
 * controls. Layout_pictureBox_ReferenceImage sets the mm-per-pixel fields that the other layout,
 * paint and mouse methods read, so it must run first. A drag updates GD.Settings live, but the
 * motor target and trigger offset are only sent on mouse-up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AuxiliaryFunctions;
using Native;
using TubeBase;
using TubeControls;

namespace TubeScan
{
    /// <summary>
    /// The WPF viewer window is passed in and is never created here. This form only sets that
    /// window's visibility, position and size, and draws a scaled marker for it inside
    /// panel_WindowLocationSelection.
    /// </summary>
    public class TraversingCameraControlWindow : Form
    {
        #region Constants

        /// <summary>
        /// Lower bound for the reference picture box height, as a share of the panel height. It
        /// applies when the width-based height would be smaller; for example, a 419 px panel keeps
        /// the box at least (int)(0.75*419) = 314 px high.
        /// </summary>
        private const double      RelativeMinHeightOfReferenceImage        = 0.75;

        /// <summary>
        /// Limits that only enable or disable the window zoom buttons. ViewZoom is doubled or
        /// halved per click, so starting at 0.25 the reachable steps are 0.25, 0.5 and 1.0.
        /// </summary>
        private const double      MinTraversingCameraWindowWPFZoom         = 0.25;
        private const double      MaxTraversingCameraWindowWPFZoom         = 1.00;
        /// <summary>
        /// Upper clamp for AoiZoom. The lower clamp is the current ViewZoom, applied in
        /// ChangeTraversingCameraAoiZoom.
        /// </summary>
        private const double      MaxTraversingCameraAoiZoom               = 4.00;
        /// <summary>
        /// Gap between cells in the expanded 3x3 AOI panel. With 90x72 cells the expanded panel is
        /// 3*90+2*10 = 290 by 3*72+2*10 = 236 px.
        /// </summary>
        private const int         panel_AoiLocation_ButtonGapSize          = 10;
        /// <summary>
        /// Size of one AOI cell, which is also the whole AOI panel when it is collapsed.
        /// </summary>
        private static readonly Size      panel_AoiLocation_ButtonSize             = new Size(90, 72);
        /// <summary>
        /// Red brush with alpha 64, used to shade the stabilization averaging columns over the live
        /// image without hiding it.
        /// </summary>
        private static readonly Brush     partialLineAverageZoneBrush              = new SolidBrush(Color.FromArgb(64, 255, 0, 0));

        #endregion

        #region Variables & Properties

        /// <summary>
        /// Receives Visibility, Left, Top, MinWidth, MinHeight, Width and Height from
        /// LayoutTraversingCameraWindowWPF.
        /// </summary>
        private TraversingCameraWindowWPF   traversingCameraWindowWPF;

        /// <summary>
        /// Reused for every frame and shown in pictureBox_TraversingImage. It is recreated only
        /// when the camera image size changes.
        /// </summary>
        private Bitmap                      traversingCameraBitmap;
        /// <summary>
        /// Covers the whole bitmap. It is passed to LockBits, so it must be replaced together with
        /// the bitmap.
        /// </summary>
        private Rectangle                   traversingCameraBitmapRectangle;

        // Scaling factors

        private double                      panel_ReferenceImage_PixelSizeX_mm;
        /// <summary>
        /// Millimetres per panel_ReferenceImage pixel, set in Layout_pictureBox_ReferenceImage. X
        /// is the traverse length over the panel width. Y is X divided by the visible aspect ratio,
        /// which is at most 1, so Y is never below X.
        /// </summary>
        private double                      panel_ReferenceImage_PixelSizeY_mm;

        /// <summary>
        /// Convert WPF-window coordinates, whose extent is treated as 1680 by 1050, into pixels of
        /// panel_WindowLocationSelection. With a 349x218 panel the factors are about 0.2077 and
        /// 0.2076.
        /// </summary>
        private double                      panel_WindowLocationSelection_ScaleFactorX;
        private double                      panel_WindowLocationSelection_ScaleFactorY;

        // Misc variables

        private bool                        panel_AoiLocation_IsExpanded;
        /// <summary>
        /// Holds GD.Statistic.AcquiredLines from the last manual position or index change. Until
        /// ProcessedLines exceeds it, the real-position feedback is ignored.
        /// </summary>
        private long                        acquiredLinesOfLastCameraPositionChange;

        /// <summary>
        /// Stripe index and Y offset in mm derived from the latest real-vs-desired trigger
        /// difference. The difference handler moves the offset from stripe to stripe until it falls
        /// within half a camera picture of the centre.
        /// </summary>
        private int                         currentRealIndexInReferenceImageSequence;
        private double                      currentRealCenterYOffset_mm;
        /// <summary>
        /// False during a drag, and also until processing has gone past the lines acquired at the
        /// last manual change. This keeps feedback from before that change from moving the display.
        /// </summary>
        private bool                        ShowRealCameraPosition =>
            !mouseDownCameraPosition &&
            GD.Statistic.ProcessedLines > acquiredLinesOfLastCameraPositionChange;

        /// <summary>
        /// Index of the stripe currently shown. The increment and decrement buttons step from it,
        /// and mouse-down copies it into the selected index.
        /// </summary>
        private int                         currentlyShownIndexInReferenceImageSequence;

        // Mouse handling variables

        private double                      lastTraversingCameraCenterPositionY_mm;

        /// <summary>
        /// Mirrors the calibration checkbox. While set, dragging on the reference picture shifts
        /// the camera-vs-main-camera offsets instead of moving the camera.
        /// </summary>
        private bool                        referenceImageCalibrationMode;

        /// <summary>
        /// Flag for an active drag that moves the camera. It is also set in calibration mode, which
        /// suppresses real-position feedback until mouse-up.
        /// </summary>
        private bool                        mouseDownCameraPosition;
        /// <summary>
        /// Flag for an active drag of the WPF window marker.
        /// </summary>
        private bool                        mouseDownWindowLocation;
        /// <summary>
        /// Last screen mouse position during a relative drag. It is reset after each move step so
        /// that deltas add up step by step.
        /// </summary>
        private int                         mouseDownPositionX;
        private int                         mouseDownPositionY;

        // Tasks

        private CancellationTokenSource     cancellationTokenSource;
        /// <summary>
        /// The running stepper move. It is kept so that a new target can cancel the previous move
        /// while it is still running.
        /// </summary>
        private Task                        traversingCameraStepperMotorSetTargetPositionInMMTask;

        // Controls

        private IContainer                  components;
        private Panel                       panel_WindowLocationSelection;
        private Panel                       panel_WindowLocation;
        private Button                      button_WindowZoomIn;
        private Button                      button_WindowZoomOut;
        private Button                      button_AoiZoomOut;
        private Button                      button_AoiZoomIn;
        private Button                      button_Close;
        private PictureBox                  pictureBox_ReferenceImage;
        private PictureBox                  pictureBox_TraversingImage;
        private Button                      button_IncreaseBrightness;
        private Button                      button_DecreaseBrightness;
        private Button                      button_ShowWindow;
        private PictureBox                  pictureBox_Monitor;
        private Panel                       panel_AoiLocation;
        private Panel                       panel_ReferenceImage;
        private nqCheckBox                  nqCheckBox_ReferenceImageCalibrationMode;
        private Button                      button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence;
        private Button                      button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence;
        private Label                       label_DistanceBetweenTraversingCameraImages_mm;
        private nqComboBox                  comboBox_Cylinder;
        private Label                       label_CurrentlyShownIndexInReferenceImageSequence;
        private Label                       label_NumberOfTraversingCameraReferenceImagesTakenSinceLastProgramReset;
        private Label                       label_LengthOffset_mm;
        private Button                      button_DecrementLengthOffset_mm;
        private Button                      button_IncrementLengthOffset_mm;
        private Button                      button_TraversingCameraImageStabilizationEnabled;
        private Label                       label_ImageStabilization;
        private Label                       label_TriggerOffset;
        private Label                       label_IpS;
        private Label                       label_NumberOfImages;
        private Button                      button_ShowLiveRef;

        #endregion

        #region Construction & Destruction

        /// <summary>
        /// The scale factors are computed after InitializeComponent so they use the panel's real
        /// size. Each time the form is activated, the debug-button visibility is read again from
        /// GD.Production.
        /// </summary>
        public TraversingCameraControlWindow(TraversingCameraWindowWPF traversingCameraWindowWPF)
        {
            InitializeComponent();
            comboBox_Cylinder.ExpandWidthOnDropDown = true;
            this.traversingCameraWindowWPF = traversingCameraWindowWPF;
            this.panel_WindowLocationSelection_ScaleFactorX = panel_WindowLocationSelection.Width / 1680.0;
            this.panel_WindowLocationSelection_ScaleFactorY = panel_WindowLocationSelection.Height / 1050.0;
            Activated += TraversingCameraControlWindow_Activated;
        }

        private void TraversingCameraControlWindow_Activated(object sender, EventArgs e)
        {
            ShowDebugButtons(GD.Production.ShowDebugButtons);
        }

        /// <summary>
        /// Disposes the designer component container when called through Dispose(), then lets the
        /// base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Window Events

        /// <summary>
        /// Initialize runs before the subscriptions, so the handlers find the mm-per-pixel fields
        /// already set. FormClosing removes exactly these six subscriptions; any new one must be
        /// added in both places.
        /// </summary>
        private void TraversingCameraControlWindow_Load(object sender, EventArgs e)
        {
            Initialize();

            GD.SystemProvider.TraversingCamera.NumberOfReferenceImagesTakenSinceLastProgramResetChanged           += SystemProvider_TraversingCamera_NumberOfReferenceImagesTakenSinceLastProgramResetChanged;
            GD.SystemProvider.TraversingCamera.ImageStabilizationEnabledChanged                                   += SystemProvider_TraversingCamera_ImageStabilizationEnabledChanged;
            GD.SystemProvider.TraversingCamera.DifferenceBetweenRealAndDesiredTriggerPositionChanged              += SystemProvider_TraversingCamera_DifferenceBetweenRealAndDesiredTriggerPositionChanged;
            GD.SystemProvider.TraversingCamera.SendTriggerOffset                                                  += SystemProvider_TraversingCamera_SendTriggerOffset;
            GD.SystemProvider.ToggleDebugButtons                                                                  += SystemProvider_ToggleDebugButtons;

            GD.Vision.TraversingCameraNewImageEvent                                                               += GD_Vision_NewTraversingCameraImageEvent;

            // The request flag is set to the opposite of the stabilization state. Opening the
            // window with stabilization off asks for a new reference image; with it on, the flag
            // is set false.
            GD.TCProduction.TakeTraversingCameraReferenceImage                                                     = !GD.TCProduction.TraversingCameraImageStabilizationEnabled;
        }

        /// <summary>
        /// The order matters. Refilling the combo box may run its selection handler. The reference
        /// layout sets the pixel sizes that the live box layout divides by. The motor target uses
        /// the stored X position. The last call fills the counter label as if its event had fired.
        /// </summary>
        private void Initialize()
        {
            Refresh_comboBox_Cylinder_Items();
            ConfigureComponents();

            Layout_pictureBox_ReferenceImage(true);
            Layout_pictureBox_TraversingImage();

            SetStepperMotorTargetPosition();

            Layout_panel_WindowLocation();
            LayoutTraversingCameraWindowWPF();
            Layout_panel_AoiLocation();

            Update_label_CurrentlyShownIndexInReferenceImageSequence_Text();

            SystemProvider_TraversingCamera_NumberOfReferenceImagesTakenSinceLastProgramResetChanged();
        }

        private void TraversingCameraControlWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            GD.SystemProvider.TraversingCamera.NumberOfReferenceImagesTakenSinceLastProgramResetChanged          -= SystemProvider_TraversingCamera_NumberOfReferenceImagesTakenSinceLastProgramResetChanged;
            GD.SystemProvider.TraversingCamera.ImageStabilizationEnabledChanged                                  -= SystemProvider_TraversingCamera_ImageStabilizationEnabledChanged;
            GD.SystemProvider.TraversingCamera.DifferenceBetweenRealAndDesiredTriggerPositionChanged             -= SystemProvider_TraversingCamera_DifferenceBetweenRealAndDesiredTriggerPositionChanged;
            GD.SystemProvider.TraversingCamera.SendTriggerOffset                                                 -= SystemProvider_TraversingCamera_SendTriggerOffset;
            GD.SystemProvider.ToggleDebugButtons                                                                 -= SystemProvider_ToggleDebugButtons;

            GD.Vision.TraversingCameraNewImageEvent                                                              -= GD_Vision_NewTraversingCameraImageEvent;
        }

        #endregion

        #region SystemProvider Events

        /// <summary>
        /// Raised by the system provider, possibly off the UI thread. Invoke runs the same method
        /// again on the UI thread, where the label is updated from GD.TCProduction.
        /// </summary>
        private void SystemProvider_TraversingCamera_NumberOfReferenceImagesTakenSinceLastProgramResetChanged()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => SystemProvider_TraversingCamera_NumberOfReferenceImagesTakenSinceLastProgramResetChanged()));
            }
            else
            {
                label_NumberOfTraversingCameraReferenceImagesTakenSinceLastProgramReset.Text = GD.TCProduction.TraversingCameraNumberOfReferenceImagesTakenSinceLastProgramReset.ToString();
            }
        }

        /// <summary>
        /// Switches the button image between its on and off pictures. It also runs from
        /// ConfigureComponents, so the image is right at startup.
        /// </summary>
        private void SystemProvider_TraversingCamera_ImageStabilizationEnabledChanged()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => SystemProvider_TraversingCamera_ImageStabilizationEnabledChanged()));
            }
            else
            {
                button_TraversingCameraImageStabilizationEnabled.Image = GD.TCProduction.TraversingCameraImageStabilizationEnabled ? TubeScan.Properties.Resources.butTrackingOn : TubeScan.Properties.Resources.butTrackingOff;
            }
        }

        /// <summary>
        /// Turns the reported trigger difference into the stripe the camera is really over and the
        /// offset within it. It only acts while ShowRealCameraPosition is true, so a drag or a
        /// recent manual change is not overwritten.
        /// </summary>
        private void SystemProvider_TraversingCamera_DifferenceBetweenRealAndDesiredTriggerPositionChanged(double TraversingCameraDifferenceBetweenRealAndDesiredTriggerPosition_mm)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => SystemProvider_TraversingCamera_DifferenceBetweenRealAndDesiredTriggerPositionChanged(TraversingCameraDifferenceBetweenRealAndDesiredTriggerPosition_mm)));
            }
            else
            {
                if (ShowRealCameraPosition)
                {
                    currentRealIndexInReferenceImageSequence     = GD.TCProduction.TraversingCameraSelectedIndexInReferenceImageSequence;
                    currentRealCenterYOffset_mm                  = TraversingCameraDifferenceBetweenRealAndDesiredTriggerPosition_mm;

                    // Half the camera picture height and one averaged stripe height, both as lines
                    // times CameraResolution_mm.
                    double halfOfAverageCameraPictureHeight_mm   = GD.Production.CameraRepeatHeightCorrected_lines * GD.Settings.CameraResolution_mm / 2.0;
                    double sizeOfAverageReferenceImageStripe_mm  = GD.Production.DynRepeatHeight.AverageValue * GD.Settings.CameraResolution_mm;

                    // Moves the offset a whole stripe at a time until centre plus offset lies in
                    // [-half, +half), wrapping the index at NumberOfLabelsOnDrum. Example: half 50
                    // mm, stripe 100 mm, centre 0, difference -130 mm, index 0 of 4; one step
                    // gives index 3 and offset -30 mm, which is in range.
                    while (GD.Settings.TraversingCameraCenterPositionY_mm + currentRealCenterYOffset_mm < -halfOfAverageCameraPictureHeight_mm)
                    {
                        currentRealIndexInReferenceImageSequence = currentRealIndexInReferenceImageSequence > 0 ? currentRealIndexInReferenceImageSequence - 1 : GD.TCProduction.TraversingCameraNumberOfLabelsOnDrum - 1;
                        currentRealCenterYOffset_mm += sizeOfAverageReferenceImageStripe_mm;
                    }

                    while (GD.Settings.TraversingCameraCenterPositionY_mm + currentRealCenterYOffset_mm >= halfOfAverageCameraPictureHeight_mm)
                    {
                        currentRealIndexInReferenceImageSequence = currentRealIndexInReferenceImageSequence < GD.TCProduction.TraversingCameraNumberOfLabelsOnDrum - 1 ? currentRealIndexInReferenceImageSequence + 1 : 0;
                        currentRealCenterYOffset_mm -= sizeOfAverageReferenceImageStripe_mm;
                    }

                    // The stripe bitmap is rebuilt only when the index changes; otherwise only the
                    // positions are recomputed.
                    bool refreshReferenceImage = currentlyShownIndexInReferenceImageSequence != currentRealIndexInReferenceImageSequence;

                    Layout_pictureBox_ReferenceImage(refreshReferenceImage);
                    Layout_pictureBox_TraversingImage();
                }
            }
        }

        /// <summary>
        /// Shows the trigger offset in encoder pulses. The background is aquamarine in full
        /// resolution mode and orange otherwise.
        /// </summary>
        private void SystemProvider_TraversingCamera_SendTriggerOffset(bool fullResolution, int encoderPulses)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => SystemProvider_TraversingCamera_SendTriggerOffset(fullResolution, encoderPulses)));
            }
            else
            {
                label_TriggerOffset.BackColor = fullResolution ? Color.Aquamarine : Color.DarkOrange;
                label_TriggerOffset.Text = encoderPulses.ToString();
            }
        }

        #endregion

        #region Toggle debug buttons
        /// <summary>
        /// Runs on the calling thread without Invoke, unlike the other provider handlers.
        /// </summary>
        private void SystemProvider_ToggleDebugButtons(bool showButtons)
        {
            ShowDebugButtons(showButtons);
        }

        /// <summary>
        /// Only the Live/Ref button is affected. Its text is refreshed together with its
        /// visibility.
        /// </summary>
        private void ShowDebugButtons(bool showButtons)
        {
            button_ShowLiveRef.Visible = showButtons;

            SetupDebugButtons();
        }

        private void SetupDebugButtons()
        {
            // The text names the image currently displayed, not the one a click would switch to.
            button_ShowLiveRef.Text = GD.TCProduction.ActiveVisibleRegistrationImage == tsTCProductionData.VisibleRegistrationImage.Live ? "Live" : "Ref.";
        }
        #endregion

        #region Traversing Camera
        /// <summary>
        /// Called for each new traversing camera frame. It updates the counters, makes sure the
        /// bitmap matches the image size, copies either the live buffer at the given index or the
        /// shared reference image into it, and repaints the picture box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GD_Vision_NewTraversingCameraImageEvent(int newTraversingCameraImageIndex, int registrationY)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => GD_Vision_NewTraversingCameraImageEvent(newTraversingCameraImageIndex, registrationY)));

                // Without this return, the worker thread would also run the UI code after Invoke
                // finished.
                return;
            }

            label_NumberOfImages.Text = GD.TCProduction.NumberOfImagesSinceLastReference.ToString();
            label_IpS.Text = GD.TCProduction.IpS.ToString("0.00");

            // The bitmap is recreated only on a size change. The picture box is pointed at each
            // new bitmap, so later frames can be written in place.
            if (    traversingCameraBitmap == null
                || (    traversingCameraBitmap.Width  != GD.TCProduction.TraversingCameraImageWidth
                     || traversingCameraBitmap.Height != GD.TCProduction.TraversingCameraImageHeight
                   )
               )
            {
                traversingCameraBitmap           = new Bitmap(GD.TCProduction.TraversingCameraImageWidth, GD.TCProduction.TraversingCameraImageHeight, PixelFormat.Format32bppRgb);
                traversingCameraBitmapRectangle  = new Rectangle(0, 0, GD.TCProduction.TraversingCameraImageWidth, GD.TCProduction.TraversingCameraImageHeight);
                pictureBox_TraversingImage.Image = traversingCameraBitmap;
            }
                
            // The Live/Ref debug button switches ActiveVisibleRegistrationImage, which selects the
            // source copied here.
            if (GD.TCProduction.ActiveVisibleRegistrationImage == tsTCProductionData.VisibleRegistrationImage.Live)
            {
                ShowLiveImage(newTraversingCameraImageIndex);
            }
            else
            {
                ShowReferenceImage(newTraversingCameraImageIndex);
            }
                
            // Refresh repaints at once. This also runs pictureBox_CameraPosition_Paint, which
            // draws the AOI and averaging overlays on the new frame.
            pictureBox_TraversingImage.Refresh();
        }

        /// <summary>
        /// TryEnterReadLock(0) does not wait. If a writer holds this slot, the frame is skipped
        /// with a trace warning and the previous frame stays in the bitmap. The read lock is
        /// released in finally even if the copy throws.
        /// </summary>
        private void ShowLiveImage(int imageIndex)
        {
            if (GD.Memory.TraversingCameraImageReaderWriterLockSlims[imageIndex].TryEnterReadLock(0))
            {
                try
                {
                    UpdateBitmapData(GD.Memory.TraversingCameraImages[imageIndex]);
                }
                finally
                {
                    GD.Memory.TraversingCameraImageReaderWriterLockSlims[imageIndex].ExitReadLock();
                }
            }
            else
            {
                nqLog.LogTraceWarning("Traversing camera image with index {0} can't be locked and processed inside TraversingCameraControlWindow.GD_Vision_NewTraversingCameraImageEvent", imageIndex);
            }
        }

        /// <summary>
        /// Unlike the live path, this waits for the reference image lock instead of skipping the
        /// frame.
        /// </summary>
        private void ShowReferenceImage(int imageIndex)
        {
            // Lock reference image, so that it can't be changed while grabbing image
            lock (GD.Memory.TraversingCameraReferenceImageLock)
            {
                UpdateBitmapData(GD.Memory.TraversingCameraReferenceImage);
            }
        }

        /// <summary>
        /// Locks the whole bitmap for writing and has the native buffer write to Scan0. The bitmap
        /// was sized from the camera image width and height in the caller. It is unlocked in
        /// finally only if LockBits succeeded, so a failed lock is not followed by UnlockBits.
        /// </summary>
        private void UpdateBitmapData(ExclusiveNativeBuffer aBuffer)
        {
            BitmapData data = null;

            try
            {
                data = traversingCameraBitmap.LockBits(traversingCameraBitmapRectangle, ImageLockMode.WriteOnly, traversingCameraBitmap.PixelFormat);

                aBuffer.ToIntPtr(data.Scan0);
            }
            finally
            {
                if (data != null)
                {
                    traversingCameraBitmap.UnlockBits(data);
                }
            }
        }

        /// <summary>
        /// Draws the field-of-view frame and the AOI rectangle over the live image, then shades the
        /// stabilization columns. The AOI is the box size times ViewVsAoiZoom, placed at
        /// ZoomCenterX/Y as a share of the remaining space. Example: a 320 px box with
        /// ViewVsAoiZoom 0.5 and ZoomCenterX 0.5 gives width 160 and left 80.
        /// </summary>
        private void pictureBox_CameraPosition_Paint(object sender, PaintEventArgs e)
        {
            int aoiWidth  = (int)(pictureBox_TraversingImage.Width  * GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewVsAoiZoom);
            int aoiHeight = (int)(pictureBox_TraversingImage.Height * GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewVsAoiZoom);

            int aoiLeft   = (int)(GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ZoomCenterX * (pictureBox_TraversingImage.Width  - aoiWidth ));
            int aoiTop    = (int)(GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ZoomCenterY * (pictureBox_TraversingImage.Height - aoiHeight));

            // AOI
            PaintAoiLocationOnControl(e.Graphics, 0, 0, pictureBox_TraversingImage.Width, pictureBox_TraversingImage.Height, aoiLeft, aoiTop, aoiWidth, aoiHeight);

            // Averaging zone
            double partialLineAverageZoneLeft_mm  = GD.SystemSettings.TraversingCameraConfiguration.CameraImage.Stabilization.FirstColumn * GD.SystemSettings.TraversingCameraConfiguration.CameraImage.Resolution_mm;
            // The columns go from camera pixels to mm with the camera resolution, then to panel
            // pixels with the reference panel's X scale, which is the scale the live box is sized
            // in.
            int    partialLineAverageZoneLeft_px  = (int)(partialLineAverageZoneLeft_mm / panel_ReferenceImage_PixelSizeX_mm);

            double partialLineAverageZoneWidth_mm = GD.SystemSettings.TraversingCameraConfiguration.CameraImage.Stabilization.NumberOfColumns * GD.SystemSettings.TraversingCameraConfiguration.CameraImage.Resolution_mm;
            int    partialLineAverageZoneWidth_px = (int)(partialLineAverageZoneWidth_mm / panel_ReferenceImage_PixelSizeX_mm);

            e.Graphics.FillRectangle(partialLineAverageZoneBrush, partialLineAverageZoneLeft_px, 0, partialLineAverageZoneWidth_px, pictureBox_TraversingImage.Height);
        }
        #endregion

        #region panel_WindowLocation Events

        /// <summary>
        /// Two nested one-pixel red rectangles give a two-pixel border inside the marker's own
        /// bounds.
        /// </summary>
        private void panel_WindowLocation_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.Red, 0, 0, panel_WindowLocation.Width - 1, panel_WindowLocation.Height - 1);
            e.Graphics.DrawRectangle(Pens.Red, 1, 1, panel_WindowLocation.Width - 3, panel_WindowLocation.Height - 3);
        }

        #endregion

        #region panel_AoiLocation Events

        /// <summary>
        /// Resizes the panel on each paint. Collapsed, it is one cell showing the current AOI.
        /// Expanded, it is a 3x3 grid whose cell at column x and row y shows the AOI at ZoomCenter
        /// x/2 and y/2, the values the click handler can store. With ViewVsAoiZoom 0.5, aoiWidth is
        /// 45 and column 2 puts the AOI at 2*(90-45)/2 = 45.
        /// </summary>
        private void panel_AoiLocation_Paint(object sender, PaintEventArgs e)
        {
            int aoiWidth  = (int)(panel_AoiLocation_ButtonSize.Width  * GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewVsAoiZoom);
            int aoiHeight = (int)(panel_AoiLocation_ButtonSize.Height * GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewVsAoiZoom);

            if (panel_AoiLocation_IsExpanded)
            {
                panel_AoiLocation.Width  = 3 * panel_AoiLocation_ButtonSize.Width  + 2 * panel_AoiLocation_ButtonGapSize;
                panel_AoiLocation.Height = 3 * panel_AoiLocation_ButtonSize.Height + 2 * panel_AoiLocation_ButtonGapSize;

                int zoomLeftOffset = panel_AoiLocation_ButtonSize.Width  + panel_AoiLocation_ButtonGapSize;
                int zoomTopOffset  = panel_AoiLocation_ButtonSize.Height + panel_AoiLocation_ButtonGapSize;

                for (int y = 0; y < 3; y++)
                {
                    for (int x = 0; x < 3; x++)
                    {
                        int fovLeft = x * zoomLeftOffset;
                        int fovTop  = y * zoomTopOffset;
                        int aoiLeft = x * (panel_AoiLocation_ButtonSize.Width  - aoiWidth ) / 2;
                        int aoiTop  = y * (panel_AoiLocation_ButtonSize.Height - aoiHeight) / 2;

                        PaintAoiLocationOnControl(e.Graphics, fovLeft, fovTop, panel_AoiLocation_ButtonSize.Width, panel_AoiLocation_ButtonSize.Height, aoiLeft, aoiTop, aoiWidth, aoiHeight);
                    }
                }
            }
            else
            {
                panel_AoiLocation.Width  = panel_AoiLocation_ButtonSize.Width;
                panel_AoiLocation.Height = panel_AoiLocation_ButtonSize.Height;

                int aoiLeft = (int)(GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ZoomCenterX * (panel_AoiLocation_ButtonSize.Width  - aoiWidth));
                int aoiTop  = (int)(GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ZoomCenterY * (panel_AoiLocation_ButtonSize.Height - aoiHeight));

                PaintAoiLocationOnControl(e.Graphics, 0, 0, panel_AoiLocation_ButtonSize.Width, panel_AoiLocation_ButtonSize.Height, aoiLeft, aoiTop, aoiWidth, aoiHeight);
            }
        }

        /// <summary>
        /// The AOI rectangle is inset by one pixel and shrunk by three so it sits inside the red
        /// frame even when it fills the whole cell.
        /// </summary>
        private void PaintAoiLocationOnControl(Graphics graphics, int fovleft, int fovTop, int fovWidth, int fovHeight, int aoiLeft, int aoiTop, int aoiWidth, int aoiHeight)
        {
            graphics.DrawRectangle(Pens.Red, fovleft, fovTop, fovWidth - 1, fovHeight - 1);
            graphics.DrawRectangle(Pens.Blue, fovleft + aoiLeft + 1, fovTop + aoiTop + 1, aoiWidth - 3, aoiHeight - 3);
        }

        /// <summary>
        /// Moves the panel left by two cells plus two gaps, 2*(90+10) = 200 px. The panel grows
        /// from 90 to 290 px on the next paint, so its right edge stays where it was. MouseLeave is
        /// hooked only while expanded.
        /// </summary>
        private void Expand_panel_AoiLocation()
        {
            panel_AoiLocation.Left      -= 2 * (panel_AoiLocation_ButtonSize.Width  + panel_AoiLocation_ButtonGapSize);
            panel_AoiLocation.MouseLeave += panel_AoiLocation_MouseLeave;
            panel_AoiLocation_IsExpanded = true;

            Layout_panel_AoiLocation();
        }

        /// <summary>
        /// Undoes Expand_panel_AoiLocation in reverse order, then repaints, which shrinks the panel
        /// back to one cell.
        /// </summary>
        private void Contract_panel_AoiLocation()
        {
            panel_AoiLocation.MouseLeave -= panel_AoiLocation_MouseLeave;
            panel_AoiLocation_IsExpanded  = false;
            panel_AoiLocation.Left       += 2 * (panel_AoiLocation_ButtonSize.Width + panel_AoiLocation_ButtonGapSize);

            Layout_panel_AoiLocation();
        }

        #endregion

        #region Config handling

        /// <summary>
        /// Brings button images, visibility and enabled states in line with the settings. AOI
        /// zoom-out stops at the current ViewZoom, matching the lower clamp in
        /// ChangeTraversingCameraAoiZoom. The gain buttons step by 10 and are enabled only while
        /// the gain is below 100 or above 0.
        /// </summary>
        private void ConfigureComponents()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => ConfigureComponents()));
            }
            else
            {
                button_ShowWindow.Image                    = GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewEnabled? TubeScan.Properties.Resources.butShowVideo : TubeScan.Properties.Resources.butHideVideo;
                panel_WindowLocation.Visible               = GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewEnabled;

                button_WindowZoomIn.Enabled                = GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewZoom < MaxTraversingCameraWindowWPFZoom;
                button_WindowZoomOut.Enabled               = GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewZoom > MinTraversingCameraWindowWPFZoom;
                button_AoiZoomIn.Enabled                   = GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.AoiZoom  < MaxTraversingCameraAoiZoom;
                button_AoiZoomOut.Enabled                  = GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.AoiZoom  > GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewZoom;

                button_IncreaseBrightness.Enabled          = GD.Settings.TraversingCameraCameraMasterGainFactor <  100;
                button_DecreaseBrightness.Enabled          = GD.Settings.TraversingCameraCameraMasterGainFactor >   0;

                SystemProvider_TraversingCamera_ImageStabilizationEnabledChanged();
            }
        }
        #endregion
        #region Layout of controls

        /// <summary>
        /// Chooses the index to show (the real feedback index, or else the selected one), reloads
        /// that stripe if asked, then sizes and places the picture box. It also sets the panel
        /// mm-per-pixel fields that all other layout and mouse code use.
        /// </summary>
        private void Layout_pictureBox_ReferenceImage(bool refreshReferenceImage)
        {
            currentlyShownIndexInReferenceImageSequence = ShowRealCameraPosition ? currentRealIndexInReferenceImageSequence : GD.TCProduction.TraversingCameraSelectedIndexInReferenceImageSequence;

            Update_label_CurrentlyShownIndexInReferenceImageSequence_Text();

            double visibleReferenceImageAspectRatio;

            if (GD.Production.ReferenceImageSequencePresent)
            {
                if (refreshReferenceImage)
                {
                    // Stripe n starts at row n*H of the sequence. With H = 500 lines, index 2 is
                    // read from row 1000 with an end argument of 1500.
                    int firstRow = currentlyShownIndexInReferenceImageSequence       * GD.Production.CameraRepeatHeightCorrected_lines;

                    Bitmap cameraPictureBitmap = GD.Memory.mReferenceImageSequence.ToBitmap(false, firstRow, firstRow + GD.Production.CameraRepeatHeightCorrected_lines);

                    Rectangle rect = new Rectangle(0, 0, GD.Production.StripeWidthTotalNumberOfUsedPixels, GD.Production.CameraRepeatHeightCorrected_lines);

                    // Clone crops the stripe to the used pixel width. The full-width bitmap is
                    // disposed right after.
                    Bitmap bitmapToShow = cameraPictureBitmap.Clone(rect, cameraPictureBitmap.PixelFormat);

                    cameraPictureBitmap.Dispose();

                    if (GD.Settings.bRotateLiveImage)
                    {
                        bitmapToShow.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    }

                    // The old image is disposed only after the picture box holds the new one, so
                    // the control never shows a disposed bitmap.
                    Image previousReferenceImage = pictureBox_ReferenceImage.Image;

                    pictureBox_ReferenceImage.Image = bitmapToShow;

                    previousReferenceImage?.Dispose();
                }

                // The box width is the reference image's share of the traverse length. For 800 mm
                // of 1000 mm in a 1008 px panel that is 806 px. The height uses the same share of
                // the panel height, 335 of 419, but no less than 314.
                double relativeReferenceImageWidth = GD.Production.ReferenceImageWidth_mm / GD.SystemSettings.TraversingCameraConfiguration.StepperMotor.LengthOfTraverse_mm;

                pictureBox_ReferenceImage.Width  = (int)(relativeReferenceImageWidth  * panel_ReferenceImage.Width);
                pictureBox_ReferenceImage.Height = System.Math.Max((int)(relativeReferenceImageWidth * panel_ReferenceImage.Height), (int)(RelativeMinHeightOfReferenceImage * panel_ReferenceImage.Height));

                double referenceImageStretchFactorX = pictureBox_ReferenceImage.Width  / (double)GD.Production.StripeWidthTotalNumberOfUsedPixels;
                double referenceImageStretchFactorY = pictureBox_ReferenceImage.Height / (double)GD.Production.CameraRepeatHeightCorrected_lines;

                // If the vertical stretch is smaller than the horizontal one, the image is
                // stretched to fill the box. Otherwise the Zoom mode stays and the Y factor is set
                // equal to X, giving an aspect ratio of 1.
                if (referenceImageStretchFactorY < referenceImageStretchFactorX)
                {
                    pictureBox_ReferenceImage.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else
                {
                    referenceImageStretchFactorY       = referenceImageStretchFactorX;
                }

                // At most 1, because the Y factor is either smaller than X or set equal to it.
                visibleReferenceImageAspectRatio       = referenceImageStretchFactorY / referenceImageStretchFactorX;
            }
            else
            {
                visibleReferenceImageAspectRatio = 1.0;
            }

            panel_ReferenceImage_PixelSizeX_mm = GD.SystemSettings.TraversingCameraConfiguration.StepperMotor.LengthOfTraverse_mm / panel_ReferenceImage.Width;
            panel_ReferenceImage_PixelSizeY_mm = panel_ReferenceImage_PixelSizeX_mm / visibleReferenceImageAspectRatio;

            // The horizontal position is the camera's X offset plus the first left padding
            // converted from camera pixels to mm. The vertical position is centred in the panel
            // and then shifted by OffsetY_mm.
            double leftPadding_mm     = GD.Settings.LeftPaddings[0] * GD.Settings.CameraResolution_mm;
            double camera_PosX_mm     = GD.SystemSettings.TraversingCameraConfiguration.CameraPosition.OffsetX_mm + leftPadding_mm;
            int referenceImage_LeftPx = (int)(camera_PosX_mm / panel_ReferenceImage_PixelSizeX_mm);
            int referenceImage_TopPx  = (int)((panel_ReferenceImage.Height - pictureBox_ReferenceImage.Height) / 2.0 + GD.SystemSettings.TraversingCameraConfiguration.CameraPosition.OffsetY_mm / panel_ReferenceImage_PixelSizeY_mm);

            // Mirroring applies when an odd number of the three flags is set. With only
            // bRotateLiveImage set, a left of 100 for an 806 px box in a 1008 px panel becomes
            // 1008-100-806 = 102.
            if (GD.Settings.bLeftRightMirror ^ GD.Settings.bRotateLiveImage ^ GD.SystemSettings.TraversingCameraConfiguration.CameraPosition.OppositeXOrientations)
            {
                referenceImage_LeftPx = panel_ReferenceImage.Width - referenceImage_LeftPx - pictureBox_ReferenceImage.Width;
            }

            // Rotation also mirrors the vertical position, keeping the box the same distance from
            // the opposite edge.
            if (GD.Settings.bRotateLiveImage)
            {
                referenceImage_TopPx = panel_ReferenceImage.Height - referenceImage_TopPx - pictureBox_ReferenceImage.Height;
            }

            pictureBox_ReferenceImage.Left = referenceImage_LeftPx;
            pictureBox_ReferenceImage.Top  = referenceImage_TopPx;
        }

        /// <summary>
        /// Sizes the live picture box to the camera field of view in panel pixels and centres it
        /// horizontally on TraversingCameraPositionX_mm. At 1 mm per pixel, a 40 mm field and an X
        /// of 500 mm give a 40 px box at left 480. The pixel sizes must already be set by
        /// Layout_pictureBox_ReferenceImage.
        /// </summary>
        private void Layout_pictureBox_TraversingImage()
        {
            pictureBox_TraversingImage.Width  = (int)(GD.SystemSettings.TraversingCameraConfiguration.CameraImage.FieldOfViewWidth_mm  / panel_ReferenceImage_PixelSizeX_mm);
            pictureBox_TraversingImage.Height = (int)(GD.SystemSettings.TraversingCameraConfiguration.CameraImage.FieldOfViewHeight_mm / panel_ReferenceImage_PixelSizeY_mm);

            double referenceImage_LeftPx      = GD.Settings.TraversingCameraPositionX_mm / panel_ReferenceImage_PixelSizeX_mm;

            // Half the width uses integer division, so an odd width puts the box half a pixel to
            // the right of centre.
            int traversingCameraImage_LeftPx  = (int)(referenceImage_LeftPx - pictureBox_TraversingImage.Width  / 2);

            // Uses the same three-flag parity as the reference layout, so the live box and the
            // stripe mirror together.
            if (GD.Settings.bLeftRightMirror ^ GD.Settings.bRotateLiveImage ^ GD.SystemSettings.TraversingCameraConfiguration.CameraPosition.OppositeXOrientations)
            {
                traversingCameraImage_LeftPx  = panel_ReferenceImage.Width - traversingCameraImage_LeftPx - pictureBox_TraversingImage.Width;
            }

            // Y is fixed
            pictureBox_TraversingImage.Left   = traversingCameraImage_LeftPx;
        }

        /// <summary>
        /// Copies the WPF window's position and size into the small marker panel through the
        /// selection scale factors. It then redraws the selection panel and moves the real WPF
        /// window to match.
        /// </summary>
        private void Layout_panel_WindowLocation()
        {
            panel_WindowLocation.Left   = (int)(GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewLocationX * panel_WindowLocationSelection_ScaleFactorX);
            panel_WindowLocation.Top    = (int)(GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewLocationY * panel_WindowLocationSelection_ScaleFactorY);
            panel_WindowLocation.Width  = (int)(GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewZoom * GD.TCProduction.TraversingCameraImageWidth  * panel_WindowLocationSelection_ScaleFactorX);
            panel_WindowLocation.Height = (int)(GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewZoom * GD.TCProduction.TraversingCameraImageHeight * panel_WindowLocationSelection_ScaleFactorY);

            panel_WindowLocationSelection.Refresh();

            LayoutTraversingCameraWindowWPF();
        }
        
        /// <summary>
        /// The window size is ViewZoom times the camera image size, set as both the minimum and the
        /// actual size. Left adds the window's own LeftOffset to the stored X.
        /// </summary>
        private void LayoutTraversingCameraWindowWPF()
        {
            traversingCameraWindowWPF.Visibility = GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewEnabled ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;

            traversingCameraWindowWPF.Left       = GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewLocationX + traversingCameraWindowWPF.LeftOffset;
            traversingCameraWindowWPF.Top        = GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewLocationY;

            traversingCameraWindowWPF.MinWidth   = GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewZoom * GD.TCProduction.TraversingCameraImageWidth;
            traversingCameraWindowWPF.MinHeight  = GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewZoom * GD.TCProduction.TraversingCameraImageHeight;
            traversingCameraWindowWPF.Width      = traversingCameraWindowWPF.MinWidth;
            traversingCameraWindowWPF.Height     = traversingCameraWindowWPF.MinHeight;
        }

        /// <summary>
        /// The repaint also resizes the panel, because panel_AoiLocation_Paint sets its width and
        /// height.
        /// </summary>
        private void Layout_panel_AoiLocation()
        {
            panel_AoiLocation.Refresh();
        }

        #region Update labels

        /// <summary>
        /// Adds one NameId per cylinder, then 'Single Image' and 'Edit ...'. When no cylinder Id
        /// matches the stored key, Count-2 selects 'Single Image'. Clearing and setting
        /// SelectedIndex can raise SelectedIndexChanged; the handler ignores index -1.
        /// </summary>
        private void Refresh_comboBox_Cylinder_Items()
        {
            comboBox_Cylinder.Items.Clear();

            int     selectedIndex = -1;
            int     currentIndex  =  0;

            foreach (nqCylinderSetting cylinderSetting in GD.SystemSettings.CylinderSettings.CylinderList)
            {
                comboBox_Cylinder.Items.Add(new NameId { Name = cylinderSetting.Name, Id = cylinderSetting.Id });

                if (cylinderSetting.Id == GD.Settings.TraversingCameraSelectedCylinderKey)
                {
                    selectedIndex = currentIndex;
                }

                currentIndex++;
            }

            comboBox_Cylinder.Items.Add("Single Image");
            comboBox_Cylinder.Items.Add("Edit ...");

            if (selectedIndex >= 0)
            {
                comboBox_Cylinder.SelectedIndex = selectedIndex;
            }
            else
            {
                comboBox_Cylinder.SelectedIndex = comboBox_Cylinder.Items.Count - 2;
            }
        }

        private void Update_label_CurrentlyShownIndexInReferenceImageSequence_Text()
        {
            // The index is shown 1-based against the label count; index 0 of 4 reads '1/4'.
            label_CurrentlyShownIndexInReferenceImageSequence.Text = string.Format("{0}/{1}", currentlyShownIndexInReferenceImageSequence + 1, GD.TCProduction.TraversingCameraNumberOfLabelsOnDrum);
        }

        #endregion

        #region Change position

        /// <summary>
        /// Calibration step. OffsetX_mm moves by the mouse delta converted with the panel X scale.
        /// deltaY is set to zero first, so OffsetY_mm gains nothing. The layout is redone without
        /// reloading the stripe.
        /// </summary>
        private void ChangeTraversingCameraVsMainCameraOffsets(int deltaX, int deltaY)
        {
            deltaY = 0;

            GD.SystemSettings.TraversingCameraConfiguration.CameraPosition.OffsetX_mm += deltaX * panel_ReferenceImage_PixelSizeX_mm;
            GD.SystemSettings.TraversingCameraConfiguration.CameraPosition.OffsetY_mm += deltaY * panel_ReferenceImage_PixelSizeY_mm;

            Layout_pictureBox_ReferenceImage(false);
        }

        /// <summary>
        /// Turns a point in panel pixels into settings in mm. It clamps the point to the panel,
        /// undoes mirroring and rotation, then stores X from the left edge and centre Y from the
        /// vertical middle. With a 419 px panel, a Y of 300 and 0.5 mm/px give (300-209)*0.5 = 45.5
        /// mm. Only the live box moves here; the motor waits for mouse-up.
        /// </summary>
        private void ChangeTraversingCameraPosition(int panel_ReferenceImage_X, int panel_ReferenceImage_Y)
        {
            panel_ReferenceImage_X = AuxiliaryFunctions.Math.LimitValue(panel_ReferenceImage_X, 0, panel_ReferenceImage.Width  - 1);
            panel_ReferenceImage_Y = AuxiliaryFunctions.Math.LimitValue(panel_ReferenceImage_Y, 0, panel_ReferenceImage.Height - 1);

            if (GD.Settings.bLeftRightMirror ^ GD.Settings.bRotateLiveImage ^ GD.SystemSettings.TraversingCameraConfiguration.CameraPosition.OppositeXOrientations)
            {
                panel_ReferenceImage_X = panel_ReferenceImage.Width  - panel_ReferenceImage_X;
            }

            if (GD.Settings.bRotateLiveImage)
            {
                panel_ReferenceImage_Y = panel_ReferenceImage.Height - panel_ReferenceImage_Y;
            }

            GD.Settings.TraversingCameraPositionX_mm          = panel_ReferenceImage_X * panel_ReferenceImage_PixelSizeX_mm;
            GD.Settings.TraversingCameraCenterPositionY_mm    = (panel_ReferenceImage_Y - panel_ReferenceImage.Height / 2) * panel_ReferenceImage_PixelSizeY_mm;

            Layout_pictureBox_TraversingImage();
        }

        /// <summary>
        /// Keeps the WPF window's top-left inside a 1680 by 1050 extent. If the window is larger
        /// than that, maxX or maxY is negative and the range flips to [max, 0]. With ViewZoom 1 and
        /// an image width of 1280, maxX is 400.
        /// </summary>
        private void ChangeTraversingCameraWindowWPFLocation(int desiredX, int desiredY)
        {
            int maxX = (int)(1680.0 - GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewZoom * GD.TCProduction.TraversingCameraImageWidth);
            int maxY = (int)(1050.0 - GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewZoom * GD.TCProduction.TraversingCameraImageHeight);

            if (maxX < 0)
            {
                GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewLocationX = AuxiliaryFunctions.Math.LimitValue(desiredX, maxX, 0);
            }
            else
            {
                GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewLocationX = AuxiliaryFunctions.Math.LimitValue(desiredX, 0, maxX);
            }

            if (maxY < 0)
            {
                GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewLocationY = AuxiliaryFunctions.Math.LimitValue(desiredY, maxY, 0);
            }
            else
            {
                GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewLocationY = AuxiliaryFunctions.Math.LimitValue(desiredY, 0, maxY);
            }
        }

        #endregion

        #region Zoom handling

        /// <summary>
        /// Keeps the window centre fixed while ViewZoom is doubled or halved. The centre is taken
        /// at the old zoom, and the new top-left is the centre minus half the new size, then
        /// clamped. Example: left 100, width 1280, zoom 0.5 gives centre 420; at zoom 1 the left
        /// would be -220, clamped to 0.
        /// </summary>
        private void ChangeTraversingCameraWindowWPFZoom(bool increaseZoom)
        {
            int centerX = (int)(GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewLocationX + GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewZoom * GD.TCProduction.TraversingCameraImageWidth  / 2.0);
            int centerY = (int)(GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewLocationY + GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewZoom * GD.TCProduction.TraversingCameraImageHeight / 2.0);

            if (increaseZoom)
            {
                GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewZoom  *= 2;
            }
            else
            {
                GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewZoom  /= 2;
            }

            ChangeTraversingCameraWindowWPFLocation((int)(centerX - GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewZoom * GD.TCProduction.TraversingCameraImageWidth  / 2.0),
                                                          (int)(centerY - GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewZoom * GD.TCProduction.TraversingCameraImageHeight / 2.0));

            ZoomChanged();
        }

        /// <summary>
        /// AoiZoom is doubled or halved and clamped between ViewZoom and 4.0, so the AOI never
        /// zooms out past the window itself.
        /// </summary>
        private void ChangeTraversingCameraAoiZoom(bool increaseZoom)
        {
            if (increaseZoom)
            {
                GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.AoiZoom = AuxiliaryFunctions.Math.LimitValue(GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.AoiZoom * 2, GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewZoom, MaxTraversingCameraAoiZoom);
            }
            else
            {
                GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.AoiZoom = AuxiliaryFunctions.Math.LimitValue(GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.AoiZoom / 2, GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewZoom, MaxTraversingCameraAoiZoom);
            }

            ZoomChanged();
        }

        /// <summary>
        /// ConfigureComponents runs first so the button states reflect the new zoom. The later
        /// layouts redraw the live box, the window marker and the AOI panel.
        /// </summary>
        private void ZoomChanged()
        {
            ConfigureComponents();

            Layout_pictureBox_TraversingImage();
            Layout_panel_WindowLocation();
            Layout_panel_AoiLocation();
        }
        #endregion
        #endregion
        #region Asnyc order execution

        /// <summary>
        /// Cancels the previous move if it has not finished, then starts a background task with a
        /// fresh token source. The task reads TraversingCameraPositionX_mm when it runs, not when
        /// this method is called.
        /// </summary>
        private void SetStepperMotorTargetPosition()
        {
            if (   traversingCameraStepperMotorSetTargetPositionInMMTask != null
                && !traversingCameraStepperMotorSetTargetPositionInMMTask.IsCompleted)
            {
                cancellationTokenSource.Cancel();
            }

            cancellationTokenSource = new CancellationTokenSource();
            traversingCameraStepperMotorSetTargetPositionInMMTask = Task.Run(() => GD.Vision.TraversingCameraStepperMotor.SetTargetPositionInMM(GD.Settings.TraversingCameraPositionX_mm, cancellationTokenSource.Token), cancellationTokenSource.Token);
        }

        #endregion
        #region Mouse handling

        /// <summary>
        /// Starts a camera drag from the empty panel area. It pins the selected index to the one
        /// shown and records the current centre Y (setting plus real offset) as the baseline for
        /// the trigger change. It then moves the camera to the click.
        /// </summary>
        private void panel_ReferenceImage_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDownCameraPosition                                            = true;

            GD.TCProduction.TraversingCameraSelectedIndexInReferenceImageSequence = currentlyShownIndexInReferenceImageSequence;

            lastTraversingCameraCenterPositionY_mm                             = GD.Settings.TraversingCameraCenterPositionY_mm + currentRealCenterYOffset_mm;

            ChangeTraversingCameraPosition(e.X, e.Y);
        }

        private void panel_ReferenceImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDownCameraPosition)
            {
                ChangeTraversingCameraPosition(e.X, e.Y);
            }
        }

        /// <summary>
        /// Ends the drag. It sends the motor target, adds the net Y movement since mouse-down to
        /// the trigger offset and sends it, clears the real offset, and records acquired lines so
        /// older feedback is ignored. A baseline of 10 mm and a new centre of 25 mm add +15 mm.
        /// </summary>
        private void panel_ReferenceImage_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDownCameraPosition = false;

            SetStepperMotorTargetPosition();

            double deltaY_mm         = GD.Settings.TraversingCameraCenterPositionY_mm - lastTraversingCameraCenterPositionY_mm;

            GD.TCProduction.TraversingCameraTriggerOffset_mm += deltaY_mm;
            GD.TCProduction.TraversingCameraSendTriggerOffsetFromSystem();

            currentRealCenterYOffset_mm                                        = 0.0;
            acquiredLinesOfLastCameraPositionChange                            = GD.Statistic.AcquiredLines;
        }

        /// <summary>
        /// In calibration mode only the screen mouse position is stored. Otherwise it acts like the
        /// panel handler, adding the picture box's Left and Top to turn its coordinates into panel
        /// coordinates.
        /// </summary>
        private void pictureBox_ReferenceImage_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDownCameraPosition = true;

            if (referenceImageCalibrationMode)
            {
                mouseDownPositionX  = Control.MousePosition.X;
                mouseDownPositionY  = Control.MousePosition.Y;
            }
            else
            {
                GD.TCProduction.TraversingCameraSelectedIndexInReferenceImageSequence = currentlyShownIndexInReferenceImageSequence;

                lastTraversingCameraCenterPositionY_mm = GD.Settings.TraversingCameraCenterPositionY_mm + currentRealCenterYOffset_mm;

                ChangeTraversingCameraPosition(pictureBox_ReferenceImage.Left + e.X, pictureBox_ReferenceImage.Top + e.Y);
            }
        }


        /// <summary>
        /// The calibration drag uses screen-position deltas since the last move, negated when the
        /// live image is rotated. The base is reset after each step so that offsets accumulate one
        /// step at a time.
        /// </summary>
        private void pictureBox_ReferenceImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDownCameraPosition)
            {
                if (referenceImageCalibrationMode)
                {
                    int deltaX = Control.MousePosition.X - mouseDownPositionX;
                    int deltaY = Control.MousePosition.Y - mouseDownPositionY;

                    if (GD.Settings.bRotateLiveImage)
                    {
                        deltaX =-deltaX;
                        deltaY =-deltaY;
                    }

                    ChangeTraversingCameraVsMainCameraOffsets(deltaX, deltaY);

                    mouseDownPositionX = Control.MousePosition.X;
                    mouseDownPositionY = Control.MousePosition.Y;
                }
                else
                {
                    ChangeTraversingCameraPosition(pictureBox_ReferenceImage.Left + e.X, pictureBox_ReferenceImage.Top + e.Y);
                }
            }
        }

        /// <summary>
        /// In calibration mode nothing is sent on release; the offsets were already changed during
        /// the drag.
        /// </summary>
        private void pictureBox_ReferenceImage_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDownCameraPosition = false;

            if (!referenceImageCalibrationMode)
            {
                SetStepperMotorTargetPosition();

                double deltaY_mm = GD.Settings.TraversingCameraCenterPositionY_mm - lastTraversingCameraCenterPositionY_mm;

                GD.TCProduction.TraversingCameraTriggerOffset_mm += deltaY_mm;
                GD.TCProduction.TraversingCameraSendTriggerOffsetFromSystem();

                currentRealCenterYOffset_mm = 0.0;
                acquiredLinesOfLastCameraPositionChange = GD.Statistic.AcquiredLines;
            }
        }

        /// <summary>
        /// Same sequence as the panel handler. The coordinates are relative to the live picture
        /// box, so its Left and Top are added.
        /// </summary>
        private void pictureBox_CameraPosition_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDownCameraPosition                                            = true;

            GD.TCProduction.TraversingCameraSelectedIndexInReferenceImageSequence = currentlyShownIndexInReferenceImageSequence;

            lastTraversingCameraCenterPositionY_mm                             = GD.Settings.TraversingCameraCenterPositionY_mm + currentRealCenterYOffset_mm;

            ChangeTraversingCameraPosition(pictureBox_TraversingImage.Left + e.X, pictureBox_TraversingImage.Top + e.Y);
        }

        private void pictureBox_CameraPosition_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDownCameraPosition)
            {
                ChangeTraversingCameraPosition(pictureBox_TraversingImage.Left + e.X, pictureBox_TraversingImage.Top + e.Y);
            }
        }

        /// <summary>
        /// Same release sequence as the other camera drags: motor target, trigger offset change,
        /// feedback suppression.
        /// </summary>
        private void pictureBox_CameraPosition_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDownCameraPosition = false;

            SetStepperMotorTargetPosition();

            double deltaY_mm = GD.Settings.TraversingCameraCenterPositionY_mm - lastTraversingCameraCenterPositionY_mm;

            GD.TCProduction.TraversingCameraTriggerOffset_mm += deltaY_mm;
            GD.TCProduction.TraversingCameraSendTriggerOffsetFromSystem();

            currentRealCenterYOffset_mm                                        = 0.0;
            acquiredLinesOfLastCameraPositionChange                            = GD.Statistic.AcquiredLines;
        }

        /// <summary>
        /// Screen coordinates are stored because the marker panel moves under the mouse during the
        /// drag, which would make its client coordinates shift.
        /// </summary>
        private void panel_WindowLocation_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDownWindowLocation = true;
            mouseDownPositionX      = Control.MousePosition.X;
            mouseDownPositionY      = Control.MousePosition.Y;
        }

        private void panel_WindowLocation_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDownWindowLocation)
            {
                int     mousePosX         = Control.MousePosition.X;
                int     mousePosY         = Control.MousePosition.Y;

                // Screen-pixel deltas are divided by the scale factors to get WPF-window units. A
                // 10 px drag at a factor of about 0.2077 moves about 48 units before truncation.
                double  centerDeltaX      = (mousePosX - mouseDownPositionX) / panel_WindowLocationSelection_ScaleFactorX;
                double  centerDeltaY      = (mousePosY - mouseDownPositionY) / panel_WindowLocationSelection_ScaleFactorY;

                ChangeTraversingCameraWindowWPFLocation((int)(GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewLocationX + centerDeltaX),
                                                              (int)(GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewLocationY + centerDeltaY));

                mouseDownPositionX      = mousePosX;
                mouseDownPositionY      = mousePosY;

                // The relayout moves both the marker and the real WPF window to the clamped
                // position.
                Layout_panel_WindowLocation();
            }
        }

        private void panel_WindowLocation_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDownWindowLocation = false;
        }

        #endregion

        #region Button Events

        private void nqCheckBox_ReferenceImageCalibrationMode_CheckedChanged(object sender, EventArgs e)
        {
            referenceImageCalibrationMode = nqCheckBox_ReferenceImageCalibrationMode.Checked;
        }

        /// <summary>
        /// Moves the trigger offset back by one label repeat height and selects the previous
        /// stripe, wrapping: (0-1+4)%4 = 3. Recording acquired lines holds back real feedback until
        /// new lines are processed. The stripe is then reloaded.
        /// </summary>
        private void button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence_Click(object sender, EventArgs e)
        {
            GD.TCProduction.TraversingCameraTriggerOffset_mm -= GD.TCProduction.TraversingCameraLabelRepeatHeight_mm;
            GD.TCProduction.TraversingCameraSendTriggerOffsetFromSystem();

            GD.TCProduction.TraversingCameraSelectedIndexInReferenceImageSequence = (currentlyShownIndexInReferenceImageSequence - 1 + GD.TCProduction.TraversingCameraNumberOfLabelsOnDrum) % GD.TCProduction.TraversingCameraNumberOfLabelsOnDrum;
            acquiredLinesOfLastCameraPositionChange                               = GD.Statistic.AcquiredLines;

            Layout_pictureBox_ReferenceImage(true);
        }

        /// <summary>
        /// The mirror of the decrement. The trigger offset grows by one repeat height and the index
        /// wraps from the last stripe back to 0.
        /// </summary>
        private void button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence_Click(object sender, EventArgs e)
        {
            GD.TCProduction.TraversingCameraTriggerOffset_mm += GD.TCProduction.TraversingCameraLabelRepeatHeight_mm;
            GD.TCProduction.TraversingCameraSendTriggerOffsetFromSystem();

            GD.TCProduction.TraversingCameraSelectedIndexInReferenceImageSequence = (currentlyShownIndexInReferenceImageSequence + 1) % GD.TCProduction.TraversingCameraNumberOfLabelsOnDrum;
            acquiredLinesOfLastCameraPositionChange                               = GD.Statistic.AcquiredLines;

            Layout_pictureBox_ReferenceImage(true);
        }

        /// <summary>
        /// The gain is not clamped here. ConfigureComponents disables this button once the gain
        /// reaches 0, before the new gain is sent to the camera.
        /// </summary>
        private void button_DecreaseBrightness_Click(object sender, EventArgs e)
        {
            GD.Settings.TraversingCameraCameraMasterGainFactor                -= 10;

            ConfigureComponents();

            GD.Vision.TraversingCamera.SetHardwareGain(GD.Settings.TraversingCameraCameraMasterGainFactor);
        }

        private void button_IncreaseBrightness_Click(object sender, EventArgs e)
        {
            GD.Settings.TraversingCameraCameraMasterGainFactor                += 10;

            ConfigureComponents();

            GD.Vision.TraversingCamera.SetHardwareGain(GD.Settings.TraversingCameraCameraMasterGainFactor);
        }

        private void button_AoiZoomOut_Click(object sender, EventArgs e)
        {
            ChangeTraversingCameraAoiZoom(false);
        }

        private void button_AoiZoomIn_Click(object sender, EventArgs e)
        {
            ChangeTraversingCameraAoiZoom(true);
        }

        /// <summary>
        /// The AOI zoom follows the window zoom in the same direction, so it stays within its
        /// ViewZoom-based clamp.
        /// </summary>
        private void button_WindowZoomOut_Click(object sender, EventArgs e)
        {
            ChangeTraversingCameraWindowWPFZoom(false);
            ChangeTraversingCameraAoiZoom(false);
        }

        private void button_WindowZoomIn_Click(object sender, EventArgs e)
        {
            ChangeTraversingCameraWindowWPFZoom(true);
            ChangeTraversingCameraAoiZoom(true);
        }

        /// <summary>
        /// When expanded, the click is mapped to a cell by dividing by a third of the panel size,
        /// and column/2 and row/2 are stored as the zoom centre. For example, x 200 in a 290 px
        /// panel gives 200/96 = 2, so ZoomCenterX is 1.0. When collapsed, the panel expands only if
        /// the AOI is smaller than the view.
        /// </summary>
        private void panel_AoiLocation_Click(object sender, EventArgs e)
        {
            if (panel_AoiLocation_IsExpanded)
            {
                Point panel_AoiLocation_ClientMousePos = panel_AoiLocation.PointToClient(Control.MousePosition);

                int panel_AoiLocation_PosX = panel_AoiLocation_ClientMousePos.X / (panel_AoiLocation.Width  / 3);
                int panel_AoiLocation_PosY = panel_AoiLocation_ClientMousePos.Y / (panel_AoiLocation.Height / 3);

                GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ZoomCenterX = panel_AoiLocation_PosX / 2.0;
                GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ZoomCenterY = panel_AoiLocation_PosY / 2.0;

                Contract_panel_AoiLocation();

                Layout_pictureBox_TraversingImage();
            }
            else
            {
                if (GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewVsAoiZoom < 1.0)
                {
                    Expand_panel_AoiLocation();
                }
            }
        }

        /// <summary>
        /// Hooked only while expanded. Leaving the panel collapses it without changing the zoom
        /// centre.
        /// </summary>
        private void panel_AoiLocation_MouseLeave(object sender, EventArgs e)
        {
            Contract_panel_AoiLocation(); // Doesn't work through PictureBox_Paint
        }

        /// <summary>
        /// Toggles the viewer, then updates the button image, the marker visibility and the WPF
        /// window visibility.
        /// </summary>
        private void button_ShowWindow_Click(object sender, EventArgs e)
        {
            GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewEnabled = !GD.SystemSettings.TraversingCameraConfiguration.ViewWindow.ViewEnabled;

            ConfigureComponents();
            LayoutTraversingCameraWindowWPF();
        }

        /// <summary>
        /// 'Edit ...' opens the drum dialog and refills the list, which may run this handler again
        /// with the new selection. 'Single Image' clears the key and uses the physical repeat
        /// height. A cylinder uses its real length and shows its length offset. If the label count
        /// changed and a reference sequence exists, the reference is discarded and the window
        /// closes.
        /// </summary>
        private void comboBox_Cylinder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Captured before any change so that a changed label count can be detected at the end.
            int oldTraversingCameraNumberOfLabelsOnDrum = GD.TCProduction.TraversingCameraNumberOfLabelsOnDrum;

            int index = comboBox_Cylinder.SelectedIndex;

            if (index >= 0)
            {
                NameId selectedItem = comboBox_Cylinder.SelectedItem as NameId;

                //'Edit ... was clicked
                if (index == comboBox_Cylinder.Items.Count - 1)
                {
                    nqSelectDrumWindow selectDrumWindow = new nqSelectDrumWindow();

                    if (selectDrumWindow.ShowDialog() == DialogResult.OK)
                    {
                        GD.Settings.TraversingCameraSelectedCylinderKey = selectDrumWindow.SelectedCylinder.Id;
                        GD.TCProduction.TraversingCameraDistanceBetweenImages_mm = selectDrumWindow.SelectedCylinder.RealLength_mm;
                    }

                    Refresh_comboBox_Cylinder_Items();
                }
                else
                {
                    //'Single Image' was clicked
                    if (index == comboBox_Cylinder.Items.Count - 2)
                    {
                        GD.Settings.TraversingCameraSelectedCylinderKey         = null;
                        GD.TCProduction.TraversingCameraDistanceBetweenImages_mm = GD.Settings.PhysicalRepeatHeight_mm;
                        label_LengthOffset_mm.Text                              = "0.000";
                    }
                    //'normal' cylinder was clicked
                    else
                    {
                        GD.Settings.TraversingCameraSelectedCylinderKey         = selectedItem.Id;

                        nqCylinderSetting currentCylinderSetting                = GD.SystemSettings.CurrentCylinderSetting;
                        GD.TCProduction.TraversingCameraDistanceBetweenImages_mm = currentCylinderSetting.RealLength_mm;
                        label_LengthOffset_mm.Text                              = currentCylinderSetting.LengthOffset_mm.ToString("0.000");
                    }

                    GD.TCProduction.TraversingCameraSendDistanceBetweenImages();
                }

                if (GD.TCProduction.TraversingCameraNumberOfLabelsOnDrum != oldTraversingCameraNumberOfLabelsOnDrum)
                {
                    Update_label_CurrentlyShownIndexInReferenceImageSequence_Text();

                    if (GD.Production.ReferenceImageSequencePresent)
                    {
                        // TakeNewReferenceImage
                        GD.SystemProvider.RaiseDiscardReferenceImageEvent();

                        nqMessageBox.Show("Please take a new reference image.", nqMessageBox.nqMessageBoxButtons.OK);

                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// Nudges the distance between images by aValue encoder pulses, clamped to the pulse range
        /// 0 to max; at 5 of a maximum of 5, +1 becomes 0. The new length adds pulses times
        /// EncoderResolution_mm. The shown offset is the new length minus the user-entered cylinder
        /// length, or minus the physical repeat height for 'Single Image'.
        /// </summary>
        private void AdjustOffset(int aValue)
        {
            int adjValue = aValue;
            if (GD.TCProduction.TraversingCameraDistanceBetweenImages_EncoderImpulses + adjValue > GD.TCProduction.TraversingCameraMaxDistanceBetweenImages_EncoderImpulses)
            {
                adjValue = GD.TCProduction.TraversingCameraMaxDistanceBetweenImages_EncoderImpulses - GD.TCProduction.TraversingCameraDistanceBetweenImages_EncoderImpulses;
            }

            if (GD.TCProduction.TraversingCameraDistanceBetweenImages_EncoderImpulses + adjValue < 0)
            {
                adjValue = GD.TCProduction.TraversingCameraDistanceBetweenImages_EncoderImpulses;
            }

            double newLength_mm = GD.TCProduction.TraversingCameraDistanceBetweenImages_mm + adjValue * GD.SystemSettings.EncoderResolution_mm;

            double userLength_mm;
            // Stays 0.0 when neither a cylinder nor 'Single Image' applies, so the label then
            // shows 0.000.
            double lengthOffset_mm = 0.0;
            if (GD.SystemSettings.CurrentCylinderSetting != null)
            {
                nqCylinderSetting currentCylinderSetting = GD.SystemSettings.CurrentCylinderSetting;
                userLength_mm                            = currentCylinderSetting.UserEnteredLength_mm;
                lengthOffset_mm                          = newLength_mm - userLength_mm;
                // Updates the cylinder setting in place, so the selected cylinder keeps the new
                // offset.
                currentCylinderSetting.LengthOffset_mm   = lengthOffset_mm;
            }
            else if (comboBox_Cylinder.SelectedIndex == comboBox_Cylinder.Items.Count - 2)
            {
                userLength_mm   = GD.Settings.PhysicalRepeatHeight_mm;
                lengthOffset_mm = newLength_mm - userLength_mm;
            }

            label_LengthOffset_mm.Text                              = lengthOffset_mm.ToString("0.000");
            GD.TCProduction.TraversingCameraDistanceBetweenImages_mm = newLength_mm;
            GD.TCProduction.TraversingCameraSendDistanceBetweenImages();
        }

        private void button_IncrementLengthOffset_mm_Click(object sender, EventArgs e)
        {
            AdjustOffset(1);
        }

        private void button_DecrementLengthOffset_mm_Click(object sender, EventArgs e)
        {
            AdjustOffset(-1);
        }

        /// <summary>
        /// Pressing while stabilization is on clears it. Pressing while it is off only requests a
        /// reference image. The button image changes only through ImageStabilizationEnabledChanged.
        /// </summary>
        private void button_TraversingCameraImageStabilizationEnabled_Click(object sender, EventArgs e)
        {
            if (GD.TCProduction.TraversingCameraImageStabilizationEnabled)
            {
                GD.TCProduction.TraversingCameraImageStabilizationEnabled = false;
            }
            else
            {
                GD.TCProduction.TakeTraversingCameraReferenceImage        = true;
            }
        }

        /// <summary>
        /// Swaps Live and Ref; any other value is left as it is. The button text is then refreshed.
        /// </summary>
        private void button_ShowLiveRef_Click(object sender, EventArgs e)
        {
            switch (GD.TCProduction.ActiveVisibleRegistrationImage)
            {
                case tsTCProductionData.VisibleRegistrationImage.Live:
                    {
                        GD.TCProduction.ActiveVisibleRegistrationImage = tsTCProductionData.VisibleRegistrationImage.Ref;
                        break;
                    }

                case tsTCProductionData.VisibleRegistrationImage.Ref:
                    {
                        GD.TCProduction.ActiveVisibleRegistrationImage = tsTCProductionData.VisibleRegistrationImage.Live;
                        break;
                    }
            }

            SetupDebugButtons();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Edit Camera Offset

        /// <summary>
        /// Reads an offset from the numeric keyboard and does nothing if no value is returned. The
        /// new length is the base length plus the offset. The base is the cylinder's user length,
        /// the physical repeat height for 'Single Image', or otherwise 0.
        /// </summary>
        private void label_LengthOffset_mm_Click(object sender, EventArgs e)
        {
            double? entry = null;
            entry = nqNumKeyboard.GetDoubleFromNumericalKeyboard();

            if (entry.HasValue)
            {
                double userLength_mm = 0.0;
                double lengthOffset_mm = entry.Value;
                if (GD.SystemSettings.CurrentCylinderSetting != null)
                {
                    nqCylinderSetting currentCylinderSetting = GD.SystemSettings.CurrentCylinderSetting;
                    userLength_mm = currentCylinderSetting.UserEnteredLength_mm;
                    currentCylinderSetting.LengthOffset_mm = lengthOffset_mm;
                }
                else if (comboBox_Cylinder.SelectedIndex == comboBox_Cylinder.Items.Count - 2)
                {
                    userLength_mm = GD.Settings.PhysicalRepeatHeight_mm;
                }

                double newLength_mm = userLength_mm + lengthOffset_mm;

                label_LengthOffset_mm.Text = lengthOffset_mm.ToString("0.000");
                GD.TCProduction.TraversingCameraDistanceBetweenImages_mm = newLength_mm;
                GD.TCProduction.TraversingCameraSendDistanceBetweenImages();
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. panel_ReferenceImage holds both picture boxes, with the live box added
        /// first so it is drawn above the reference stripe. The live box's control name is
        /// 'pictureBox_CameraPosition', matching its handler names.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_WindowLocationSelection = new System.Windows.Forms.Panel();
            this.panel_WindowLocation = new System.Windows.Forms.Panel();
            this.panel_AoiLocation = new System.Windows.Forms.Panel();
            this.pictureBox_Monitor = new System.Windows.Forms.PictureBox();
            this.button_ShowWindow = new System.Windows.Forms.Button();
            this.button_DecreaseBrightness = new System.Windows.Forms.Button();
            this.button_IncreaseBrightness = new System.Windows.Forms.Button();
            this.pictureBox_ReferenceImage = new System.Windows.Forms.PictureBox();
            this.pictureBox_TraversingImage = new System.Windows.Forms.PictureBox();
            this.button_Close = new System.Windows.Forms.Button();
            this.button_AoiZoomOut = new System.Windows.Forms.Button();
            this.button_AoiZoomIn = new System.Windows.Forms.Button();
            this.button_WindowZoomOut = new System.Windows.Forms.Button();
            this.button_WindowZoomIn = new System.Windows.Forms.Button();
            this.panel_ReferenceImage = new System.Windows.Forms.Panel();
            this.button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence = new System.Windows.Forms.Button();
            this.button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence = new System.Windows.Forms.Button();
            this.label_DistanceBetweenTraversingCameraImages_mm = new System.Windows.Forms.Label();
            this.nqCheckBox_ReferenceImageCalibrationMode = new TubeControls.nqCheckBox();
            this.comboBox_Cylinder = new TubeControls.nqComboBox();
            this.label_CurrentlyShownIndexInReferenceImageSequence = new System.Windows.Forms.Label();
            this.label_NumberOfTraversingCameraReferenceImagesTakenSinceLastProgramReset = new System.Windows.Forms.Label();
            this.label_LengthOffset_mm = new System.Windows.Forms.Label();
            this.button_DecrementLengthOffset_mm = new System.Windows.Forms.Button();
            this.button_IncrementLengthOffset_mm = new System.Windows.Forms.Button();
            this.button_TraversingCameraImageStabilizationEnabled = new System.Windows.Forms.Button();
            this.label_ImageStabilization = new System.Windows.Forms.Label();
            this.label_TriggerOffset = new System.Windows.Forms.Label();
            this.label_IpS = new System.Windows.Forms.Label();
            this.label_NumberOfImages = new System.Windows.Forms.Label();
            this.button_ShowLiveRef = new System.Windows.Forms.Button();
            this.panel_WindowLocationSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Monitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ReferenceImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_TraversingImage)).BeginInit();
            this.panel_ReferenceImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_WindowLocationSelection
            // 
            this.panel_WindowLocationSelection.BackColor = System.Drawing.Color.White;
            this.panel_WindowLocationSelection.Controls.Add(this.panel_WindowLocation);
            this.panel_WindowLocationSelection.Location = new System.Drawing.Point(29, 448);
            this.panel_WindowLocationSelection.Name = "panel_WindowLocationSelection";
            this.panel_WindowLocationSelection.Size = new System.Drawing.Size(349, 218);
            this.panel_WindowLocationSelection.TabIndex = 1;
            // 
            // panel_WindowLocation
            // 
            this.panel_WindowLocation.BackColor = System.Drawing.Color.FromArgb(172, 177, 181);
            this.panel_WindowLocation.Location = new System.Drawing.Point(0, 0);
            this.panel_WindowLocation.Name = "panel_WindowLocation";
            this.panel_WindowLocation.Size = new System.Drawing.Size(266, 213);
            this.panel_WindowLocation.TabIndex = 2;
            this.panel_WindowLocation.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_WindowLocation_Paint);
            this.panel_WindowLocation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_WindowLocation_MouseDown);
            this.panel_WindowLocation.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_WindowLocation_MouseMove);
            this.panel_WindowLocation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_WindowLocation_MouseUp);
            // 
            // panel_AoiLocation
            // 
            this.panel_AoiLocation.Location = new System.Drawing.Point(908, 489);
            this.panel_AoiLocation.Name = "panel_AoiLocation";
            this.panel_AoiLocation.Size = new System.Drawing.Size(90, 72);
            this.panel_AoiLocation.TabIndex = 18;
            this.panel_AoiLocation.Click += new System.EventHandler(this.panel_AoiLocation_Click);
            this.panel_AoiLocation.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_AoiLocation_Paint);
            // 
            // pictureBox_Monitor
            // 
            this.pictureBox_Monitor.Image = TubeScan.Properties.Resources.panelMonitor;
            this.pictureBox_Monitor.Location = new System.Drawing.Point(11, 430);
            this.pictureBox_Monitor.Name = "pictureBox_Monitor";
            this.pictureBox_Monitor.Size = new System.Drawing.Size(386, 293);
            this.pictureBox_Monitor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_Monitor.TabIndex = 16;
            this.pictureBox_Monitor.TabStop = false;
            // 
            // button_ShowWindow
            // 
            this.button_ShowWindow.BackColor = System.Drawing.Color.Transparent;
            this.button_ShowWindow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ShowWindow.FlatAppearance.BorderSize = 0;
            this.button_ShowWindow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ShowWindow.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.button_ShowWindow.Image = TubeScan.Properties.Resources.butShowVideo;
            this.button_ShowWindow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_ShowWindow.Location = new System.Drawing.Point(828, 694);
            this.button_ShowWindow.Name = "button_ShowWindow";
            this.button_ShowWindow.Size = new System.Drawing.Size(91, 31);
            this.button_ShowWindow.TabIndex = 15;
            this.button_ShowWindow.UseVisualStyleBackColor = false;
            this.button_ShowWindow.Click += new System.EventHandler(this.button_ShowWindow_Click);
            // 
            // button_DecreaseBrightness
            // 
            this.button_DecreaseBrightness.BackColor = System.Drawing.Color.Transparent;
            this.button_DecreaseBrightness.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_DecreaseBrightness.FlatAppearance.BorderSize = 0;
            this.button_DecreaseBrightness.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_DecreaseBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.button_DecreaseBrightness.Image = TubeScan.Properties.Resources.butDarkerSmall;
            this.button_DecreaseBrightness.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_DecreaseBrightness.Location = new System.Drawing.Point(527, 684);
            this.button_DecreaseBrightness.Name = "button_DecreaseBrightness";
            this.button_DecreaseBrightness.Size = new System.Drawing.Size(41, 41);
            this.button_DecreaseBrightness.TabIndex = 14;
            this.button_DecreaseBrightness.UseVisualStyleBackColor = false;
            this.button_DecreaseBrightness.Click += new System.EventHandler(this.button_DecreaseBrightness_Click);
            // 
            // button_IncreaseBrightness
            // 
            this.button_IncreaseBrightness.BackColor = System.Drawing.Color.Transparent;
            this.button_IncreaseBrightness.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_IncreaseBrightness.FlatAppearance.BorderSize = 0;
            this.button_IncreaseBrightness.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_IncreaseBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.button_IncreaseBrightness.Image = TubeScan.Properties.Resources.butBrighterSmall;
            this.button_IncreaseBrightness.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_IncreaseBrightness.Location = new System.Drawing.Point(577, 684);
            this.button_IncreaseBrightness.Name = "button_IncreaseBrightness";
            this.button_IncreaseBrightness.Size = new System.Drawing.Size(41, 41);
            this.button_IncreaseBrightness.TabIndex = 13;
            this.button_IncreaseBrightness.UseVisualStyleBackColor = false;
            this.button_IncreaseBrightness.Click += new System.EventHandler(this.button_IncreaseBrightness_Click);
            // 
            // pictureBox_ReferenceImage
            // 
            this.pictureBox_ReferenceImage.BackColor = System.Drawing.Color.FromArgb(172, 177, 181);
            this.pictureBox_ReferenceImage.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_ReferenceImage.Name = "pictureBox_ReferenceImage";
            this.pictureBox_ReferenceImage.Size = new System.Drawing.Size(1008, 419);
            this.pictureBox_ReferenceImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_ReferenceImage.TabIndex = 0;
            this.pictureBox_ReferenceImage.TabStop = false;
            this.pictureBox_ReferenceImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_ReferenceImage_MouseDown);
            this.pictureBox_ReferenceImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_ReferenceImage_MouseMove);
            this.pictureBox_ReferenceImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_ReferenceImage_MouseUp);
            // 
            // pictureBox_TraversingImage
            // 
            this.pictureBox_TraversingImage.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_TraversingImage.Name = "pictureBox_CameraPosition";
            this.pictureBox_TraversingImage.Size = new System.Drawing.Size(320, 256);
            this.pictureBox_TraversingImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_TraversingImage.TabIndex = 13;
            this.pictureBox_TraversingImage.TabStop = false;
            this.pictureBox_TraversingImage.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_CameraPosition_Paint);
            this.pictureBox_TraversingImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_CameraPosition_MouseDown);
            this.pictureBox_TraversingImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_CameraPosition_MouseMove);
            this.pictureBox_TraversingImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_CameraPosition_MouseUp);
            // 
            // button_Close
            // 
            this.button_Close.BackColor = System.Drawing.Color.Transparent;
            this.button_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Close.FlatAppearance.BorderSize = 0;
            this.button_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Close.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.button_Close.Image = TubeScan.Properties.Resources.button_ok;
            this.button_Close.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Close.Location = new System.Drawing.Point(928, 654);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(71, 71);
            this.button_Close.TabIndex = 12;
            this.button_Close.UseVisualStyleBackColor = false;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // button_AoiZoomOut
            // 
            this.button_AoiZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.button_AoiZoomOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_AoiZoomOut.FlatAppearance.BorderSize = 0;
            this.button_AoiZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_AoiZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.button_AoiZoomOut.Image = TubeScan.Properties.Resources.butZoomOutSmall;
            this.button_AoiZoomOut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_AoiZoomOut.Location = new System.Drawing.Point(908, 439);
            this.button_AoiZoomOut.Name = "button_AoiZoomOut";
            this.button_AoiZoomOut.Size = new System.Drawing.Size(41, 41);
            this.button_AoiZoomOut.TabIndex = 10;
            this.button_AoiZoomOut.UseVisualStyleBackColor = false;
            this.button_AoiZoomOut.Click += new System.EventHandler(this.button_AoiZoomOut_Click);
            // 
            // button_AoiZoomIn
            // 
            this.button_AoiZoomIn.BackColor = System.Drawing.Color.Transparent;
            this.button_AoiZoomIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_AoiZoomIn.FlatAppearance.BorderSize = 0;
            this.button_AoiZoomIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_AoiZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.button_AoiZoomIn.Image = TubeScan.Properties.Resources.butZoomInSmall;
            this.button_AoiZoomIn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_AoiZoomIn.Location = new System.Drawing.Point(958, 439);
            this.button_AoiZoomIn.Name = "button_AoiZoomIn";
            this.button_AoiZoomIn.Size = new System.Drawing.Size(41, 41);
            this.button_AoiZoomIn.TabIndex = 9;
            this.button_AoiZoomIn.UseVisualStyleBackColor = false;
            this.button_AoiZoomIn.Click += new System.EventHandler(this.button_AoiZoomIn_Click);
            // 
            // button_WindowZoomOut
            // 
            this.button_WindowZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.button_WindowZoomOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_WindowZoomOut.FlatAppearance.BorderSize = 0;
            this.button_WindowZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_WindowZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.button_WindowZoomOut.Image = TubeScan.Properties.Resources.butZoomOutSmall;
            this.button_WindowZoomOut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_WindowZoomOut.Location = new System.Drawing.Point(407, 684);
            this.button_WindowZoomOut.Name = "button_WindowZoomOut";
            this.button_WindowZoomOut.Size = new System.Drawing.Size(41, 41);
            this.button_WindowZoomOut.TabIndex = 7;
            this.button_WindowZoomOut.UseVisualStyleBackColor = false;
            this.button_WindowZoomOut.Click += new System.EventHandler(this.button_WindowZoomOut_Click);
            // 
            // button_WindowZoomIn
            // 
            this.button_WindowZoomIn.BackColor = System.Drawing.Color.Transparent;
            this.button_WindowZoomIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_WindowZoomIn.FlatAppearance.BorderSize = 0;
            this.button_WindowZoomIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_WindowZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.button_WindowZoomIn.Image = TubeScan.Properties.Resources.butZoomInSmall;
            this.button_WindowZoomIn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_WindowZoomIn.Location = new System.Drawing.Point(457, 683);
            this.button_WindowZoomIn.Name = "button_WindowZoomIn";
            this.button_WindowZoomIn.Size = new System.Drawing.Size(41, 41);
            this.button_WindowZoomIn.TabIndex = 6;
            this.button_WindowZoomIn.UseVisualStyleBackColor = false;
            this.button_WindowZoomIn.Click += new System.EventHandler(this.button_WindowZoomIn_Click);
            // 
            // panel_ReferenceImage
            // 
            this.panel_ReferenceImage.BackColor = System.Drawing.Color.FromArgb(172, 177, 181);
            this.panel_ReferenceImage.Controls.Add(this.pictureBox_TraversingImage);
            this.panel_ReferenceImage.Controls.Add(this.pictureBox_ReferenceImage);
            this.panel_ReferenceImage.Location = new System.Drawing.Point(0, 0);
            this.panel_ReferenceImage.Name = "panel_ReferenceImage";
            this.panel_ReferenceImage.Size = new System.Drawing.Size(1008, 419);
            this.panel_ReferenceImage.TabIndex = 95;
            this.panel_ReferenceImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_ReferenceImage_MouseDown);
            this.panel_ReferenceImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_ReferenceImage_MouseMove);
            this.panel_ReferenceImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_ReferenceImage_MouseUp);
            // 
            // button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence
            // 
            this.button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence.BackColor = System.Drawing.Color.Transparent;
            this.button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence.FlatAppearance.BorderSize = 0;
            this.button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence.Image = TubeScan.Properties.Resources.butUpSlow;
            this.button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence.Location = new System.Drawing.Point(828, 439);
            this.button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence.Name = "button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence";
            this.button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence.Size = new System.Drawing.Size(41, 41);
            this.button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence.TabIndex = 139;
            this.button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence.UseVisualStyleBackColor = false;
            this.button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence.Click += new System.EventHandler(this.button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence_Click);
            // 
            // button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence
            // 
            this.button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence.BackColor = System.Drawing.Color.Transparent;
            this.button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence.FlatAppearance.BorderSize = 0;
            this.button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence.Image = TubeScan.Properties.Resources.butDownSlow;
            this.button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence.Location = new System.Drawing.Point(828, 505);
            this.button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence.Name = "button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence";
            this.button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence.Size = new System.Drawing.Size(41, 41);
            this.button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence.TabIndex = 140;
            this.button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence.UseVisualStyleBackColor = false;
            this.button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence.Click += new System.EventHandler(this.button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence_Click);
            // 
            // label_DistanceBetweenTraversingCameraImages_mm
            // 
            this.label_DistanceBetweenTraversingCameraImages_mm.AutoSize = true;
            this.label_DistanceBetweenTraversingCameraImages_mm.BackColor = System.Drawing.Color.Transparent;
            this.label_DistanceBetweenTraversingCameraImages_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_DistanceBetweenTraversingCameraImages_mm.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
            this.label_DistanceBetweenTraversingCameraImages_mm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_DistanceBetweenTraversingCameraImages_mm.Location = new System.Drawing.Point(407, 424);
            this.label_DistanceBetweenTraversingCameraImages_mm.Name = "label_DistanceBetweenTraversingCameraImages_mm";
            this.label_DistanceBetweenTraversingCameraImages_mm.Size = new System.Drawing.Size(99, 20);
            this.label_DistanceBetweenTraversingCameraImages_mm.TabIndex = 142;
            this.label_DistanceBetweenTraversingCameraImages_mm.Text = "Plate Length";
            // 
            // nqCheckBox_ReferenceImageCalibrationMode
            // 
            this.nqCheckBox_ReferenceImageCalibrationMode.BackColor = System.Drawing.Color.White;
            this.nqCheckBox_ReferenceImageCalibrationMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqCheckBox_ReferenceImageCalibrationMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_ReferenceImageCalibrationMode.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
            this.nqCheckBox_ReferenceImageCalibrationMode.GlobalBinding = null;
            this.nqCheckBox_ReferenceImageCalibrationMode.Location = new System.Drawing.Point(577, 441);
            this.nqCheckBox_ReferenceImageCalibrationMode.Name = "nqCheckBox_ReferenceImageCalibrationMode";
            this.nqCheckBox_ReferenceImageCalibrationMode.Size = new System.Drawing.Size(180, 40);
            this.nqCheckBox_ReferenceImageCalibrationMode.SystemEvents = TubeBase.SystemEvents.None;
            this.nqCheckBox_ReferenceImageCalibrationMode.TabIndex = 137;
            this.nqCheckBox_ReferenceImageCalibrationMode.TabStop = false;
            this.nqCheckBox_ReferenceImageCalibrationMode.Text = "Calibrate Position";
            this.nqCheckBox_ReferenceImageCalibrationMode.UseVisualStyleBackColor = false;
            this.nqCheckBox_ReferenceImageCalibrationMode.CheckedChanged += new System.EventHandler(this.nqCheckBox_ReferenceImageCalibrationMode_CheckedChanged);
            // 
            // comboBox_Cylinder
            // 
            this.comboBox_Cylinder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Cylinder.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboBox_Cylinder.FormattingEnabled = true;
            this.comboBox_Cylinder.Location = new System.Drawing.Point(407, 447);
            this.comboBox_Cylinder.Name = "comboBox_Cylinder";
            this.comboBox_Cylinder.Size = new System.Drawing.Size(160, 28);
            this.comboBox_Cylinder.SystemEvents = TubeBase.SystemEvents.None;
            this.comboBox_Cylinder.TabIndex = 145;
            this.comboBox_Cylinder.SelectedIndexChanged += new System.EventHandler(this.comboBox_Cylinder_SelectedIndexChanged);
            // 
            // label_CurrentlyShownIndexInReferenceImageSequence
            // 
            this.label_CurrentlyShownIndexInReferenceImageSequence.BackColor = System.Drawing.Color.Transparent;
            this.label_CurrentlyShownIndexInReferenceImageSequence.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_CurrentlyShownIndexInReferenceImageSequence.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label_CurrentlyShownIndexInReferenceImageSequence.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_CurrentlyShownIndexInReferenceImageSequence.Location = new System.Drawing.Point(808, 483);
            this.label_CurrentlyShownIndexInReferenceImageSequence.Name = "label_CurrentlyShownIndexInReferenceImageSequence";
            this.label_CurrentlyShownIndexInReferenceImageSequence.Size = new System.Drawing.Size(81, 19);
            this.label_CurrentlyShownIndexInReferenceImageSequence.TabIndex = 146;
            this.label_CurrentlyShownIndexInReferenceImageSequence.Text = "1/1";
            this.label_CurrentlyShownIndexInReferenceImageSequence.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_NumberOfTraversingCameraReferenceImagesTakenSinceLastProgramReset
            // 
            this.label_NumberOfTraversingCameraReferenceImagesTakenSinceLastProgramReset.BackColor = System.Drawing.Color.Transparent;
            this.label_NumberOfTraversingCameraReferenceImagesTakenSinceLastProgramReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_NumberOfTraversingCameraReferenceImagesTakenSinceLastProgramReset.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label_NumberOfTraversingCameraReferenceImagesTakenSinceLastProgramReset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_NumberOfTraversingCameraReferenceImagesTakenSinceLastProgramReset.Location = new System.Drawing.Point(322, 703);
            this.label_NumberOfTraversingCameraReferenceImagesTakenSinceLastProgramReset.Name = "label_NumberOfTraversingCameraReferenceImagesTakenSinceLastProgramReset";
            this.label_NumberOfTraversingCameraReferenceImagesTakenSinceLastProgramReset.Size = new System.Drawing.Size(70, 19);
            this.label_NumberOfTraversingCameraReferenceImagesTakenSinceLastProgramReset.TabIndex = 147;
            this.label_NumberOfTraversingCameraReferenceImagesTakenSinceLastProgramReset.Text = "0";
            this.label_NumberOfTraversingCameraReferenceImagesTakenSinceLastProgramReset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_LengthOffset_mm
            // 
            this.label_LengthOffset_mm.BackColor = System.Drawing.Color.Transparent;
            this.label_LengthOffset_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_LengthOffset_mm.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label_LengthOffset_mm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_LengthOffset_mm.Location = new System.Drawing.Point(403, 558);
            this.label_LengthOffset_mm.Name = "label_LengthOffset_mm";
            this.label_LengthOffset_mm.Size = new System.Drawing.Size(64, 19);
            this.label_LengthOffset_mm.TabIndex = 150;
            this.label_LengthOffset_mm.Text = "0.000";
            this.label_LengthOffset_mm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_LengthOffset_mm.Click += new System.EventHandler(this.label_LengthOffset_mm_Click);
            // 
            // button_DecrementLengthOffset_mm
            // 
            this.button_DecrementLengthOffset_mm.BackColor = System.Drawing.Color.Transparent;
            this.button_DecrementLengthOffset_mm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_DecrementLengthOffset_mm.FlatAppearance.BorderSize = 0;
            this.button_DecrementLengthOffset_mm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_DecrementLengthOffset_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.button_DecrementLengthOffset_mm.Image = TubeScan.Properties.Resources.butDownSlow;
            this.button_DecrementLengthOffset_mm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_DecrementLengthOffset_mm.Location = new System.Drawing.Point(415, 580);
            this.button_DecrementLengthOffset_mm.Name = "button_DecrementLengthOffset_mm";
            this.button_DecrementLengthOffset_mm.Size = new System.Drawing.Size(41, 41);
            this.button_DecrementLengthOffset_mm.TabIndex = 149;
            this.button_DecrementLengthOffset_mm.UseVisualStyleBackColor = false;
            this.button_DecrementLengthOffset_mm.Click += new System.EventHandler(this.button_DecrementLengthOffset_mm_Click);
            // 
            // button_IncrementLengthOffset_mm
            // 
            this.button_IncrementLengthOffset_mm.BackColor = System.Drawing.Color.Transparent;
            this.button_IncrementLengthOffset_mm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_IncrementLengthOffset_mm.FlatAppearance.BorderSize = 0;
            this.button_IncrementLengthOffset_mm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_IncrementLengthOffset_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.button_IncrementLengthOffset_mm.Image = TubeScan.Properties.Resources.butUpSlow;
            this.button_IncrementLengthOffset_mm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_IncrementLengthOffset_mm.Location = new System.Drawing.Point(415, 514);
            this.button_IncrementLengthOffset_mm.Name = "button_IncrementLengthOffset_mm";
            this.button_IncrementLengthOffset_mm.Size = new System.Drawing.Size(41, 41);
            this.button_IncrementLengthOffset_mm.TabIndex = 148;
            this.button_IncrementLengthOffset_mm.UseVisualStyleBackColor = false;
            this.button_IncrementLengthOffset_mm.Click += new System.EventHandler(this.button_IncrementLengthOffset_mm_Click);
            // 
            // button_TraversingCameraImageStabilizationEnabled
            // 
            this.button_TraversingCameraImageStabilizationEnabled.BackColor = System.Drawing.Color.Transparent;
            this.button_TraversingCameraImageStabilizationEnabled.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_TraversingCameraImageStabilizationEnabled.FlatAppearance.BorderSize = 0;
            this.button_TraversingCameraImageStabilizationEnabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_TraversingCameraImageStabilizationEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.button_TraversingCameraImageStabilizationEnabled.Image = TubeScan.Properties.Resources.butTrackingOn;
            this.button_TraversingCameraImageStabilizationEnabled.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_TraversingCameraImageStabilizationEnabled.Location = new System.Drawing.Point(476, 519);
            this.button_TraversingCameraImageStabilizationEnabled.Name = "button_TraversingCameraImageStabilizationEnabled";
            this.button_TraversingCameraImageStabilizationEnabled.Size = new System.Drawing.Size(91, 31);
            this.button_TraversingCameraImageStabilizationEnabled.TabIndex = 151;
            this.button_TraversingCameraImageStabilizationEnabled.UseVisualStyleBackColor = false;
            this.button_TraversingCameraImageStabilizationEnabled.Click += new System.EventHandler(this.button_TraversingCameraImageStabilizationEnabled_Click);
            // 
            // label_ImageStabilization
            // 
            this.label_ImageStabilization.AutoSize = true;
            this.label_ImageStabilization.BackColor = System.Drawing.Color.Transparent;
            this.label_ImageStabilization.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_ImageStabilization.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
            this.label_ImageStabilization.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_ImageStabilization.Location = new System.Drawing.Point(407, 489);
            this.label_ImageStabilization.Name = "label_ImageStabilization";
            this.label_ImageStabilization.Size = new System.Drawing.Size(69, 20);
            this.label_ImageStabilization.TabIndex = 152;
            this.label_ImageStabilization.Text = "Tracking";
            // 
            // label_TriggerOffset
            // 
            this.label_TriggerOffset.BackColor = System.Drawing.Color.Aquamarine;
            this.label_TriggerOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_TriggerOffset.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label_TriggerOffset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_TriggerOffset.Location = new System.Drawing.Point(718, 700);
            this.label_TriggerOffset.Name = "label_TriggerOffset";
            this.label_TriggerOffset.Size = new System.Drawing.Size(88, 19);
            this.label_TriggerOffset.TabIndex = 147;
            this.label_TriggerOffset.Text = "0";
            this.label_TriggerOffset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_IpS
            // 
            this.label_IpS.BackColor = System.Drawing.Color.Transparent;
            this.label_IpS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_IpS.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label_IpS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_IpS.Location = new System.Drawing.Point(17, 703);
            this.label_IpS.Name = "label_IpS";
            this.label_IpS.Size = new System.Drawing.Size(70, 19);
            this.label_IpS.TabIndex = 147;
            this.label_IpS.Text = "0.00";
            this.label_IpS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_NumberOfImages
            // 
            this.label_NumberOfImages.BackColor = System.Drawing.Color.Transparent;
            this.label_NumberOfImages.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_NumberOfImages.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label_NumberOfImages.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_NumberOfImages.Location = new System.Drawing.Point(17, 684);
            this.label_NumberOfImages.Name = "label_NumberOfImages";
            this.label_NumberOfImages.Size = new System.Drawing.Size(124, 19);
            this.label_NumberOfImages.TabIndex = 147;
            this.label_NumberOfImages.Text = "0000000000";
            this.label_NumberOfImages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_ShowLiveRef
            // 
            this.button_ShowLiveRef.BackColor = System.Drawing.SystemColors.Control;
            this.button_ShowLiveRef.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ShowLiveRef.FlatAppearance.BorderSize = 0;
            this.button_ShowLiveRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.button_ShowLiveRef.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_ShowLiveRef.Location = new System.Drawing.Point(476, 567);
            this.button_ShowLiveRef.Name = "button_ShowLiveRef";
            this.button_ShowLiveRef.Size = new System.Drawing.Size(91, 31);
            this.button_ShowLiveRef.TabIndex = 151;
            this.button_ShowLiveRef.Text = "Live";
            this.button_ShowLiveRef.UseVisualStyleBackColor = false;
            this.button_ShowLiveRef.Click += new System.EventHandler(this.button_ShowLiveRef_Click);
            // 
            // TraversingCameraControlWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1008, 734);
            this.ControlBox = false;
            this.Controls.Add(this.label_ImageStabilization);
            this.Controls.Add(this.button_ShowLiveRef);
            this.Controls.Add(this.button_TraversingCameraImageStabilizationEnabled);
            this.Controls.Add(this.label_LengthOffset_mm);
            this.Controls.Add(this.button_DecrementLengthOffset_mm);
            this.Controls.Add(this.button_IncrementLengthOffset_mm);
            this.Controls.Add(this.label_TriggerOffset);
            this.Controls.Add(this.label_NumberOfImages);
            this.Controls.Add(this.label_IpS);
            this.Controls.Add(this.label_NumberOfTraversingCameraReferenceImagesTakenSinceLastProgramReset);
            this.Controls.Add(this.label_CurrentlyShownIndexInReferenceImageSequence);
            this.Controls.Add(this.comboBox_Cylinder);
            this.Controls.Add(this.label_DistanceBetweenTraversingCameraImages_mm);
            this.Controls.Add(this.button_IncrementTraversingCameraSelectedIndexInReferenceImageSequence);
            this.Controls.Add(this.button_DecrementTraversingCameraSelectedIndexInReferenceImageSequence);
            this.Controls.Add(this.nqCheckBox_ReferenceImageCalibrationMode);
            this.Controls.Add(this.panel_ReferenceImage);
            this.Controls.Add(this.panel_AoiLocation);
            this.Controls.Add(this.panel_WindowLocationSelection);
            this.Controls.Add(this.pictureBox_Monitor);
            this.Controls.Add(this.button_ShowWindow);
            this.Controls.Add(this.button_DecreaseBrightness);
            this.Controls.Add(this.button_IncreaseBrightness);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_AoiZoomOut);
            this.Controls.Add(this.button_AoiZoomIn);
            this.Controls.Add(this.button_WindowZoomOut);
            this.Controls.Add(this.button_WindowZoomIn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TraversingCameraControlWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Traversing Camera Control Window";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TraversingCameraControlWindow_FormClosing);
            this.Load += new System.EventHandler(this.TraversingCameraControlWindow_Load);
            this.panel_WindowLocationSelection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Monitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ReferenceImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_TraversingImage)).EndInit();
            this.panel_ReferenceImage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
