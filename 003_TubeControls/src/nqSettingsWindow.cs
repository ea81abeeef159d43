/*
 * Declares the state of a Windows Forms form whose class is split over several partial files:
 * three private constants, static strings and a static function delegate shared by all instances,
 * delegate fields that hold subscriber lists, per-instance flags and numbers, a cached bitmap with
 * its rectangle, data length and last display time, and the form's controls. No code runs in this
 * file, since it holds only field declarations with no initializers besides the constants. The
 * other partial files of the class read and write these fields. Public and internal fields are
 * reachable from outside the class, so code elsewhere can touch those controls and values
 * directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TubeBase;

namespace TubeControls
{
    public partial class nqSettingsWindow : Form
    {
      /// <summary>
      /// These three private constants are fixed at compile time and can be read from any partial
      /// file of this class but not from outside it. The first two are integers. The third is a
      /// double, so arithmetic with it yields a double, e.g. 10 * 1.5 gives 15.0 rather than an
      /// integer.
      /// </summary>
      private const int pictureBox_TraversingCameraSearchSyncLeds_Zoom = 2;
      private const int pictureBox_TraversingCameraSearchSyncLeds_SyncLedPositionHorizontalLineRadius = 5;
      private const double minDistanceBetweenLineButtonsFactor = 1.5;

      /// <summary>
      /// A public field rather than a property, so any holder of a reference to the form can read
      /// or set it with no change notification. Like every bool field here, it starts false.
      /// </summary>
      public bool SaveSettingsOnClose;

      /// <summary>
      /// Static fields are shared by all instances of this form rather than held per window. With
      /// no initializer in this declaration they start as null unless assigned elsewhere, so
      /// readers should allow for null.
      /// </summary>
      private static string processorBrand;
      private static string availableInstructions1;
      private static string availableInstructions2;
      /// <summary>
      /// Holds a reference to one tab page and is null until assigned. The fully qualified type
      /// name resolves to the same TabPage type as the unqualified fields below, given the using
      /// directive for System.Windows.Forms.
      /// </summary>
      private System.Windows.Forms.TabPage selectedTabPage;

      /// <summary>
      /// Backing fields of the six public events of nqSettingsWindow.TabsAndEvents.cs, each named
      /// after its event.
      /// </summary>
      private SenderHandler catchLiveAverageImageHandler;
      /// <summary>
      /// A delegate field with no subscribers is null, so raising any of these needs a null check
      /// or the ?. operator before Invoke to avoid a NullReferenceException.
      /// </summary>
      private SenderHandler liveAverageImageHandler;
      private SenderHandler changeLeftRightMirrorModeHandler;
      private SenderHandler changeUpDownMirrorModeHandler;
      private SenderHandler changeLiveRotationModeHandler;
      private SenderHandler terminateSystemThreadsHandler;

      private bool mOnDesktop;

      private int selectedCameraIDMinus1;

      /// <summary>
      /// A static readonly field can be assigned only in a static initializer or static
      /// constructor. With no initializer here, it holds TimeSpan.Zero unless a static constructor
      /// sets it.
      /// </summary>
      private static readonly TimeSpan masterCameraStripeBitmapMinDisplayTime;
      private bool mouseDown;
      private int mouseDownPositionX;
      private bool softwareTriggerForStripeCamerasWasEnabled;
      private int oldLeftPadding;
      private int oldStripeWidthNumberOfUsedPixels;
      /// <summary>
      /// The subscribers of TraversingCameraSyncLEDsCalibrationModeChanged; null while there are
      /// none.
      /// </summary>
      private Action calibrationModeChangedHandler;

      /// <summary>
      /// Three independent flags, each false when the form is constructed; nothing in these
      /// declarations keeps them consistent with one another.
      /// </summary>
      private bool traversingCameraSyncLEDsCalibrationMode;
      private bool setTraversingCameraSyncLedsPositionsManually;
      private bool traversingCameraSyncLedsAreBeingCalibratedCurrently;

      /// <summary>
      /// The bitmap, its rectangle, its data length and its last display time are separate fields,
      /// so changing one leaves the others untouched. Bitmap is IDisposable, so whoever replaces
      /// this reference is responsible for releasing the old image's GDI+ resources.
      /// </summary>
      private Bitmap masterCameraStripeBitmap;
      /// <summary>
      /// Rectangle is a struct, so its default is X, Y, Width and Height all 0, and assigning it
      /// copies the value rather than sharing it.
      /// </summary>
      private Rectangle masterCameraStripeBitmapRectangle;
      /// <summary>
      /// An unsigned 64-bit value that starts at 0 and cannot go negative. In an unchecked context,
      /// subtracting a larger value wraps around, e.g. 3UL - 5UL gives 18446744073709551614.
      /// </summary>
      private ulong masterCameraStripeBitmapDataLength;
      /// <summary>
      /// Starts as DateTime.MinValue with Kind Unspecified, the default for a DateTime field.
      /// Comparing it against DateTime.UtcNow keeps both sides in UTC, since mixing with local time
      /// would shift results by the local offset.
      /// </summary>
      private DateTime masterCameraStripeBitmapLastDisplayTimeUtc;
      /// <summary>
      /// Three separate flags that start false; setting one does not clear the others.
      /// </summary>
      private bool bSetDefectOutput;
      private bool bSetFinalStopOutput;
      private bool bSetSlowDownOutput;

      /// <summary>
      /// Three per-tab flags that start false. Nothing here forces only one of them to be true at a
      /// time.
      /// </summary>
      private bool mDiagnosisTabSelected;
      private bool mFIDebugTabSelected;
      private bool mDebugTabSelected;

      /// <summary>
      /// A public delegate field rather than an event, so any code with a reference to the form can
      /// invoke it directly or replace the whole invocation list with = instead of adding to it
      /// with +=. It is null while it has no subscribers.
      /// </summary>
      public SenderHandler NumberOfParallelFeedsInAlgorithmsChanged;

      /// <summary>
      /// An IContainer that can hold components owned by the form; it is null until assigned.
      /// </summary>
      private IContainer components;
      private TabControl tabSettings;
      private TabPage tabConfiguration1;
      private TabPage tabDiagnosis;
      private TabPage tabFIDebug;
      /// <summary>
      /// Internal fields are visible to any type in the same assembly, so code outside this class
      /// can change these controls directly.
      /// </summary>
      internal Button butRetMain;
      private TextBox tbxStripeOffset;
      private TextBox tbxLeftPadding;
      internal Label lblBoundaries;
      private TextBox tbxCameraResolution;
      internal nqTextButton butFactoryDefaultsLoad;
      internal Label lblFactoryDefaults;
      /// <summary>
      /// As a public ListBox, its Items collection can be filled or cleared by code outside the
      /// assembly.
      /// </summary>
      public ListBox lbxCameraInfo;
      internal Label lblCameraInfo;
      internal Label lblHistogramTime;
      /// <summary>
      /// Windows Forms controls are bound to the thread that created their handle. Code updating
      /// these public text boxes from a worker thread therefore has to marshal the call through
      /// Invoke or BeginInvoke.
      /// </summary>
      public TextBox tbxHistogramTimeMax;
      private TabPage tabConfiguration2;
      internal Label lblGUIFrameTime;
      public TextBox tbxGUIFrameTimeMax;
      private TabPage tabLog;
      private Button butStopLog;
      private Button butStartLog;
      private Button butEmpty;
      public ListBox lstDebug;
      private Button butWriteFile;
      internal nqCheckBox ckbxEnableUpDownMirror;
      internal nqCheckBox ckbxEnableLeftRightMirror;
      private TextBox tbxPhysicalStripeHeight;
      internal Label label_StripeParameters;
      private TextBox tbxBlueCorr;
      private TextBox tbxGreenCorr;
      private TextBox tbxRedCorr;
      internal nqCheckBox ckbxEnableWhiteBalance;
      internal nqCheckBox ckbxEnableDeskewing;
      internal Button butDecRightSkew;
      internal Button butIncLeftSkew;
      internal Button butDecLeftSkew;
      internal Button butIncRightSkew;
      private Panel pnlSkew;
      private TextBox tbxRightSkew;
      private TextBox tbxLeftSkew;
      public Button butCatchLiveAverageImage;
      internal Label lblRegistration;
      public TextBox tbxRegistrationY;
      public TextBox tbxRegistrationX;
      internal Label lblStripeTime;
      public TextBox tbxStripeTimeMax;
      internal Label lblPerformanceIndicators;
      public Button butLiveAverageImage;
      internal Label lblUpdateInterval;
      public TextBox tbxUpdateInterval;
      internal Label lblThreadFrametime;
      public TextBox tbxThreadFrametimeMax;
      public TextBox tbxStripeTimeMin;
      public TextBox tbxThreadFrametimeMin;
      public TextBox tbxGUIFrameTimeMin;
      public TextBox tbxHistogramTimeMin;
      private Label lblMax;
      private Label lblMin;
      internal Label label_InspectionTime;
      public TextBox textBox_InspectionMax;
      public TextBox textBox_InspectionMin;
      private TabPage tabLRInspection;
      private nqNumericTextBox tbxGridY;
      private Label lblGridY;
      private nqNumericTextBox tbxLightTolRed;
      private nqNumericTextBox tbxGridX;
      private Label lblRedTol;
      private Label lblGridX;
      private nqNumericTextBox tbxLightTolGreen;
      private Label lblGreenTol;
      private nqNumericTextBox tbxLightTolBlue;
      private Label lblBlueTol;
      private nqNumericTextBox tbxColorTolBlue;
      private nqNumericTextBox tbxColorTolGreen;
      private nqNumericTextBox tbxColorTolRed;
      private TextBox tbxRightPadding;
      private TextBox tbxWidth;
      private Label lblSearchRadius;
      private nqNumericTextBox tbxDefectsInRadius;
      private nqNumericTextBox tbxSearchRadius;
      private Label lblDefectsInRadius;
      private TabPage tabPlacement;
      internal Label lblPlacementSettings;
      private nqNumericTextBox tbxCameraToDefect;
      private Label lblCameraToDefect;
      private nqNumericTextBox tbxSignalLength;
      private Label lblSignalLength;
      private nqNumericTextBox tbxResumeAfterStart;
      private Label lblNoInspectionAfterStart;
      public Button butSetDefectOutput;
      internal Label lblBinarySignals;
      public Button butSetSlowDownOutput;
      public Button butSetFinalStopOutput;
      internal Label lblFlashDuration;
      internal Label lblStripeHeight;
      public TextBox tbxStripeHeight;
      internal nqCheckBox nqCheckBox_SoftwareTriggerForStripeCamerasEnabled;
      private TabPage tabLicense;
      private nqComboBox cmbxEdgeEnhancement;
      private nqCheckBox cbxGammaCorrection;
      private TextBox tbxWebMovement;
      private Label lblWebMovement;
      internal Label lblRegistrationControl;
      internal Label lblGammaCorrection;
      internal Label lblEdgeEnhancement;
      internal Label label5;
      private nqNumericTextBox tbxColorSaturationV;
      private nqNumericTextBox tbxColorSaturationU;
      internal Label label4;
      internal Label label6;
      private Label lblCameraToTarget;
      private Label lblDecelTime;
      private Label lblMaxSpeed;
      private PictureBox pbxPlacementSettings;
      private nqNumericTextBox tbxMaxSpeed;
      private nqNumericTextBox tbxDecelTime;
      private nqNumericTextBox tbxCameraToTarget;
      private nqCheckBox ckbxRewinderControl;
      private nqCheckBox ckbxDefectSignalControl;
      private GroupBox gbxPlacementControl;
      private nqComboBox cmbxLanguage;
      internal Label lblLanguage;
      private Label lblEncodderOffset;
      private Label lblStripeOffset;
      private Label lblCameraResolution;
      private Label lblPhysicalStripeHeight;
      private TextBox tbxEncoderOffset;
      private Label lblHoldBeforeStop;
      private nqNumericTextBox tbxHoldBeforeStop;
      internal nqCheckBox ckbxInvertEncoderDirection;
      internal nqCheckBox ckbxRotateLiveImage;
      private GroupBox gbxLRDefectSize;
      private nqComboBox cmbxLRInspectionLight;
      private nqComboBox cmbxLRInspectionColor;
      private nqComboBox cmbxLRInspectionDefect;
      private nqComboBox cmbxHRInspectionDefect;
      private nqComboBox cmbxScanModeInspection;
      private Label lblBlueCol;
      private Label lblGreenCol;
      private Label lblRedCol;
      private GroupBox gbxLRColorTolerance;
      private GroupBox gbxLRLightTolerance;
      internal nqTextButton butFactoryDefaultsSave;
      private Label lblScanMode;
      private TabPage tabDebug;
      public nqUCDebug UCDebug;
      private TabPage tabHRInspection;
      private GroupBox gbxHRDefectSize;
      private GroupBox gbxHRColorTolerance;
      private GroupBox gbxHRLightTolerance;
      private nqNumericTextBox tbxHRLightTolRed;
      private nqNumericTextBox tbxHRLightTolGreen;
      private nqNumericTextBox tbxHRLightTolBlue;
      private Label lblHRRedTol;
      private Label lblHRGreenTol;
      private Label lblHRBlueTol;
      private nqNumericTextBox tbxHRColorTolRed;
      private nqNumericTextBox tbxHRColorTolGreen;
      private nqNumericTextBox tbxHRColorTolBlue;
      private Label lblHRRedCol;
      private Label lblHRGreenCol;
      private Label lblHRBlueCol;
      private nqComboBox cmbxHRInspectionLight;
      private nqComboBox cmbxHRInspectionColor;
      private nqNumericTextBox textbox_HRDefectSplashLength;
      private Label label_HRDefectSplashLength;
      private nqNumericTextBox tbxHRDefectMinWidth;
      private nqNumericTextBox tbxHRDefectMinHeight;
      private Label lblHRDefectMinHeight;
      private Label lblHRDefectMinWidth;
      private GroupBox gbxHRDefectProcessing;
      private nqNumericTextBox tbxHROpenLoops;
      private Label lblHROpenLoops;
      private nqNumericTextBox tbxHROpenNeighbourhood;
      private Label lblHROpenNeighborhood;
      private nqNumericTextBox tbxHRSnowLoops;
      private Label lblHRSnowLoops;
      private nqNumericTextBox tbxHRSnowNeighbourhood;
      private Label lblHRSnowNeighborhood;
      private Label label_CameraSerialNo;
      private Label label_CameraID;
      internal Label label_CameraSelection;
      private nqComboBox comboBox_CameraID;
      private nqComboBox comboBox_CameraSerialNo;
      private nqComboBox cmbxFlashDuration;
      public TextBox textBox_RegistrationFineTuningY;
      public TextBox textBox_RegistrationFineTuningX;
      private nqCheckBox nqCheckBox_RegistrationFineTuning;
      internal Label label_RegistrationFineTuning;
      public TextBox textBox_registrationFineTuningTimeMin;
      public TextBox textBox_registrationFineTuningTimeMax;
      public TextBox textBox_registrationFineTuningTimeAverage;
      private Label label_average;
      public TextBox textBox_InspectionAverage;
      public TextBox textBox_threadFrametimeAverage;
      public TextBox textBox_GUIFrameTimeAverage;
      public TextBox textBox_histogramTimeAverage;
      public TextBox textBox_stripeTimeAverage;
      public TextBox textBox_lineLagAverage;
      internal Label label_LineLag;
      public TextBox textBox_lineLagMax;
      public TextBox textBox_lineLagMin;
      private GroupBox groupBox_ErosionAndDilation;
      private nqNumericTextBox nqNumericTextBox_LiveImageDilation;
      private Label label_LiveImageDilation;
      private nqNumericTextBox nqNumericTextBox_LiveImageErosion;
      private Label label_LiveImageErosion;
      private nqNumericTextBox nqNumericTextBox_ReferenceImageDilation;
      private Label label_ReferenceImageDilation;
      private nqNumericTextBox nqNumericTextBox_ReferenceImageErosion;
      private Label label_ReferenceImageErosion;
      private Label label_ReferenceImageOpacityPercent;
      private nqNumericTextBox nqNumericTextBox_ReferenceImageOpacity;
      internal Label label_ReferenceImageOpacity;
      private nqCheckBox checkbox_DefectColor;
      private nqNumericTextBox nqNumericTextBox_DefectColorBlue;
      private nqNumericTextBox nqNumericTextBox_DefectColorGreen;
      private nqNumericTextBox nqNumericTextBox_DefectColorRed;
      private nqCheckBox nqCheckBox_PlacementQueue;
      private nqCheckBox nqCheckBox_FineInspection;
      private nqCheckBox nqCheckBox_CoarseInspection;
      private Panel panel_DefectSignalAndRewinderControl;
      private PictureBox pictureBox_PlacementControlGray;
      private Label label_PlacementQueueFeatureIsNotLicensed;
      private nqCheckBox nqCheckBox_WebMonitoring;
      private nqCheckBox nqCheckBox_JobManagement;
      private Label label_JobManagement;
      private Label label_PlacementQueueInfo;
      private Label label_FineInspectionInfo;
      private Label label_CoarseInspectionInfo;
      private Label label_WebMonitoringInfo;
      private nqNumericTextBox nqNumericTextBox_MinimumDensityInPercent;
      private Label label_MinimumDensityInPercent;
      private nqCheckBox nqCheckBox_CoarseInspectionEdgeTolerantMode;
      private nqCheckBox nqCheckBox_FineInspectionEdgeTolerantMode;
      private TabPage tabReport;
      private Label label_CompanyName;
      private nqTextButton nqTextButton_CompanyLogoFilePathBrowse;
      private Label label_CompanyLogo;
      private TextBox textBox_AddressLine3;
      private Label label_AddressLine3;
      private TextBox textBox_AddressLine2;
      private Label label_AddressLine2;
      private TextBox textBox_AddressLine1;
      private Label label_AddressLine1;
      private TextBox textBox_CompanyName;
      private Label label_LastOperator;
      private TextBox textBox_MachineNumber;
      private Label label_MachineNumber;
      /// <summary>
      /// OpenFileDialog.ShowDialog returns DialogResult.OK when the user picks a file, and FileName
      /// then holds its full path; on Cancel, FileName keeps its previous value.
      /// </summary>
      private OpenFileDialog openFileDialog_ReportCompanyLogo;
      internal Label label_Customer1;
      internal Label label_Project2;
      internal Label label_Project1;
      internal Label label_SystemSN2;
      internal Label label_SystemSN1;
      internal Label label_Customer2;
      private Label label_ReportManagement;
      private nqCheckBox nqCheckBox_ReportManagement;
      private Label label_LastOperator2;
      private PictureBox pictureBox_CompanyLogo;
      private Label label_AlarmSignalDuration_s;
      private nqNumericTextBox nqNumericTextBox_AlarmSignalDuration;
      internal nqCheckBox nqCheckBox_UseDefectSignalForAlarm;
      private Panel panel_UseDefectSignalForAlarm;
      private PictureBox pictureBox__UseDefectSignalForAlarm;
      private Label lblFIAvg;
      public TextBox tbxFiMMErodeTimeAvg;
      public TextBox tbxFiDDCompareTimeAvg;
      public TextBox tbxFiMMDilateTimeAvg;
      public TextBox tbxFiMMSumTimeAvg;
      private Label lblFIMax;
      private Label lblFIMin;
      internal Label lblFiMMErosionTime;
      public TextBox tbxFiMMErodeTimeMax;
      internal Label label10;
      internal Label lblFiMMSum;
      internal Label lblFiDDCompareTime;
      internal Label lblFiMMDilationTime;
      public TextBox tbxFiDDCompareTimeMin;
      public TextBox tbxFiMMErodeTimeMin;
      public TextBox tbxFiMMDilateTimeMin;
      public TextBox tbxFiMMSumTimeMin;
      public TextBox tbxFiDDCompareTimeMax;
      public TextBox tbxFiMMSumTimeMax;
      public TextBox tbxFiMMDilateTimeMax;
      private nqComboBox cbxNumberOfFeeds;
      internal Label lblNumberOfFeeds;
      public TextBox tbxFiMMMinMaxTimeAvg;
      internal Label lblFiMMMinMax;
      public TextBox tbxFiMMMinMaxTimeMin;
      public TextBox tbxFiMMMinMaxTimeMax;
      private Label label8;
      private Label label7;
      private Label label1;
      public TextBox tbxFiMMSplitTimeAvg;
      internal Label lblFiMMSplit;
      public TextBox tbxFiMMSplitTimeMin;
      public TextBox tbxFiMMSplitTimeMax;
      internal Label label9;
      private Panel panel_FITimingSeparator2;
      private Panel panel_FITimingSeparator1;
      public TextBox tbxFiDDSumTimeAvg;
      internal Label lblFiDDSum;
      public TextBox tbxFiDDSumTimeMin;
      public TextBox tbxFiDDSumTimeMax;
      public TextBox tbxFiDDErrorAssignTimeAvg;
      public TextBox tbxFiDDBlobFilterTimeAvg;
      public TextBox tbxFiDDLaneMaskTimeAvg;
      public TextBox tbxFiDDMorphTimeAvg;
      internal Label lblFiDDErrorAssignTime;
      internal Label lblFiDDBlobFilterTime;
      public TextBox tbxFiDDErrorAssignTimeMin;
      internal Label lblFiDDLaneMaskTime;
      public TextBox tbxFiDDBlobFilterTimeMin;
      internal Label lblFiDDMorphTime;
      public TextBox tbxFiDDLaneMaskTimeMin;
      public TextBox tbxFiDDMorphTimeMin;
      public TextBox tbxFiDDErrorAssignTimeMax;
      public TextBox tbxFiDDBlobFilterTimeMax;
      public TextBox tbxFiDDLaneMaskTimeMax;
      public TextBox tbxFiDDMorphTimeMax;
      private Label label_CameraPhysicalStripeHeight_mm;
      public TextBox textBox_FineRegistrationPrecision;
      private TabPage tabTraversingCamera1;
      private nqComboBox comboBox_TraversingCameraCameraSerialNo;
      private Label label_TraversingCameraCameraSerialNo;
      private Label label_TraversingCameraCameraResolution_mm;
      private Label label_TraversingCameraLengthOfTraverse_mm;
      private Label label_TraversingCameraMaxPositionX;
      private nqTextButton nqTextButton_TraversingCameraCalibrate;
      private TextBox textBox_TraversingCameraMaxPositionX;
      private TextBox textBox_TraversingCameraLengthOfTraverse_mm;
      private TextBox textBox_TraversingCameraCameraResolution_mm;
      private Label label_GlobalStripeOffset;
      private TextBox tbxGlobalStripeOffset;
      internal nqCheckBox nqCheckBox_GainBoost;
      private TextBox textBox_MasterGain;
      private Label label_MasterGain;
      internal Label label_CameraGain;
      private Label label_TraversingCameraCameraSelection;
      private Label label_TraversingCameraCalibration;
      private Label label_DynamicRollMap;
      private nqCheckBox nqCheckBox_DynamicRollMap;
      private TextBox textBox_TraversingCameraFieldOfViewWidth_mm;
      private Label label_TraversingCameraFieldOfViewWidth_mm;
      private TextBox textBox_TraversingCameraFieldOfViewHeight_mm;
      private Label label_TraversingCameraFieldOfViewHeight_mm;
      private TextBox textBox_TraversingCameraWindowWPFMaxFps;
      private Label label_TraversingCameraWindowWPFMaxFps;
      private TabPage tabRollMapConfiguration;
      internal Label label_RollMapConfiguration;
      private Label label_RollMap_Direction;
      private Label label_RollMap_LaneArrangement;
      private nqComboBox cmbxRollMapLaneArrangement;
      private nqComboBox cmbxRollMapDirection;
      private nqCheckBox nqCheckBox_RollMap_BookmarksInLiveView;
      private nqCheckBox nqCheckBox_RollMap_HideWebDisplacement;
      private nqCheckBox nqCheckBox_RollMap_BookmarksOnRollMap;
      private nqNumericTextBox nqNumericTextBox_RollMap_MinimumVisualDefectSize;
      private Label label_RollMap_MinimumVisualDefectSize;
      private nqNumericTextBox nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels;
      private Label label_RollMap_MinimumRegistrationQualityForLivePixels;
      private Label label_SnapshotRecording;
      private Label label_SpeedStrobe;
      private nqCheckBox nqCheckBox_SnapshotRecording;
      private nqCheckBox nqCheckBox_SpeedStrobe;
      private TabPage tabSnapshotRecording;
      internal Label label_SnapshotRecordingConfiguration;
      private nqNumericTextBox nqNTB_SnapshotRecording_Distance;
      private TextBox textBox_SnapshotRecording_Destination;
      private Label label_SnapshotRecording_Distance;
      private Label label_SnapshotRecording_Destination;
      /// <summary>
      /// After FolderBrowserDialog.ShowDialog returns DialogResult.OK, SelectedPath holds the
      /// chosen folder.
      /// </summary>
      private FolderBrowserDialog folderBrowserDialog_RecordingDestination;
      private Label label_SnapshotRecording_Unit;
      private nqComboBox nqComboBox_SnapshotRecording_ImageFileFormat;
      private Label label_SnapshotRecording_ImageFileFormat;
      private TabPage tabTraversingCamera2;
      internal Label label1_TraversingCameraColorSaturationV;
      internal Label label1_TraversingCameraColorSaturationU;
      internal Label label_TraversingCameraColorSaturation;
      private TextBox textBox_TraversingCameraSyncLedsSearchBrightnessThreshold;
      private Label label_TraversingCameraSyncLedsSearchBrightnessThreshold;
      private Label label_TraversingCameraSyncLedsCurrentStateDetectionBrightnessThreshold;
      private Label label_TraversingCameraSyncLed0;
      public TextBox textBox_TraversingCameraSyncLed0Y;
      public TextBox textBox_TraversingCameraSyncLed0X;
      private Label label_TraversingCameraSyncLed1;
      public TextBox textBox_TraversingCameraSyncLed1Y;
      public TextBox textBox_TraversingCameraSyncLed1X;
      private Label label_TraversingCameraSyncLed2;
      public TextBox textBox_TraversingCameraSyncLed2Y;
      public TextBox textBox_TraversingCameraSyncLed2X;
      private Label label_TraversingCameraSyncLed3;
      private Label label_TraversingCameraSyncLedY;
      private Label label_TraversingCameraSyncLedX;
      public TextBox textBox_TraversingCameraSyncLed3Y;
      public TextBox textBox_TraversingCameraSyncLed3X;
      private Label label_TraversingCameraSyncLed;
      private TextBox textBox_TraversingCameraSyncLedsSearchWidth_mm;
      private Label label_TraversingCameraSyncLedsSearchWidth_mm;
      private TextBox textBox_TraversingCameraColorSaturationV;
      private TextBox textBox_TraversingCameraColorSaturationU;
      private TextBox textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent;
      private Label label_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeight;
      private Label label_TraversingCameraSyncLedMinOnBrightness;
      private Label label_TraversingCameraSyncLedMaxOffBrightness;
      public TextBox textBox_TraversingCameraSyncLed0CurrentStateDetectionBrightnessThreshold;
      public TextBox textBox_TraversingCameraSyncLed1CurrentStateDetectionBrightnessThreshold;
      public TextBox textBox_TraversingCameraSyncLed2CurrentStateDetectionBrightnessThreshold;
      public TextBox textBox_TraversingCameraSyncLed3CurrentStateDetectionBrightnessThreshold;
      private TextBox textBox_TraversingCameraSyncLed0MinOnBrightness;
      private TextBox textBox_TraversingCameraSyncLed1MinOnBrightness;
      private TextBox textBox_TraversingCameraSyncLed2MinOnBrightness;
      private TextBox textBox_TraversingCameraSyncLed3MinOnBrightness;
      private TextBox textBox_TraversingCameraSyncLed0MaxOffBrightness;
      private TextBox textBox_TraversingCameraSyncLed1MaxOffBrightness;
      private TextBox textBox_TraversingCameraSyncLed2MaxOffBrightness;
      private TextBox textBox_TraversingCameraSyncLed3MaxOffBrightness;
      private TextBox textBox_TraversingCameraSyncLedsSearchStart_mm;
      private Label label_TraversingCameraSyncLedsSearchStart_mm;
      private nqCheckBox nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly;
      private PictureBox pictureBox_TraversingCameraSearchSyncLeds;
      private Panel panel_TraversingCameraSearchSyncLeds;
      private TextBox textBox_TriggerDifference;
      private Label label_TraversingCameraImageStabilizationRegistrationYAndQuality;
      private TextBox textbox_TraversingCameraSyncLedsState;
      private Label label_TraversingCameraSyncLedsStateAndTriggerDifference;
      private TextBox textbox_LastTraversingCameraSyncLedsStateNot0;
      private Button button_TraversingCameraSyncLedsSearchStart;
      private Button button_TraversingCameraSyncLedsSearchEnd;
      private Panel panel_TraversingCameraSyncLedsSearchStartAndEnd;
      private nqCheckBox nqCheckBox_TraversingCameraSyncLedsCalibrationMode;
      private nqCheckBox nqCheckBox_TraversingCameraSyncLedsSetPositionsManually;
      private nqTextButton nqTextButton_TraversingCameraSyncLedsCalibrate;
      internal Label lblAvailableInstructions1;
      internal Label lblAvailableInstructions2;
      internal Label lblInstructions;
      private nqCheckBox nqCheckBox_UseAvx2;
      private Label label_TraversingCameraSyncLedsCalibrating;
      private Label label_TraversingCameraSyncLed0Position;
      private Label label_TraversingCameraSyncLed1Position;
      private Label label_TraversingCameraSyncLed2Position;
      private Label label_TraversingCameraSyncLed3Position;
      private TextBox textBox_TraversingCameraTraverseResolution_mm;
      private Label label_TraversingCameraTraverseResolution_mm;
      private TextBox textBox_TraversingCameraImageStabilizationRegistrationY;
      private TextBox textBox_TraversingCameraImageStabilizationRegistrationQuality;
      private nqCheckBox nqCheckBox_SoftwareTriggerForTraversingCameraEnabled;
      private nqCheckBox nqCheckBox_TraversingCameraUpDownMirror;
      private nqCheckBox nqCheckBox_TraversingCameraLeftRightMirror;
      private nqCheckBox nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations;
      internal Label label_BayerFilter;
      internal Label label_StrobeMode;
      private nqComboBox cmbxBayerFilter;
      private nqComboBox cmbxStrobeMode;
      private nqCheckBox nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations;
      private Label lblHeightCompensationFactor;
      private TextBox tbxHeightCompensationFactor;
      internal Label label2;
      private nqNumericTextBox tbxSoftwareTriggerMaxFPS;
      private Label label3;
      public TextBox textBox_TraversingCameraTriggerOffset;
      public Button butSetTraversingCameraTriggerOffset;
      internal Label label_traversingCameraBayerFilter;
      private nqComboBox cmbxTraversingCameraBayerFilter;
      internal Label label11;
      private nqComboBox cmbxTraversingCameraEdgeEnhancement;
      private Label lblDefectAccumulation;
      private nqNumericTextBox tbxDefectAccumulation;

      /// <summary>
      /// A static delegate shared by all instances that maps an int to a string. It is null until
      /// assigned, and invoking it while null throws a NullReferenceException.
      /// </summary>
      private static Func<int, string> getProductName;
    }
}
