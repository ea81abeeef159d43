using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;

using TubeBase;
using System.Diagnostics.Eventing.Reader;
using Microsoft.Win32;
using System.Runtime.InteropServices.ComTypes;
using TubeSpeedAlgorithms;


namespace TubeScan
{
	public partial class TubeScanMain : Form
	{
        #region CONSTANTS

        private const int BarMaxHeight = 240;  // height of main yellow bar for scale display;  =(730-490)*1024/1024;
        private const int BarBottom = 738;     // bottom position of main yellow bar [pixel]

        private const double speedBelowSpeedStrobeThreshold = 265.0; // Speed is considered below speed strobe dead time if less (3.6 km/h);
        private const double speedAboveZeroSpeedThreshold = 10.0; // Speed is presumed above 10mm/s if larger than (0.036km/h)
        /// <summary>
        /// With a fraction of 0.1, the operator is alerted only when at least 90 percent of the
        /// measurements are above the strobe threshold.
        /// </summary>
        private const double fractionMeasurementsAboveSpeedStrobeThreshold = 0.1; // 10% -> 90% of measurements must be above speed strobe threshold before user is alarmed;  

        #endregion


        #region CLASS VARIABLES

        public bool ShouldShutdownSystem = false;  // true -> we should shutdown the system; false -> we should continue
        static long threadMinMaxCheck = 0;         // Timestamp of last MinMax integrity check

        // settings
        bool applyBlur3x3 = false;

        private Int32? lastRepeatNumberOfReferenceImageSinceLastProgramReset = null;

        private string lastMachineStatusText;

    #endregion

        #region CLASS OBJECTS

        // windows:
        private volatile TubeWpfControls.nqWPFRollMapWindow dynamicRollMap;
		private TubeControls.nqSettingsWindow settingsWindow;
		private StrobeWindowWPF strobeWindowWPF;
        private TraversingCameraControlWindow traversingCameraControlWindow;
        private TraversingCameraWindowWPF traversingCameraWindowWPF;
        private TubeControls.nqTotalCountWindow totalCountWindow;
		private TubeControls.nqDefectCountWindow defectCountWindow;
		private TubeControls.nqVisualSettingsWindow visualSettingsWindow;
		private TubeControls.nqInspectionSettingsWindow inspectionSettingsWindow;
		private TubeControls.nqJobsWindow jobsWindow;
        private TubeControls.nqReportManagementWindow reportManagementWindow;
		private TubeControls.nqJobManagementWindow jobManagementWindow;
		private TubeControls.nqMaskEditorWindow maskEditorWindow;
        private TubeControls.nqDefectQueueWindow defectQueueWindow;

        // uEye:
        private TubeBase.uEyeThreadClass mEyeThreadClassObject;
		private TubeBase.nqThread mEyeThread;

        // Traversing Camera
        private TubeBase.nqThread traversingCameraThread;

        // Data Processing:
        private TubeScanMain.nqDataProcessingClass dataProcessingClassObject;
		private TubeBase.nqThread dataProcessingThread;

        // DynamicRollMap:
        private TubeBase.nqDynamicRollMapProcessingClass dynamicRollMapProcessingClassObject;

        // Snapshot recording
        private TubeBase.nqSnapshotRecordingClass snapshotRecordingClassObject;

        #endregion

        #region CLASS CONTROLS /   VARIABLES

        // buttons:
        private Button[] laneButtons;
		private TubeControls.nqIntButton[] defectCountButtons;

        // extended lane buttons timer:
		private DateTime lastTimeOfLaneButtonClick;

		// show/hide variables for panels with controls:
		private bool LaneButtons_Visible;
		private bool DefectCounters_Visible;

        // audible reference and inspection lines:
		private int nextUsedLine;                   // next line to be used by audible reference to play
		private long accumulatedLines;              // numer of lines scanned since start
		private long lastEventTime_ticks;           // total length of our (virtual) rubber tube in ticks
		private bool bCatchNextLiveAverageImage;    // controls image transfer (for display) from dataprocessing

