/*
 * Runs a WPF calibration window that polls the connected nqEye cameras on a DispatcherTimer,
 * optionally averages several frames, shows the result with near-saturated pixels marked, and
 * measures edge gradients and stripe-edge distances at columns the user clicks. Window_Loaded
 * reads system types and resolutions from an ini file, opens each camera, allocates its image
 * memory and starts the timer. Window_Closing stops the timer before releasing the cameras. Each
 * tick grabs a frame from the camera chosen in the device combo box and redraws the overlay when
 * needed. Once enough frames are summed, it builds the output image, serves pending
 * brightness-search and white-balance requests and refreshes the measurement labels. UI handlers
 * reach the tick only through shared flags, and they push encoder and flash settings to the
 * cameras over I2C.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using TubeBase;
using static TubeBase.GD.Production;

namespace TubeCalibration
{
    public partial class MainWindow : Window
    {
        #region Constant fields
        /// <summary>
        /// TimeSpan ticks are 100 ns each, so 1,000,000 ticks make the timer fire every 100 ms.
        /// </summary>
        private const long dispatcherTimerInterval_ticks = 1000000;
        /// <summary>
        /// Passed as the timeout to FreezeVideo on every tick.
        /// </summary>
        private const int CameraFreezeVideoTimeout_10_ms = 100;
        /// <summary>
        /// Millimetres per encoder step: EncoderStripeHeight_steps divides a length in mm by this
        /// value.
        /// </summary>
        private const double encoderResolution = 0.1111;
        /// <summary>
        /// Brightness given to every camera at start-up; the hardware gain is always kept between 0
        /// and maxCameraBrightness.
        /// </summary>
        private const int defaultCameraBrightness = 50;
        private const int maxCameraBrightness = 100;
        /// <summary>
        /// A channel above 247 but below 255 makes a pixel count as almost saturated.
        /// </summary>
        private const byte maxUnsaturatedValue = 247;
        /// <summary>
        /// Sets how many row-to-row differences GetGradient evaluates: dotDistance * 4 = 16, which
        /// uses all 17 rows of the profile.
        /// </summary>
        private const int dotDistance = 4;
        /// <summary>
        /// A profile or drawn line starts this many rows above its centre row, so 2 * 8 + 1 rows
        /// equals gradientAndDistanceLineLength.
        /// </summary>
        private const int gradientAndDistanceLineRadiusY = 8;
        private const int gradientAndDistanceLineLength = 17;
        /// <summary>
        /// Profiles average columns x - 1 to x + 1, and drawn lines are the same three pixels wide.
        /// </summary>
        private const int gradientAndDistanceLineRadiusX = 1;
        private const int gradientAndDistanceLineWidth = 3;
        /// <summary>
        /// A click closer than 36 image pixels to an existing line removes that line instead of
        /// adding a new one.
        /// </summary>
        private const int gradientAndDistanceLinesMinDistanceRadius = 36;
        /// <summary>
        /// Works out to (16 * 9) / 2 = 72 pixels; labels are shifted left by half of this so they
        /// sit centred over their line.
        /// </summary>
        private const int gradientAndDistanceLabelWidth = ((gradientAndDistanceLineLength - 1) * 9) / 2;
        /// <summary>
        /// Bottom margin of the gradient labels; the inflection-point and distance labels use the
        /// lower margin below.
        /// </summary>
        private const int gradientLabelMarginBottom = 181;
        private const int inflectionPointAndDistanceLabelMarginBottom = 134;
        #endregion Constant fields

        #region AssemblyResolver class
        /// <summary>
        /// Hooked into AssemblyResolve by the static constructor.
        /// </summary>
        private static nqAssemblyResolver assemblyResolver = new nqAssemblyResolver();
        #endregion AssemblyResolver class

        #region Delegates
        #endregion Delegates

        #region Events
        #endregion Events

        #region Enums
        /// <summary>
        /// Selects which list of line positions a click on the overlay edits.
        /// </summary>
        private enum ClickModes
        {
            Gradient,
            Distance
        }

        /// <summary>
        /// Ordered by severity; GetSaturationType reports the worst level found in the image.
        /// </summary>
        private enum SaturationTypes
        {
            NotSaturated,
            AlmostSaturated,
            Saturated
        }
        #endregion Enums

        #region Fields
        /// <summary>
        /// Same colour as the orange pixel mark written by GetSaturationType; used for the
        /// AlmostSaturated background of the brightness label.
        /// </summary>
        private static readonly SolidColorBrush orangeBrush = new SolidColorBrush(Color.FromRgb(0xFF, 0x80, 0x00));

        /// <summary>
        /// Drives all acquisition and display work; it is started only when Window_Loaded finds at
        /// least one camera.
        /// </summary>
        DispatcherTimer dispatcherTimer;

        /// <summary>
        /// Maps a system type name to its camera resolution; filled from the ini file, or with a
        /// single "Default" entry.
        /// </summary>
        Dictionary<string, double> systemTypesAndResolutions;

        private ClickModes clickMode;

        /// <summary>
        /// With 1, each frame goes straight into the output bitmap; above 1, frames are summed and
        /// divided. A failed parse in TextBox_ImagesToAverage_TextChanged sets it to 0.
        /// </summary>
        private int numberOfCameraImagesToAverage = 1;

        /// <summary>
        /// Index into all per-camera arrays below; it is the selected position in the serial-number
        /// combo box, so that box lists cameras in creation order.
        /// </summary>
        private int CurrentDeviceID => ComboBox_DeviceID.SelectedIndex;

        /// <summary>
        /// These arrays run in parallel, are all sized to the camera count, and are indexed by
        /// camera position.
        /// </summary>
        nqEye[] cameras;
        nqEye.Resolution[] cameraImageSizes;
        IntPtr[] pCameraImages;
        int[] cameraImageIDs;
        int[] cameraBrightnesses;
        bool[] cameraGainBoosts;

        /// <summary>
        /// Number of output images produced so far; shown before the dash in the image counter
        /// label.
        /// </summary>
        int imageCounter;

        // accumulate images in int format
        uint[,] redSumImage;
        /// <summary>
        /// The three sums are indexed [x, y]. Each frame adds at most 255 per channel, so a uint
        /// can hold 4,294,967,295 / 255 = 16,843,009 frames before wrapping.
        /// </summary>
        uint[,] greenSumImage;
        uint[,] blueSumImage;
        /// <summary>
        /// Frames summed since the last clear; the output step runs once this reaches
        /// numberOfCameraImagesToAverage, and it is the divisor for the average.
        /// </summary>
        int numberOfAccumulatedCameraImages;
        /// <summary>
        /// Set after each output image and by any handler that changes exposure; the next tick
        /// zeroes the sums before acquiring.
        /// </summary>
        bool clearAccumulatedCameraImages;

        /// <summary>
        /// Holds the unmarked output image, which is used for the gradient measurements and the
        /// white-balance file.
        /// </summary>
        WriteableBitmap averagedCameraImageBitmap;
        /// <summary>
        /// Copy of the output image with saturated pixels recoloured; this is what
        /// Image_CameraImage displays.
        /// </summary>
        WriteableBitmap averagedCameraImageBitmapWithSaturationInformation;
        /// <summary>
        /// Bgra32 overlay holding the centre cross, the stripe edges and the clicked lines; rebuilt
        /// only when one of them changes.
        /// </summary>
        WriteableBitmap lineOverlayImageBitmap;

        /// <summary>
        /// Always covers the whole camera image; used as the region for every pixel copy and dirty
        /// rectangle.
        /// </summary>
        System.Windows.Int32Rect cameraAoi;

        /// <summary>
        /// Millimetres per image pixel: RealCameraStripeHeight_mm multiplies a pixel count by it.
        /// </summary>
        private double cameraResolution = 0.3125;
        private double CameraResolution
        {
            get { return cameraResolution; }
            // Changing the resolution changes the pixel stripe height, so the overlay must be
            // redrawn.
            set
            {
                // set the changed flag
                cameraResolution = value;
                stripeHeightChanged = true;
            }
        }

        private double desiredStripeHeight_mm = 10;
        private double DesiredCameraStripeHeight_mm
        {
            get { return desiredStripeHeight_mm; }
            set
            {
                // set the changed flag
                desiredStripeHeight_mm = value;
                stripeHeightChanged = true;
            }
        }

        /// <summary>
        /// Rounds the desired height up to whole pixels, then clears the lowest bit to make it even
        /// and caps it at 200. Examples: 10 mm / 0.3125 = 32 gives 32 px; 10 mm / 0.35 = 28.57
        /// rounds up to 29 and becomes 28 px.
        /// </summary>
        private int RealCameraStripeHeight_px
        {
            get
            {
                // A zero resolution, including a failed parse of the resolution text, yields a
                // zero stripe instead of dividing by zero.
                if (CameraResolution == 0)
                    return 0;

                return Math.Min((int)Math.Ceiling(DesiredCameraStripeHeight_mm / CameraResolution) >> 1 << 1, 200);
            }
        }

        /// <summary>
        /// Exact, because RealCameraStripeHeight_px is always even.
        /// </summary>
        private int RealCameraStripeHeightDiv2_px => RealCameraStripeHeight_px / 2;

        /// <summary>
        /// The stripe height that can actually be used, which may differ from the requested one: 28
        /// px * 0.35 = 9.8 mm for a 10 mm request.
        /// </summary>
        private double RealCameraStripeHeight_mm => (double)RealCameraStripeHeight_px * CameraResolution;

        /// <summary>
        /// Example: 32 px * 0.3125 = 10 mm, and 10 / 0.1111 = 90.009 rounds to 90 steps.
        /// </summary>
        private int EncoderStripeHeight_steps => (int)Math.Round(RealCameraStripeHeight_mm / encoderResolution);

        private int FlashDurationIndex => ComboBox_FlashDuration.SelectedIndex;

        private int StrobeModeIndex => ComboBox_StrobeMode.SelectedIndex;

        private bool InvertEncoderDirection => Checkbox_InvertEncoderDirection.IsChecked.GetValueOrDefault();

        /// <summary>
        /// Tells the next tick to rebuild the overlay and refresh the stripe-height labels.
        /// </summary>
        private bool stripeHeightChanged;

        /// <summary>
        /// True while the tick runs its bisection search for the highest brightness that does not
        /// saturate.
        /// </summary>
        private bool autoFindBrightness;

        /// <summary>
        /// Bounds of the bisection search; they are reset to 0 and maxCameraBrightness when a
        /// search ends.
        /// </summary>
        private int saturationBrightnessLowerBound;
        private int saturationBrightnessUpperBound = maxCameraBrightness;

        /// <summary>
        /// One-shot request, served and cleared at the next output image.
        /// </summary>
        private bool saveWhiteBalanceFile;

        /// <summary>
        /// Image-column positions of the gradient lines; entry i belongs to gradientLabels[i] and
        /// inflectionPointLabels[i], so all three lists must be changed together.
        /// </summary>
        List<int> gradientLinePositions;

        List<Label> gradientLabels;
        List<Label> inflectionPointLabels;

        /// <summary>
        /// Image-column positions of the distance lines; entry i belongs to distanceLabels[i].
        /// </summary>
        List<int> distanceLinePositions;

        List<Label> distanceLabels;

        /// <summary>
        /// Displayed width divided by image width: 1 after a size change, and doubled or halved by
        /// each Zoom call.
        /// </summary>
        private double ZoomFactor => Image_CameraImage.Width / (double)cameraAoi.Width;

        /// <summary>
        /// Left edge of the image inside the grid: the viewer's margin plus half of any spare
        /// width, since a narrower image is centred in its viewer.
        /// </summary>
        private double GradientAndDistanceLabelMarginDefaultLeft => ScrollViewer_Image_CameraImage.Margin.Left + Math.Max(ScrollViewer_Image_CameraImage.ActualWidth - Image_CameraImage.Width, 0) / 2;

        /// <summary>
        /// Set by every click on the overlay so the next tick redraws the lines.
        /// </summary>
        bool gradientOrDistanceLinePositionsChanged;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Registers the assembly resolver once, before any window instance is built.
        /// </summary>
        static MainWindow()
        {
            AppDomain.CurrentDomain.AssemblyResolve += assemblyResolver.CurrentDomainAssemblyResolve;
        }

        /// <summary>
        /// The timer is configured here but gets its Tick handler and is started only in
        /// Window_Loaded, after the cameras exist.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Interval = new TimeSpan(dispatcherTimerInterval_ticks);

            gradientLinePositions = new List<int>();
            gradientLabels = new List<Label>();
            inflectionPointLabels = new List<Label>();

            distanceLinePositions = new List<int>();
            distanceLabels = new List<Label>();

            systemTypesAndResolutions = new Dictionary<string, double>();
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// Sends two bytes to every camera: the stripe height in encoder steps, then a mode byte
        /// with the flash duration index in bits 6 and 7 and bit 3 set for an inverted encoder.
        /// Example: index 2 with inversion gives 0x80 | 0x08 = 0x88. It does nothing until
        /// Window_Loaded has created the camera array, so it is called again there once the cameras
        /// exist.
        /// </summary>
        void SendI2CCommands()
        {
            if (cameras != null)
            {
                byte i2cSpeedMode = (byte)(FlashDurationIndex << 6);
                if (InvertEncoderDirection)     i2cSpeedMode |= 0x08;

                // The first byte is the encoder stripe height, limited to 255 because the field
                // is a single byte. With the default resolution this limit is reached for stripes
                // above about 28 mm.
                byte[] bytes = new byte[] { (byte)Math.Min(EncoderStripeHeight_steps, byte.MaxValue), i2cSpeedMode };

                foreach (nqEye nqEye in cameras)
                {
                    nqEye?.WriteI2C(0x40, 1 << 29, bytes);
                }
            }
        }

        /// <summary>
        /// Disables the brightness buttons while a search runs or at the 0 and maxCameraBrightness
        /// limits, and the save button while a save is pending. It needs the per-camera arrays, so
        /// it runs only after cameras are created.
        /// </summary>
        void ConfigureComponents()
        {
            Button_AutoBrightness.IsEnabled = !autoFindBrightness;
            Button_DecreaseBrightness.IsEnabled = !autoFindBrightness && cameraBrightnesses[CurrentDeviceID] > 0;
            Button_IncreaseBrightness.IsEnabled = !autoFindBrightness && cameraBrightnesses[CurrentDeviceID] < maxCameraBrightness;
            Button_SaveWhiteBalanceFile.IsEnabled = !saveWhiteBalanceFile;
        }

        /// <summary>
        /// Keeps the point at the centre of the view fixed while the image size is doubled or
        /// halved. Width minus ScrollableWidth is the viewport width, so offset plus half of it is
        /// the view centre. Example: viewport 400, image 800, offset 200 give centre 400; zooming
        /// in makes the image 1600 and the centre 800, and the new offset is 800 - 200 = 600.
        /// </summary>
        void Zoom(bool zoomIn)
        {
            double xCenter = ScrollViewer_Image_LineOverlayImage.HorizontalOffset + (Image_CameraImage.Width - ScrollViewer_Image_LineOverlayImage.ScrollableWidth) / 2;
            double yCenter = ScrollViewer_Image_LineOverlayImage.VerticalOffset + (Image_CameraImage.Height - ScrollViewer_Image_LineOverlayImage.ScrollableHeight) / 2;

            if (zoomIn)
            {
                Image_CameraImage.Width *= 2;
                Image_CameraImage.Height *= 2;

                xCenter *= 2;
                yCenter *= 2;
            }
            else
            {
                Image_CameraImage.Width /= 2;
                Image_CameraImage.Height /= 2;

                xCenter /= 2;
                yCenter /= 2;
            }

            Image_LineOverlayImage.Width = Image_CameraImage.Width;
            Image_LineOverlayImage.Height = Image_CameraImage.Height;

            // The layout must be updated so ScrollableWidth and ScrollableHeight reflect the new
            // size before the new offsets are computed.
            ScrollViewer_Image_CameraImage.UpdateLayout();
            ScrollViewer_Image_LineOverlayImage.UpdateLayout();

            int xOffset = (int)Math.Round(xCenter - (Image_CameraImage.Width - ScrollViewer_Image_LineOverlayImage.ScrollableWidth) / 2);
            int yOffset = (int)Math.Round(yCenter - (Image_CameraImage.Height - ScrollViewer_Image_LineOverlayImage.ScrollableHeight) / 2);
            // Only the overlay viewer is scrolled; its ScrollChanged handler moves the camera
            // image viewer to match.
            ScrollViewer_Image_LineOverlayImage.ScrollToHorizontalOffset(xOffset);
            ScrollViewer_Image_LineOverlayImage.ScrollToVerticalOffset(yOffset);

            UpdateGradientAndDistanceLabelsPositions();
        }

        /// <summary>
        /// Places each label centred over its line: left = default left + zoom * position -
        /// horizontal scroll - 36. Example: default left 10, zoom 2, position 100 and scroll 50
        /// give 10 + 200 - 50 - 36 = 124.
        /// </summary>
        void UpdateGradientAndDistanceLabelsPositions()
        {
            for (int i = 0; i < gradientLabels.Count; i++)
            {
                gradientLabels[i].Margin = new Thickness(GradientAndDistanceLabelMarginDefaultLeft + ZoomFactor * gradientLinePositions[i] - ScrollViewer_Image_LineOverlayImage.HorizontalOffset - gradientAndDistanceLabelWidth / 2, 0, 0, gradientLabelMarginBottom);
            }

            for (int i = 0; i < inflectionPointLabels.Count; i++)
            {
                // Inflection-point labels share the gradient line positions, one pair of labels
                // per gradient line.
                inflectionPointLabels[i].Margin = new Thickness(GradientAndDistanceLabelMarginDefaultLeft + ZoomFactor * gradientLinePositions[i] - ScrollViewer_Image_LineOverlayImage.HorizontalOffset - gradientAndDistanceLabelWidth / 2, 0, 0, inflectionPointAndDistanceLabelMarginBottom);
            }

            for (int i = 0; i < distanceLabels.Count; i++)
            {
                distanceLabels[i].Margin = new Thickness(GradientAndDistanceLabelMarginDefaultLeft + ZoomFactor * distanceLinePositions[i] - ScrollViewer_Image_LineOverlayImage.HorizontalOffset - gradientAndDistanceLabelWidth / 2, 0, 0, inflectionPointAndDistanceLabelMarginBottom);
            }
        }

        /// <summary>
        /// Walks width * height 32-bit pixels with no row padding and recolours them in place. A
        /// pixel with any channel at 255 becomes red 0xFFFF0000 and sets Saturated; one with a
        /// channel above the limit becomes orange 0xFFFF8000. AlmostSaturated never downgrades an
        /// earlier Saturated result.
        /// </summary>
        unsafe SaturationTypes GetSaturationType(IntPtr imageData, int width, int height, byte maxUnsaturatedValue)
        {
            SaturationTypes saturationType = SaturationTypes.NotSaturated;

            uint* pBB = (uint*)imageData.ToPointer();
            uint* z = pBB;

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    uint color = *z;
                    AuxiliaryFunctions.Convert.Color.FromUIntToArgb(color, out byte alpha, out byte r, out byte g, out byte b);

                    // mark saturated pixels in red
                    bool isSaturated = r == byte.MaxValue || g == byte.MaxValue || b == byte.MaxValue;
                    if (isSaturated)
                    {
                        saturationType = SaturationTypes.Saturated;
                        *z = 0xff_ff_00_00;
                    } // mark almost saturated pixels in orange
                    else
                    {
                        bool isAlmostSaturated = r > maxUnsaturatedValue || g > maxUnsaturatedValue || b > maxUnsaturatedValue;
                        if (isAlmostSaturated)
                        {
                            if (saturationType != SaturationTypes.Saturated)
                                saturationType = SaturationTypes.AlmostSaturated;

                            *z = 0xff_ff_80_00;
                        }
                    }

                    z++;
                }
            }

            return saturationType;
        }

        /// <summary>
        /// Measures a vertical edge in column x: it averages three columns over 17 rows centred on
        /// the shifted image centre, finds the steepest two-row change, and finds where the profile
        /// crosses its mid level. blackToWhite keeps only rises and false keeps only falls, so the
        /// gradient is 0 to 1 for rising edges and -1 to 0 for falling ones. The caller must keep
        /// rows yCenter - 8 to yCenter + 8 and columns x - 1 to x + 1 inside the image, because
        /// nothing here checks bounds.
        /// </summary>
        unsafe void GetGradient(IntPtr imageData, int width, int height, int x, int yOffset, bool blackToWhite, out double maxGradient, out double maxGradientPositionY)
        {
            // yHalf is the centre row of the image shifted by yOffset. Adding 0.5 and truncating
            // gives the integer centre row, e.g. height 480 gives 239.5 + 0.5 = 240.
            double yHalf = height / 2 - 0.5 + yOffset;
            int yCenter = (int)(yHalf + 0.5);
            double min = 255;
            double max = 0;
            double[] grays = new double[gradientAndDistanceLineLength];
            double[] diffs = new double[dotDistance * 4];
            double maxDiff = 0;

            uint* pBB = (uint*)imageData.ToPointer();
            // Starts at row yCenter - 8, so profile index 8 is the centre row.
            uint* z = pBB + (yCenter - gradientAndDistanceLineRadiusY) * width + x;
            for (int i = 0; i < gradientAndDistanceLineLength; i++)
            {
                double average = 0;
                for (int j = -gradientAndDistanceLineRadiusX; j <= gradientAndDistanceLineRadiusX; j++)
                {
                    average += AuxiliaryFunctions.Convert.Color.FromUIntToGrayscale(z[j]);
                }

                grays[i] = average / (gradientAndDistanceLineRadiusX * 2 + 1);
                min = Math.Min(min, grays[i]);
                max = Math.Max(max, grays[i]);
                // Moves one image row down; this assumes a stride of exactly width pixels.
                z += width;
            }

            if (blackToWhite)
            {
                // Each diffs[i] is the change from row i to row i + 1; 16 differences cover all 17
                // samples.
                for (int i = 0; i < dotDistance * 4; i++)
                {
                    diffs[i] = Math.Max(grays[i + 1] - grays[i], 0);
                }
            }
            else
            {
                for (int i = 0; i < dotDistance * 4; i++)
                {
                    diffs[i] = Math.Min(grays[i + 1] - grays[i], 0);
                }
            }

            // Summing neighbouring differences gives the change over two rows, and the extreme of
            // these sums is the steepest edge.
            for (int i = 0; i < dotDistance * 4 - 1; i++)
            {
                double diffdiff = diffs[i] + diffs[i + 1];

                if (blackToWhite)
                    maxDiff = Math.Max(maxDiff, diffdiff);
                else
                    maxDiff = Math.Min(maxDiff, diffdiff);
            }

            // Normalising by the profile's contrast makes the result independent of brightness. A
            // flat profile gives 0 / 0, which is NaN in double arithmetic.
            maxGradient = maxDiff / (max - min);

            // Searches only indices 1 to 15, so both neighbours of the chosen sample exist for the
            // interpolation below.
            double mid = (max + min) / 2;
            int yIndex = 1;
            double small = double.MaxValue;

            for (int i = 1; i < gradientAndDistanceLineLength - 1; i++)
            {
                double abs = Math.Abs(grays[i] - mid);
                if (abs < small)
                {
                    small = abs;
                    yIndex = i;
                }
            }

            int yIndex2;
            // Picks the neighbour on the other side of the mid level. On a rising edge, a sample
            // at or above mid has its crossing above it, at index - 1.
            if (blackToWhite)
            {
                if (grays[yIndex] - mid >= 0)
                    yIndex2 = yIndex - 1;
                else
                    yIndex2 = yIndex + 1;
            }
            else
            {
                if (grays[yIndex] - mid >= 0)
                    yIndex2 = yIndex + 1;
                else
                    yIndex2 = yIndex - 1;
            }

            // Linear interpolation between the two samples. Example: grays[7] = 100, grays[8] =
            // 140, mid 120: index 7 wins the tie, the neighbour is 8, fraction = 20 / 40 = 0.5 and
            // the position is 7.5.
            double fraction = (mid - grays[yIndex]) / (grays[yIndex2] - grays[yIndex]);
            maxGradientPositionY = (1 - fraction) * yIndex + fraction * yIndex2;
            // Index 7.5 lies halfway between rows yCenter - 1 and yCenter, which is yHalf, so the
            // result is measured from that line. An edge exactly there, as in the example above,
            // gives 0.
            maxGradientPositionY += -7.5;
        }

        /// <summary>
        /// Adds each channel of a packed 32-bit frame into the [x, y] sums; the frame must hold
        /// width * height pixels with no row padding.
        /// </summary>
        unsafe void ImageAdd(uint[,] redSumImage, uint[,] greenSumImage, uint[,] blueSumImage, IntPtr sourceImageData, int width, int height)
        {
            uint* pBB = (uint*)sourceImageData.ToPointer();
            uint* z = pBB;

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    uint color = *z++;
                    AuxiliaryFunctions.Convert.Color.FromUIntToArgb(color, out byte alpha, out byte r, out byte g, out byte b);
                    redSumImage[x, y] += r;
                    greenSumImage[x, y] += g;
                    blueSumImage[x, y] += b;
                }
            }
        }

        /// <summary>
        /// The inverse of ImageAdd, taking a frame's channels back out of the sums.
        /// </summary>
        unsafe void ImageSubtract(uint[,] redSumImage, uint[,] greenSumImage, uint[,] blueSumImage, IntPtr sourceImageData, int width, int height)
        {
            uint* pBB = (uint*)sourceImageData.ToPointer();
            uint* z = pBB;

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    uint color = *z++;
                    AuxiliaryFunctions.Convert.Color.FromUIntToArgb(color, out byte alpha, out byte r, out byte g, out byte b);
                    redSumImage[x, y] -= r;
                    greenSumImage[x, y] -= g;
                    blueSumImage[x, y] -= b;
                }
            }
        }

        /// <summary>
        /// Writes the per-channel integer mean of the sums as packed pixels with alpha 0, which
        /// Bgr32 ignores. The division truncates: sums of 255 + 254 + 254 = 763 over 3 give 254.
        /// The divisor must be above 0.
        /// </summary>
        unsafe void ImageDivide(IntPtr destinationImageData, uint[,] redSumImage, uint[,] greenSumImage, uint[,] blueSumImage, int width, int height, int divisor)
        {
            uint* pBB = (uint*)destinationImageData.ToPointer();
            uint* z = pBB;

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    byte r = (byte)(redSumImage[x, y] / (uint)divisor);
                    byte g = (byte)(greenSumImage[x, y] / (uint)divisor);
                    byte b = (byte)(blueSumImage[x, y] / (uint)divisor);
                    uint color = AuxiliaryFunctions.Convert.Color.FromArgbToUInt(0, r, g, b);
                    *z++ = color;
                }
            }
        }

        /// <summary>
        /// Runs once the window exists. It fills the system types, opens and configures every
        /// camera, selects the first camera and starts the timer. With no cameras, the timer never
        /// starts and the per-camera arrays stay null, so handlers that check for null do nothing.
        /// </summary>
        private unsafe void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // read the list of ini file names and system resolutions
            string iniFilePath = System.IO.Path.Combine(nqDirectory.pathRenlatixConfig, nqFile.TubeCalibrationIniFileName);
            if (System.IO.File.Exists(iniFilePath))
            {
                string[] lines = System.IO.File.ReadAllLines(iniFilePath);
                // Reading stops at the first empty line. Each line is "name;resolution", parsed
                // with the current culture; a line without ';' or with a repeated name throws
                // here.
                for (int i = 0; i < lines.Length && lines[i] != ""; i++)
                {
                    string[] iniFileNameAndResolution = lines[i].Split(';');
                    string iniFileName = iniFileNameAndResolution[0];
                    double resolution = double.Parse(iniFileNameAndResolution[1]);
                    systemTypesAndResolutions.Add(iniFileName, resolution);
                    ComboBox_SystemType.Items.Add(iniFileName);
                }
            }

            if (systemTypesAndResolutions.Count == 0)
            {
                // set defaults
                systemTypesAndResolutions.Add("Default", CameraResolution);
                ComboBox_SystemType.Items.Add("Default");
            }
            // Selecting the first entry fires its SelectionChanged handler, which writes the
            // resolution text and so sets CameraResolution; SendI2CCommands still has no cameras
            // at this point.
            ComboBox_SystemType.SelectedIndex = 0;

            // call for all connected cameras
            nqEye.GetNumberOfCameras(out int numberOfCameras);

            if (numberOfCameras >= 1)
            {
                cameras = new nqEye[numberOfCameras];
                cameraImageSizes = new nqEye.Resolution[numberOfCameras];
                pCameraImages = new IntPtr[numberOfCameras];
                cameraImageIDs = new int[numberOfCameras];
                cameraBrightnesses = new int[numberOfCameras];
                cameraGainBoosts = new bool[numberOfCameras];

                // initialize all cameras
                for (int cameraIndex = 0; cameraIndex < numberOfCameras; cameraIndex++)
                {
                    // Camera IDs passed to CreateCamera start at 1, while the arrays start at 0.
                    nqEye nqEye = nqEye.CreateCamera(cameraIndex + 1, false, false);

                    string serialNumber = nqEye.GetSerialNumber();

                    // get the image size
                    nqEye.Resolution cameraImageSize = nqEye.GetResolution();
                    cameraImageSizes[cameraIndex] = cameraImageSize;

                    // The AOI is set to the full sensor, which the tick relies on when it treats
                    // the buffer as width * height pixels.
                    nqEye.LoadIniFile(uint.MaxValue, out _);

                    nqEye.SetTriggerTimeout(uint.MaxValue);

                    // Image AOI
                    nqEye.SetAoi(0, 0, cameraImageSize.X, cameraImageSize.Y);

                    // Bildspeicher generieren
                    IntPtr pCameraImage = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(IntPtr)));
                    // 32 bits per pixel matches the 4 bytes per pixel that the tick and the pixel
                    // helpers assume.
                    nqEye.AllocImageMem(cameraImageSize.X, cameraImageSize.Y, 32, ref pCameraImage, ref cameraImageIDs[cameraIndex]);
                    pCameraImages[cameraIndex] = new IntPtr(*(long*)pCameraImage.ToPointer());
                    Marshal.FreeCoTaskMem(pCameraImage);

                    nqEye.SetImageMem(pCameraImages[cameraIndex], cameraImageIDs[cameraIndex]);

                    // Einstellungen vornehmen
                    cameraBrightnesses[cameraIndex] = defaultCameraBrightness;
                    nqEye.SetHardwareGain(cameraBrightnesses[cameraIndex], -1, -1, -1);
                    // The gain-boost array is fresh, so every camera starts with gain boost off.
                    nqEye.SetGainBoost(cameraGainBoosts[cameraIndex]);

                    cameras[cameraIndex] = nqEye;
                    ComboBox_DeviceID.Items.Add(serialNumber);
                }

                // This fires the device SelectionChanged handler, which shows camera 0's
                // brightness and gain boost and re-applies its gain.
                ComboBox_DeviceID.SelectedIndex = 0;
                SendI2CCommands();

                // Nearest-neighbour scaling keeps zoomed pixels as sharp blocks, so single pixels
                // stay visible when judging edges.
                RenderOptions.SetBitmapScalingMode(Image_CameraImage, BitmapScalingMode.NearestNeighbor);
                RenderOptions.SetBitmapScalingMode(Image_LineOverlayImage, BitmapScalingMode.NearestNeighbor);

                dispatcherTimer.Tick += dispatcherTimer_Tick;
                dispatcherTimer.Start();
            }
        }

        /// <summary>
        /// The timer is stopped first so that no tick runs against a camera whose image memory is
        /// being freed.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            dispatcherTimer.Stop();

            if (cameras != null)
            {
                for (int i = 0; i < cameras.Length; i++)
                {
                    nqEye nqEye = cameras[i];
                    if (nqEye != null)
                    {
                        nqEye.StopLiveVideo(1);
                        nqEye.FreeImageMem(pCameraImages[i], cameraImageIDs[i]);
                        nqEye.ExitCamera();
                    }
                }
            }
        }

        /// <summary>
        /// Per tick: reallocate buffers on a size change, clear the sums if requested, grab one
        /// frame, redraw the overlay if needed, and produce an output image once enough frames are
        /// summed. It works on the camera currently selected, so switching cameras mid-sum mixes
        /// frames unless a clear is requested.
        /// </summary>
        unsafe private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            // Quarter of the stripe height, used to offset distance profiles sideways: a 32 px
            // stripe gives 16 / 2 = 8, so the top profile is 8 px left of the click and the bottom
            // one 8 px right.
            int realCameraStripeHeightDiv2_div2 = RealCameraStripeHeightDiv2_px / 2;

            // Bilder holen
            nqEye nqEye = cameras[CurrentDeviceID];

            int cameraImageWidth = cameraImageSizes[CurrentDeviceID].X;
            int cameraImageHeight = cameraImageSizes[CurrentDeviceID].Y;

            int bytesPerPixel = 4;
            int byteImageWidthNoPadding = bytesPerPixel * cameraImageWidth;
            int cameraImageSize = byteImageWidthNoPadding * cameraImageHeight;
            IntPtr cameraImageData = pCameraImages[CurrentDeviceID];

            // Also true on the first tick, when no bitmap exists yet.
            bool newImageSize = averagedCameraImageBitmap == null || averagedCameraImageBitmap.Width != cameraImageWidth || averagedCameraImageBitmap.Height != cameraImageHeight;
            if (newImageSize)
            {
                averagedCameraImageBitmap = new WriteableBitmap(cameraImageWidth, cameraImageHeight, (double)SystemParametersDpiX, (double)SystemParametersDpiY, PixelFormats.Bgr32, null);
                averagedCameraImageBitmapWithSaturationInformation = new WriteableBitmap(cameraImageWidth, cameraImageHeight, (double)SystemParametersDpiX, (double)SystemParametersDpiY, PixelFormats.Bgr32, null);
                cameraAoi = new System.Windows.Int32Rect(0, 0, cameraImageWidth, cameraImageHeight);

                // sum up greater than the possible sum of colors
                redSumImage = new uint[cameraImageWidth, cameraImageHeight];
                greenSumImage = new uint[cameraImageWidth, cameraImageHeight];
                blueSumImage = new uint[cameraImageWidth, cameraImageHeight];

                // clear line and stripe overlay
                gradientLinePositions.Clear();
                foreach (Label label in gradientLabels.Concat(inflectionPointLabels))
                    Grid_MainGrid.Children.Remove(label);
                gradientLabels.Clear();
                inflectionPointLabels.Clear();
            }

            // Clearing before the grab means the frame taken in this tick starts the new sum.
            if (clearAccumulatedCameraImages)
            {
                // clear Sum Image 1
                Array.Clear(redSumImage, 0, redSumImage.Length);
                Array.Clear(greenSumImage, 0, greenSumImage.Length);
                Array.Clear(blueSumImage, 0, blueSumImage.Length);
                numberOfAccumulatedCameraImages = 0;
                clearAccumulatedCameraImages = false;
            }

            // freeze the video (should be really quick, since the camera is triggered)
            int error = nqEye.FreezeVideo(CameraFreezeVideoTimeout_10_ms);

            // A failed grab adds nothing and leaves the counter label unchanged; the later steps
            // still run but produce output only once the count is reached.
            if (error == (int)nqError.SUCCESSFUL)
            {
                if (numberOfCameraImagesToAverage == 1)
                {

                    // Stride is width * 4 bytes, matching the buffer allocated in Window_Loaded.
                    averagedCameraImageBitmap.WritePixels(cameraAoi, cameraImageData, cameraImageSize, byteImageWidthNoPadding);
                }
                else
                {
                    ImageAdd(redSumImage, greenSumImage, blueSumImage, cameraImageData, cameraImageWidth, cameraImageHeight);
                }
                numberOfAccumulatedCameraImages++;

                // Shows the output count and the frames in the current sum, for example "12-003".
                Label_ImageCounterValue.Content = imageCounter + "-" + numberOfAccumulatedCameraImages.ToString("000");
            }

            if (newImageSize || stripeHeightChanged || gradientOrDistanceLinePositionsChanged)
            {
                // The overlay is drawn into a new bitmap so lines from earlier positions do not
                // remain.
                lineOverlayImageBitmap = new WriteableBitmap(cameraImageWidth, cameraImageHeight, SystemParametersDpiX, SystemParametersDpiY, PixelFormats.Bgra32, null);

                Label_RealCameraStripeHeight_px.Content = RealCameraStripeHeight_px;
                Label_RealCameraStripeHeight_mm.Content = RealCameraStripeHeight_mm;

                lineOverlayImageBitmap.Lock();

                uint* pLOIB = (uint*)lineOverlayImageBitmap.BackBuffer.ToPointer();
                int centerX = cameraImageWidth / 2;
                int centerY = cameraImageHeight / 2;

                /* draw center line */
                uint* z = pLOIB + (centerY - 1) * cameraImageWidth;
                for (int i = 0; i < 2 * cameraImageWidth; i += 4)
                {
                    *(z + i) = 0xff_ff_00_00;

                }

                // Vertical centre line: columns centerX - 1 and centerX, every fourth row.
                z = pLOIB + centerX - 1;
                for (int i = 0; i < cameraImageHeight; i += 4)
                {
                    int j = i * cameraImageWidth;
                    *(z + j) = 0xff_ff_00_00;
                    *(z + j + 1) = 0xff_ff_00_00;
                }

                /* draw lines of stripe to be used*/
                uint* z2 = pLOIB + (centerY - RealCameraStripeHeightDiv2_px) * cameraImageWidth;
                uint* z3 = pLOIB + (centerY + RealCameraStripeHeightDiv2_px - 1) * cameraImageWidth;
                for (int i = 0; i < cameraImageWidth; i += 4)
                {
                    *(z2 + i) = 0xff_00_ff_00;
                    *(z3 + i) = 0xff_00_ff_00;
                }

                /* draw lines of gradient */
                uint* z4 = pLOIB + (centerY - gradientAndDistanceLineLength / 2) * cameraImageWidth;
                foreach (int gradientLinePosition in gradientLinePositions)
                {
                    for (int j = 0; j < gradientAndDistanceLineLength; j++)
                    {
                        for (int i = -gradientAndDistanceLineRadiusX; i <= gradientAndDistanceLineRadiusX; i++)
                        {
                            *(z4 + j * cameraImageWidth + gradientLinePosition + i) = 0xff_00_00_ff;
                        }
                    }
                }

                /* draw lines of distance */
                uint* z5 = pLOIB + (centerY - RealCameraStripeHeightDiv2_px - gradientAndDistanceLineLength / 2) * cameraImageWidth;
                uint* z6 = pLOIB + (centerY + RealCameraStripeHeightDiv2_px - gradientAndDistanceLineLength / 2) * cameraImageWidth;
                foreach (int distanceLinesPosition in distanceLinePositions)
                {
                    for (int j = 0; j < gradientAndDistanceLineLength; j++)
                    {
                        for (int i = -gradientAndDistanceLineRadiusX; i <= gradientAndDistanceLineRadiusX; i++)
                        {
                            *(z5 + j * cameraImageWidth + distanceLinesPosition - realCameraStripeHeightDiv2_div2 + i) = 0xff_80_80_ff;
                            *(z6 + j * cameraImageWidth + distanceLinesPosition + realCameraStripeHeightDiv2_div2 + i) = 0xff_80_80_ff;
                        }
                    }
                }

                lineOverlayImageBitmap.AddDirtyRect(cameraAoi);
                lineOverlayImageBitmap.Unlock();

                Image_LineOverlayImage.Source = lineOverlayImageBitmap;

                // Both flags are cleared only after the redraw, so a change made during the tick
                // is drawn on a later tick.
                stripeHeightChanged = false;
                gradientOrDistanceLinePositionsChanged = false;
            }

            // After a size change the view returns to 1:1 zoom and is scrolled to the image
            // centre.
            if (newImageSize)
            {
                Image_CameraImage.Width = cameraAoi.Width;
                Image_CameraImage.Height = cameraAoi.Height;
                Image_LineOverlayImage.Width = cameraAoi.Width;
                Image_LineOverlayImage.Height = cameraAoi.Height;

                ScrollViewer_Image_CameraImage.UpdateLayout();
                ScrollViewer_Image_LineOverlayImage.UpdateLayout();

                int xOffset = (int)Math.Round(ScrollViewer_Image_LineOverlayImage.ScrollableWidth / 2);
                int yOffset = (int)Math.Round(ScrollViewer_Image_LineOverlayImage.ScrollableHeight / 2);
                ScrollViewer_Image_LineOverlayImage.ScrollToHorizontalOffset(xOffset);
                ScrollViewer_Image_LineOverlayImage.ScrollToVerticalOffset(yOffset);
            }

            if (averagedCameraImageBitmap != null)
            {
                // Output happens only once the sum holds the requested number of frames; with
                // averaging of 1, every successful grab qualifies.
                if (numberOfAccumulatedCameraImages >= numberOfCameraImagesToAverage)
                {
                    // do output

                    // compute averaged image
                    if (numberOfCameraImagesToAverage > 1)
                    {
                        averagedCameraImageBitmap.Lock();
                        ImageDivide(averagedCameraImageBitmap.BackBuffer, redSumImage, greenSumImage, blueSumImage, cameraImageWidth, cameraImageHeight, numberOfAccumulatedCameraImages);
                        averagedCameraImageBitmap.AddDirtyRect(cameraAoi); // copy the whole image
                        averagedCameraImageBitmap.Unlock();
                    }

                    // The marks go on a copy, so averagedCameraImageBitmap stays unmarked for the
                    // gradient measurements and the white-balance file.
                    averagedCameraImageBitmapWithSaturationInformation.Lock();
                    averagedCameraImageBitmap.CopyPixels(cameraAoi, averagedCameraImageBitmapWithSaturationInformation.BackBuffer, cameraImageSize, byteImageWidthNoPadding);
                    averagedCameraImageBitmapWithSaturationInformation.AddDirtyRect(cameraAoi); // copy the whole image 
                    averagedCameraImageBitmapWithSaturationInformation.Unlock();

                    Image_CameraImage.Source = averagedCameraImageBitmapWithSaturationInformation;
                    SaturationTypes saturationType = GetSaturationType(averagedCameraImageBitmapWithSaturationInformation.BackBuffer, cameraAoi.Width, cameraAoi.Height, maxUnsaturatedValue);

                    switch (saturationType)
                    {
                        case SaturationTypes.NotSaturated:
                            Label_Brightness.Background = null;
                            break;
                        case SaturationTypes.AlmostSaturated:
                            Label_Brightness.Background = orangeBrush;
                            break;
                        case SaturationTypes.Saturated:
                            Label_Brightness.Background = Brushes.Red;
                            break;
                    }
                    Image_CameraImage.Source = averagedCameraImageBitmapWithSaturationInformation;

                    // brightnesstest
                    if (autoFindBrightness)
                    {
                        // Bisection: a saturated or almost saturated image lowers the upper bound
                        // to the current brightness, otherwise the lower bound rises to it, and
                        // the next brightness is the midpoint. From 0 and 100 with 50 saturated,
                        // the next is 25; if 25 is fine, the next is 37. The search stops once the
                        // bounds are at most 1 apart.
                        if (saturationBrightnessUpperBound - saturationBrightnessLowerBound > 1)
                        {
                            if (saturationType == SaturationTypes.AlmostSaturated || saturationType == SaturationTypes.Saturated)
                            {
                                saturationBrightnessUpperBound = cameraBrightnesses[CurrentDeviceID];
                            }
                            else
                            {
                                saturationBrightnessLowerBound = cameraBrightnesses[CurrentDeviceID];
                            }

                            // adjust brightness
                            cameraBrightnesses[CurrentDeviceID] = (saturationBrightnessUpperBound + saturationBrightnessLowerBound) / 2;
                            // Writing the text runs Textbox_Brightness_TextChanged, which applies
                            // the gain and clears the sums, so the next decision is made on frames
                            // taken at the new gain.
                            Textbox_Brightness.Text = cameraBrightnesses[CurrentDeviceID].ToString();
                        }
                        else
                        {
                            autoFindBrightness = false;
                            saturationBrightnessLowerBound = 0;
                            saturationBrightnessUpperBound = maxCameraBrightness;
                        }

                        ConfigureComponents();
                    }

                    // save white balance file
                    if (saveWhiteBalanceFile)
                    {
                        // path, where to save the file
                        var encoder = new System.Windows.Media.Imaging.BmpBitmapEncoder();
                        encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(averagedCameraImageBitmap));

                        string filename = nqEye.GetWhiteBalanceFilename(StrobeModeIndex, true);
                        string filePath = System.IO.Path.Combine(nqDirectory.pathRenlatixConfig, filename);
                        var stream = new System.IO.FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                        encoder.Save(stream);
                        stream.Close();

                        MessageBox.Show(string.Format("White balance file \"{0}\" was saved.", filePath));
                        saveWhiteBalanceFile = false;
                        ConfigureComponents();
                    }

                    // gradient and distance calculation
                    for (int i = 0; i < gradientLinePositions.Count; i++)
                    {
                        // The inflection position is in pixels relative to the centre line, and
                        // multiplying by the resolution turns it into millimetres.
                        GetGradient(averagedCameraImageBitmap.BackBuffer, cameraAoi.Width, cameraAoi.Height, gradientLinePositions[i], 0, true, out double maxGradient, out double maxGradientPositionY);
                        double materialThicknessChange = maxGradientPositionY * CameraResolution;
                        gradientLabels[i].Content = maxGradient.ToString("0.00");
                        inflectionPointLabels[i].Content = materialThicknessChange.ToString("0.00");
                    }

                    for (int i = 0; i < distanceLinePositions.Count; i++)
                    {

                        // The top stripe edge is measured as a falling profile and the bottom edge
                        // as a rising one.
                        GetGradient(averagedCameraImageBitmap.BackBuffer, cameraAoi.Width, cameraAoi.Height, distanceLinePositions[i] - realCameraStripeHeightDiv2_div2, -RealCameraStripeHeightDiv2_px, false, out double maxGradientBackTop, out double maxGradientBackTopPositionY);

                        GetGradient(averagedCameraImageBitmap.BackBuffer, cameraAoi.Width, cameraAoi.Height, distanceLinePositions[i] + realCameraStripeHeightDiv2_div2, RealCameraStripeHeightDiv2_px, true, out double maxGradientBackBottom, out double maxGradientBackBottomPositionY);
                        // Stripe height plus the two edge offsets, in mm. Example: 32 px, top at
                        // -0.5 and bottom at +1.0 give (32 + 1.0 + 0.5) * 0.3125 = 10.47.
                        double materialThickness = (RealCameraStripeHeight_px + maxGradientBackBottomPositionY - maxGradientBackTopPositionY) * CameraResolution;
                        distanceLabels[i].Content = materialThickness.ToString("00.00");
                    }

                    imageCounter++;
                    // Starts a fresh sum for the next output image.
                    clearAccumulatedCameraImages = true;
                }
            }
        }

        /// <summary>
        /// Keeps the camera image viewer at the same offsets as the overlay viewer, then re-aligns
        /// the labels with the scrolled lines.
        /// </summary>
        private void ScrollViewer_Image_LineOverlayImage_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            ScrollViewer_Image_CameraImage.ScrollToHorizontalOffset(ScrollViewer_Image_LineOverlayImage.HorizontalOffset);
            ScrollViewer_Image_CameraImage.ScrollToVerticalOffset(ScrollViewer_Image_LineOverlayImage.VerticalOffset);

            UpdateGradientAndDistanceLabelsPositions();
        }

        /// <summary>
        /// Turns the click's X position into an image column by dividing by the zoom, for example
        /// 301 / 2 = 150. The first line closer than 36 px to that column is removed with its
        /// labels; otherwise a line is added at the end of the active list with new labels. Only X
        /// matters, and either way the overlay is redrawn on the next tick.
        /// </summary>
        private void Image_LineOverlayImage_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            List<int> linePositions = null;
            switch (clickMode)
            {
                case ClickModes.Gradient:
                    linePositions = gradientLinePositions;
                    break;
                case ClickModes.Distance:
                    linePositions = distanceLinePositions;
                    break;
            }

            double mouseX = e.GetPosition(Image_LineOverlayImage).X;
            int linePositionX = (int)(mouseX / ZoomFactor);

            bool moveIt = false;
            int moveIndex = 0;
            while (!moveIt && moveIndex < linePositions.Count)
            {
                if (Math.Abs(linePositions[moveIndex] - linePositionX) < gradientAndDistanceLinesMinDistanceRadius)
                    moveIt = true;
                else
                    moveIndex++;
            }

            if (moveIt)
            {
                // Removing by the same index from the position list and the label lists keeps them
                // parallel. The remaining labels need no repositioning because each keeps the
                // margin of its own line.
                linePositions.RemoveAt(moveIndex);
                switch (clickMode)
                {
                    case ClickModes.Gradient:
                        Grid_MainGrid.Children.Remove(gradientLabels[moveIndex]);
                        Grid_MainGrid.Children.Remove(inflectionPointLabels[moveIndex]);
                        gradientLabels.RemoveAt(moveIndex);
                        inflectionPointLabels.RemoveAt(moveIndex);
                        break;
                    case ClickModes.Distance:
                        Grid_MainGrid.Children.Remove(distanceLabels[moveIndex]);
                        distanceLabels.RemoveAt(moveIndex);
                        break;
                }
            }
            else
            {
                // Appending to both the position list and the label lists keeps index i of each
                // pointing at the same line.
                linePositions.Add(linePositionX);

                switch (clickMode)
                {
                    case ClickModes.Gradient:
                        Label nestedGradientLabel = new Label
                        {
                            Content = "0.00",
                            FontSize = 24,
                            HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                            VerticalAlignment = System.Windows.VerticalAlignment.Bottom,
                            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center,
                            Width = gradientAndDistanceLabelWidth,
                            Margin = new Thickness(GradientAndDistanceLabelMarginDefaultLeft - gradientAndDistanceLabelWidth / 2, 0, 0, gradientLabelMarginBottom)
                        };
                        Grid.SetRow(nestedGradientLabel, 1);
                        gradientLabels.Add(nestedGradientLabel);
                        Grid_MainGrid.Children.Add(nestedGradientLabel);

                        Label nestedInflectionPointLabel = new Label
                        {
                            Content = "0.00",
                            FontSize = 24,
                            HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                            VerticalAlignment = System.Windows.VerticalAlignment.Bottom,
                            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center,
                            Width = gradientAndDistanceLabelWidth,
                            Margin = new Thickness(GradientAndDistanceLabelMarginDefaultLeft - gradientAndDistanceLabelWidth / 2, 0, 0, inflectionPointAndDistanceLabelMarginBottom)
                        };
                        Grid.SetRow(nestedInflectionPointLabel, 1);
                        inflectionPointLabels.Add(nestedInflectionPointLabel);
                        Grid_MainGrid.Children.Add(nestedInflectionPointLabel);
                        break;
                    case ClickModes.Distance:
                        Label label = new Label
                        {
                            Content = "0.00",
                            FontSize = 24,
                            HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                            VerticalAlignment = System.Windows.VerticalAlignment.Bottom,
                            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center,
                            Width = gradientAndDistanceLabelWidth,
                            Margin = new Thickness(GradientAndDistanceLabelMarginDefaultLeft - gradientAndDistanceLabelWidth / 2, 0, 0, inflectionPointAndDistanceLabelMarginBottom)
                        };
                        Grid.SetRow(label, 1);
                        distanceLabels.Add(label);
                        Grid_MainGrid.Children.Add(label);
                        break;
                }

                // Moves the new labels from the default margin to their line.
                UpdateGradientAndDistanceLabelsPositions();
            }

            gradientOrDistanceLinePositionsChanged = true;
        }

        private void ComboBox_SystemType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Writing the text runs TextBox_CameraResolution_TextChanged, which parses the value
            // back and applies it.
            TextBox_CameraResolution.Text = systemTypesAndResolutions[(string)ComboBox_SystemType.SelectedItem].ToString();
        }

        private void ComboBox_DeviceID_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Writing the brightness text runs Textbox_Brightness_TextChanged, which re-applies
            // the gain to the newly selected camera.
            Textbox_Brightness.Text = cameraBrightnesses[CurrentDeviceID].ToString();
            Checkbox_GainBoost.IsChecked = cameraGainBoosts[CurrentDeviceID];

            ConfigureComponents();
        }

        private void TextBox_CameraResolution_TextChanged(object sender, TextChangedEventArgs e)
        {
            // A failed parse gives 0, which RealCameraStripeHeight_px turns into a zero stripe.
            double.TryParse(TextBox_CameraResolution.Text, out double number);
            CameraResolution = number;

            SendI2CCommands();
        }

        private void TextBox_DesiredCameraStripeHeight_TextChanged(object sender, TextChangedEventArgs e)
        {
            // A failed parse gives 0 mm, and so a zero stripe height.
            double.TryParse(TextBox_DesiredCameraStripeHeight.Text, out double number);
            DesiredCameraStripeHeight_mm = number;

            SendI2CCommands();
        }

        private void ComboBox_FlashDuration_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SendI2CCommands();

            // Frames taken with the old flash setting must not be mixed into the sum.
            clearAccumulatedCameraImages = true;
        }

        private void ComboBox_StrobeMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Runs only once cameras exist, since the combo box can change before Window_Loaded.
            // The Internal strobe mode selects the internal shutter mode, and every other mode
            // selects the normal one.
            if (cameras != null)
            {
                uint shutterMode = (StrobeModeIndex == (int)StrobeModes.Internal) ? (uint)RenlatixShutterModeType.Internal : (uint)RenlatixShutterModeType.Normal;
                foreach (nqEye nqEye in cameras)
                {
                    nqEye?.SetShutterMode(shutterMode);
                }
            }
        }

        private void Checkbox_HardwareTrigger_Checked(object sender, RoutedEventArgs e)
        {
            if (cameras != null)
            {
                foreach (nqEye nqEye in cameras)
                {
                    // Passes a fixed trigger setting to every camera; Unchecked passes a different
                    // one.
                    nqEye?.SetExternalTrigger(4097);
                }
            }
        }

        private void Checkbox_HardwareTrigger_Unchecked(object sender, RoutedEventArgs e)
        {
            if (cameras != null)
            {
                foreach (nqEye nqEye in cameras)
                {
                    nqEye?.SetExternalTrigger(4104);
                }
            }
        }

        /// <summary>
        /// Inverting the encoder direction changes bit 3 of the I2C mode byte, so the bytes are
        /// sent again.
        /// </summary>
        private void Checkbox_InvertEncoderDirection_Checked(object sender, RoutedEventArgs e)
        {
            SendI2CCommands();
        }

        private void Checkbox_InvertEncoderDirection_Unchecked(object sender, RoutedEventArgs e)
        {
            SendI2CCommands();
        }

        private void Button_AutoBrightness_Click(object sender, RoutedEventArgs e)
        {
            // The search runs in the tick on the next output images, starting from the current
            // bounds, which are 0 and maxCameraBrightness unless a search is already running.
            autoFindBrightness = true;

            ConfigureComponents();
        }

        private void Button_DecreaseBrightness_Click(object sender, RoutedEventArgs e)
        {
            // Only the text is changed here; Textbox_Brightness_TextChanged clamps the value and
            // applies it.
            Textbox_Brightness.Text = (cameraBrightnesses[CurrentDeviceID] - 1).ToString();
        }

        private void Textbox_Brightness_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Does nothing before the cameras exist, for example while the window is being built.
            if (cameraBrightnesses != null)
            {
                int oldValue = cameraBrightnesses[CurrentDeviceID];
                // A failed parse gives 0, and the value is then clamped to 0 to
                // maxCameraBrightness.
                int.TryParse(Textbox_Brightness.Text, out int newValue);

                cameraBrightnesses[CurrentDeviceID] = AuxiliaryFunctions.Math.LimitValue<int>(newValue, 0, maxCameraBrightness);
                // Writing back the clamped value shows the user the brightness that was actually
                // applied.
                Textbox_Brightness.Text = cameraBrightnesses[CurrentDeviceID].ToString();

                ConfigureComponents();

                cameras[CurrentDeviceID].SetHardwareGain(cameraBrightnesses[CurrentDeviceID], -1, -1, -1);
                // Frames summed at the old gain must not be mixed into the average.
                clearAccumulatedCameraImages = true;
            }
        }

        private void Button_IncreaseBrightness_Click(object sender, RoutedEventArgs e)
        {
            Textbox_Brightness.Text = (cameraBrightnesses[CurrentDeviceID] + 1).ToString();
        }

        private void Checkbox_GainBoost_Checked(object sender, RoutedEventArgs e)
        {
            // Does nothing before the cameras exist. The sums are cleared because the change
            // affects every later frame.
            if (cameraGainBoosts != null)
            {
                cameraGainBoosts[CurrentDeviceID] = true;
                cameras[CurrentDeviceID].SetGainBoost(true);
                clearAccumulatedCameraImages = true;
            }
        }

        private void Checkbox_GainBoost_Unchecked(object sender, RoutedEventArgs e)
        {
            if (cameraGainBoosts != null)
            {
                cameraGainBoosts[CurrentDeviceID] = false;
                cameras[CurrentDeviceID].SetGainBoost(false);
                clearAccumulatedCameraImages = true;
            }
        }

        private void Button_SaveWhiteBalanceFile_Click(object sender, RoutedEventArgs e)
        {
            // The save happens at the next output image; the button stays disabled until it is
            // done.
            saveWhiteBalanceFile = true;

            ConfigureComponents();
        }

        private void RadioButton_ClickModeGradient_Checked(object sender, RoutedEventArgs e)
        {
            clickMode = ClickModes.Gradient;
        }

        private void RadioButton_ClickModeDistance_Checked(object sender, RoutedEventArgs e)
        {
            clickMode = ClickModes.Distance;
        }

        private void Button_ZoomOut_Click(object sender, RoutedEventArgs e)
        {
            Zoom(false);
        }

        private void Button_ZoomIn_Click(object sender, RoutedEventArgs e)
        {
            Zoom(true);
        }

        private void TextBox_ImagesToAverage_TextChanged(object sender, TextChangedEventArgs e)
        {
            // A failed parse stores 0 directly in numberOfCameraImagesToAverage.
            int.TryParse(TextBox_ImagesToAverage.Text, out numberOfCameraImagesToAverage);
            clearAccumulatedCameraImages = true;
        }
        #endregion Methods
    }
}
