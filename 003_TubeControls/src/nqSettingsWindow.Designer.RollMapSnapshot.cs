using System.Windows.Forms;

namespace TubeControls
{
	public partial class nqSettingsWindow : Form
	{
        /// <summary>
        /// Part 5 of auto-generated method InitializeComponent(). Don't modify.
        /// </summary>
        private void InitializeComponentPart5()	
        {
			nqNumericTextBox_RollMap_MinimumVisualDefectSize.Name = "nqNumericTextBox_RollMap_MinimumVisualDefectSize";
			nqNumericTextBox_RollMap_MinimumVisualDefectSize.ReadOnly = true;
			nqNumericTextBox_RollMap_MinimumVisualDefectSize.Size = new System.Drawing.Size(57, 26);
			nqNumericTextBox_RollMap_MinimumVisualDefectSize.SystemEvents = TubeBase.SystemEvents.ShowMessageBoxAndWriteToLog;
			nqNumericTextBox_RollMap_MinimumVisualDefectSize.TabIndex = 137;
			nqNumericTextBox_RollMap_MinimumVisualDefectSize.Text = "1";
			nqNumericTextBox_RollMap_MinimumVisualDefectSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			nqNumericTextBox_RollMap_MinimumVisualDefectSize.ValueChanged += new ValueEventHandler(nqNumericTextBox_RollMap_MinimumVisualDefectSize_ValueChanged);
			//
			// nqCheckBox_RollMap_HideWebDisplacement
			// 
			this.nqCheckBox_RollMap_HideWebDisplacement.BackColor = System.Drawing.Color.White;
			this.nqCheckBox_RollMap_HideWebDisplacement.Cursor = System.Windows.Forms.Cursors.Hand;
			this.nqCheckBox_RollMap_HideWebDisplacement.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.nqCheckBox_RollMap_HideWebDisplacement.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			this.nqCheckBox_RollMap_HideWebDisplacement.GlobalBinding = null;
			this.nqCheckBox_RollMap_HideWebDisplacement.Image = global::TubeControls.Properties.Resources.butChecked;
			this.nqCheckBox_RollMap_HideWebDisplacement.Location = new System.Drawing.Point(20, 242);
			this.nqCheckBox_RollMap_HideWebDisplacement.Name = "nqCheckBox_RollMap_HideWebDisplacement";
			this.nqCheckBox_RollMap_HideWebDisplacement.Size = new System.Drawing.Size(291, 40);
			this.nqCheckBox_RollMap_HideWebDisplacement.SystemEvents = TubeBase.SystemEvents.ShowMessageBoxAndWriteToLog;
			this.nqCheckBox_RollMap_HideWebDisplacement.TabIndex = 136;
			this.nqCheckBox_RollMap_HideWebDisplacement.TabStop = false;
			this.nqCheckBox_RollMap_HideWebDisplacement.Text = "Hide Web Displacement Indicator";
			this.nqCheckBox_RollMap_HideWebDisplacement.UseVisualStyleBackColor = false;
			this.nqCheckBox_RollMap_HideWebDisplacement.CheckedChanged += new System.EventHandler(this.nqCheckBox_HideWebDisplacement_CheckedChanged);
			// 
			// nqCheckBox_RollMap_BookmarksOnRollMap
			// 
			this.nqCheckBox_RollMap_BookmarksOnRollMap.BackColor = System.Drawing.Color.White;
			this.nqCheckBox_RollMap_BookmarksOnRollMap.Cursor = System.Windows.Forms.Cursors.Hand;
			this.nqCheckBox_RollMap_BookmarksOnRollMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.nqCheckBox_RollMap_BookmarksOnRollMap.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			this.nqCheckBox_RollMap_BookmarksOnRollMap.GlobalBinding = null;
			this.nqCheckBox_RollMap_BookmarksOnRollMap.Image = global::TubeControls.Properties.Resources.butChecked;
			this.nqCheckBox_RollMap_BookmarksOnRollMap.Location = new System.Drawing.Point(20, 196);
			this.nqCheckBox_RollMap_BookmarksOnRollMap.Name = "nqCheckBox_RollMap_BookmarksOnRollMap";
			this.nqCheckBox_RollMap_BookmarksOnRollMap.Size = new System.Drawing.Size(291, 40);
			this.nqCheckBox_RollMap_BookmarksOnRollMap.SystemEvents = TubeBase.SystemEvents.ShowMessageBoxAndWriteToLog;
			this.nqCheckBox_RollMap_BookmarksOnRollMap.TabIndex = 136;
			this.nqCheckBox_RollMap_BookmarksOnRollMap.TabStop = false;
			this.nqCheckBox_RollMap_BookmarksOnRollMap.Text = "Show bookmarks on Roll Map";
			this.nqCheckBox_RollMap_BookmarksOnRollMap.UseVisualStyleBackColor = false;
			this.nqCheckBox_RollMap_BookmarksOnRollMap.CheckedChanged += new System.EventHandler(this.nqCheckBox_BookmarksOnRollMap_CheckedChanged);
			// 
			// nqCheckBox_RollMap_BookmarksInLiveView
			// 
			this.nqCheckBox_RollMap_BookmarksInLiveView.BackColor = System.Drawing.Color.White;
			this.nqCheckBox_RollMap_BookmarksInLiveView.Cursor = System.Windows.Forms.Cursors.Hand;
			this.nqCheckBox_RollMap_BookmarksInLiveView.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.nqCheckBox_RollMap_BookmarksInLiveView.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			this.nqCheckBox_RollMap_BookmarksInLiveView.GlobalBinding = null;
			this.nqCheckBox_RollMap_BookmarksInLiveView.Image = global::TubeControls.Properties.Resources.butChecked;
			this.nqCheckBox_RollMap_BookmarksInLiveView.Location = new System.Drawing.Point(20, 150);
			this.nqCheckBox_RollMap_BookmarksInLiveView.Name = "nqCheckBox_RollMap_BookmarksInLiveView";
			this.nqCheckBox_RollMap_BookmarksInLiveView.Size = new System.Drawing.Size(291, 40);
			this.nqCheckBox_RollMap_BookmarksInLiveView.SystemEvents = TubeBase.SystemEvents.ShowMessageBoxAndWriteToLog;
			this.nqCheckBox_RollMap_BookmarksInLiveView.TabIndex = 136;
			this.nqCheckBox_RollMap_BookmarksInLiveView.TabStop = false;
			this.nqCheckBox_RollMap_BookmarksInLiveView.Text = "Show bookmarks on Live View";
			this.nqCheckBox_RollMap_BookmarksInLiveView.UseVisualStyleBackColor = false;
			this.nqCheckBox_RollMap_BookmarksInLiveView.CheckedChanged += new System.EventHandler(this.nqCheckBox_BookmarksInLiveView_CheckedChanged);
			// 
			// cmbxRollMapLaneArrangement
			// 
			this.cmbxRollMapLaneArrangement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbxRollMapLaneArrangement.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.cmbxRollMapLaneArrangement.FormattingEnabled = true;
			this.cmbxRollMapLaneArrangement.ItemHeight = 20;
			this.cmbxRollMapLaneArrangement.Items.AddRange(new object[] {
            "Up to bottom",
            "Bottom to up"});
			this.cmbxRollMapLaneArrangement.Location = new System.Drawing.Point(151, 90);
			this.cmbxRollMapLaneArrangement.Name = "cmbxRollMapLaneArrangement";
			this.cmbxRollMapLaneArrangement.Size = new System.Drawing.Size(237, 28);
			this.cmbxRollMapLaneArrangement.SystemEvents = TubeBase.SystemEvents.ShowMessageBoxAndWriteToLog;
			this.cmbxRollMapLaneArrangement.TabIndex = 126;
			this.cmbxRollMapLaneArrangement.SelectedIndexChanged += new System.EventHandler(this.cmbxRollMapLaneArrangement_SelectedIndexChanged);			
			// 
			// cmbxRollMapDirection
			// 
			this.cmbxRollMapDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbxRollMapDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.cmbxRollMapDirection.FormattingEnabled = true;
			this.cmbxRollMapDirection.ItemHeight = 20;
			this.cmbxRollMapDirection.Location = new System.Drawing.Point(151, 42);
			this.cmbxRollMapDirection.Name = "cmbxRollMapDirection";
			this.cmbxRollMapDirection.Size = new System.Drawing.Size(237, 28);
			this.cmbxRollMapDirection.SystemEvents = TubeBase.SystemEvents.ShowMessageBoxAndWriteToLog;
			this.cmbxRollMapDirection.TabIndex = 125;
			this.cmbxRollMapDirection.SelectedIndexChanged += new System.EventHandler(this.cmbxRollMapDirection_SelectedIndexChanged);
			// 
			// label_RollMap_MinimumRegistrationQualityForLivePixels
			// 
			this.label_RollMap_MinimumRegistrationQualityForLivePixels.AutoSize = true;
			this.label_RollMap_MinimumRegistrationQualityForLivePixels.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_RollMap_MinimumRegistrationQualityForLivePixels.ForeColor = System.Drawing.Color.Black;
			this.label_RollMap_MinimumRegistrationQualityForLivePixels.Location = new System.Drawing.Point(17, 340);
			this.label_RollMap_MinimumRegistrationQualityForLivePixels.Name = "label_RollMap_MinimumRegistrationQualityForLivePixels";
			this.label_RollMap_MinimumRegistrationQualityForLivePixels.Size = new System.Drawing.Size(296, 16);
			this.label_RollMap_MinimumRegistrationQualityForLivePixels.TabIndex = 123;
			this.label_RollMap_MinimumRegistrationQualityForLivePixels.Text = "Minimum Registration Quality For Live Pixels (%):";
			// 
			// label_RollMap_MinimumVisualDefectSize
			// 
			this.label_RollMap_MinimumVisualDefectSize.AutoSize = true;
			this.label_RollMap_MinimumVisualDefectSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_RollMap_MinimumVisualDefectSize.ForeColor = System.Drawing.Color.Black;
			this.label_RollMap_MinimumVisualDefectSize.Location = new System.Drawing.Point(17, 299);
			this.label_RollMap_MinimumVisualDefectSize.Name = "label_RollMap_MinimumVisualDefectSize";
			this.label_RollMap_MinimumVisualDefectSize.Size = new System.Drawing.Size(195, 16);
			this.label_RollMap_MinimumVisualDefectSize.TabIndex = 123;
			this.label_RollMap_MinimumVisualDefectSize.Text = "Minimum visual defect tile width:";
			// 
			// label_RollMap_LaneArrangement
			// 
			this.label_RollMap_LaneArrangement.AutoSize = true;
			this.label_RollMap_LaneArrangement.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_RollMap_LaneArrangement.ForeColor = System.Drawing.Color.Black;
			this.label_RollMap_LaneArrangement.Location = new System.Drawing.Point(17, 96);
			this.label_RollMap_LaneArrangement.Name = "label_RollMap_LaneArrangement";
			this.label_RollMap_LaneArrangement.Size = new System.Drawing.Size(120, 16);
			this.label_RollMap_LaneArrangement.TabIndex = 123;
			this.label_RollMap_LaneArrangement.Text = "Lane arrangement:";
			// 
			// label_RollMap_Direction
			// 
			this.label_RollMap_Direction.AutoSize = true;
			this.label_RollMap_Direction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_RollMap_Direction.ForeColor = System.Drawing.Color.Black;
			this.label_RollMap_Direction.Location = new System.Drawing.Point(17, 47);
			this.label_RollMap_Direction.Name = "label_RollMap_Direction";
			this.label_RollMap_Direction.Size = new System.Drawing.Size(116, 16);
			this.label_RollMap_Direction.TabIndex = 122;
			this.label_RollMap_Direction.Text = "Rollmap direction:";
			// 
			// label_RollMapConfiguration
			// 
			this.label_RollMapConfiguration.AutoSize = true;
			this.label_RollMapConfiguration.BackColor = System.Drawing.Color.Transparent;
			this.label_RollMapConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_RollMapConfiguration.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			this.label_RollMapConfiguration.Location = new System.Drawing.Point(16, 13);
			this.label_RollMapConfiguration.Name = "label_RollMapConfiguration";
			this.label_RollMapConfiguration.Size = new System.Drawing.Size(166, 20);
			this.label_RollMapConfiguration.TabIndex = 121;
			this.label_RollMapConfiguration.Text = "Rollmap Configuration";
			// 
			// tabSnapshotRecording
			// 
			this.tabSnapshotRecording.BackColor = System.Drawing.Color.White;
			this.tabSnapshotRecording.Controls.Add(this.nqComboBox_SnapshotRecording_ImageFileFormat);
			this.tabSnapshotRecording.Controls.Add(this.label_SnapshotRecording_ImageFileFormat);
			this.tabSnapshotRecording.Controls.Add(this.label_SnapshotRecordingConfiguration);
			this.tabSnapshotRecording.Controls.Add(this.nqNTB_SnapshotRecording_Distance);
			this.tabSnapshotRecording.Controls.Add(this.textBox_SnapshotRecording_Destination);
			this.tabSnapshotRecording.Controls.Add(this.label_SnapshotRecording_Unit);
			this.tabSnapshotRecording.Controls.Add(this.label_SnapshotRecording_Distance);
			this.tabSnapshotRecording.Controls.Add(this.label_SnapshotRecording_Destination);
			this.tabSnapshotRecording.Location = new System.Drawing.Point(4, 32);
			this.tabSnapshotRecording.Name = "tabSnapshotRecording";
			this.tabSnapshotRecording.Size = new System.Drawing.Size(732, 486);
			this.tabSnapshotRecording.TabIndex = 203;
			this.tabSnapshotRecording.Text = "Snaphot recording";
			// 
			// nqComboBox_SnapshotRecording_ImageFileFormat
			// 
			this.nqComboBox_SnapshotRecording_ImageFileFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.nqComboBox_SnapshotRecording_ImageFileFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.nqComboBox_SnapshotRecording_ImageFileFormat.FormattingEnabled = true;
			this.nqComboBox_SnapshotRecording_ImageFileFormat.ItemHeight = 20;
			this.nqComboBox_SnapshotRecording_ImageFileFormat.Location = new System.Drawing.Point(173, 130);
			this.nqComboBox_SnapshotRecording_ImageFileFormat.Name = "nqComboBox_SnapshotRecording_ImageFileFormat";
			this.nqComboBox_SnapshotRecording_ImageFileFormat.Size = new System.Drawing.Size(240, 28);
			this.nqComboBox_SnapshotRecording_ImageFileFormat.SystemEvents = TubeBase.SystemEvents.ShowMessageBoxAndWriteToLog;
			this.nqComboBox_SnapshotRecording_ImageFileFormat.TabIndex = 144;
			this.nqComboBox_SnapshotRecording_ImageFileFormat.SelectedIndexChanged += new System.EventHandler(this.nqComboBox_SnapshotRecording_ImageFileFormat_SelectedIndexChanged);
			// 
			// label_SnapshotRecording_ImageFileFormat
			// 
			this.label_SnapshotRecording_ImageFileFormat.AutoSize = true;
			this.label_SnapshotRecording_ImageFileFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_SnapshotRecording_ImageFileFormat.ForeColor = System.Drawing.Color.Black;
			this.label_SnapshotRecording_ImageFileFormat.Location = new System.Drawing.Point(17, 135);
			this.label_SnapshotRecording_ImageFileFormat.Name = "label_SnapshotRecording_ImageFileFormat";
			this.label_SnapshotRecording_ImageFileFormat.Size = new System.Drawing.Size(116, 16);
			this.label_SnapshotRecording_ImageFileFormat.TabIndex = 143;
			this.label_SnapshotRecording_ImageFileFormat.Text = "Rollmap direction:";
			// 
			// label_SnapshotRecordingConfiguration
			// 
			this.label_SnapshotRecordingConfiguration.AutoSize = true;
			this.label_SnapshotRecordingConfiguration.BackColor = System.Drawing.Color.Transparent;
			this.label_SnapshotRecordingConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_SnapshotRecordingConfiguration.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			this.label_SnapshotRecordingConfiguration.Location = new System.Drawing.Point(16, 13);
			this.label_SnapshotRecordingConfiguration.Name = "label_SnapshotRecordingConfiguration";
			this.label_SnapshotRecordingConfiguration.Size = new System.Drawing.Size(254, 20);
			this.label_SnapshotRecordingConfiguration.TabIndex = 142;
			this.label_SnapshotRecordingConfiguration.Text = "Snapshot Recording Configuration";
			// 
			// nqNTB_SnapshotRecording_Distance
			// 
			this.nqNTB_SnapshotRecording_Distance.BackColor = System.Drawing.Color.White;
			this.nqNTB_SnapshotRecording_Distance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nqNTB_SnapshotRecording_Distance.Cursor = System.Windows.Forms.Cursors.Hand;
			this.nqNTB_SnapshotRecording_Distance.FloatingPointFormat = "0.000";
			this.nqNTB_SnapshotRecording_Distance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nqNTB_SnapshotRecording_Distance.GlobalBinding = "";
			this.nqNTB_SnapshotRecording_Distance.Location = new System.Drawing.Point(173, 90);
			this.nqNTB_SnapshotRecording_Distance.MaximumValue = "100";
			this.nqNTB_SnapshotRecording_Distance.MinimumValue = "0";
			this.nqNTB_SnapshotRecording_Distance.Name = "nqNTB_SnapshotRecording_Distance";
			this.nqNTB_SnapshotRecording_Distance.ReadOnly = true;
			this.nqNTB_SnapshotRecording_Distance.Size = new System.Drawing.Size(74, 26);
			this.nqNTB_SnapshotRecording_Distance.SystemEvents = TubeBase.SystemEvents.None;
			this.nqNTB_SnapshotRecording_Distance.TabIndex = 140;
			this.nqNTB_SnapshotRecording_Distance.Text = "1";
			this.nqNTB_SnapshotRecording_Distance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nqNTB_SnapshotRecording_Distance.ValueType = nqValueType.FloatPoint;
			this.nqNTB_SnapshotRecording_Distance.ValueChanged += new ValueEventHandler(nqNTB_SnapshotRecording_Distance_ValueChanged);
			// 
			// textBox_SnapshotRecording_Destination
			// 
			this.textBox_SnapshotRecording_Destination.BackColor = System.Drawing.Color.White;
			this.textBox_SnapshotRecording_Destination.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_SnapshotRecording_Destination.Cursor = System.Windows.Forms.Cursors.Hand;
			this.textBox_SnapshotRecording_Destination.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_SnapshotRecording_Destination.Location = new System.Drawing.Point(173, 50);
			this.textBox_SnapshotRecording_Destination.Name = "textBox_SnapshotRecording_Destination";
			this.textBox_SnapshotRecording_Destination.ReadOnly = true;
			this.textBox_SnapshotRecording_Destination.Size = new System.Drawing.Size(529, 26);
			this.textBox_SnapshotRecording_Destination.TabIndex = 141;
			this.textBox_SnapshotRecording_Destination.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_SnapshotRecording_Destination.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_SnapshotRecording_Destination_MouseClick);
			// 
			// label_SnapshotRecording_Unit
			// 
			this.label_SnapshotRecording_Unit.AutoSize = true;
			this.label_SnapshotRecording_Unit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_SnapshotRecording_Unit.ForeColor = System.Drawing.Color.Black;
			this.label_SnapshotRecording_Unit.Location = new System.Drawing.Point(255, 95);
			this.label_SnapshotRecording_Unit.Name = "label_SnapshotRecording_Unit";
			this.label_SnapshotRecording_Unit.Size = new System.Drawing.Size(20, 16);
			this.label_SnapshotRecording_Unit.TabIndex = 138;
			this.label_SnapshotRecording_Unit.Text = "---";
			// 
			// label_SnapshotRecording_Distance
			// 
			this.label_SnapshotRecording_Distance.AutoSize = true;
			this.label_SnapshotRecording_Distance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_SnapshotRecording_Distance.ForeColor = System.Drawing.Color.Black;
			this.label_SnapshotRecording_Distance.Location = new System.Drawing.Point(17, 95);
			this.label_SnapshotRecording_Distance.Name = "label_SnapshotRecording_Distance";
			this.label_SnapshotRecording_Distance.Size = new System.Drawing.Size(120, 16);
			this.label_SnapshotRecording_Distance.TabIndex = 138;
			this.label_SnapshotRecording_Distance.Text = "Minimum Distance:";			
			// 
			// label_SnapshotRecording_Destination
			// 
			this.label_SnapshotRecording_Destination.AutoSize = true;
			this.label_SnapshotRecording_Destination.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_SnapshotRecording_Destination.ForeColor = System.Drawing.Color.Black;
			this.label_SnapshotRecording_Destination.Location = new System.Drawing.Point(17, 55);
			this.label_SnapshotRecording_Destination.Name = "label_SnapshotRecording_Destination";
			this.label_SnapshotRecording_Destination.Size = new System.Drawing.Size(144, 16);
			this.label_SnapshotRecording_Destination.TabIndex = 139;
			this.label_SnapshotRecording_Destination.Text = "Recording Destination:";
			// 
			// tabTraversingCamera1
			// 
			this.tabTraversingCamera1.BackColor = System.Drawing.Color.White;
			this.tabTraversingCamera1.Controls.Add(this.label11);
			this.tabTraversingCamera1.Controls.Add(this.cmbxTraversingCameraEdgeEnhancement);
			this.tabTraversingCamera1.Controls.Add(this.label_traversingCameraBayerFilter);
			this.tabTraversingCamera1.Controls.Add(this.cmbxTraversingCameraBayerFilter);
			this.tabTraversingCamera1.Controls.Add(this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations);
			this.tabTraversingCamera1.Controls.Add(this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations);
			this.tabTraversingCamera1.Controls.Add(this.textBox_TraversingCameraTraverseResolution_mm);
			this.tabTraversingCamera1.Controls.Add(this.label_TraversingCameraTraverseResolution_mm);
			this.tabTraversingCamera1.Controls.Add(this.textBox_TraversingCameraColorSaturationV);
			this.tabTraversingCamera1.Controls.Add(this.textBox_TraversingCameraColorSaturationU);
			this.tabTraversingCamera1.Controls.Add(this.label1_TraversingCameraColorSaturationV);
			this.tabTraversingCamera1.Controls.Add(this.label1_TraversingCameraColorSaturationU);
			this.tabTraversingCamera1.Controls.Add(this.label_TraversingCameraColorSaturation);
			this.tabTraversingCamera1.Controls.Add(this.nqCheckBox_TraversingCameraUpDownMirror);
			this.tabTraversingCamera1.Controls.Add(this.nqCheckBox_TraversingCameraLeftRightMirror);
			this.tabTraversingCamera1.Controls.Add(this.nqCheckBox_SoftwareTriggerForTraversingCameraEnabled);
			this.tabTraversingCamera1.Controls.Add(this.textBox_TraversingCameraWindowWPFMaxFps);
			this.tabTraversingCamera1.Controls.Add(this.label_TraversingCameraWindowWPFMaxFps);
			this.tabTraversingCamera1.Controls.Add(this.textBox_TraversingCameraFieldOfViewHeight_mm);
			this.tabTraversingCamera1.Controls.Add(this.label_TraversingCameraFieldOfViewHeight_mm);
			this.tabTraversingCamera1.Controls.Add(this.textBox_TraversingCameraFieldOfViewWidth_mm);
			this.tabTraversingCamera1.Controls.Add(this.label_TraversingCameraFieldOfViewWidth_mm);	
			this.tabTraversingCamera1.Controls.Add(this.textBox_TraversingCameraMaxPositionX);
			this.tabTraversingCamera1.Controls.Add(this.textBox_TraversingCameraLengthOfTraverse_mm);
			this.tabTraversingCamera1.Controls.Add(this.textBox_TraversingCameraCameraResolution_mm);
			this.tabTraversingCamera1.Controls.Add(this.nqTextButton_TraversingCameraCalibrate);
			this.tabTraversingCamera1.Controls.Add(this.label_TraversingCameraMaxPositionX);
			this.tabTraversingCamera1.Controls.Add(this.label_TraversingCameraLengthOfTraverse_mm);
			this.tabTraversingCamera1.Controls.Add(this.label_TraversingCameraCameraResolution_mm);
			this.tabTraversingCamera1.Controls.Add(this.label_TraversingCameraCalibration);
			this.tabTraversingCamera1.Controls.Add(this.comboBox_TraversingCameraCameraSerialNo);
			this.tabTraversingCamera1.Controls.Add(this.label_TraversingCameraCameraSerialNo);							
			this.tabTraversingCamera1.Controls.Add(this.label_TraversingCameraCameraSelection);		
			this.tabTraversingCamera1.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			this.tabTraversingCamera1.Location = new System.Drawing.Point(4, 32);
			this.tabTraversingCamera1.Name = "tabTraversingCamera1";
			this.tabTraversingCamera1.Padding = new System.Windows.Forms.Padding(3);
			this.tabTraversingCamera1.Size = new System.Drawing.Size(732, 486);
			this.tabTraversingCamera1.TabIndex = 201;
			this.tabTraversingCamera1.Text = "Traversing Camera 1";			
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			this.label11.Location = new System.Drawing.Point(328, 393);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(151, 20);
			this.label11.TabIndex = 189;
			this.label11.Text = "Edge Enhancement";			
			// 
			// cmbxTraversingCameraEdgeEnhancement
			// 
			this.cmbxTraversingCameraEdgeEnhancement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbxTraversingCameraEdgeEnhancement.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.cmbxTraversingCameraEdgeEnhancement.FormattingEnabled = true;
			this.cmbxTraversingCameraEdgeEnhancement.ItemHeight = 20;
			this.cmbxTraversingCameraEdgeEnhancement.Location = new System.Drawing.Point(328, 423);
			this.cmbxTraversingCameraEdgeEnhancement.MaxDropDownItems = 4;
			this.cmbxTraversingCameraEdgeEnhancement.Name = "cmbxTraversingCameraEdgeEnhancement";
			this.cmbxTraversingCameraEdgeEnhancement.Size = new System.Drawing.Size(180, 28);
			this.cmbxTraversingCameraEdgeEnhancement.SystemEvents = TubeBase.SystemEvents.None;
			this.cmbxTraversingCameraEdgeEnhancement.TabIndex = 188;
			this.cmbxTraversingCameraEdgeEnhancement.SelectedIndexChanged += new System.EventHandler(this.cmbxTraversingCameraEdgeEnhancement_SelectedIndexChanged);
			// 
			// label_traversingCameraBayerFilter
			// 
			this.label_traversingCameraBayerFilter.AutoSize = true;
			this.label_traversingCameraBayerFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_traversingCameraBayerFilter.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			this.label_traversingCameraBayerFilter.Location = new System.Drawing.Point(326, 317);
			this.label_traversingCameraBayerFilter.Name = "label_traversingCameraBayerFilter";
			this.label_traversingCameraBayerFilter.Size = new System.Drawing.Size(89, 20);
			this.label_traversingCameraBayerFilter.TabIndex = 187;
			this.label_traversingCameraBayerFilter.Text = "Bayer Filter";
			// 
			// cmbxTraversingCameraBayerFilter
			// 
			this.cmbxTraversingCameraBayerFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbxTraversingCameraBayerFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.cmbxTraversingCameraBayerFilter.FormattingEnabled = true;
			this.cmbxTraversingCameraBayerFilter.ItemHeight = 20;
			this.cmbxTraversingCameraBayerFilter.Location = new System.Drawing.Point(328, 345);
			this.cmbxTraversingCameraBayerFilter.MaxDropDownItems = 4;
			this.cmbxTraversingCameraBayerFilter.Name = "cmbxTraversingCameraBayerFilter";
			this.cmbxTraversingCameraBayerFilter.Size = new System.Drawing.Size(140, 28);
			this.cmbxTraversingCameraBayerFilter.SystemEvents = TubeBase.SystemEvents.None;
			this.cmbxTraversingCameraBayerFilter.TabIndex = 186;
			this.cmbxTraversingCameraBayerFilter.SelectedIndexChanged += new System.EventHandler(this.cmbxTraversingCameraBayerFilter_SelectedIndexChanged);			
			// 
			// nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations
			// 
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations.BackColor = System.Drawing.Color.White;
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations.Cursor = System.Windows.Forms.Cursors.Hand;
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations.GlobalBinding = null;
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations.Image = global::TubeControls.Properties.Resources.butUnchecked;
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations.Location = new System.Drawing.Point(20, 215);
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations.Name = "nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations";
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations.Size = new System.Drawing.Size(291, 40);
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations.SystemEvents = TubeBase.SystemEvents.None;
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations.TabIndex = 185;
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations.TabStop = false;
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations.Text = "Opposite X Orientations";
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations.UseVisualStyleBackColor = false;
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations.CheckedChanged += new System.EventHandler(this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalXOrientations_CheckedChanged);
			// 
			// nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations
			// 
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations.BackColor = System.Drawing.Color.White;
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations.Cursor = System.Windows.Forms.Cursors.Hand;
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations.GlobalBinding = null;
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations.Image = global::TubeControls.Properties.Resources.butUnchecked;
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations.Location = new System.Drawing.Point(20, 260);
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations.Name = "nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations";
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations.Size = new System.Drawing.Size(291, 40);
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations.SystemEvents = TubeBase.SystemEvents.None;
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations.TabIndex = 184;
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations.TabStop = false;
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations.Text = "Opposite Y Orientations";
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations.UseVisualStyleBackColor = false;
			this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations.CheckedChanged += new System.EventHandler(this.nqCheckBox_TraversingCameraAndStripeCamerasHaveOppositeMechanicalYOrientations_CheckedChanged);
			// 
			// textBox_TraversingCameraTraverseResolution_mm
			// 
			this.textBox_TraversingCameraTraverseResolution_mm.BackColor = System.Drawing.Color.White;
			this.textBox_TraversingCameraTraverseResolution_mm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_TraversingCameraTraverseResolution_mm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.textBox_TraversingCameraTraverseResolution_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_TraversingCameraTraverseResolution_mm.Location = new System.Drawing.Point(528, 198);
			this.textBox_TraversingCameraTraverseResolution_mm.Name = "textBox_TraversingCameraTraverseResolution_mm";
			this.textBox_TraversingCameraTraverseResolution_mm.ReadOnly = true;
			this.textBox_TraversingCameraTraverseResolution_mm.Size = new System.Drawing.Size(70, 26);
			this.textBox_TraversingCameraTraverseResolution_mm.TabIndex = 183;
			this.textBox_TraversingCameraTraverseResolution_mm.Text = "0.0311";
			this.textBox_TraversingCameraTraverseResolution_mm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_TraversingCameraTraverseResolution_mm.Click += new System.EventHandler(this.textBox_TraversingCameraTraverseResolution_mm_Click);
			// 
			// label_TraversingCameraTraverseResolution_mm
			// 
			this.label_TraversingCameraTraverseResolution_mm.AutoSize = true;
			this.label_TraversingCameraTraverseResolution_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_TraversingCameraTraverseResolution_mm.ForeColor = System.Drawing.Color.Black;
			this.label_TraversingCameraTraverseResolution_mm.Location = new System.Drawing.Point(327, 203);
			this.label_TraversingCameraTraverseResolution_mm.Name = "label_TraversingCameraTraverseResolution_mm";
			this.label_TraversingCameraTraverseResolution_mm.Size = new System.Drawing.Size(163, 16);
			this.label_TraversingCameraTraverseResolution_mm.TabIndex = 182;
			this.label_TraversingCameraTraverseResolution_mm.Text = "Traverse Resolution [mm]";
			// 
			// textBox_TraversingCameraColorSaturationV
			// 
			this.textBox_TraversingCameraColorSaturationV.BackColor = System.Drawing.Color.White;
			this.textBox_TraversingCameraColorSaturationV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_TraversingCameraColorSaturationV.Cursor = System.Windows.Forms.Cursors.Hand;
			this.textBox_TraversingCameraColorSaturationV.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_TraversingCameraColorSaturationV.Location = new System.Drawing.Point(125, 340);
			this.textBox_TraversingCameraColorSaturationV.Name = "textBox_TraversingCameraColorSaturationV";
			this.textBox_TraversingCameraColorSaturationV.ReadOnly = true;
			this.textBox_TraversingCameraColorSaturationV.Size = new System.Drawing.Size(57, 26);
			this.textBox_TraversingCameraColorSaturationV.TabIndex = 181;
			this.textBox_TraversingCameraColorSaturationV.Text = "130";
			this.textBox_TraversingCameraColorSaturationV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_TraversingCameraColorSaturationV.Click += new System.EventHandler(this.textBox_TraversingCameraColorSaturationV_Click);
			// 
			// textBox_TraversingCameraColorSaturationU
			// 
			this.textBox_TraversingCameraColorSaturationU.BackColor = System.Drawing.Color.White;
			this.textBox_TraversingCameraColorSaturationU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_TraversingCameraColorSaturationU.Cursor = System.Windows.Forms.Cursors.Hand;
			this.textBox_TraversingCameraColorSaturationU.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_TraversingCameraColorSaturationU.Location = new System.Drawing.Point(41, 340);
			this.textBox_TraversingCameraColorSaturationU.Name = "textBox_TraversingCameraColorSaturationU";
			this.textBox_TraversingCameraColorSaturationU.ReadOnly = true;
			this.textBox_TraversingCameraColorSaturationU.Size = new System.Drawing.Size(57, 26);
			this.textBox_TraversingCameraColorSaturationU.TabIndex = 180;
			this.textBox_TraversingCameraColorSaturationU.Text = "100";
			this.textBox_TraversingCameraColorSaturationU.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_TraversingCameraColorSaturationU.Click += new System.EventHandler(this.textBox_TraversingCameraColorSaturationU_Click);
			// 
			// label1_TraversingCameraColorSaturationV
			// 
			this.label1_TraversingCameraColorSaturationV.AutoSize = true;
			this.label1_TraversingCameraColorSaturationV.BackColor = System.Drawing.Color.Transparent;
			this.label1_TraversingCameraColorSaturationV.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1_TraversingCameraColorSaturationV.ForeColor = System.Drawing.Color.Black;
			this.label1_TraversingCameraColorSaturationV.Location = new System.Drawing.Point(100, 342);
			this.label1_TraversingCameraColorSaturationV.Name = "label1_TraversingCameraColorSaturationV";
			this.label1_TraversingCameraColorSaturationV.Size = new System.Drawing.Size(24, 20);
			this.label1_TraversingCameraColorSaturationV.TabIndex = 178;
			this.label1_TraversingCameraColorSaturationV.Text = "V:";
			// 
			// label1_TraversingCameraColorSaturationU
			// 
			this.label1_TraversingCameraColorSaturationU.AutoSize = true;
			this.label1_TraversingCameraColorSaturationU.BackColor = System.Drawing.Color.Transparent;
			this.label1_TraversingCameraColorSaturationU.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1_TraversingCameraColorSaturationU.ForeColor = System.Drawing.Color.Black;
			this.label1_TraversingCameraColorSaturationU.Location = new System.Drawing.Point(16, 342);
			this.label1_TraversingCameraColorSaturationU.Name = "label1_TraversingCameraColorSaturationU";
			this.label1_TraversingCameraColorSaturationU.Size = new System.Drawing.Size(25, 20);
			this.label1_TraversingCameraColorSaturationU.TabIndex = 179;
			this.label1_TraversingCameraColorSaturationU.Text = "U:";
			// 
			// label_TraversingCameraColorSaturation
			// 
			this.label_TraversingCameraColorSaturation.AutoSize = true;
			this.label_TraversingCameraColorSaturation.BackColor = System.Drawing.Color.Transparent;
			this.label_TraversingCameraColorSaturation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_TraversingCameraColorSaturation.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			this.label_TraversingCameraColorSaturation.Location = new System.Drawing.Point(16, 317);
			this.label_TraversingCameraColorSaturation.Name = "label_TraversingCameraColorSaturation";
			this.label_TraversingCameraColorSaturation.Size = new System.Drawing.Size(180, 20);
			this.label_TraversingCameraColorSaturation.TabIndex = 175;
			this.label_TraversingCameraColorSaturation.Text = "Color Saturation [0..200]";			
			// 
			// nqCheckBox_TraversingCameraUpDownMirror
			// 
			this.nqCheckBox_TraversingCameraUpDownMirror.BackColor = System.Drawing.Color.White;
			this.nqCheckBox_TraversingCameraUpDownMirror.Cursor = System.Windows.Forms.Cursors.Hand;
			this.nqCheckBox_TraversingCameraUpDownMirror.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.nqCheckBox_TraversingCameraUpDownMirror.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			this.nqCheckBox_TraversingCameraUpDownMirror.GlobalBinding = null;
			this.nqCheckBox_TraversingCameraUpDownMirror.Image = global::TubeControls.Properties.Resources.butUnchecked;
			this.nqCheckBox_TraversingCameraUpDownMirror.Location = new System.Drawing.Point(20, 170);
			this.nqCheckBox_TraversingCameraUpDownMirror.Name = "nqCheckBox_TraversingCameraUpDownMirror";
			this.nqCheckBox_TraversingCameraUpDownMirror.Size = new System.Drawing.Size(291, 40);
			this.nqCheckBox_TraversingCameraUpDownMirror.SystemEvents = TubeBase.SystemEvents.None;
			this.nqCheckBox_TraversingCameraUpDownMirror.TabIndex = 173;
			this.nqCheckBox_TraversingCameraUpDownMirror.TabStop = false;
			this.nqCheckBox_TraversingCameraUpDownMirror.Text = "Mirror Up <-> Down";
			this.nqCheckBox_TraversingCameraUpDownMirror.UseVisualStyleBackColor = false;
			this.nqCheckBox_TraversingCameraUpDownMirror.CheckedChanged += new System.EventHandler(this.nqCheckBox_TraversingCameraUpDownMirror_CheckedChanged);
			// 
			// nqCheckBox_TraversingCameraLeftRightMirror
			// 
			this.nqCheckBox_TraversingCameraLeftRightMirror.BackColor = System.Drawing.Color.White;
			this.nqCheckBox_TraversingCameraLeftRightMirror.Cursor = System.Windows.Forms.Cursors.Hand;
			this.nqCheckBox_TraversingCameraLeftRightMirror.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.nqCheckBox_TraversingCameraLeftRightMirror.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			this.nqCheckBox_TraversingCameraLeftRightMirror.GlobalBinding = null;
			this.nqCheckBox_TraversingCameraLeftRightMirror.Image = global::TubeControls.Properties.Resources.butUnchecked;
			this.nqCheckBox_TraversingCameraLeftRightMirror.Location = new System.Drawing.Point(20, 125);
			this.nqCheckBox_TraversingCameraLeftRightMirror.Name = "nqCheckBox_TraversingCameraLeftRightMirror";
			this.nqCheckBox_TraversingCameraLeftRightMirror.Size = new System.Drawing.Size(291, 40);
			this.nqCheckBox_TraversingCameraLeftRightMirror.SystemEvents = TubeBase.SystemEvents.None;
			this.nqCheckBox_TraversingCameraLeftRightMirror.TabIndex = 174;
			this.nqCheckBox_TraversingCameraLeftRightMirror.TabStop = false;
			this.nqCheckBox_TraversingCameraLeftRightMirror.Text = "Mirror Left <-> Right";
			this.nqCheckBox_TraversingCameraLeftRightMirror.UseVisualStyleBackColor = false;
			this.nqCheckBox_TraversingCameraLeftRightMirror.CheckedChanged += new System.EventHandler(this.nqCheckBox_TraversingCameraLeftRightMirror_CheckedChanged);
			// 
			// nqCheckBox_SoftwareTriggerForTraversingCameraEnabled
			// 
			this.nqCheckBox_SoftwareTriggerForTraversingCameraEnabled.BackColor = System.Drawing.Color.White;
			this.nqCheckBox_SoftwareTriggerForTraversingCameraEnabled.Cursor = System.Windows.Forms.Cursors.Hand;
			this.nqCheckBox_SoftwareTriggerForTraversingCameraEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.nqCheckBox_SoftwareTriggerForTraversingCameraEnabled.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			this.nqCheckBox_SoftwareTriggerForTraversingCameraEnabled.GlobalBinding = null;
			this.nqCheckBox_SoftwareTriggerForTraversingCameraEnabled.Image = global::TubeControls.Properties.Resources.butChecked;
			this.nqCheckBox_SoftwareTriggerForTraversingCameraEnabled.Location = new System.Drawing.Point(20, 80);
			this.nqCheckBox_SoftwareTriggerForTraversingCameraEnabled.Name = "nqCheckBox_SoftwareTriggerForTraversingCameraEnabled";
			this.nqCheckBox_SoftwareTriggerForTraversingCameraEnabled.Size = new System.Drawing.Size(291, 40);
			this.nqCheckBox_SoftwareTriggerForTraversingCameraEnabled.SystemEvents = TubeBase.SystemEvents.None;
			this.nqCheckBox_SoftwareTriggerForTraversingCameraEnabled.TabIndex = 172;
			this.nqCheckBox_SoftwareTriggerForTraversingCameraEnabled.TabStop = false;
			this.nqCheckBox_SoftwareTriggerForTraversingCameraEnabled.Text = "Software Trigger";
			this.nqCheckBox_SoftwareTriggerForTraversingCameraEnabled.UseVisualStyleBackColor = false;
			this.nqCheckBox_SoftwareTriggerForTraversingCameraEnabled.CheckedChanged += new System.EventHandler(this.nqCheckBox_SoftwareTriggerForTraversingCameraEnabled_CheckedChanged);
			// 
			// textBox_TraversingCameraWindowWPFMaxFps
			// 
			this.textBox_TraversingCameraWindowWPFMaxFps.BackColor = System.Drawing.Color.White;
			this.textBox_TraversingCameraWindowWPFMaxFps.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_TraversingCameraWindowWPFMaxFps.Cursor = System.Windows.Forms.Cursors.Hand;
			this.textBox_TraversingCameraWindowWPFMaxFps.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_TraversingCameraWindowWPFMaxFps.Location = new System.Drawing.Point(528, 158);
			this.textBox_TraversingCameraWindowWPFMaxFps.Name = "textBox_TraversingCameraWindowWPFMaxFps";
			this.textBox_TraversingCameraWindowWPFMaxFps.ReadOnly = true;
			this.textBox_TraversingCameraWindowWPFMaxFps.Size = new System.Drawing.Size(70, 26);
			this.textBox_TraversingCameraWindowWPFMaxFps.TabIndex = 171;
			this.textBox_TraversingCameraWindowWPFMaxFps.Text = "50";
			this.textBox_TraversingCameraWindowWPFMaxFps.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_TraversingCameraWindowWPFMaxFps.Click += new System.EventHandler(this.textBox_TraversingCameraWindowWPFMaxFps_Click);
			// 
			// label_TraversingCameraWindowWPFMaxFps
			// 
			this.label_TraversingCameraWindowWPFMaxFps.AutoSize = true;
			this.label_TraversingCameraWindowWPFMaxFps.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_TraversingCameraWindowWPFMaxFps.ForeColor = System.Drawing.Color.Black;
			this.label_TraversingCameraWindowWPFMaxFps.Location = new System.Drawing.Point(327, 163);
			this.label_TraversingCameraWindowWPFMaxFps.Name = "label_TraversingCameraWindowWPFMaxFps";
			this.label_TraversingCameraWindowWPFMaxFps.Size = new System.Drawing.Size(62, 16);
			this.label_TraversingCameraWindowWPFMaxFps.TabIndex = 170;
			this.label_TraversingCameraWindowWPFMaxFps.Text = "Max FPS";
			// 
			// textBox_TraversingCameraFieldOfViewHeight_mm
			// 
			this.textBox_TraversingCameraFieldOfViewHeight_mm.BackColor = System.Drawing.Color.White;
			this.textBox_TraversingCameraFieldOfViewHeight_mm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_TraversingCameraFieldOfViewHeight_mm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.textBox_TraversingCameraFieldOfViewHeight_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_TraversingCameraFieldOfViewHeight_mm.Location = new System.Drawing.Point(528, 118);
			this.textBox_TraversingCameraFieldOfViewHeight_mm.Name = "textBox_TraversingCameraFieldOfViewHeight_mm";
			this.textBox_TraversingCameraFieldOfViewHeight_mm.ReadOnly = true;
			this.textBox_TraversingCameraFieldOfViewHeight_mm.Size = new System.Drawing.Size(70, 26);
			this.textBox_TraversingCameraFieldOfViewHeight_mm.TabIndex = 167;
			this.textBox_TraversingCameraFieldOfViewHeight_mm.Text = "30";
			this.textBox_TraversingCameraFieldOfViewHeight_mm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_TraversingCameraFieldOfViewHeight_mm.Click += new System.EventHandler(this.textBox_TraversingCameraFieldOfViewHeight_mm_Click);
			// 
			// label_TraversingCameraFieldOfViewHeight_mm
			// 
			this.label_TraversingCameraFieldOfViewHeight_mm.AutoSize = true;
			this.label_TraversingCameraFieldOfViewHeight_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_TraversingCameraFieldOfViewHeight_mm.ForeColor = System.Drawing.Color.Black;
			this.label_TraversingCameraFieldOfViewHeight_mm.Location = new System.Drawing.Point(327, 123);
			this.label_TraversingCameraFieldOfViewHeight_mm.Name = "label_TraversingCameraFieldOfViewHeight_mm";
			this.label_TraversingCameraFieldOfViewHeight_mm.Size = new System.Drawing.Size(159, 16);
			this.label_TraversingCameraFieldOfViewHeight_mm.TabIndex = 166;
			this.label_TraversingCameraFieldOfViewHeight_mm.Text = "Field of View Height [mm]";
			// 
			// textBox_TraversingCameraFieldOfViewWidth_mm
			// 
			this.textBox_TraversingCameraFieldOfViewWidth_mm.BackColor = System.Drawing.Color.White;
			this.textBox_TraversingCameraFieldOfViewWidth_mm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_TraversingCameraFieldOfViewWidth_mm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.textBox_TraversingCameraFieldOfViewWidth_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_TraversingCameraFieldOfViewWidth_mm.Location = new System.Drawing.Point(528, 78);
			this.textBox_TraversingCameraFieldOfViewWidth_mm.Name = "textBox_TraversingCameraFieldOfViewWidth_mm";
			this.textBox_TraversingCameraFieldOfViewWidth_mm.ReadOnly = true;
			this.textBox_TraversingCameraFieldOfViewWidth_mm.Size = new System.Drawing.Size(70, 26);
			this.textBox_TraversingCameraFieldOfViewWidth_mm.TabIndex = 165;
			this.textBox_TraversingCameraFieldOfViewWidth_mm.Text = "37.5";
			this.textBox_TraversingCameraFieldOfViewWidth_mm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_TraversingCameraFieldOfViewWidth_mm.Click += new System.EventHandler(this.textBox_TraversingCameraFieldOfViewWidth_mm_Click);
			// 
			// label_TraversingCameraFieldOfViewWidth_mm
			// 
			this.label_TraversingCameraFieldOfViewWidth_mm.AutoSize = true;
			this.label_TraversingCameraFieldOfViewWidth_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_TraversingCameraFieldOfViewWidth_mm.ForeColor = System.Drawing.Color.Black;
			this.label_TraversingCameraFieldOfViewWidth_mm.Location = new System.Drawing.Point(327, 83);
			this.label_TraversingCameraFieldOfViewWidth_mm.Name = "label_TraversingCameraFieldOfViewWidth_mm";
			this.label_TraversingCameraFieldOfViewWidth_mm.Size = new System.Drawing.Size(154, 16);
			this.label_TraversingCameraFieldOfViewWidth_mm.TabIndex = 164;
			this.label_TraversingCameraFieldOfViewWidth_mm.Text = "Field of View Width [mm]";
			// 			
			// textBox_TraversingCameraMaxPositionX
			// 
			this.textBox_TraversingCameraMaxPositionX.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_TraversingCameraMaxPositionX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_TraversingCameraMaxPositionX.Cursor = System.Windows.Forms.Cursors.Hand;
			this.textBox_TraversingCameraMaxPositionX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_TraversingCameraMaxPositionX.Location = new System.Drawing.Point(528, 238);
			this.textBox_TraversingCameraMaxPositionX.Name = "textBox_TraversingCameraMaxPositionX";
			this.textBox_TraversingCameraMaxPositionX.ReadOnly = true;
			this.textBox_TraversingCameraMaxPositionX.Size = new System.Drawing.Size(70, 26);
			this.textBox_TraversingCameraMaxPositionX.TabIndex = 139;
			this.textBox_TraversingCameraMaxPositionX.Text = "9003";
			this.textBox_TraversingCameraMaxPositionX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox_TraversingCameraLengthOfTraverse_mm
			// 
			this.textBox_TraversingCameraLengthOfTraverse_mm.BackColor = System.Drawing.SystemColors.Control;
			this.textBox_TraversingCameraLengthOfTraverse_mm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_TraversingCameraLengthOfTraverse_mm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.textBox_TraversingCameraLengthOfTraverse_mm.Enabled = false;
			this.textBox_TraversingCameraLengthOfTraverse_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_TraversingCameraLengthOfTraverse_mm.Location = new System.Drawing.Point(528, 278);
			this.textBox_TraversingCameraLengthOfTraverse_mm.Name = "textBox_TraversingCameraLengthOfTraverse_mm";
			this.textBox_TraversingCameraLengthOfTraverse_mm.ReadOnly = true;
			this.textBox_TraversingCameraLengthOfTraverse_mm.Size = new System.Drawing.Size(70, 26);
			this.textBox_TraversingCameraLengthOfTraverse_mm.TabIndex = 138;
			this.textBox_TraversingCameraLengthOfTraverse_mm.Text = "280";
			this.textBox_TraversingCameraLengthOfTraverse_mm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox_TraversingCameraCameraResolution_mm
			// 
			this.textBox_TraversingCameraCameraResolution_mm.BackColor = System.Drawing.Color.White;
			this.textBox_TraversingCameraCameraResolution_mm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox_TraversingCameraCameraResolution_mm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.textBox_TraversingCameraCameraResolution_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_TraversingCameraCameraResolution_mm.Location = new System.Drawing.Point(528, 38);
			this.textBox_TraversingCameraCameraResolution_mm.Name = "textBox_TraversingCameraCameraResolution_mm";
			this.textBox_TraversingCameraCameraResolution_mm.ReadOnly = true;
			this.textBox_TraversingCameraCameraResolution_mm.Size = new System.Drawing.Size(70, 26);
			this.textBox_TraversingCameraCameraResolution_mm.TabIndex = 137;
			this.textBox_TraversingCameraCameraResolution_mm.Text = "0.0293";
			this.textBox_TraversingCameraCameraResolution_mm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_TraversingCameraCameraResolution_mm.Click += new System.EventHandler(this.textBox_TraversingCameraCameraResolution_mm_Click);
			// 
			// nqTextButton_TraversingCameraCalibrate
			// 
			this.nqTextButton_TraversingCameraCalibrate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.nqTextButton_TraversingCameraCalibrate.Location = new System.Drawing.Point(608, 240);
			this.nqTextButton_TraversingCameraCalibrate.Name = "nqTextButton_TraversingCameraCalibrate";
			this.nqTextButton_TraversingCameraCalibrate.Size = new System.Drawing.Size(75, 23);
			this.nqTextButton_TraversingCameraCalibrate.TabIndex = 136;
			this.nqTextButton_TraversingCameraCalibrate.Text = "Calibrate";
			this.nqTextButton_TraversingCameraCalibrate.UseVisualStyleBackColor = true;
			this.nqTextButton_TraversingCameraCalibrate.Click += new System.EventHandler(this.nqTextButton_TraversingCameraCalibrate_Click);
			// 
			// label_TraversingCameraMaxPositionX
			// 
			this.label_TraversingCameraMaxPositionX.AutoSize = true;
			this.label_TraversingCameraMaxPositionX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_TraversingCameraMaxPositionX.ForeColor = System.Drawing.Color.Black;
			this.label_TraversingCameraMaxPositionX.Location = new System.Drawing.Point(327, 243);
			this.label_TraversingCameraMaxPositionX.Name = "label_TraversingCameraMaxPositionX";
			this.label_TraversingCameraMaxPositionX.Size = new System.Drawing.Size(95, 16);
			this.label_TraversingCameraMaxPositionX.TabIndex = 132;
			this.label_TraversingCameraMaxPositionX.Text = "Max Position X";
			// 
			// label_TraversingCameraLengthOfTraverse_mm
			// 
			this.label_TraversingCameraLengthOfTraverse_mm.AutoSize = true;
			this.label_TraversingCameraLengthOfTraverse_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_TraversingCameraLengthOfTraverse_mm.ForeColor = System.Drawing.Color.Black;
			this.label_TraversingCameraLengthOfTraverse_mm.Location = new System.Drawing.Point(327, 283);
			this.label_TraversingCameraLengthOfTraverse_mm.Name = "label_TraversingCameraLengthOfTraverse_mm";
			this.label_TraversingCameraLengthOfTraverse_mm.Size = new System.Drawing.Size(153, 16);
			this.label_TraversingCameraLengthOfTraverse_mm.TabIndex = 130;
			this.label_TraversingCameraLengthOfTraverse_mm.Text = "Length of Traverse [mm]";
			// 
			// label_TraversingCameraCameraResolution_mm
			// 
			this.label_TraversingCameraCameraResolution_mm.AutoSize = true;
			this.label_TraversingCameraCameraResolution_mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_TraversingCameraCameraResolution_mm.ForeColor = System.Drawing.Color.Black;
			this.label_TraversingCameraCameraResolution_mm.Location = new System.Drawing.Point(327, 43);
			this.label_TraversingCameraCameraResolution_mm.Name = "label_TraversingCameraCameraResolution_mm";
			this.label_TraversingCameraCameraResolution_mm.Size = new System.Drawing.Size(156, 16);
			this.label_TraversingCameraCameraResolution_mm.TabIndex = 128;
			this.label_TraversingCameraCameraResolution_mm.Text = "Camera Resolution [mm]";
			// 
			// label_TraversingCameraCalibration
			// 
			this.label_TraversingCameraCalibration.AutoSize = true;
			this.label_TraversingCameraCalibration.BackColor = System.Drawing.Color.Transparent;
			this.label_TraversingCameraCalibration.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_TraversingCameraCalibration.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			this.label_TraversingCameraCalibration.Location = new System.Drawing.Point(326, 13);
			this.label_TraversingCameraCalibration.Name = "label_TraversingCameraCalibration";
			this.label_TraversingCameraCalibration.Size = new System.Drawing.Size(84, 20);
			this.label_TraversingCameraCalibration.TabIndex = 126;
			this.label_TraversingCameraCalibration.Text = "Calibration";			
			// 
			// comboBox_TraversingCameraCameraSerialNo
			// 
			this.comboBox_TraversingCameraCameraSerialNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_TraversingCameraCameraSerialNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.comboBox_TraversingCameraCameraSerialNo.FormattingEnabled = true;
			this.comboBox_TraversingCameraCameraSerialNo.Location = new System.Drawing.Point(87, 41);
			this.comboBox_TraversingCameraCameraSerialNo.Name = "comboBox_TraversingCameraCameraSerialNo";
			this.comboBox_TraversingCameraCameraSerialNo.Size = new System.Drawing.Size(224, 28);
			this.comboBox_TraversingCameraCameraSerialNo.SystemEvents = TubeBase.SystemEvents.None;
			this.comboBox_TraversingCameraCameraSerialNo.TabIndex = 125;
			this.comboBox_TraversingCameraCameraSerialNo.SelectedIndexChanged += new System.EventHandler(this.comboBox_TraversingCameraCameraSerialNo_SelectedIndexChanged);
			// 
			// label_TraversingCameraCameraSerialNo
			// 
			this.label_TraversingCameraCameraSerialNo.AutoSize = true;
			this.label_TraversingCameraCameraSerialNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_TraversingCameraCameraSerialNo.ForeColor = System.Drawing.Color.Black;
			this.label_TraversingCameraCameraSerialNo.Location = new System.Drawing.Point(17, 47);
			this.label_TraversingCameraCameraSerialNo.Name = "label_TraversingCameraCameraSerialNo";
			this.label_TraversingCameraCameraSerialNo.Size = new System.Drawing.Size(64, 16);
			this.label_TraversingCameraCameraSerialNo.TabIndex = 124;
			this.label_TraversingCameraCameraSerialNo.Text = "Serial No";			
			// 
			// label_TraversingCameraCameraSelection
			// 
			this.label_TraversingCameraCameraSelection.AutoSize = true;
			this.label_TraversingCameraCameraSelection.BackColor = System.Drawing.Color.Transparent;
			this.label_TraversingCameraCameraSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_TraversingCameraCameraSelection.ForeColor = System.Drawing.Color.FromArgb(36, 109, 183);
			this.label_TraversingCameraCameraSelection.Location = new System.Drawing.Point(16, 13);
			this.label_TraversingCameraCameraSelection.Name = "label_TraversingCameraCameraSelection";			
		}
	}
}