        // min and max references, reference image creation, etc.:
		private int[,] mInspectionResults;
		private bool veryFirstReferenceImageHasBeenTaken;
		// Stretch to max range in defect detect buffers after reference taken
		private bool clearDefectBuffers;
		private bool ShowLiveAverageImage;
		private bool generateMinMaxImages;
		private bool generateInspectionZones;
		private bool minMaxAndInspectionZonesBuffersReady;
		private bool createNewReferenceTemplateImages;
        private bool showNewReference;
        private System.Drawing.Bitmap referenceBitmap;              // new reference for live display is returned from dataprocessing in here!
        private int currentTopLineAfterRegistration;                // line number in reference image of currently scanned repeat

        // display of inspection zones:
		private bool showDefectBuffer;

        // defect buffer image window:
        private int topLineToDisplayFrom;  // Remember the number of the top line in the show defect image
		private int indexOfCurrentRepeatInLiveView;

        // lane settings:
        private long lastGuiFrameTime;

        // variables to control mouse reaction:
        private bool mouseDown;
        private int mouseDownPositionX;
        private int mouseDownPositionY;

        // variables to control run-time modalities:
        private bool takeNewReference;
        private bool takeNewReferenceImageSequence;
        private int currentReferenceImageSequenceLength;

        private bool ReInitLaneDividersMoveMode;

        // lane settings:
        private bool needsRefresh;

        // speed logging
        private bool monitorSpeedStrobeOption;       // Has the user enabled speed monitoring;
        private bool acquisitionLicensed;            // A main or backup licence was installed at start
        private long accumulatedSpeedMesurementIntervalInTicks; // time of each speed measurement added to item;
        private long lastLongSpeedMesurementSnapshotTicks;      // Time of snapshot in ticks when speed measurement check was performed last time;
        private long measurementsBelowSpeedStrobeThreshold;   // Number of measurements below speed strobe threshold in the time interval;
        private long measurementsAboveSpeedStrobeThreshold;   // Number of measurements equal to or above or above speed strobe threshold in the time interval;
        private bool isSpeedStrobeQuestionShown;   // Set to true when the dialog asking the user such as { 'Do you want to do a'; 'new speed strobe '; 'line up?' } is up, an false otherwise; 
        #endregion

        #region FORM CONTROLS

        private System.ComponentModel.IContainer components;
        private Panel pnlMainControl;
        internal Button butSetup;
        internal Button butTurnOff;
        internal Button button_InspectionSettings;
        internal Button butLiveView;
        private Button butLeftLaneBoundary;
        private Button butRightLaneBoundary;
        internal Button butRepeatLengthUnitSelect;
        internal Button butSetRepeatLength;
        internal Label lblRepeatLength;
        internal Button button_TotalRepeats;
        internal Button butSetNoOfLanes;
        internal Label lblSetNoOfLanes;
        internal Button button_DefectiveRepeats;
        internal Label label_DefectiveRepeats;
        internal Label lblControl;
        internal Label label_TotalRepeats;
        internal Label lblCopyright;
        public PictureBox pictureBox_ReferenceImage;
        internal Button butReference;
        private Label lblCameraStatus;
        internal Button butImagesPerLane;
        internal Label lblImagesPerLane;
        private ListBox lbxImagesPerLane;
        private Label lblDefectsInQueue;
        private Label lblMachineStatus;
        private PictureBox pbxSyncLED;
        private Label lblSpeedValue;
        private Label lblSpeedText;
        internal Button button_VisualSettings;
        private System.Windows.Forms.Timer GuiUpdateTimer;
        private System.Windows.Forms.Timer refreshTimer;
        private Panel panel_LaneButtons;
        private Panel panel_LaneButtonsExtended;
        private Label label_AllBuffersLocked;
        internal Button button_Jobs;
        private Panel panel_RepeatZone;
        private Panel panel_RegistrationSampleZone;
        private Panel panel_HistogramZone;
        private Label label_CurrentlyLoadedJobName;
        internal Button button_MaskEditor;
        private TubeControls.nqShapeManager nqShapeManager1;
        internal Button button_Reports;
        private PictureBox pictureBox_ReferenceImageOverlay;
        private Button button_TraversingCamera;
        private System.Windows.Forms.Timer butLiveViewBlinkingTimer;
        private Panel panel_StripedBitmapRingBufferFillLevel;
        internal Label label_CpuUsage;
        private Label label_Version;
        private Button button_Inspection;
        private Button button_SyncCorrection;
        private Button button_DynamicRollMapWindow;
        private Label label_StripeCamerasErrors;
        private Label label_TraversingCameraErrors;
        private Label label_TriggersSinceLastMachineStopCounter;
        private Label label_SnapshotRecording;

