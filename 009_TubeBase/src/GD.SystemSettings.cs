/*
 * Holds the machine-level settings and their defaults, including drum presets and the roll-map and
 * snapshot sub-configurations. Some setters have side effects. A roll-map value that really
 * changes raises GD.SystemProvider's ChangeRollMapAppearanceEvent, and any assignment of
 * SnapshotRecordingActivated calls GD.Production.UpdateFromSettings. The current drum preset is
 * found by matching a preset's Id against the user setting TraversingCameraSelectedCylinderKey.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TubeBase
{
    /// <summary>
    /// A drum preset: the length the user entered plus a measured offset.
    /// </summary>
    public class nqCylinderSetting
    {
        /// <summary>
        /// Each new preset gets a fresh GUID string. CurrentCylinderSetting finds presets by this
        /// value, not by Name.
        /// </summary>
        public string Id { get; set; } = Guid.NewGuid().ToString();
        public string Name { get; set; } = "";
        public double UserEnteredLength_mm { get; set; }
        public double LengthOffset_mm { get; set; }
        /// <summary>
        /// Example: 500 mm entered with an offset of 2.5 mm gives 502.5 mm; a negative offset
        /// shortens the length instead.
        /// </summary>
        public double RealLength_mm => UserEnteredLength_mm + LengthOffset_mm;
        /// <summary>
        /// Name is what a list or combo box showing the presets displays.
        /// </summary>
        public override string ToString() => Name;
    }

    public class nqCylinderSettings : List<nqCylinderSetting>
    {
        /// <summary>
        /// Returns the list itself typed as a sequence, not a copy.
        /// </summary>
        public IEnumerable<nqCylinderSetting> CylinderList => this;
    }

    /// <summary>
    /// The roll map's appearance; a change of a value that the roll map or the live view shows
    /// raises GD.SystemProvider.ChangeRollMapAppearanceEvent.
    /// </summary>
    public partial class nqRollmapConfiguration
    {
        private bool hideWebDisplacementIndicator, showBookmarksOnLiveViewScreen, showBookmarksOnRollMapScrollbar;
        private string laneArrangement = "UpToDown", rollmapDirection = "LeftToRight";
        private int minimumVisualDefectSize = 1;
        /// <summary>
        /// Each of these setters raises the event only when the value really changes, so assigning
        /// the same value raises nothing.
        /// </summary>
        public bool HideWebDisplacementIndicator { get => hideWebDisplacementIndicator; set { if (hideWebDisplacementIndicator != value) { hideWebDisplacementIndicator = value; GD.SystemProvider.RaiseChangeRollMapAppearanceEvent(); } } }
        public string LaneArrangement { get => laneArrangement; set { if (laneArrangement != value) { laneArrangement = value; GD.SystemProvider.RaiseChangeRollMapAppearanceEvent(); } } }
        public string RollmapDirection { get => rollmapDirection; set { if (rollmapDirection != value) { rollmapDirection = value; GD.SystemProvider.RaiseChangeRollMapAppearanceEvent(); } } }
        /// <summary>
        /// Unlike its neighbours, this is a plain property and raises no appearance event.
        /// </summary>
        public int MinimumRegistrationQualityForLivePixelsShow { get; set; } = 50;
        public int MinimumVisualDefectSize { get => minimumVisualDefectSize; set { if (minimumVisualDefectSize != value) { minimumVisualDefectSize = value; GD.SystemProvider.RaiseChangeRollMapAppearanceEvent(); } } }
        public bool ShowBookmarksOnLiveViewScreen { get => showBookmarksOnLiveViewScreen; set { if (showBookmarksOnLiveViewScreen != value) { showBookmarksOnLiveViewScreen = value; GD.SystemProvider.RaiseChangeRollMapAppearanceEvent(); } } }
        public bool ShowBookmarksOnRollMapScrollbar { get => showBookmarksOnRollMapScrollbar; set { if (showBookmarksOnRollMapScrollbar != value) { showBookmarksOnRollMapScrollbar = value; GD.SystemProvider.RaiseChangeRollMapAppearanceEvent(); } } }
    }

    public partial class nqSnapshotRecordingConfiguration
    {
        private bool snapshotRecordingActivated;
        /// <summary>
        /// Calls GD.Production.UpdateFromSettings on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        public bool SnapshotRecordingActivated { get => snapshotRecordingActivated; set { snapshotRecordingActivated = value; GD.Production.UpdateFromSettings(); } }
        /// <summary>The folder chosen in the settings window; recording uses nqDirectory's snapshot folder until one is.</summary>
        public string SnapshotDestination { get; set; }
        public string SnapshotImageFileFormat { get; set; } = "Png";
        public double SnapshotMinimumDistance { get; set; } = 1000;
    }

    /// <summary>
    /// The system (machine) settings (GD.SystemSettings), kept in their own file.
    /// </summary>
    public partial class nqSystemSettings
    {
        public string CompanyName { get; set; } = "";
        public string AddressLine1 { get; set; } = "";
        public string AddressLine2 { get; set; } = "";
        public string AddressLine3 { get; set; } = "";
        public string MachineNumber { get; set; } = "";
        public List<string> RecentOperators { get; set; } = new List<string>();
        public string BayerFilter { get; set; } = "";
        public string StrobeMode { get; set; } = "";
        /// <summary>
        /// Eight entries each, all 0 and false by default.
        /// </summary>
        public int[] CameraMasterGains { get; set; } = new int[8];
        public bool[] CameraGainBoosts { get; set; } = new bool[8];
        public double EncoderResolution_mm { get; set; } = 0.1;
        public string[] SupportedPrinterDrivers { get; set; } = { "mswinpr2" };
        public int IndexOfSelectedPrinterDriver { get; set; }
        public bool LogTraceWarnings { get; set; }
        public bool LogTraceInfos { get; set; }
        public bool LogTraceDebugs { get; set; }
        public bool LogTraceTimings { get; set; }
        public nqCylinderSettings CylinderSettings { get; set; } = new nqCylinderSettings();
        /// <summary>
        /// Null when no preset's Id equals the selected key, including when the list is empty, so
        /// callers must check before using it.
        /// </summary>
        public nqCylinderSetting CurrentCylinderSetting => CylinderSettings.FirstOrDefault(c => c.Id == GD.Settings.TraversingCameraSelectedCylinderKey);
        public nqRollmapConfiguration RollmapConfiguration { get; set; } = new nqRollmapConfiguration();
        public nqSnapshotRecordingConfiguration SnapshotRecordingConfiguration { get; set; } = new nqSnapshotRecordingConfiguration();
        public nqSystemSettingTraversingCamera TraversingCameraConfiguration { get; set; } = new nqSystemSettingTraversingCamera();
    }
}
