namespace TubeControls
{
    public partial class nqSettingsWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabSettings = new System.Windows.Forms.TabControl();
            this.tabConfiguration1 = new System.Windows.Forms.TabPage();
            this.nqCheckBox_GainBoost = new TubeControls.nqCheckBox();
            this.textBox_MasterGain = new System.Windows.Forms.TextBox();
            this.label_MasterGain = new System.Windows.Forms.Label();
            this.label_BayerFilter = new System.Windows.Forms.Label();
            this.label_StrobeMode = new System.Windows.Forms.Label();
            this.label_CameraGain = new System.Windows.Forms.Label();
            this.label_GlobalStripeOffset = new System.Windows.Forms.Label();
            this.tbxGlobalStripeOffset = new System.Windows.Forms.TextBox();
            this.label_CameraPhysicalStripeHeight_mm = new System.Windows.Forms.Label();
            this.comboBox_CameraSerialNo = new TubeControls.nqComboBox();
            this.label_CameraSerialNo = new System.Windows.Forms.Label();
            this.comboBox_CameraID = new TubeControls.nqComboBox();
            this.label_CameraID = new System.Windows.Forms.Label();
            this.label_CameraSelection = new System.Windows.Forms.Label();
            this.cmbxScanModeInspection = new TubeControls.nqComboBox();
            this.tbxWebMovement = new System.Windows.Forms.TextBox();
            this.lblEncodderOffset = new System.Windows.Forms.Label();
            this.lblStripeOffset = new System.Windows.Forms.Label();
            this.lblCameraResolution = new System.Windows.Forms.Label();
            this.lblScanMode = new System.Windows.Forms.Label();
            this.lblHeightCompensationFactor = new System.Windows.Forms.Label();
            this.lblPhysicalStripeHeight = new System.Windows.Forms.Label();
            this.lblWebMovement = new System.Windows.Forms.Label();
            this.lblRegistrationControl = new System.Windows.Forms.Label();
            this.cmbxBayerFilter = new TubeControls.nqComboBox();
            this.cmbxStrobeMode = new TubeControls.nqComboBox();
            this.cmbxFlashDuration = new TubeControls.nqComboBox();
            this.tbxWidth = new System.Windows.Forms.TextBox();
            this.tbxHeightCompensationFactor = new System.Windows.Forms.TextBox();
            this.tbxRightPadding = new System.Windows.Forms.TextBox();
            this.tbxPhysicalStripeHeight = new System.Windows.Forms.TextBox();
            this.lblFlashDuration = new System.Windows.Forms.Label();
            this.label_StripeParameters = new System.Windows.Forms.Label();
            this.tbxEncoderOffset = new System.Windows.Forms.TextBox();
            this.tbxLeftPadding = new System.Windows.Forms.TextBox();
            this.tbxStripeOffset = new System.Windows.Forms.TextBox();
            this.tbxCameraResolution = new System.Windows.Forms.TextBox();
            this.lblBoundaries = new System.Windows.Forms.Label();
            this.tabConfiguration2 = new System.Windows.Forms.TabPage();
            this.nqCheckBox_SoftwareTriggerForStripeCamerasEnabled = new TubeControls.nqCheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblGammaCorrection = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblEdgeEnhancement = new System.Windows.Forms.Label();
            this.butDecRightSkew = new System.Windows.Forms.Button();
            this.butIncLeftSkew = new System.Windows.Forms.Button();
            this.butDecLeftSkew = new System.Windows.Forms.Button();
            this.butIncRightSkew = new System.Windows.Forms.Button();
            this.pnlSkew = new System.Windows.Forms.Panel();
            this.tbxRightSkew = new System.Windows.Forms.TextBox();
            this.tbxLeftSkew = new System.Windows.Forms.TextBox();
            this.tbxBlueCorr = new System.Windows.Forms.TextBox();
            this.tbxGreenCorr = new System.Windows.Forms.TextBox();
            this.tbxRedCorr = new System.Windows.Forms.TextBox();
            this.cmbxEdgeEnhancement = new TubeControls.nqComboBox();
            this.cbxGammaCorrection = new TubeControls.nqCheckBox();
            this.ckbxEnableDeskewing = new TubeControls.nqCheckBox();
            this.ckbxEnableWhiteBalance = new TubeControls.nqCheckBox();
            this.ckbxRotateLiveImage = new TubeControls.nqCheckBox();
            this.ckbxInvertEncoderDirection = new TubeControls.nqCheckBox();
            this.ckbxEnableUpDownMirror = new TubeControls.nqCheckBox();
            this.ckbxEnableLeftRightMirror = new TubeControls.nqCheckBox();
            this.tbxColorSaturationV = new TubeControls.nqNumericTextBox();
            this.tbxSoftwareTriggerMaxFPS = new TubeControls.nqNumericTextBox();
            this.tbxColorSaturationU = new TubeControls.nqNumericTextBox();
            this.tabLicense = new System.Windows.Forms.TabPage();
            this.label_SnapshotRecording = new System.Windows.Forms.Label();
            this.label_SpeedStrobe = new System.Windows.Forms.Label();
            this.label_DynamicRollMap = new System.Windows.Forms.Label();
            this.nqCheckBox_SnapshotRecording = new TubeControls.nqCheckBox();
            this.nqCheckBox_SpeedStrobe = new TubeControls.nqCheckBox();
            this.nqCheckBox_DynamicRollMap = new TubeControls.nqCheckBox();
            this.label_ReportManagement = new System.Windows.Forms.Label();
            this.label_JobManagement = new System.Windows.Forms.Label();
            this.label_PlacementQueueInfo = new System.Windows.Forms.Label();
            this.label_FineInspectionInfo = new System.Windows.Forms.Label();
            this.label_CoarseInspectionInfo = new System.Windows.Forms.Label();
            this.label_WebMonitoringInfo = new System.Windows.Forms.Label();
            this.nqCheckBox_ReportManagement = new TubeControls.nqCheckBox();
            this.nqCheckBox_JobManagement = new TubeControls.nqCheckBox();
            this.nqCheckBox_WebMonitoring = new TubeControls.nqCheckBox();
            this.nqCheckBox_PlacementQueue = new TubeControls.nqCheckBox();
            this.nqCheckBox_FineInspection = new TubeControls.nqCheckBox();
            this.nqCheckBox_CoarseInspection = new TubeControls.nqCheckBox();
            this.tabLRInspection = new System.Windows.Forms.TabPage();
            this.nqCheckBox_CoarseInspectionEdgeTolerantMode = new TubeControls.nqCheckBox();
            this.nqNumericTextBox_DefectColorBlue = new TubeControls.nqNumericTextBox();
            this.nqNumericTextBox_DefectColorGreen = new TubeControls.nqNumericTextBox();
            this.nqNumericTextBox_DefectColorRed = new TubeControls.nqNumericTextBox();
            this.checkbox_DefectColor = new TubeControls.nqCheckBox();
            this.label_ReferenceImageOpacityPercent = new System.Windows.Forms.Label();
            this.label_ReferenceImageOpacity = new System.Windows.Forms.Label();
            this.gbxLRColorTolerance = new System.Windows.Forms.GroupBox();
            this.cmbxLRInspectionColor = new TubeControls.nqComboBox();
            this.tbxColorTolRed = new TubeControls.nqNumericTextBox();
            this.tbxColorTolGreen = new TubeControls.nqNumericTextBox();
            this.tbxColorTolBlue = new TubeControls.nqNumericTextBox();
            this.lblRedCol = new System.Windows.Forms.Label();
            this.lblGreenCol = new System.Windows.Forms.Label();
            this.lblBlueCol = new System.Windows.Forms.Label();
            this.gbxLRLightTolerance = new System.Windows.Forms.GroupBox();
            this.tbxLightTolRed = new TubeControls.nqNumericTextBox();
            this.cmbxLRInspectionLight = new TubeControls.nqComboBox();
            this.tbxLightTolGreen = new TubeControls.nqNumericTextBox();
            this.tbxLightTolBlue = new TubeControls.nqNumericTextBox();
            this.lblRedTol = new System.Windows.Forms.Label();
            this.lblGreenTol = new System.Windows.Forms.Label();
            this.lblBlueTol = new System.Windows.Forms.Label();
            this.gbxLRDefectSize = new System.Windows.Forms.GroupBox();
            this.cmbxLRInspectionDefect = new TubeControls.nqComboBox();
            this.tbxSearchRadius = new TubeControls.nqNumericTextBox();
            this.tbxDefectsInRadius = new TubeControls.nqNumericTextBox();
            this.lblSearchRadius = new System.Windows.Forms.Label();
            this.lblDefectsInRadius = new System.Windows.Forms.Label();
            this.tbxGridX = new TubeControls.nqNumericTextBox();
            this.tbxGridY = new TubeControls.nqNumericTextBox();
            this.lblGridY = new System.Windows.Forms.Label();
            this.lblGridX = new System.Windows.Forms.Label();
            this.nqNumericTextBox_ReferenceImageOpacity = new TubeControls.nqNumericTextBox();
            this.tabHRInspection = new System.Windows.Forms.TabPage();
            this.nqCheckBox_FineInspectionEdgeTolerantMode = new TubeControls.nqCheckBox();
            this.groupBox_ErosionAndDilation = new System.Windows.Forms.GroupBox();
            this.nqNumericTextBox_LiveImageDilation = new TubeControls.nqNumericTextBox();
            this.label_LiveImageDilation = new System.Windows.Forms.Label();
            this.nqNumericTextBox_LiveImageErosion = new TubeControls.nqNumericTextBox();
            this.label_LiveImageErosion = new System.Windows.Forms.Label();
            this.nqNumericTextBox_ReferenceImageDilation = new TubeControls.nqNumericTextBox();
            this.label_ReferenceImageDilation = new System.Windows.Forms.Label();
            this.nqNumericTextBox_ReferenceImageErosion = new TubeControls.nqNumericTextBox();
            this.label_ReferenceImageErosion = new System.Windows.Forms.Label();
            this.gbxHRDefectProcessing = new System.Windows.Forms.GroupBox();
            this.tbxHROpenLoops = new TubeControls.nqNumericTextBox();
            this.lblHROpenLoops = new System.Windows.Forms.Label();
            this.tbxHROpenNeighbourhood = new TubeControls.nqNumericTextBox();
            this.lblHROpenNeighborhood = new System.Windows.Forms.Label();
            this.tbxHRSnowLoops = new TubeControls.nqNumericTextBox();
            this.lblHRSnowLoops = new System.Windows.Forms.Label();
            this.tbxHRSnowNeighbourhood = new TubeControls.nqNumericTextBox();
            this.lblHRSnowNeighborhood = new System.Windows.Forms.Label();
            this.gbxHRDefectSize = new System.Windows.Forms.GroupBox();
            this.nqNumericTextBox_MinimumDensityInPercent = new TubeControls.nqNumericTextBox();
            this.label_MinimumDensityInPercent = new System.Windows.Forms.Label();
            this.cmbxHRInspectionDefect = new TubeControls.nqComboBox();
            this.textbox_HRDefectSplashLength = new TubeControls.nqNumericTextBox();
            this.label_HRDefectSplashLength = new System.Windows.Forms.Label();
            this.tbxHRDefectMinWidth = new TubeControls.nqNumericTextBox();
            this.tbxHRDefectMinHeight = new TubeControls.nqNumericTextBox();
            this.lblHRDefectMinHeight = new System.Windows.Forms.Label();
            this.lblHRDefectMinWidth = new System.Windows.Forms.Label();
            this.gbxHRColorTolerance = new System.Windows.Forms.GroupBox();
            this.cmbxHRInspectionColor = new TubeControls.nqComboBox();
            this.tbxHRColorTolRed = new TubeControls.nqNumericTextBox();
            this.tbxHRColorTolGreen = new TubeControls.nqNumericTextBox();
            this.tbxHRColorTolBlue = new TubeControls.nqNumericTextBox();
            this.lblHRRedCol = new System.Windows.Forms.Label();
            this.lblHRGreenCol = new System.Windows.Forms.Label();
            this.lblHRBlueCol = new System.Windows.Forms.Label();
            this.gbxHRLightTolerance = new System.Windows.Forms.GroupBox();
            this.cmbxHRInspectionLight = new TubeControls.nqComboBox();
            this.tbxHRLightTolRed = new TubeControls.nqNumericTextBox();
            this.tbxHRLightTolGreen = new TubeControls.nqNumericTextBox();
            this.tbxHRLightTolBlue = new TubeControls.nqNumericTextBox();
            this.lblHRRedTol = new System.Windows.Forms.Label();
            this.lblHRGreenTol = new System.Windows.Forms.Label();
            this.lblHRBlueTol = new System.Windows.Forms.Label();
            this.tabPlacement = new System.Windows.Forms.TabPage();
            this.panel_UseDefectSignalForAlarm = new System.Windows.Forms.Panel();
            this.pictureBox__UseDefectSignalForAlarm = new System.Windows.Forms.PictureBox();
            this.nqNumericTextBox_AlarmSignalDuration = new TubeControls.nqNumericTextBox();
            this.label_AlarmSignalDuration_s = new System.Windows.Forms.Label();
            this.nqCheckBox_UseDefectSignalForAlarm = new TubeControls.nqCheckBox();
            this.label_PlacementQueueFeatureIsNotLicensed = new System.Windows.Forms.Label();
            this.panel_DefectSignalAndRewinderControl = new System.Windows.Forms.Panel();
            this.gbxPlacementControl = new System.Windows.Forms.GroupBox();
            this.ckbxDefectSignalControl = new TubeControls.nqCheckBox();
            this.ckbxRewinderControl = new TubeControls.nqCheckBox();
            this.lblCameraToTarget = new System.Windows.Forms.Label();
            this.tbxCameraToDefect = new TubeControls.nqNumericTextBox();
            this.lblDecelTime = new System.Windows.Forms.Label();
            this.tbxMaxSpeed = new TubeControls.nqNumericTextBox();
            this.lblMaxSpeed = new System.Windows.Forms.Label();
            this.tbxDecelTime = new TubeControls.nqNumericTextBox();
            this.lblCameraToDefect = new System.Windows.Forms.Label();
            this.tbxCameraToTarget = new TubeControls.nqNumericTextBox();
            this.pbxPlacementSettings = new System.Windows.Forms.PictureBox();
            this.pictureBox_PlacementControlGray = new System.Windows.Forms.PictureBox();
            this.butSetFinalStopOutput = new System.Windows.Forms.Button();
            this.butSetSlowDownOutput = new System.Windows.Forms.Button();
            this.butSetDefectOutput = new System.Windows.Forms.Button();
            this.lblHoldBeforeStop = new System.Windows.Forms.Label();
            this.lblNoInspectionAfterStart = new System.Windows.Forms.Label();
            this.lblSignalLength = new System.Windows.Forms.Label();
            this.lblBinarySignals = new System.Windows.Forms.Label();
            this.lblPlacementSettings = new System.Windows.Forms.Label();
            this.tbxHoldBeforeStop = new TubeControls.nqNumericTextBox();
            this.tbxResumeAfterStart = new TubeControls.nqNumericTextBox();
            this.tbxSignalLength = new TubeControls.nqNumericTextBox();
            this.tabReport = new System.Windows.Forms.TabPage();
            this.pictureBox_CompanyLogo = new System.Windows.Forms.PictureBox();
            this.label_LastOperator2 = new System.Windows.Forms.Label();
            this.label_LastOperator = new System.Windows.Forms.Label();
            this.textBox_MachineNumber = new System.Windows.Forms.TextBox();
            this.label_MachineNumber = new System.Windows.Forms.Label();
            this.label_CompanyLogo = new System.Windows.Forms.Label();
            this.textBox_AddressLine3 = new System.Windows.Forms.TextBox();
            this.label_AddressLine3 = new System.Windows.Forms.Label();
            this.textBox_AddressLine2 = new System.Windows.Forms.TextBox();
            this.label_AddressLine2 = new System.Windows.Forms.Label();
            this.textBox_AddressLine1 = new System.Windows.Forms.TextBox();
            this.label_AddressLine1 = new System.Windows.Forms.Label();
            this.textBox_CompanyName = new System.Windows.Forms.TextBox();
            this.label_CompanyName = new System.Windows.Forms.Label();
            this.nqTextButton_CompanyLogoFilePathBrowse = new TubeControls.nqTextButton();
            this.tabRollMapConfiguration = new System.Windows.Forms.TabPage();
            this.nqNumericTextBox_RollMap_MinimumRegistrationQualityForLivePixels = new TubeControls.nqNumericTextBox();
            this.nqNumericTextBox_RollMap_MinimumVisualDefectSize = new TubeControls.nqNumericTextBox();
            this.nqCheckBox_RollMap_HideWebDisplacement = new TubeControls.nqCheckBox();
            this.nqCheckBox_RollMap_BookmarksOnRollMap = new TubeControls.nqCheckBox();
            this.nqCheckBox_RollMap_BookmarksInLiveView = new TubeControls.nqCheckBox();
            this.cmbxRollMapLaneArrangement = new TubeControls.nqComboBox();
            this.cmbxRollMapDirection = new TubeControls.nqComboBox();
            this.label_RollMap_MinimumRegistrationQualityForLivePixels = new System.Windows.Forms.Label();
            this.label_RollMap_MinimumVisualDefectSize = new System.Windows.Forms.Label();
            this.label_RollMap_LaneArrangement = new System.Windows.Forms.Label();
            this.label_RollMap_Direction = new System.Windows.Forms.Label();
            this.label_RollMapConfiguration = new System.Windows.Forms.Label();
            this.tabSnapshotRecording = new System.Windows.Forms.TabPage();
            this.nqComboBox_SnapshotRecording_ImageFileFormat = new TubeControls.nqComboBox();
            this.label_SnapshotRecording_ImageFileFormat = new System.Windows.Forms.Label();
            this.label_SnapshotRecordingConfiguration = new System.Windows.Forms.Label();
            this.nqNTB_SnapshotRecording_Distance = new TubeControls.nqNumericTextBox();
            this.textBox_SnapshotRecording_Destination = new System.Windows.Forms.TextBox();
            this.label_SnapshotRecording_Unit = new System.Windows.Forms.Label();
            this.label_SnapshotRecording_Distance = new System.Windows.Forms.Label();
            this.label_SnapshotRecording_Destination = new System.Windows.Forms.Label();
            this.tabTraversingCamera1 = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbxTraversingCameraEdgeEnhancement = new TubeControls.nqComboBox();
            this.label_traversingCameraBayerFilter = new System.Windows.Forms.Label();
            this.cmbxTraversingCameraBayerFilter = new TubeControls.nqComboBox();
            this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations = new TubeControls.nqCheckBox();
            this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations = new TubeControls.nqCheckBox();
            this.textBox_TraversingCameraTraverseResolution_mm = new System.Windows.Forms.TextBox();
            this.label_TraversingCameraTraverseResolution_mm = new System.Windows.Forms.Label();
            this.textBox_TraversingCameraColorSaturationV = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraColorSaturationU = new System.Windows.Forms.TextBox();
            this.label1_TraversingCameraColorSaturationV = new System.Windows.Forms.Label();
            this.label1_TraversingCameraColorSaturationU = new System.Windows.Forms.Label();
            this.label_TraversingCameraColorSaturation = new System.Windows.Forms.Label();
            this.nqCheckBox_TraversingCameraUpDownMirror = new TubeControls.nqCheckBox();
            this.nqCheckBox_TraversingCameraLeftRightMirror = new TubeControls.nqCheckBox();
            this.nqCheckBox_SoftwareTriggerForTraversingCameraEnabled = new TubeControls.nqCheckBox();
            this.textBox_TraversingCameraWindowWPFMaxFps = new System.Windows.Forms.TextBox();
            this.label_TraversingCameraWindowWPFMaxFps = new System.Windows.Forms.Label();
            this.textBox_TraversingCameraFieldOfViewHeight_mm = new System.Windows.Forms.TextBox();
            this.label_TraversingCameraFieldOfViewHeight_mm = new System.Windows.Forms.Label();
            this.textBox_TraversingCameraFieldOfViewWidth_mm = new System.Windows.Forms.TextBox();
            this.label_TraversingCameraFieldOfViewWidth_mm = new System.Windows.Forms.Label();
            this.textBox_TraversingCameraMaxPositionX = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraLengthOfTraverse_mm = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraCameraResolution_mm = new System.Windows.Forms.TextBox();
            this.nqTextButton_TraversingCameraCalibrate = new TubeControls.nqTextButton();
            this.label_TraversingCameraMaxPositionX = new System.Windows.Forms.Label();
            this.label_TraversingCameraLengthOfTraverse_mm = new System.Windows.Forms.Label();
            this.label_TraversingCameraCameraResolution_mm = new System.Windows.Forms.Label();
            this.label_TraversingCameraCalibration = new System.Windows.Forms.Label();
            this.comboBox_TraversingCameraCameraSerialNo = new TubeControls.nqComboBox();
            this.label_TraversingCameraCameraSerialNo = new System.Windows.Forms.Label();
            this.label_TraversingCameraCameraSelection = new System.Windows.Forms.Label();
            this.tabTraversingCamera2 = new System.Windows.Forms.TabPage();
            this.label_TraversingCameraSyncLedsCalibrating = new System.Windows.Forms.Label();
            this.nqTextButton_TraversingCameraSyncLedsCalibrate = new TubeControls.nqTextButton();
            this.nqCheckBox_TraversingCameraSyncLedsSetPositionsManually = new TubeControls.nqCheckBox();
            this.nqCheckBox_TraversingCameraSyncLedsCalibrationMode = new TubeControls.nqCheckBox();
            this.panel_TraversingCameraSyncLedsSearchStartAndEnd = new System.Windows.Forms.Panel();
            this.button_TraversingCameraSyncLedsSearchStart = new System.Windows.Forms.Button();
            this.button_TraversingCameraSyncLedsSearchEnd = new System.Windows.Forms.Button();
            this.panel_TraversingCameraSearchSyncLeds = new System.Windows.Forms.Panel();
            this.label_TraversingCameraSyncLed0Position = new System.Windows.Forms.Label();
            this.pictureBox_TraversingCameraSearchSyncLeds = new System.Windows.Forms.PictureBox();
            this.label_TraversingCameraSyncLed1Position = new System.Windows.Forms.Label();
            this.label_TraversingCameraSyncLed3Position = new System.Windows.Forms.Label();
            this.label_TraversingCameraSyncLed2Position = new System.Windows.Forms.Label();
            this.nqCheckBox_TraversingCameraSyncLedsRefreshThresholdsOnly = new TubeControls.nqCheckBox();
            this.textBox_TraversingCameraSyncLedsSearchStart_mm = new System.Windows.Forms.TextBox();
            this.label_TraversingCameraSyncLedsSearchStart_mm = new System.Windows.Forms.Label();
            this.textBox_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeightPercent = new System.Windows.Forms.TextBox();
            this.label_TraversingCameraSyncLedsMaxOffVsMinOnBrightnessWeight = new System.Windows.Forms.Label();
            this.label_TraversingCameraSyncLedMinOnBrightness = new System.Windows.Forms.Label();
            this.label_TraversingCameraSyncLedMaxOffBrightness = new System.Windows.Forms.Label();
            this.textBox_TraversingCameraSyncLed0CurrentStateDetectionBrightnessThreshold = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraSyncLed1CurrentStateDetectionBrightnessThreshold = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraSyncLed2CurrentStateDetectionBrightnessThreshold = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraSyncLed3CurrentStateDetectionBrightnessThreshold = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraSyncLed0MinOnBrightness = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraSyncLed1MinOnBrightness = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraSyncLed2MinOnBrightness = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraSyncLed3MinOnBrightness = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraSyncLed0MaxOffBrightness = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraSyncLed1MaxOffBrightness = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraSyncLed2MaxOffBrightness = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraSyncLed3MaxOffBrightness = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraSyncLedsSearchBrightnessThreshold = new System.Windows.Forms.TextBox();
            this.label_TraversingCameraSyncLedsSearchBrightnessThreshold = new System.Windows.Forms.Label();
            this.label_TraversingCameraSyncLedsCurrentStateDetectionBrightnessThreshold = new System.Windows.Forms.Label();
            this.label_TraversingCameraSyncLed0 = new System.Windows.Forms.Label();
            this.textBox_TraversingCameraSyncLed0Y = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraSyncLed0X = new System.Windows.Forms.TextBox();
            this.label_TraversingCameraSyncLed1 = new System.Windows.Forms.Label();
            this.textBox_TraversingCameraSyncLed1Y = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraSyncLed1X = new System.Windows.Forms.TextBox();
            this.label_TraversingCameraSyncLed2 = new System.Windows.Forms.Label();
            this.textBox_TraversingCameraSyncLed2Y = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraSyncLed2X = new System.Windows.Forms.TextBox();
            this.label_TraversingCameraSyncLed3 = new System.Windows.Forms.Label();
            this.label_TraversingCameraSyncLedY = new System.Windows.Forms.Label();
            this.label_TraversingCameraSyncLedX = new System.Windows.Forms.Label();
            this.textBox_TraversingCameraSyncLed3Y = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraSyncLed3X = new System.Windows.Forms.TextBox();
            this.label_TraversingCameraSyncLed = new System.Windows.Forms.Label();
            this.textBox_TraversingCameraSyncLedsSearchWidth_mm = new System.Windows.Forms.TextBox();
            this.label_TraversingCameraSyncLedsSearchWidth_mm = new System.Windows.Forms.Label();
            this.tabDiagnosis = new System.Windows.Forms.TabPage();
            this.textBox_TraversingCameraImageStabilizationRegistrationQuality = new System.Windows.Forms.TextBox();
            this.textBox_TraversingCameraImageStabilizationRegistrationY = new System.Windows.Forms.TextBox();
            this.textBox_TriggerDifference = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label_TraversingCameraImageStabilizationRegistrationYAndQuality = new System.Windows.Forms.Label();
            this.textbox_LastTraversingCameraSyncLedsStateNot0 = new System.Windows.Forms.TextBox();
            this.textBox_FineRegistrationPrecision = new System.Windows.Forms.TextBox();
            this.label_Project2 = new System.Windows.Forms.Label();
            this.label_Project1 = new System.Windows.Forms.Label();
            this.label_SystemSN2 = new System.Windows.Forms.Label();
            this.label_SystemSN1 = new System.Windows.Forms.Label();
            this.label_Customer2 = new System.Windows.Forms.Label();
            this.label_Customer1 = new System.Windows.Forms.Label();
            this.textBox_lineLagAverage = new System.Windows.Forms.TextBox();
            this.label_LineLag = new System.Windows.Forms.Label();
            this.textBox_lineLagMax = new System.Windows.Forms.TextBox();
            this.textBox_lineLagMin = new System.Windows.Forms.TextBox();
            this.textBox_registrationFineTuningTimeAverage = new System.Windows.Forms.TextBox();
            this.label_average = new System.Windows.Forms.Label();
            this.textBox_InspectionAverage = new System.Windows.Forms.TextBox();
            this.textBox_threadFrametimeAverage = new System.Windows.Forms.TextBox();
            this.textBox_GUIFrameTimeAverage = new System.Windows.Forms.TextBox();
            this.textBox_histogramTimeAverage = new System.Windows.Forms.TextBox();
            this.textBox_stripeTimeAverage = new System.Windows.Forms.TextBox();
            this.label_RegistrationFineTuning = new System.Windows.Forms.Label();
            this.textBox_registrationFineTuningTimeMin = new System.Windows.Forms.TextBox();
            this.textBox_registrationFineTuningTimeMax = new System.Windows.Forms.TextBox();
            this.textBox_RegistrationFineTuningY = new System.Windows.Forms.TextBox();
            this.textBox_RegistrationFineTuningX = new System.Windows.Forms.TextBox();
            this.lblStripeHeight = new System.Windows.Forms.Label();
            this.tbxStripeHeight = new System.Windows.Forms.TextBox();
            this.lblMax = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.butLiveAverageImage = new System.Windows.Forms.Button();
            this.lblUpdateInterval = new System.Windows.Forms.Label();
            this.label_InspectionTime = new System.Windows.Forms.Label();
            this.lblThreadFrametime = new System.Windows.Forms.Label();
            this.lblGUIFrameTime = new System.Windows.Forms.Label();
            this.textBox_TraversingCameraTriggerOffset = new System.Windows.Forms.TextBox();
            this.tbxUpdateInterval = new System.Windows.Forms.TextBox();
            this.textBox_InspectionMax = new System.Windows.Forms.TextBox();
            this.tbxThreadFrametimeMax = new System.Windows.Forms.TextBox();
            this.tbxGUIFrameTimeMax = new System.Windows.Forms.TextBox();
            this.lblPerformanceIndicators = new System.Windows.Forms.Label();
            this.lblStripeTime = new System.Windows.Forms.Label();
            this.lblHistogramTime = new System.Windows.Forms.Label();
            this.label_TraversingCameraSyncLedsStateAndTriggerDifference = new System.Windows.Forms.Label();
            this.lblRegistration = new System.Windows.Forms.Label();
            this.lblCameraInfo = new System.Windows.Forms.Label();
            this.nqCheckBox_RegistrationFineTuning = new TubeControls.nqCheckBox();
            this.lbxCameraInfo = new System.Windows.Forms.ListBox();
            this.butSetTraversingCameraTriggerOffset = new System.Windows.Forms.Button();
            this.butCatchLiveAverageImage = new System.Windows.Forms.Button();
            this.tbxRegistrationY = new System.Windows.Forms.TextBox();
            this.textbox_TraversingCameraSyncLedsState = new System.Windows.Forms.TextBox();
            this.textBox_InspectionMin = new System.Windows.Forms.TextBox();
            this.tbxRegistrationX = new System.Windows.Forms.TextBox();
            this.tbxThreadFrametimeMin = new System.Windows.Forms.TextBox();
            this.tbxGUIFrameTimeMin = new System.Windows.Forms.TextBox();
            this.tbxHistogramTimeMin = new System.Windows.Forms.TextBox();
            this.tbxStripeTimeMin = new System.Windows.Forms.TextBox();
            this.tbxStripeTimeMax = new System.Windows.Forms.TextBox();
            this.tbxHistogramTimeMax = new System.Windows.Forms.TextBox();
            this.tabFIDebug = new System.Windows.Forms.TabPage();
            this.nqCheckBox_UseAvx2 = new TubeControls.nqCheckBox();
            this.lblAvailableInstructions1 = new System.Windows.Forms.Label();
            this.lblAvailableInstructions2 = new System.Windows.Forms.Label();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.panel_FITimingSeparator2 = new System.Windows.Forms.Panel();
            this.panel_FITimingSeparator1 = new System.Windows.Forms.Panel();
            this.cbxNumberOfFeeds = new TubeControls.nqComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lblFIAvg = new System.Windows.Forms.Label();
            this.tbxFiMMErodeTimeAvg = new System.Windows.Forms.TextBox();
            this.tbxFiDDErrorAssignTimeAvg = new System.Windows.Forms.TextBox();
            this.tbxFiDDBlobFilterTimeAvg = new System.Windows.Forms.TextBox();
            this.tbxFiDDLaneMaskTimeAvg = new System.Windows.Forms.TextBox();
            this.tbxFiDDMorphTimeAvg = new System.Windows.Forms.TextBox();
            this.tbxFiDDCompareTimeAvg = new System.Windows.Forms.TextBox();
            this.tbxFiMMDilateTimeAvg = new System.Windows.Forms.TextBox();
            this.tbxFiMMSplitTimeAvg = new System.Windows.Forms.TextBox();
            this.tbxFiMMMinMaxTimeAvg = new System.Windows.Forms.TextBox();
            this.tbxFiDDSumTimeAvg = new System.Windows.Forms.TextBox();
            this.tbxFiMMSumTimeAvg = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblFIMax = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFIMin = new System.Windows.Forms.Label();
            this.lblFiMMErosionTime = new System.Windows.Forms.Label();
            this.tbxFiMMErodeTimeMax = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblFiMMSplit = new System.Windows.Forms.Label();
            this.lblFiMMMinMax = new System.Windows.Forms.Label();
            this.lblFiDDSum = new System.Windows.Forms.Label();
            this.lblFiMMSum = new System.Windows.Forms.Label();
            this.lblNumberOfFeeds = new System.Windows.Forms.Label();
            this.lblFiDDErrorAssignTime = new System.Windows.Forms.Label();
            this.lblFiDDBlobFilterTime = new System.Windows.Forms.Label();
            this.tbxFiDDErrorAssignTimeMin = new System.Windows.Forms.TextBox();
            this.lblFiDDLaneMaskTime = new System.Windows.Forms.Label();
            this.tbxFiDDBlobFilterTimeMin = new System.Windows.Forms.TextBox();
            this.lblFiDDMorphTime = new System.Windows.Forms.Label();
            this.tbxFiDDLaneMaskTimeMin = new System.Windows.Forms.TextBox();
            this.lblFiDDCompareTime = new System.Windows.Forms.Label();
            this.tbxFiDDMorphTimeMin = new System.Windows.Forms.TextBox();
            this.lblFiMMDilationTime = new System.Windows.Forms.Label();
            this.tbxFiDDCompareTimeMin = new System.Windows.Forms.TextBox();
            this.tbxFiMMErodeTimeMin = new System.Windows.Forms.TextBox();
            this.tbxFiMMSplitTimeMin = new System.Windows.Forms.TextBox();
            this.tbxFiMMMinMaxTimeMin = new System.Windows.Forms.TextBox();
            this.tbxFiMMDilateTimeMin = new System.Windows.Forms.TextBox();
            this.tbxFiDDSumTimeMin = new System.Windows.Forms.TextBox();
            this.tbxFiDDErrorAssignTimeMax = new System.Windows.Forms.TextBox();
            this.tbxFiMMSplitTimeMax = new System.Windows.Forms.TextBox();
            this.tbxFiDDBlobFilterTimeMax = new System.Windows.Forms.TextBox();
            this.tbxFiMMSumTimeMin = new System.Windows.Forms.TextBox();
            this.tbxFiDDLaneMaskTimeMax = new System.Windows.Forms.TextBox();
            this.tbxFiMMMinMaxTimeMax = new System.Windows.Forms.TextBox();
            this.tbxFiDDMorphTimeMax = new System.Windows.Forms.TextBox();
            this.tbxFiDDSumTimeMax = new System.Windows.Forms.TextBox();
            this.tbxFiDDCompareTimeMax = new System.Windows.Forms.TextBox();
            this.tbxFiMMSumTimeMax = new System.Windows.Forms.TextBox();
            this.tbxFiMMDilateTimeMax = new System.Windows.Forms.TextBox();
            this.tabLog = new System.Windows.Forms.TabPage();
            this.butWriteFile = new System.Windows.Forms.Button();
            this.butStopLog = new System.Windows.Forms.Button();
            this.butStartLog = new System.Windows.Forms.Button();
            this.butEmpty = new System.Windows.Forms.Button();
            this.lstDebug = new System.Windows.Forms.ListBox();
            this.tabDebug = new System.Windows.Forms.TabPage();
            this.UCDebug = new TubeControls.nqUCDebug();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.lblFactoryDefaults = new System.Windows.Forms.Label();
            this.butRetMain = new System.Windows.Forms.Button();
            this.openFileDialog_ReportCompanyLogo = new System.Windows.Forms.OpenFileDialog();
            this.cmbxLanguage = new TubeControls.nqComboBox();
            this.butFactoryDefaultsSave = new TubeControls.nqTextButton();
            this.butFactoryDefaultsLoad = new TubeControls.nqTextButton();
            this.folderBrowserDialog_RecordingDestination = new System.Windows.Forms.FolderBrowserDialog();
            this.tbxDefectAccumulation = new TubeControls.nqNumericTextBox();
            this.lblDefectAccumulation = new System.Windows.Forms.Label();
            this.tabSettings.SuspendLayout();
            this.tabConfiguration1.SuspendLayout();
            this.tabConfiguration2.SuspendLayout();
            this.pnlSkew.SuspendLayout();
            this.tabLicense.SuspendLayout();
            this.tabLRInspection.SuspendLayout();
            this.gbxLRColorTolerance.SuspendLayout();
            this.gbxLRLightTolerance.SuspendLayout();
            this.gbxLRDefectSize.SuspendLayout();
            this.tabHRInspection.SuspendLayout();
            this.groupBox_ErosionAndDilation.SuspendLayout();
            this.gbxHRDefectProcessing.SuspendLayout();
            this.gbxHRDefectSize.SuspendLayout();
            this.gbxHRColorTolerance.SuspendLayout();
            this.gbxHRLightTolerance.SuspendLayout();
            this.tabPlacement.SuspendLayout();
            this.panel_UseDefectSignalForAlarm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox__UseDefectSignalForAlarm)).BeginInit();
            this.panel_DefectSignalAndRewinderControl.SuspendLayout();
            this.gbxPlacementControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPlacementSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_PlacementControlGray)).BeginInit();
            this.tabReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_CompanyLogo)).BeginInit();
            this.tabRollMapConfiguration.SuspendLayout();
            this.tabSnapshotRecording.SuspendLayout();
            this.tabTraversingCamera1.SuspendLayout();
            this.tabTraversingCamera2.SuspendLayout();
            this.panel_TraversingCameraSyncLedsSearchStartAndEnd.SuspendLayout();
            this.panel_TraversingCameraSearchSyncLeds.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_TraversingCameraSearchSyncLeds)).BeginInit();
            this.tabDiagnosis.SuspendLayout();
            this.tabFIDebug.SuspendLayout();
            this.tabLog.SuspendLayout();
            this.tabDebug.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSettings
            // 
            this.tabSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSettings.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabSettings.Controls.Add(this.tabConfiguration1);
            this.tabSettings.Controls.Add(this.tabConfiguration2);
            this.tabSettings.Controls.Add(this.tabLicense);
            this.tabSettings.Controls.Add(this.tabLRInspection);
            this.tabSettings.Controls.Add(this.tabHRInspection);
            this.tabSettings.Controls.Add(this.tabPlacement);
            this.tabSettings.Controls.Add(this.tabReport);
            this.tabSettings.Controls.Add(this.tabRollMapConfiguration);
            this.tabSettings.Controls.Add(this.tabSnapshotRecording);
            this.tabSettings.Controls.Add(this.tabTraversingCamera1);
            this.tabSettings.Controls.Add(this.tabTraversingCamera2);
            this.tabSettings.Controls.Add(this.tabDiagnosis);
            this.tabSettings.Controls.Add(this.tabFIDebug);
            this.tabSettings.Controls.Add(this.tabLog);
            this.tabSettings.Controls.Add(this.tabDebug);
            this.tabSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabSettings.Location = new System.Drawing.Point(0, 0);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.SelectedIndex = 0;
            this.tabSettings.Size = new System.Drawing.Size(740, 522);
            this.tabSettings.TabIndex = 69;
            this.tabSettings.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabSettings_Selected);
            // 
            // tabConfiguration1
            // 
            this.tabConfiguration1.BackColor = System.Drawing.Color.White;
            this.tabConfiguration1.Controls.Add(this.nqCheckBox_GainBoost);
            this.tabConfiguration1.Controls.Add(this.textBox_MasterGain);
            this.tabConfiguration1.Controls.Add(this.label_MasterGain);
            this.tabConfiguration1.Controls.Add(this.label_BayerFilter);
            this.tabConfiguration1.Controls.Add(this.label_StrobeMode);
            this.tabConfiguration1.Controls.Add(this.label_CameraGain);
            this.tabConfiguration1.Controls.Add(this.label_GlobalStripeOffset);
            this.tabConfiguration1.Controls.Add(this.tbxGlobalStripeOffset);
            this.tabConfiguration1.Controls.Add(this.label_CameraPhysicalStripeHeight_mm);
            this.tabConfiguration1.Controls.Add(this.comboBox_CameraSerialNo);
            this.tabConfiguration1.Controls.Add(this.label_CameraSerialNo);
            this.tabConfiguration1.Controls.Add(this.comboBox_CameraID);
            this.tabConfiguration1.Controls.Add(this.label_CameraID);
            this.tabConfiguration1.Controls.Add(this.label_CameraSelection);
            this.tabConfiguration1.Controls.Add(this.cmbxScanModeInspection);
            this.tabConfiguration1.Controls.Add(this.tbxWebMovement);
            this.tabConfiguration1.Controls.Add(this.lblEncodderOffset);
            this.tabConfiguration1.Controls.Add(this.lblStripeOffset);
            this.tabConfiguration1.Controls.Add(this.lblCameraResolution);
            this.tabConfiguration1.Controls.Add(this.lblScanMode);
            this.tabConfiguration1.Controls.Add(this.lblHeightCompensationFactor);
            this.tabConfiguration1.Controls.Add(this.lblPhysicalStripeHeight);
            this.tabConfiguration1.Controls.Add(this.lblWebMovement);
            this.tabConfiguration1.Controls.Add(this.lblRegistrationControl);
            this.tabConfiguration1.Controls.Add(this.cmbxBayerFilter);
            this.tabConfiguration1.Controls.Add(this.cmbxStrobeMode);
            this.tabConfiguration1.Controls.Add(this.cmbxFlashDuration);
            this.tabConfiguration1.Controls.Add(this.tbxWidth);
            this.tabConfiguration1.Controls.Add(this.tbxHeightCompensationFactor);
            this.tabConfiguration1.Controls.Add(this.tbxRightPadding);
            this.tabConfiguration1.Controls.Add(this.tbxPhysicalStripeHeight);
            this.tabConfiguration1.Controls.Add(this.lblFlashDuration);
            this.tabConfiguration1.Controls.Add(this.label_StripeParameters);
            this.tabConfiguration1.Controls.Add(this.tbxEncoderOffset);
            this.tabConfiguration1.Controls.Add(this.tbxLeftPadding);
            this.tabConfiguration1.Controls.Add(this.tbxStripeOffset);
            this.tabConfiguration1.Controls.Add(this.tbxCameraResolution);
            this.tabConfiguration1.Controls.Add(this.lblBoundaries);
            this.tabConfiguration1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.tabConfiguration1.Location = new System.Drawing.Point(4, 32);
            this.tabConfiguration1.Name = "tabConfiguration1";
            this.tabConfiguration1.Padding = new System.Windows.Forms.Padding(3);
            this.tabConfiguration1.Size = new System.Drawing.Size(732, 486);
            this.tabConfiguration1.TabIndex = 0;
            this.tabConfiguration1.Text = "Config 1";
            // 
            // nqCheckBox_GainBoost
            // 
            this.nqCheckBox_GainBoost.BackColor = System.Drawing.Color.White;
            this.nqCheckBox_GainBoost.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nqCheckBox_GainBoost.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nqCheckBox_GainBoost.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.nqCheckBox_GainBoost.GlobalBinding = null;
            this.nqCheckBox_GainBoost.Image = global::TubeControls.Properties.Resources.butChecked;
            this.nqCheckBox_GainBoost.Location = new System.Drawing.Point(444, 158);
            this.nqCheckBox_GainBoost.Name = "nqCheckBox_GainBoost";
            this.nqCheckBox_GainBoost.Size = new System.Drawing.Size(236, 40);
            this.nqCheckBox_GainBoost.SystemEvents = TubeBase.SystemEvents.Nothing;
            this.nqCheckBox_GainBoost.TabIndex = 131;
            this.nqCheckBox_GainBoost.TabStop = false;
            this.nqCheckBox_GainBoost.Text = "Gain Boost";
            this.nqCheckBox_GainBoost.UseVisualStyleBackColor = false;
            this.nqCheckBox_GainBoost.CheckedChanged += new System.EventHandler(this.nqCheckBoxGainBoost_CheckedChanged);
            // 
            // textBox_MasterGain
            // 
            this.textBox_MasterGain.BackColor = System.Drawing.Color.White;
            this.textBox_MasterGain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_MasterGain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBox_MasterGain.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_MasterGain.Location = new System.Drawing.Point(556, 123);
            this.textBox_MasterGain.Name = "textBox_MasterGain";
            this.textBox_MasterGain.ReadOnly = true;
            this.textBox_MasterGain.Size = new System.Drawing.Size(70, 26);
            this.textBox_MasterGain.TabIndex = 130;
            this.textBox_MasterGain.Text = "0";
            this.textBox_MasterGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_MasterGain.Click += new System.EventHandler(this.textBox_MasterGain_Click);
            // 
            // label_MasterGain
            // 
            this.label_MasterGain.AutoSize = true;
            this.label_MasterGain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_MasterGain.ForeColor = System.Drawing.Color.Black;
            this.label_MasterGain.Location = new System.Drawing.Point(441, 128);
            this.label_MasterGain.Name = "label_MasterGain";
            this.label_MasterGain.Size = new System.Drawing.Size(80, 16);
            this.label_MasterGain.TabIndex = 129;
            this.label_MasterGain.Text = "Master Gain";
            // 
            // label_BayerFilter
            // 
            this.label_BayerFilter.AutoSize = true;
            this.label_BayerFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_BayerFilter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.label_BayerFilter.Location = new System.Drawing.Point(442, 208);
            this.label_BayerFilter.Name = "label_BayerFilter";
            this.label_BayerFilter.Size = new System.Drawing.Size(89, 20);
            this.label_BayerFilter.TabIndex = 128;
            this.label_BayerFilter.Text = "Bayer Filter";
            // 
            // label_StrobeMode
            // 
            this.label_StrobeMode.AutoSize = true;
            this.label_StrobeMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_StrobeMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.label_StrobeMode.Location = new System.Drawing.Point(442, 273);
            this.label_StrobeMode.Name = "label_StrobeMode";
            this.label_StrobeMode.Size = new System.Drawing.Size(101, 20);
            this.label_StrobeMode.TabIndex = 128;
            this.label_StrobeMode.Text = "Strobe Mode";
            // 
            // label_CameraGain
            // 
            this.label_CameraGain.AutoSize = true;
            this.label_CameraGain.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_CameraGain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.label_CameraGain.Location = new System.Drawing.Point(442, 94);
            this.label_CameraGain.Name = "label_CameraGain";
            this.label_CameraGain.Size = new System.Drawing.Size(103, 20);
            this.label_CameraGain.TabIndex = 128;
            this.label_CameraGain.Text = "Camera Gain";
            // 
            // label_GlobalStripeOffset
            // 
            this.label_GlobalStripeOffset.AutoSize = true;
            this.label_GlobalStripeOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_GlobalStripeOffset.ForeColor = System.Drawing.Color.Black;
            this.label_GlobalStripeOffset.Location = new System.Drawing.Point(17, 330);
            this.label_GlobalStripeOffset.Name = "label_GlobalStripeOffset";
            this.label_GlobalStripeOffset.Size = new System.Drawing.Size(162, 16);
            this.label_GlobalStripeOffset.TabIndex = 127;
            this.label_GlobalStripeOffset.Text = "Global Stripe Offset [pixel]";
            // 
            // tbxGlobalStripeOffset
            // 
            this.tbxGlobalStripeOffset.BackColor = System.Drawing.Color.White;
            this.tbxGlobalStripeOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxGlobalStripeOffset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxGlobalStripeOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxGlobalStripeOffset.Location = new System.Drawing.Point(218, 325);
            this.tbxGlobalStripeOffset.Name = "tbxGlobalStripeOffset";
            this.tbxGlobalStripeOffset.ReadOnly = true;
            this.tbxGlobalStripeOffset.Size = new System.Drawing.Size(70, 26);
            this.tbxGlobalStripeOffset.TabIndex = 126;
            this.tbxGlobalStripeOffset.Text = "0";
            this.tbxGlobalStripeOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxGlobalStripeOffset.Click += new System.EventHandler(this.tbxGlobalStripeOffset_Click);
            // 
            // label_CameraPhysicalStripeHeight_mm
            // 
            this.label_CameraPhysicalStripeHeight_mm.AutoSize = true;
            this.label_CameraPhysicalStripeHeight_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label_CameraPhysicalStripeHeight_mm.ForeColor = System.Drawing.Color.Black;
            this.label_CameraPhysicalStripeHeight_mm.Location = new System.Drawing.Point(294, 170);
            this.label_CameraPhysicalStripeHeight_mm.Name = "label_CameraPhysicalStripeHeight_mm";
            this.label_CameraPhysicalStripeHeight_mm.Size = new System.Drawing.Size(54, 16);
            this.label_CameraPhysicalStripeHeight_mm.TabIndex = 125;
            this.label_CameraPhysicalStripeHeight_mm.Text = "(11.875)";
            // 
            // comboBox_CameraSerialNo
            // 
            this.comboBox_CameraSerialNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CameraSerialNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboBox_CameraSerialNo.FormattingEnabled = true;
            this.comboBox_CameraSerialNo.ItemHeight = 20;
            this.comboBox_CameraSerialNo.Location = new System.Drawing.Point(184, 41);
            this.comboBox_CameraSerialNo.Name = "comboBox_CameraSerialNo";
            this.comboBox_CameraSerialNo.Size = new System.Drawing.Size(224, 28);
            this.comboBox_CameraSerialNo.SystemEvents = TubeBase.SystemEvents.Nothing;
            this.comboBox_CameraSerialNo.TabIndex = 124;
            this.comboBox_CameraSerialNo.SelectedIndexChanged += new System.EventHandler(this.comboBox_CameraSerialNo_SelectedIndexChanged);
            // 
            // label_CameraSerialNo
            // 
            this.label_CameraSerialNo.AutoSize = true;
            this.label_CameraSerialNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_CameraSerialNo.ForeColor = System.Drawing.Color.Black;
            this.label_CameraSerialNo.Location = new System.Drawing.Point(114, 47);
            this.label_CameraSerialNo.Name = "label_CameraSerialNo";
            this.label_CameraSerialNo.Size = new System.Drawing.Size(64, 16);
            this.label_CameraSerialNo.TabIndex = 123;
            this.label_CameraSerialNo.Text = "Serial No";
            // 
            // comboBox_CameraID
            // 
            this.comboBox_CameraID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CameraID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboBox_CameraID.FormattingEnabled = true;
            this.comboBox_CameraID.ItemHeight = 20;
            this.comboBox_CameraID.Location = new System.Drawing.Point(44, 41);
            this.comboBox_CameraID.MaxDropDownItems = 4;
            this.comboBox_CameraID.Name = "comboBox_CameraID";
            this.comboBox_CameraID.Size = new System.Drawing.Size(64, 28);
            this.comboBox_CameraID.SystemEvents = TubeBase.SystemEvents.Nothing;
            this.comboBox_CameraID.TabIndex = 122;
            this.comboBox_CameraID.SelectedIndexChanged += new System.EventHandler(this.comboBox_CameraID_SelectedIndexChanged);
            // 
            // label_CameraID
            // 
            this.label_CameraID.AutoSize = true;
            this.label_CameraID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_CameraID.ForeColor = System.Drawing.Color.Black;
            this.label_CameraID.Location = new System.Drawing.Point(17, 47);
            this.label_CameraID.Name = "label_CameraID";
            this.label_CameraID.Size = new System.Drawing.Size(21, 16);
            this.label_CameraID.TabIndex = 121;
            this.label_CameraID.Text = "ID";
            // 
            // label_CameraSelection
            // 
            this.label_CameraSelection.AutoSize = true;
            this.label_CameraSelection.BackColor = System.Drawing.Color.Transparent;
            this.label_CameraSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_CameraSelection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.label_CameraSelection.Location = new System.Drawing.Point(16, 13);
            this.label_CameraSelection.Name = "label_CameraSelection";
            this.label_CameraSelection.Size = new System.Drawing.Size(135, 20);
            this.label_CameraSelection.TabIndex = 120;
            this.label_CameraSelection.Text = "Camera Selection";
            // 
            // cmbxScanModeInspection
            // 
            this.cmbxScanModeInspection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxScanModeInspection.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbxScanModeInspection.FormattingEnabled = true;
            this.cmbxScanModeInspection.Localizable = true;
            this.cmbxScanModeInspection.Location = new System.Drawing.Point(98, 122);
            this.cmbxScanModeInspection.Name = "cmbxScanModeInspection";
            this.cmbxScanModeInspection.Size = new System.Drawing.Size(190, 28);
            this.cmbxScanModeInspection.SystemEvents = TubeBase.SystemEvents.SettingsModified;
            this.cmbxScanModeInspection.TabIndex = 119;
            this.cmbxScanModeInspection.SelectedIndexChanged += new System.EventHandler(this.cmbxScanModeInspection_SelectedIndexChanged);
            // 
            // tbxWebMovement
            // 
            this.tbxWebMovement.BackColor = System.Drawing.Color.White;
            this.tbxWebMovement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxWebMovement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbxWebMovement.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxWebMovement.Location = new System.Drawing.Point(556, 448);
            this.tbxWebMovement.Name = "tbxWebMovement";
            this.tbxWebMovement.ReadOnly = true;
            this.tbxWebMovement.Size = new System.Drawing.Size(70, 26);
            this.tbxWebMovement.TabIndex = 118;
            this.tbxWebMovement.Text = "12.5";
            this.tbxWebMovement.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxWebMovement.Click += new System.EventHandler(this.tbxWebMovement_Click);
            // 
            // lblEncodderOffset
            // 
            this.lblEncodderOffset.AutoSize = true;
            this.lblEncodderOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEncodderOffset.ForeColor = System.Drawing.Color.Black;
            this.lblEncodderOffset.Location = new System.Drawing.Point(17, 370);
            this.lblEncodderOffset.Name = "lblEncodderOffset";
            this.lblEncodderOffset.Size = new System.Drawing.Size(124, 16);
            this.lblEncodderOffset.TabIndex = 117;
            this.lblEncodderOffset.Text = "Encoder Offset [inc]";
            // 
            // lblStripeOffset
            // 
            this.lblStripeOffset.AutoSize = true;
            this.lblStripeOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStripeOffset.ForeColor = System.Drawing.Color.Black;
            this.lblStripeOffset.Location = new System.Drawing.Point(17, 290);
            this.lblStripeOffset.Name = "lblStripeOffset";
            this.lblStripeOffset.Size = new System.Drawing.Size(119, 16);
            this.lblStripeOffset.TabIndex = 117;
            this.lblStripeOffset.Text = "Stripe Offset [pixel]";
            // 
            // lblCameraResolution
            // 
            this.lblCameraResolution.AutoSize = true;
            this.lblCameraResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCameraResolution.ForeColor = System.Drawing.Color.Black;
            this.lblCameraResolution.Location = new System.Drawing.Point(17, 250);
            this.lblCameraResolution.Name = "lblCameraResolution";
            this.lblCameraResolution.Size = new System.Drawing.Size(156, 16);
            this.lblCameraResolution.TabIndex = 117;
            this.lblCameraResolution.Text = "Camera Resolution [mm]";
            // 
            // lblScanMode
            // 
            this.lblScanMode.AutoSize = true;
            this.lblScanMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScanMode.ForeColor = System.Drawing.Color.Black;
            this.lblScanMode.Location = new System.Drawing.Point(17, 128);
            this.lblScanMode.Name = "lblScanMode";
            this.lblScanMode.Size = new System.Drawing.Size(74, 16);
            this.lblScanMode.TabIndex = 117;
            this.lblScanMode.Text = "Scanmode";
            // 
            // lblHeightCompensationFactor
            // 
            this.lblHeightCompensationFactor.AutoSize = true;
            this.lblHeightCompensationFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeightCompensationFactor.ForeColor = System.Drawing.Color.Black;
            this.lblHeightCompensationFactor.Location = new System.Drawing.Point(17, 210);
            this.lblHeightCompensationFactor.Name = "lblHeightCompensationFactor";
            this.lblHeightCompensationFactor.Size = new System.Drawing.Size(178, 16);
            this.lblHeightCompensationFactor.TabIndex = 117;
            this.lblHeightCompensationFactor.Text = "Height Compensation Factor";
            // 
            // lblPhysicalStripeHeight
            // 
            this.lblPhysicalStripeHeight.AutoSize = true;
            this.lblPhysicalStripeHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhysicalStripeHeight.ForeColor = System.Drawing.Color.Black;
            this.lblPhysicalStripeHeight.Location = new System.Drawing.Point(17, 170);
            this.lblPhysicalStripeHeight.Name = "lblPhysicalStripeHeight";
            this.lblPhysicalStripeHeight.Size = new System.Drawing.Size(172, 16);
            this.lblPhysicalStripeHeight.TabIndex = 117;
            this.lblPhysicalStripeHeight.Text = "Physical Stripe Height [mm]";
            // 
            // lblWebMovement
            // 
            this.lblWebMovement.AutoSize = true;
            this.lblWebMovement.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWebMovement.ForeColor = System.Drawing.Color.Black;
            this.lblWebMovement.Location = new System.Drawing.Point(443, 453);
            this.lblWebMovement.Name = "lblWebMovement";
            this.lblWebMovement.Size = new System.Drawing.Size(107, 16);
            this.lblWebMovement.TabIndex = 117;
            this.lblWebMovement.Text = "Web Move [mm]";
            // 
            // lblRegistrationControl
            // 
            this.lblRegistrationControl.AutoSize = true;
            this.lblRegistrationControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRegistrationControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.lblRegistrationControl.Location = new System.Drawing.Point(442, 417);
            this.lblRegistrationControl.Name = "lblRegistrationControl";
            this.lblRegistrationControl.Size = new System.Drawing.Size(150, 20);
            this.lblRegistrationControl.TabIndex = 116;
            this.lblRegistrationControl.Text = "Registration Control";
            // 
            // cmbxBayerFilter
            // 
            this.cmbxBayerFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxBayerFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbxBayerFilter.FormattingEnabled = true;
            this.cmbxBayerFilter.ItemHeight = 20;
            this.cmbxBayerFilter.Location = new System.Drawing.Point(444, 236);
            this.cmbxBayerFilter.MaxDropDownItems = 4;
            this.cmbxBayerFilter.Name = "cmbxBayerFilter";
            this.cmbxBayerFilter.Size = new System.Drawing.Size(140, 28);
            this.cmbxBayerFilter.SystemEvents = TubeBase.SystemEvents.Nothing;
            this.cmbxBayerFilter.TabIndex = 111;
            this.cmbxBayerFilter.SelectedIndexChanged += new System.EventHandler(this.cmbxBayerFilter_SelectedIndexChanged);
            // 
            // cmbxStrobeMode
            // 
            this.cmbxStrobeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxStrobeMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbxStrobeMode.FormattingEnabled = true;
            this.cmbxStrobeMode.ItemHeight = 20;
            this.cmbxStrobeMode.Location = new System.Drawing.Point(444, 301);
            this.cmbxStrobeMode.MaxDropDownItems = 4;
            this.cmbxStrobeMode.Name = "cmbxStrobeMode";
            this.cmbxStrobeMode.Size = new System.Drawing.Size(140, 28);
            this.cmbxStrobeMode.SystemEvents = TubeBase.SystemEvents.SettingsModified;
            this.cmbxStrobeMode.TabIndex = 111;
            this.cmbxStrobeMode.SelectedIndexChanged += new System.EventHandler(this.cmbxStrobeMode_SelectedIndexChanged);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
            InitializeComponentPart8();
            InitializeComponentPart9();
        }
    }
}