        #endregion

        #region FUNCTIONS
        

        // event handler
        private void DefectCountButton_Click(object sender, EventArgs e)
        {
            // The button's Tag must hold the lane index as a boxed int; any other type makes this
            // cast throw.
            int laneIndex = (int)((Button)sender).Tag;
            // Clicking toggles whether defects are counted in this lane. Disabling it also clears
            // the lane's count, so a lane that is re-enabled starts again from zero.
            if (GD.Settings.Lanes[laneIndex].enabled)
            {
                GD.Settings.Lanes[laneIndex].enabled = false;
                defectCountButtons[laneIndex].Image = TubeScan.Properties.Resources.button_50x30red;
                GD.Settings.Lanes[laneIndex].defect_count = 0;
                defectCountButtons[laneIndex].Text = "0";
            }
            else
            {
                GD.Settings.Lanes[laneIndex].enabled = true;
                defectCountButtons[laneIndex].Image = TubeScan.Properties.Resources.button_50x30;
            }

            // Inspection zones are rebuilt only while inspection is enabled, so the toggle takes
            // effect on the next zone generation.
            this.generateInspectionZones = GD.Production.InspectionEnabled;
        }



		/// <summary>
		/// Initializes the horizontal positions of the boundaries between the lanes, given 
		/// the outer boundaries and the number of lanes.  Called on program start and after 
		/// re-initialization of lanes is complete.
		/// </summary>
		private void InitLaneDividers()
		{			
			// make sure the outer boundaries are farther apart than the minimum allowed lane width times the number of lanes
			if (GD.Settings.RightLaneBoundary - GD.Settings.LeftLaneBoundary < GD.Settings.NumberOfLanes * 44)  
			{
				// just use the default
				GD.Settings.LeftLaneBoundary = 0;
				GD.Settings.RightLaneBoundary = 1023;
			}

			// divide up the space between the left and right boundaries
			double width = (double)(GD.Settings.RightLaneBoundary - GD.Settings.LeftLaneBoundary) / (double)GD.Settings.NumberOfLanes;  //Lane width in pixels
			for (int i = 0; i < GD.Settings.NumberOfLanes; i++)
			GD.Settings.Lanes[i].left_pos = (int)(GD.Settings.LeftLaneBoundary + i * width);

            // The slot after the last lane acts as the right end of the last lane, so the lane
            // loop below can always read Lanes[i + 1]. It sits one GridX inside the right boundary
            // rather than on it.
            GD.Settings.Lanes[GD.Settings.NumberOfLanes].left_pos = GD.Settings.RightLaneBoundary - GD.Settings.DefectInspectionSetting.GridX;

			// reset the unused lanes to 1023
			for (int i = GD.Settings.NumberOfLanes + 1; i <= 20; i++)
				GD.Settings.Lanes[i].left_pos = 1023;

			// refresh the button locations
			RefreshLaneDividers();
		}

