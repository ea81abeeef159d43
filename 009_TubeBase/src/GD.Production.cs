/*
 * Holds the run-time production state as static fields and properties, with events that tell other
 * parts of the program about changes. Several setters raise their event only when the value
 * changes, but CurrentlyLoadedJobName raises on every set and ReferenceImagePresent reports the
 * reference on every set. UpdateFromSettings derives the Run flags and
 * CameraRepeatHeightCorrected_lines from the user settings. The nqUserSettings setters for the
 * inspection switches and the repeat length call it, and nqDynamicRepeatHeight and the buffer copy
 * helpers read the repeat height it writes. ReferenceImagePresent and InspectionHasRunOnLastRepeat
 * read the roll defect history that UseRollDefectHistoryShadow selects.
 */
using System;
using System.IO;
using System.Linq;

namespace TubeBase
{
    public static partial class GD
    {
        /// <summary>
        /// Run-time production state; not stored.
        /// </summary>
        public static partial class Production
        {
            public enum StrobeModes { Normal, Internal }
            public enum RenlatixShutterModeType : uint { Normal, Internal }

            public static event Action CurrentlyLoadedJobNameChangedEvent, ReplaceLiveViewByReferenceImageChanged;
            public static event Action<bool> ReferenceImagePresentChanged, LiveViewLayoutChanged;
            public static event Action<bool, ulong> InspectionHasRunOnLastRepeatChanged;
            public static event Action<bool, ulong, double> ReferenceImageChanged;
            /// <summary>
            /// Raised through RaiseAverageValue by nqDynamicRepeatHeight.Push with the old and the
            /// new average, only when an accepted measure moves the average.
            /// </summary>
            public static event Action<double, double> EvtAverageValue;
            public static event Action<int> EvtSetSkipStripe;
            /// <summary>
            /// Every nqSignalQueue subscribes to this in its constructor. On each stripe it checks
            /// its due signals against GD.Statistic.AcquiredLines, so qDefects, qFinalStop and
            /// qSlowDown all depend on this event being raised.
            /// </summary>
            public static event tsProductionData.NewMasterCameraStripeEventHandler NewMasterCameraStripeEvent;

            public static void RaiseSetSkipStripe(int numberOfStripes) => EvtSetSkipStripe?.Invoke(numberOfStripes);
            /// <summary>
            /// Internal, so only code of this assembly can report a new average.
            /// </summary>
            internal static void RaiseAverageValue(double oldValue, double newValue) => EvtAverageValue?.Invoke(oldValue, newValue);

            private static string currentlyLoadedJobName;
            public static string CurrentlyLoadedJobName { get => currentlyLoadedJobName; set { currentlyLoadedJobName = value; CurrentlyLoadedJobNameChangedEvent?.Invoke(); } }
            /// <summary>
            /// A null, empty or whitespace-only job name counts as no job and shows
            /// UserMessages.NO_JOB.
            /// </summary>
            public static string CurrentlyLoadedJobNameOrNoName => string.IsNullOrWhiteSpace(CurrentlyLoadedJobName) ? UserMessages.NO_JOB : CurrentlyLoadedJobName;
            private static bool referenceImagePresent;
            /// <summary>Every set reports the reference (with the repeat of the roll and registration quality it was taken at); a change also reports the presence.</summary>
            public static bool ReferenceImagePresent { get => referenceImagePresent; set { bool changed = referenceImagePresent != value; referenceImagePresent = value; if (changed) ReferenceImagePresentChanged?.Invoke(value); ReferenceImageChanged?.Invoke(value, (ulong)ActiveRollDefectHistory.RepeatCounterTotal, CurrentFineRegistrationPrecision); } }
            private static bool replaceLiveViewByReferenceImage;
            /// <summary>
            /// Listeners get no value with ReplaceLiveViewByReferenceImageChanged and must read the
            /// property. Setting the same value again raises nothing.
            /// </summary>
            public static bool ReplaceLiveViewByReferenceImage { get => replaceLiveViewByReferenceImage; set { bool changed = replaceLiveViewByReferenceImage != value; replaceLiveViewByReferenceImage = value; if (changed) ReplaceLiveViewByReferenceImageChanged?.Invoke(); } }
            /// <summary>
            /// The setter below compares value with (RepeatCounterTotal &gt; 0 &amp;&amp; field).
            /// With RepeatCounterTotal 0 and the field already true, setting true still reports
            /// (false != true), while setting false reports nothing.
            /// </summary>
            private static bool inspectionHasRunOnLastRepeat;
            /// <summary>A change is reported with the repeat of the roll. A roll's bookmarks start with inspection off, so its first repeat reports inspection on again.</summary>
            public static bool InspectionHasRunOnLastRepeat { get => inspectionHasRunOnLastRepeat; set { bool changed = (ActiveRollDefectHistory.RepeatCounterTotal > 0 && inspectionHasRunOnLastRepeat) != value; inspectionHasRunOnLastRepeat = value; if (changed) InspectionHasRunOnLastRepeatChanged?.Invoke(value, (ulong)ActiveRollDefectHistory.RepeatCounterTotal); } }

