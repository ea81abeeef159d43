/*
 * Holds the traversing camera's settings as nested groups, each created with its defaults by the
 * outer class. The sync LEDs are the only group that signals changes. An nqSyncLed reports a
 * change of its position or brightness limits through the nqSyncLeds that owns it, which raises
 * LedsLocationsChanged or BrightnessThresholdChanged with itself as the argument. Assigning an LED
 * through Led0 to Led3 makes that collection its owner, and an LED with no owner changes without
 * raising anything. X_mm and the search band pixels are converted through
 * GD.Settings.CameraResolution_mm.
 */
using System;

namespace TubeBase
{
    /// <summary>
    /// Configuration of the traversing camera: image, position, stepper motor, sync LEDs and
    /// view window.
    /// </summary>
    public partial class nqSystemSettingTraversingCamera
    {
        public partial class nqStabilization
        {
            public double FirstColumn { get; set; }
            /// <summary>
            /// The middle column of the stabilisation patch is FirstColumn plus half of this count.
            /// </summary>
            public double NumberOfColumns { get; set; } = 100;
        }

        public partial class nqCameraImage
        {
            public string BayerFilter { get; set; } = "";
            public string EdgeEnhancement { get; set; } = "";
            public int ColorSaturationU { get; set; } = 100;
            public int ColorSaturationV { get; set; } = 100;
            public int FieldOfViewWidth_mm { get; set; } = 40;
            public int FieldOfViewHeight_mm { get; set; } = 30;
            public double Resolution_mm { get; set; } = 0.02;
            public nqStabilization Stabilization { get; set; } = new nqStabilization();
        }

        public partial class nqCameraPosition
        {
            public double OffsetX_mm { get; set; }
            public double OffsetY_mm { get; set; }
            public bool OppositeXOrientations { get; set; }
            public bool OppositeYOrientations { get; set; }
        }

        public partial class nqStepperMotor
        {
            public double LengthOfTraverse_mm { get; set; } = 330;
            public int MaxPositionX { get; set; }
            public double TraverseResolution_mm { get; set; } = 0.01;
        }

        public partial class nqViewWindow
        {
            public bool ViewEnabled { get; set; }
            public int ViewLocationX { get; set; }
            public int ViewLocationY { get; set; }
            public double ViewZoom { get; set; } = 1;
            public double AoiZoom { get; set; } = 1;
            public double ViewVsAoiZoom { get; set; } = 1;
            public double ZoomCenterX { get; set; }
            public double ZoomCenterY { get; set; }
            public int MaxFps { get; set; } = 10;
        }

        /// <summary>
        /// One sync LED; a new position or brightness is reported through the events of the
        /// nqSyncLeds that holds it.
        /// </summary>
        public partial class nqSyncLed
        {
            /// <summary>
            /// Set by the Led0 to Led3 setters of nqSyncLeds; while it is null, the setters below
            /// store their values without raising any event.
            /// </summary>
            internal nqSyncLeds Owner;
            private int x, y;
            private byte minOnBrightness = 255, maxOffBrightness;
            /// <summary>
            /// The event is raised only when the value really changes, so assigning the same
            /// position again notifies nobody.
            /// </summary>
            public int X { get => x; set { if (x != value) { x = value; Owner?.RaiseLedsLocationsChanged(); } } }
            public int Y { get => y; set { if (y != value) { y = value; Owner?.RaiseLedsLocationsChanged(); } } }
            public double X_mm => X * GD.Settings.CameraResolution_mm;
            public byte MinOnBrightness { get => minOnBrightness; set { if (minOnBrightness != value) { minOnBrightness = value; Owner?.RaiseBrightnessThresholdChanged(); } } }
            public byte MaxOffBrightness { get => maxOffBrightness; set { if (maxOffBrightness != value) { maxOffBrightness = value; Owner?.RaiseBrightnessThresholdChanged(); } } }
            /// <summary>Between MaxOffBrightness and MinOnBrightness, weighted by the owner's MaxOffVsMinOnBrightnessWeight.</summary>
            public byte BrightnessThreshold => (byte)(MaxOffBrightness * Weight + MinOnBrightness * (1 - Weight));
            /// <summary>
            /// Without an owner the threshold is the midpoint. Example: MaxOff 40 and MinOn 200 at
            /// weight 0.5 give 120, while weight 0.25 gives 10 + 150 = 160, closer to the on level;
            /// the cast to byte drops any fraction.
            /// </summary>
            private double Weight => Owner?.MaxOffVsMinOnBrightnessWeight ?? 0.5;
        }

