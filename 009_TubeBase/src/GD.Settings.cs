/*
 * Defines the user settings and the types they are built from: lane records, a colour struct,
 * keyed inspection parameter sets and a list that finds a set by its key. nqUserSettings keeps
 * each setting as a property with a default value. Some setters raise change events, and the
 * inspection switches and the repeat length call GD.Production.UpdateFromSettings so that the
 * derived run-time values follow at once. Other values, such as distances in lines and times in
 * milliseconds, are computed on every read from the stored millimetre and second values and the
 * camera resolution. A key name setting stands beside each current parameter set; all of them
 * start at STANDARD, the key every nqKeyedSetting starts with.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace TubeBase
{
    /// <summary>
    /// One lane of the web: its position and width in pixels, whether it is inspected and its
    /// defect count.
    /// </summary>
    public struct LANEstruc
    {
        /// <summary>
        /// GD.Production.ActiveLanes lists the indices of the lanes that have this set.
        /// </summary>
        public bool enabled;
        public int defect_count;
        public int left_pos;
        public int width;
    }

    /// <summary>
    /// A colour setting. The settings window assigns a System.Windows.Media.Color; the setting
    /// keeps its own struct so that the settings class also loads where WPF is missing (Mono).
    /// </summary>
    public struct nqColor
    {
        public byte A, R, G, B;
        /// <summary>
        /// A System.Windows.Media.Color is copied channel by channel. Through this conversion it
        /// can also be assigned to a nullable nqColor property such as
        /// Color_LRDefectWindowDefectImageMonoColor.
        /// </summary>
        public static implicit operator nqColor(System.Windows.Media.Color c) => new nqColor { A = c.A, R = c.R, G = c.G, B = c.B };
    }

    /// <summary>
    /// An inspection parameter set of a definition file, found by its key.
    /// </summary>
    public class nqKeyedSetting
    {
        /// <summary>
        /// Equals the default of every ...SettingKeyName of nqUserSettings, so the one set a new
        /// collection holds is found under those names.
        /// </summary>
        public string Key { get; set; } = "STANDARD";
    }

    public partial class DefectInspectionSetting : nqKeyedSetting
    {
        public int GridX { get; set; } = 16;
        public int GridY { get; set; } = 16;
        public int SearchRadius { get; set; } = 1;
        public int DefectsInRadius { get; set; } = 4;
    }

    public partial class HRDefectInspectionSetting : nqKeyedSetting
    {
        public int MinWidth { get; set; } = 3;
        public int MinHeight { get; set; } = 3;
        public int SplashLength { get; set; } = 0;
        public int SplashLengthX { get; set; } = 0;
        public int MinDensityInPercent { get; set; } = 0;
        public bool CoupledFiltering { get; set; }
    }

    public partial class ColorInspectionSetting : nqKeyedSetting
    {
        public double ColorToleranceRed { get; set; } = 0.1;
        public double ColorToleranceGreen { get; set; } = 0.1;
        public double ColorToleranceBlue { get; set; } = 0.1;
    }

    public partial class LightInspectionSetting : nqKeyedSetting
    {
        public double LightToleranceRed { get; set; } = 0.05;
        public double LightToleranceGreen { get; set; } = 0.1;
        public double LightToleranceBlue { get; set; } = 0.05;
    }

    public partial class ScanModeInspectionSetting : nqKeyedSetting
    {
        public int EncoderStripeCorrection { get; set; }
        public int GlobalStripeOffset { get; set; }
        /// <summary>
        /// Multiplies CameraResolution_mm in UpdateFromSettings: 61.5 mm with 0.315 mm and 1.02
        /// gives 191 repeat lines instead of 195.
        /// </summary>
        public double HeightCompensationFactor { get; set; } = 1.0;
        public double PhysicalStripeHeight_mm { get; set; } = 10.0;
    }

    public partial class SharpenVisualSetting : nqKeyedSetting
    {
        public double Amount { get; set; }
    }

    /// <summary>
    /// The parameter sets of one definition file; keys are compared in upper case.
    /// </summary>
    public class nqSettingsCollection<T> : List<T> where T : nqKeyedSetting, new()
    {
        /// <summary>
        /// Adds one default set with key STANDARD, so a new collection is never empty.
        /// </summary>
        public nqSettingsCollection() { Add(new T()); }

        /// <summary>
        /// Compares the keys in upper case, so "standard" finds STANDARD. With duplicate keys the
        /// first set in the list wins, and default(T), which is null, comes back when none matches.
        /// A null key argument, or a set whose Key is null, throws.
        /// </summary>
        public T this[string key] => this.FirstOrDefault(s => s.Key.ToUpper() == key.ToUpper());

        /// <summary>
        /// Returns the keys upper-cased, in list order, as an object array.
        /// </summary>
        public object[] GetLocalizedKeyNames() => this.Select(s => (object)s.Key.ToUpper()).ToArray();
    }

    /// <summary>
    /// The user settings (GD.Settings). Each public read/write property is one setting of the
    /// user settings file; controls bind to them by name.
    /// </summary>
    public partial class nqUserSettings
    {
        public event Action CountModeChanged, ExclusionRegionsChanged, NumberOfLanesChanged, RotateLiveImageChanged;
        public event Action LanePositionsChangedEvent, LeftPaddingsChangedEvent, StripeWidthNumberOfUsedPixelsArrayChangedEvent;
        public event Action<int, int> CameraIDsSwappedEvent;

        public void RaiseLanePositionsChangedEvent() => LanePositionsChangedEvent?.Invoke();
        public void RaiseLeftPaddingsChangedEvent() => LeftPaddingsChangedEvent?.Invoke();
        public void RaiseStripeWidthNumberOfUsedPixelsArrayChangedEvent() => StripeWidthNumberOfUsedPixelsArrayChangedEvent?.Invoke();
        public void RaiseCameraIDsSwappedEvent(int cameraIDMinus1A, int cameraIDMinus1B) => CameraIDsSwappedEvent?.Invoke(cameraIDMinus1A, cameraIDMinus1B);

        /// <summary>
        /// NumberOfLanes is not checked against the 32 entries of Lanes. Its event is raised only
        /// on a change.
        /// </summary>
        private int numberOfLanes = 1;
        public int NumberOfLanes { get => numberOfLanes; set { bool changed = numberOfLanes != value; numberOfLanes = value; if (changed) NumberOfLanesChanged?.Invoke(); } }
        private bool rotateLiveImage;
        public bool bRotateLiveImage { get => rotateLiveImage; set { bool changed = rotateLiveImage != value; rotateLiveImage = value; if (changed) RotateLiveImageChanged?.Invoke(); } }
        private bool useLabelCountInsteadOfRepeatCount;
        public bool UseLabelCountInsteadOfRepeatCount { get => useLabelCountInsteadOfRepeatCount; set { bool changed = useLabelCountInsteadOfRepeatCount != value; useLabelCountInsteadOfRepeatCount = value; if (changed) CountModeChanged?.Invoke(); } }
        private List<nqShape> exclusionRegions;
        /// <summary>
        /// ExclusionRegionsChanged is raised on every set, even of the same list. Adding to or
        /// removing from the list itself raises nothing.
        /// </summary>
        public List<nqShape> ExclusionRegions { get => exclusionRegions; set { exclusionRegions = value; ExclusionRegionsChanged?.Invoke(); } }
        private bool showGoodCounterInsteadOfDefectiveCounter;
        /// <summary>
        /// ShowGoodCounterInsteadOfDefectiveCounter and UseLabelCountInsteadOfRepeatCount share
        /// CountModeChanged, so a listener must read both.
        /// </summary>
        public bool ShowGoodCounterInsteadOfDefectiveCounter { get => showGoodCounterInsteadOfDefectiveCounter; set { bool changed = showGoodCounterInsteadOfDefectiveCounter != value; showGoodCounterInsteadOfDefectiveCounter = value; if (changed) CountModeChanged?.Invoke(); } }
        // Settings that GD.Production.UpdateFromSettings follows.
        private bool useCoarseInspection = true, useFineInspection, useDynamicRollMap;
        private double physicalRepeatHeight_mm = 61.5;
        /// <summary>
        /// UpdateFromSettings reads CameraResolution_mm and ScanModeInspectionSetting when it is
        /// called. Changing only those two does not update CameraRepeatHeightCorrected_lines until
        /// one of these four setters runs or UpdateFromSettings is called.
        /// </summary>
        public bool UseCoarseInspection { get => useCoarseInspection; set { useCoarseInspection = value; GD.Production.UpdateFromSettings(); } }
        public bool UseFineInspection { get => useFineInspection; set { useFineInspection = value; GD.Production.UpdateFromSettings(); } }
        public bool UseDynamicRollMap { get => useDynamicRollMap; set { useDynamicRollMap = value; GD.Production.UpdateFromSettings(); } }
        public double PhysicalRepeatHeight_mm { get => physicalRepeatHeight_mm; set { physicalRepeatHeight_mm = value; GD.Production.UpdateFromSettings(); } }

        // Derived values, not stored.
        public long CameraToDefect_lines => (long)(CameraToDefect_mm / CameraResolution_mm);
        /// <summary>
        /// The cast truncates. 5000 mm / 0.315 mm = 15873.02 gives 15873 lines, and
        /// CameraToDefect_lines above gives 3174 for 1000 mm (3174.6).
        /// </summary>
        public long CameraToTarget_lines => (long)(CameraToTarget_mm / CameraResolution_mm);
        /// <summary>
        /// Rounds up to whole repeats: 615 mm / 61.5 mm is exactly 10 repeats, while 616 mm gives
        /// 10.02 and so 11.
        /// </summary>
        public int ResumeAfterStart_repeats => (int)Math.Ceiling(ResumeAfterStart_mm / PhysicalRepeatHeight_mm);
        /// <summary>
        /// The 1000L keeps the product in long arithmetic; the default of 2 s gives 2000 ms.
        /// </summary>
        public long AlarmSignalDuration_ms => int_AlarmSignalDuration_s * 1000L;
        /// <summary>
        /// DefectsAfterGlowTime is stored in milliseconds. Setting 2.5 s stores 2500, and reading
        /// divides by 1000 again.
        /// </summary>
        public double DefectsAfterGlowTimeInS { get => DefectsAfterGlowTime / 1000.0; set => DefectsAfterGlowTime = (long)Math.Round(value * 1000); }

        public nqLanguage CurrentLanguage { get; set; } = nqLanguage.English;
        public bool bMetric { get; set; } = true;
        public double CameraResolution_mm { get; set; } = 0.315;
        public int ImagesPerLane { get; set; } = 1;
        /// <summary>
        /// Holds 32 lanes whatever NumberOfLanes says. Only lane 0 starts enabled, and every lane
        /// starts with position, width and defect count 0.
        /// </summary>
        public LANEstruc[] Lanes { get; set; } = Enumerable.Range(0, 32).Select(lane => new LANEstruc { enabled = lane == 0 }).ToArray();
        public int LeftLaneBoundary { get; set; } = 20;
        public int RightLaneBoundary { get; set; } = 1004;
        /// <summary>
        /// Each of these per-camera arrays holds eight entries. Their lengths are not tied to
        /// NumberOfStripeCamerasExpected.
        /// </summary>
        public int[] LeftPaddings { get; set; } = new int[8];
        public int[] StripeOffsets { get; set; } = new int[8];
        public int[] StripeWidthNumberOfUsedPixelsArray { get; set; } = new int[8];
        /// <summary>
        /// Starts with empty strings rather than nulls, so each entry can be compared without a
        /// null check.
        /// </summary>
        public string[] CameraSerialNumberOfCameraIDMinus1 { get; set; } = Enumerable.Repeat("", 8).ToArray();
        public string CameraSerialNumberOfTraversingCamera { get; set; } = "";
        public bool bDeSkew { get; set; }
        public int leftSkewPercentage { get; set; }
        public int rightSkewPercentage { get; set; }
        public bool bInvertEncoderDirection { get; set; }
        public bool bLeftRightMirror { get; set; }
        public bool bUpDownMirror { get; set; }
        public bool bWhiteBalance { get; set; } = true;
        public int WhiteBalRedAverage { get; set; } = 160;
        public int WhiteBalGreenAverage { get; set; } = 180;
        public int WhiteBalBlueAverage { get; set; } = 180;
        public int ColorSaturationU { get; set; } = 100;
        public int ColorSaturationV { get; set; } = 100;
        public int FlashDurationIndex { get; set; } = 3;
        /// <summary>
        /// Null means that no colour has been chosen.
        /// </summary>
        public nqColor? Color_LRDefectWindowDefectImageMonoColor { get; set; }
        public int StatisticsGuiUpdateInterval { get; set; } = 10;
        public int NumberOfParallelFeedsInAlgorithms { get; set; } = 1;
        public int WebMovementXMax { get; set; } = 40;
        public int WebMovementUILimit { get; set; } = 100;
        public int HistogramX { get; set; } = 200;
        public int HistogramW { get; set; } = 200;
        public int RegistrationSampleZoneX { get; set; }
        public int RegistrationSampleZoneY { get; set; }
        public float RegistrationSampleZoneWidth { get; set; } = 64;
        public float RegistrationSampleZoneHeight { get; set; } = 64;
        public bool DisableXSynchronisation { get; set; }
        public bool DisableYSynchronisation { get; set; }
        public bool EnableRegistrationFineTuning { get; set; }
        public bool EdgeTolerantMode { get; set; }
        public bool GenerateDebugImages { get; set; }
        public bool ActivateP1NotificationLogging { get; set; }

        public string DefectInspectionSettingKeyName { get; set; } = "STANDARD";
        public string ColorInspectionSettingKeyName { get; set; } = "STANDARD";
        public string LightInspectionSettingKeyName { get; set; } = "STANDARD";
        public string HRDefectInspectionSettingKeyName { get; set; } = "STANDARD";
        public string HRColorInspectionSettingKeyName { get; set; } = "STANDARD";
        public string HRLightInspectionSettingKeyName { get; set; } = "STANDARD";
        public string ScanModeInspectionSettingKeyName { get; set; } = "STANDARD";
        public string SharpenVisualSettingKeyName { get; set; } = "STANDARD";
        /// <summary>
        /// Each current parameter set starts as a new default object with key STANDARD.
        /// </summary>
        public DefectInspectionSetting DefectInspectionSetting { get; set; } = new DefectInspectionSetting();
        public ColorInspectionSetting ColorInspectionSetting { get; set; } = new ColorInspectionSetting();
        public LightInspectionSetting LightInspectionSetting { get; set; } = new LightInspectionSetting();
        public HRDefectInspectionSetting HRDefectInspectionSetting { get; set; } = new HRDefectInspectionSetting();
        /// <summary>
        /// The HR colour and light sets reuse the coarse set types, so their defaults equal the
        /// coarse tolerances.
        /// </summary>
        public ColorInspectionSetting HRColorInspectionSetting { get; set; } = new ColorInspectionSetting();
        public LightInspectionSetting HRLightInspectionSetting { get; set; } = new LightInspectionSetting();
        public ScanModeInspectionSetting ScanModeInspectionSetting { get; set; } = new ScanModeInspectionSetting();
        /// <summary>
        /// Besides Amount, this set also has a Width, which is declared in another part of the
        /// class with a default of 1.
        /// </summary>
        public SharpenVisualSetting SharpenVisualSetting { get; set; } = new SharpenVisualSetting();

        public bool UseDefectSignalControl { get; set; }
        public bool UseDefectSignalForAlarm { get; set; }
        public bool UseRewinderControl { get; set; }
        public bool DefectStopEnabled { get; set; }
        public bool GoodCountStopEnabled { get; set; }
        public bool TotalRepeatCountStopEnabled { get; set; }
        public long TotalRepeatCountStop { get; set; }
        public bool CountLabelsAsBadWhenInspectionIsOff { get; set; }
        public bool ManualDefectConfirmation { get; set; }
        public bool AskToCreateAndShowPdfReport { get; set; }
        /// <summary>
        /// These two distances feed CameraToDefect_lines and CameraToTarget_lines, which divide
        /// them by CameraResolution_mm.
        /// </summary>
        public long CameraToDefect_mm { get; set; } = 1000;
        public long CameraToTarget_mm { get; set; } = 5000;
        public double MaxSpeed_mpmin { get; set; } = 300;
        public double DecelTime_s { get; set; } = 5;
        public double ResumeAfterStart_mm { get; set; } = 615;
        public double HoldBeforeStop_mm { get; set; }
        public int DefectSignalDuration_stripes { get; set; } = 2;
        public int DefectSignalAccumulation_stripes { get; set; } = 1;
        public int DefectRepeatAccumulation { get; set; } = 1;
        /// <summary>
        /// In seconds; AlarmSignalDuration_ms converts it.
        /// </summary>
        public int int_AlarmSignalDuration_s { get; set; } = 2;
        /// <summary>
        /// In milliseconds; DefectsAfterGlowTimeInS reads and writes it in seconds.
        /// </summary>
        public long DefectsAfterGlowTime { get; set; } = 2000;
        public bool FreezeLiveViewDuringDefectsAfterGlowTime { get; set; }
        public double DefectBlinkingOnTime { get; set; } = 500;
        public double DefectBlinkingOffTime { get; set; } = 500;
        public string SettingsDlgCode { get; set; } = "";

        public bool TraversingCameraExpected { get; set; }
        public bool TraversingCameraLeftRightMirror { get; set; }
        public bool TraversingCameraUpDownMirror { get; set; }
        /// <summary>
        /// The traversing camera settings below are kept apart from the stripe camera settings. Its
        /// serial number is stored separately, in CameraSerialNumberOfTraversingCamera.
        /// </summary>
        public int TraversingCameraCameraMasterGainFactor { get; set; } = 100;
        public double TraversingCameraCenterPositionY_mm { get; set; }
        public double TraversingCameraPositionX_mm { get; set; }
        public string TraversingCameraSelectedCylinderKey { get; set; } = "";
    }
}