            // Command line and simulation
            public static bool UseSimulation, UseSimulationMenu, TcGuiSimulation, ForceUseRealTraversingCameraDuringSimulation, UseLocalXML, CaptureOnly, DeveloperMode, GotoOSOnExit;
            /// <summary>Trace logging is asked for by the system settings.</summary>
            public static bool LogTrace => SystemSettings.LogTraceWarnings || SystemSettings.LogTraceInfos || SystemSettings.LogTraceDebugs || SystemSettings.LogTraceTimings;
            public static bool CreateSimulationStream;
            public static FileStream[] SimulationOutputStreams;
            public static IntPtr[] FileHandlesOfOutputStreams;
            public static readonly object SimulationStreamLockObject = new object();
            /// <summary>
            /// Copied from nqFile once, when the class is initialised; it can then be overridden,
            /// for example from the command line.
            /// </summary>
            public static string InputSimulationStreamFileNamePattern = nqFile.InputSimulationStreamFileNamePattern;
            public static int InputSimulationDelayMS;

            // Cameras and geometry
            private static bool cameraInitializedOK;
            /// <summary>
            /// UpdateInfos is raised only on a real change, so repeated successful camera starts do
            /// not refresh the displays.
            /// </summary>
            public static bool CameraInitializedOK { get => cameraInitializedOK; set { if (cameraInitializedOK != value) { cameraInitializedOK = value; GD.SystemProvider.RaiseUpdateInfosEvent(); } } }
            public static bool LEDSet, SoftwareTriggerForStripeCamerasEnabled, RaiseNewTraversingCameraImageEvent;
            public static int NumberOfStripeCamerasExpected = 1, SoftwareTriggerMaxFPS = 10, StripeWidthPerCamera = 1024, StripeWidthTotal = 1024, StripeWidthTotalNumberOfUsedPixels = 1024;
            public static int CameraStripeHeight_lines = 100, MasterCameraStripeOffset, MaxCameraRepeatHeight_lines = 20000;
            public static double CameraPhysicalStripeHeight_mm, EncoderStripeHeightCorrected_mm, EncoderStripeHeightCorrected_pulses;
            /// <summary>
            /// UpdateFromSettings writes CameraRepeatHeightCorrected_lines. nqDynamicRepeatHeight
            /// resets its average to the new value at its next read, and CopyBufferNTimesLength
            /// uses it as the repeat size. CameraRepeatY is not set here.
            /// </summary>
            public static int CameraRepeatHeightCorrected_lines, CameraRepeatY;
            public static int SystemParametersDpiX = 96, SystemParametersDpiY = 96;
            public static int MaxLiveImageScreenWidth, MaxLiveImageScreenHeight;
            public static float UserControlWindowScaleWidth = 1, UserControlWindowScaleHeight = 1;
            public static int NumberOfInvisibleExtraLinesBeforeAndAfterRepeat, NumberOfVisibleExtraLinesBeforeAndAfterRepeat;
            public static double LeftOffsetInReferenceImage, ReferenceImageWidth_mm;
            /// <summary>The indices of the enabled lanes.</summary>
            public static int[] ActiveLanes => Enumerable.Range(0, Settings.Lanes.Length).Where(lane => Settings.Lanes[lane].enabled).ToArray();
            public static long TriggersSinceLastMachineStopCounter, RollCounter;