        public partial class nqSyncLeds
        {
            public event Action<nqSyncLeds> LedsLocationsChanged, BrightnessThresholdChanged;
            public event Action SearchStart_mm_Changed, SearchWidth_mm_Changed;

            private nqSyncLed led0, led1, led2, led3;
            private double maxOffVsMinOnBrightnessWeight = 0.5;

            /// <summary>
            /// The four LEDs are created through the properties rather than the fields, so each one
            /// gets this collection as its owner.
            /// </summary>
            public nqSyncLeds() { Led0 = new nqSyncLed(); Led1 = new nqSyncLed(); Led2 = new nqSyncLed(); Led3 = new nqSyncLed(); }

            public nqSyncLed Led0 { get => led0; set { led0 = value; value.Owner = this; } }
            public nqSyncLed Led1 { get => led1; set { led1 = value; value.Owner = this; } }
            public nqSyncLed Led2 { get => led2; set { led2 = value; value.Owner = this; } }
            public nqSyncLed Led3 { get => led3; set { led3 = value; value.Owner = this; } }
            public double LedAverageWidth_mm { get; set; } = 1;
            public byte LedsSearchBrightnessThreshold { get; set; } = 128;
            /// <summary>
            /// A new weight moves the BrightnessThreshold of every LED at once, so a single
            /// BrightnessThresholdChanged is raised for the whole collection.
            /// </summary>
            public double MaxOffVsMinOnBrightnessWeight { get => maxOffVsMinOnBrightnessWeight; set { if (maxOffVsMinOnBrightnessWeight != value) { maxOffVsMinOnBrightnessWeight = value; RaiseBrightnessThresholdChanged(); } } }
            public bool PositionsValid { get; set; }
            /// <summary>The search band in stripe pixels, from SearchStart_mm and SearchWidth_mm.</summary>
            public int SearchStart => (int)(SearchStart_mm / GD.Settings.CameraResolution_mm);
            /// <summary>
            /// Both bounds truncate toward zero. Example: SearchStart_mm 5 and SearchWidth_mm 10 at
            /// a resolution of 0.02 mm give pixels 250 to 750.
            /// </summary>
            public int SearchEnd => (int)((SearchStart_mm + SearchWidth_mm) / GD.Settings.CameraResolution_mm);
            private double searchStart_mm, searchWidth_mm = 10;
            /// <summary>
            /// Unlike the LED properties, these setters raise their event on every assignment, even
            /// when the value is unchanged.
            /// </summary>
            public double SearchStart_mm { get => searchStart_mm; set { searchStart_mm = value; SearchStart_mm_Changed?.Invoke(); } }
            public double SearchWidth_mm { get => searchWidth_mm; set { searchWidth_mm = value; SearchWidth_mm_Changed?.Invoke(); } }

            internal void RaiseLedsLocationsChanged() => LedsLocationsChanged?.Invoke(this);
            internal void RaiseBrightnessThresholdChanged() => BrightnessThresholdChanged?.Invoke(this);
        }

        /// <summary>
        /// Every group is created here, so code that reads a new settings object finds no null
        /// group.
        /// </summary>
        public nqCameraImage CameraImage { get; set; } = new nqCameraImage();
        public nqCameraPosition CameraPosition { get; set; } = new nqCameraPosition();
        public nqStepperMotor StepperMotor { get; set; } = new nqStepperMotor();
        public nqSyncLeds SyncLeds { get; set; } = new nqSyncLeds();
        public nqViewWindow ViewWindow { get; set; } = new nqViewWindow();
    }
}