		/// <summary>
		/// Re-calculates Lane positions based on placement of the lane buttons.  Is called in the
		/// mouse-up event handler for the buttons that mark lane boundaries.
		/// </summary>
		private void RefreshLaneDividers()
		{
            // The change event is raised before the visibility check, so listeners are told about
            // new lane positions even when the buttons are hidden.
            GD.Settings.RaiseLanePositionsChangedEvent();

            if (LaneButtons_Visible)
            {
                // re-calculate the positions ...
                for (int i = 0; i < 20; i++)
                    GD.Settings.Lanes[i].width = GD.Settings.Lanes[i + 1].left_pos - GD.Settings.Lanes[i].left_pos;
			    // Slot 20 has no successor, so its width is set to zero.
			    GD.Settings.Lanes[20].width = 0;

                // ... and refresh:

                int y = (panel_LaneButtons.Height - 44) / 2;

                // left boundary: top or bottom of the panel_LaneButtons?
                butLeftLaneBoundary.Location = new Point(GD.Settings.LeftLaneBoundary,y);

                // lane buttons:
                for (int i = 1; i < GD.Settings.NumberOfLanes; i++)
                {
                    // move the button then make them visible
                    laneButtons[i - 1].Location = new Point(GD.Settings.Lanes[i].left_pos - 22, y);
                    laneButtons[i - 1].Visible = true;
                }

                // make the other buttons not visible
                for (int i = GD.Settings.NumberOfLanes; i < 20; i++)
                    laneButtons[i - 1].Visible = false;

                // right lane boundary button
                butRightLaneBoundary.Location = new Point(GD.Settings.RightLaneBoundary - butRightLaneBoundary.Width, y);

                // refresh: prepare window display event on mouseup at the end of an lane boundary scrubbing operation
                if (mouseDown)
                    needsRefresh = true;
                else
                {
                    // refresh the defect counters:  Normal operation means we just moved one of the boundary lines (left, right, or middle)
                    // has just ended. Now we have a defect count button visible that can be pressed to enable/disable display of the 
                    // displaying strip
                    RefreshDefectCounters();
                    panel_LaneButtonsExtended.Refresh();
                }
            }
		}



		/// <summary>
		/// Adjust the horizontal position of the defect count lanes to match those of
		/// the lane boundaries.  These must be done separately since the number of
		/// lanes can be changed independently of the boundary rearrangement.
		/// </summary>
		private void RefreshDefectCounters()
		{
            if (DefectCounters_Visible)
            {
                for (int i = 0; i < GD.Settings.NumberOfLanes; i++)
                {
                    // Each counter button is centred between its lane's left position and the next
                    // slot. For the last lane, that next slot is the GridX-inset right end.
                    defectCountButtons[i].Location = new Point((GD.Settings.Lanes[i].left_pos + GD.Settings.Lanes[i + 1].left_pos - defectCountButtons[i].Width) / 2,
                                                                 DefectCounters_Location_Y);
                    defectCountButtons[i].Visible = true;
                    defectCountButtons[i].Image = GD.Settings.Lanes[i].enabled ? TubeScan.Properties.Resources.button_50x30 : TubeScan.Properties.Resources.button_50x30red;
                }

                // Counters past the current lane count are hidden, but their enabled state and
                // counts are kept in settings.
                for (int i = GD.Settings.NumberOfLanes; i < 20; i++)
                    defectCountButtons[i].Visible = false;
            }
		}



		/// <summary>
		/// Draw the lane boundaries when a Paint event occurs.  Called by the
		/// OnPanelPaint() event handler.
		/// </summary>
		/// <param name="eGraphics"></param>
		private void DrawLanesOnGraphics(Graphics eGraphics)
        {
            // drawing constants:
            const int laneDividerLength = 900;

            // lane boundary dividers are re-drawn each time, using the explicitly computed positions of the buttons
            System.Drawing.Pen pen = ReInitLaneDividersMoveMode ? System.Drawing.Pens.Red : System.Drawing.Pens.Turquoise;

            // left boundary:
            eGraphics.DrawLine(pen, butLeftLaneBoundary.Left, 0, butLeftLaneBoundary.Left, laneDividerLength);
            
            // right boundary:
            eGraphics.DrawLine(pen, butRightLaneBoundary.Right, 0, butRightLaneBoundary.Right, laneDividerLength);

			// middle boundaries...
			for (int i = 1; i < GD.Settings.NumberOfLanes; i++)
			{
				// The border line is drawn at the button's centre, which matches the 22-pixel
				// offset used when placing the button.
				int middle_boundary = laneButtons[i-1].Left + laneButtons[i-1].Width / 2;
                eGraphics.DrawLine(pen, middle_boundary, 0, middle_boundary, laneDividerLength);
			}
		}