            // Live view
            private static double liveViewZoom = 1, liveViewZoomCenterX = 0.5, liveViewZoomCenterY = 0.5;
            /// <summary>
            /// Each of the three zoom values raises LiveViewLayoutChanged(true) only when it
            /// changes, so setting zoom and centre together can raise the event up to three times.
            /// </summary>
            public static double LiveViewZoom { get => liveViewZoom; set { if (liveViewZoom != value) { liveViewZoom = value; LiveViewLayoutChanged?.Invoke(true); } } }
            public static double LiveViewZoomCenterX { get => liveViewZoomCenterX; set { if (liveViewZoomCenterX != value) { liveViewZoomCenterX = value; LiveViewLayoutChanged?.Invoke(true); } } }
            public static double LiveViewZoomCenterY { get => liveViewZoomCenterY; set { if (liveViewZoomCenterY != value) { liveViewZoomCenterY = value; LiveViewLayoutChanged?.Invoke(true); } } }
            public static int NumberOfRepeatsToShowInLiveView = 1;
            private static bool showDebugButtons;
            /// <summary>
            /// The change goes to the system provider, not to an event of this class.
            /// </summary>
            public static bool ShowDebugButtons { get => showDebugButtons; set { if (showDebugButtons != value) { showDebugButtons = value; GD.SystemProvider.RaiseToggleDebugButtons(value); } } }
            public static bool DisableLiveImageLayout, ShowDefectImages = true, ShowLiveImages = true, ShowInspectionForegroundMapInsteadOfDefectImageInLiveView;
            public static bool ShowLiveImagesInFullHeightDuringProcessStripedImage, ShowLiveImagesInFullHeightDuringSpecialProcessBuffer;
            public static bool ReplaceLiveViewByRollMapDefectImage, WaitForManualDefectConfirmation;

            // Inspection
            public static bool InspectionEnabled, RunCoarseInspection, RunFineInspection, RunDynamicRollMap, RunSnapshotRecording;
            /// <summary>
            /// MachineStopped starts true, so the program begins as if the machine stands.
            /// </summary>
            public static bool MachineStopped = true, SyncCorrectionEnabled, AllBuffersLocked, ReferenceImageSequencePresent;
            /// <summary>
            /// UseRollDefectHistoryShadow picks the second of the two roll defect histories when
            /// true and the first when false. Toggling it therefore also changes what
            /// ReferenceImagePresent and InspectionHasRunOnLastRepeat read.
            /// </summary>
            public static bool PauseNormalDataProcessing, NormalDataProcessingPaused, UseShadowBufferInspectionZones, UseShadowBufferMinMax, UseRollDefectHistoryShadow;
            public static bool RepeatCounterForDefectAlreadyTrigged, RepeatCounterForFinalStopAlreadyTrigged;
            public static int NumberOfRepeatsSinceLastMachineStart, NumberOfRepeatsSinceLastProgramReset, DefectRepeatAccumulated;
            public static int RepeatNumberOfReferenceImageSinceLastProgramReset;
            public static int RepeatNumberOfReferenceImage;
            public static long LineNumberOfReferenceImage;
            /// <summary>
            /// ResetAccumulatedValues sets this back to sRegistration.Zero, restarts the dynamic
            /// repeat height and sets LastGoodRegistrationX to 0.
            /// </summary>
            public static sRegistration RegistrationXY = sRegistration.Zero;
            public static int LastGoodRegistrationX;
            /// <summary>
            /// ReferenceImagePresent reports CurrentFineRegistrationPrecision with every reference
            /// it announces.
            /// </summary>
            public static double CurrentFineRegistrationPrecision, CurrentFineRegistrationPrecisionReference, LastFineRegistrationPrecision;

            /// <summary>
            /// Sets what follows from the settings whenever they are loaded or changed: each Run
            /// flag is its setting where the licence has the feature, and the repeat height in
            /// camera lines follows the repeat length, the camera resolution and the scan mode's
            /// height compensation.
            /// </summary>
            public static void UpdateFromSettings()
            {
                // A feature runs only when both the user switch and the licence feature are on.
                // Switching a licence feature off needs another call here to take effect.
                RunCoarseInspection = Settings.UseCoarseInspection && tsProductionLicense.LicenseFeatureCoarseInspection;
                RunFineInspection = Settings.UseFineInspection && tsProductionLicense.LicenseFeatureFineInspectionAndMaskEditor;
                RunDynamicRollMap = Settings.UseDynamicRollMap && tsProductionLicense.LicenseFeatureDynamicRollMap;
                // Snapshot recording follows the system settings, not the user settings.
                RunSnapshotRecording = SystemSettings.SnapshotRecordingConfiguration.SnapshotRecordingActivated && tsProductionLicense.LicenseFeatureSnapshotRecording;
                // With the defaults, 61.5 mm / (0.315 mm × 1.0) = 195.24 is rounded to 195 lines,
                // and a factor of 1.02 gives 191.41, rounded to 191. Math.Round rounds an exact .5
                // to the even neighbour.
                CameraRepeatHeightCorrected_lines = (int)Math.Round(Settings.PhysicalRepeatHeight_mm / (Settings.CameraResolution_mm * Settings.ScanModeInspectionSetting.HeightCompensationFactor));
            }
        }
    }
}