		// handler for Images Per Lane button click
		private void butImagesPerLane_Click(object sender, EventArgs e)
		{
			// The list box opens with the current value shown. The setting itself only changes
			// when a new item is selected.
			lbxImagesPerLane.Text = GD.Settings.ImagesPerLane.ToString();
			lbxImagesPerLane.Visible = true;
		}

		// handler for images per lane list box selection
		private void lbxImagesPerLane_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The selected item is converted to an int. The list is expected to contain only
			// numeric items.
			GD.Settings.ImagesPerLane = Convert.ToInt32(this.lbxImagesPerLane.SelectedItem);
			lbxImagesPerLane.Visible = false;			// hide the list box
			// The button shows the value stored in settings, not the list text, so it always shows
			// what was actually applied.
			butImagesPerLane.Text = GD.Settings.ImagesPerLane.ToString();	// display the selection on the button in case the value has changed
		}


		/// <summary>
		/// Create the offset pattern to include blobs near the edges.  Each gets tested against the threshold
		/// and counted in the pattern Example, for x = 1 and y = 0, we return an array like this:
		/// -1	0	1
		///  0	0	0
		/// </summary>
		/// <param name="xDistance"></param>
		/// <param name="yDistance"></param>
		/// <returns></returns>
		private static int[,] FillOffsets(int xDistance, int yDistance)
		{
			// The grid has (2x + 1) * (2y + 1) cells. For example, x = 1 and y = 0 give 3 offsets,
			// with row 0 holding -1, 0, 1 and row 1 holding 0, 0, 0.
			int n = (xDistance * 2 + 1) * (yDistance * 2 + 1);
            int[,] Offsets = new int[2, n];
            int offsetIndex = 0;
            for (int i = -yDistance; i <= yDistance; i++)
            {
                for (int j = -xDistance; j <= xDistance; j++)
                {
                    // Row 0 holds the x offset and row 1 the y offset. Entries run row by row,
                    // with x changing fastest.
                    Offsets[0, offsetIndex] = j;
                    Offsets[1, offsetIndex] = i;
                    offsetIndex++;
                }
            }

			return Offsets;
		}


        /// <summary>
        /// The default blob filter used
        /// </summary>
        /// <returns></returns>
        private static nqBlobFilter CreateDefaultBlobFilter()
        {
            // The filter is sized to the full stripe width and to the tallest camera repeat, so
            // any repeat image fits in it.
            nqBlobFilter blobFilter = new nqBlobFilter(GD.Production.StripeWidthTotal, GD.Production.MaxCameraRepeatHeight_lines,1);

            blobFilter.MinBlobWidth = 12;                   // default
            blobFilter.MinBlobHeight = 12;                  // default
            blobFilter.CoupledSizeFiltering = false;        // default
            blobFilter.AreaSubFilterEnabled = true;         // default
            // The area sub-filter uses the same minimum size as the blob filter, 12 x 12. With a
            // density of 100 percent, every pixel in such an area has to be set.
            blobFilter.MinAreaWidth = blobFilter.MinBlobWidth;        // default
            blobFilter.MinAreaHeight = blobFilter.MinBlobHeight;       // default
            blobFilter.MinAreaDensityInPercent = 100;            // default
            blobFilter.MinBlobExclusionWidth = 2;           // default
            blobFilter.MinBlobExclusionHeight = 2;          // default
            blobFilter.MinBlobSplashWidth = 3;             // default
            blobFilter.MinBlobSplashHeight = 3;            // default


            return blobFilter;
        }


        #endregion





    }
}
