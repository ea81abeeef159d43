/*
 * Implements the main form's menu buttons, lane-divider dragging and several paint and timer
 * handlers. Each tool window is created on first use, kept in a field, and released by its close
 * handler, which unhooks its events and sets the field back to null. Dragging the lane panel moves
 * the left and right boundaries and every lane position by one clamped offset. A timer repaints
 * counters and dividers while the mouse is down. Snapshot-label updates are marshalled to the UI
 * thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.Eventing;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Security.Principal;

using TubeBase;
using TubeControls;
using AuxiliaryFunctions;
using TubeWpfControls;

namespace TubeScan
{
    public partial class TubeScanMain : Form
    {
        #region FORM DESIGNER SUPPLIED CODE

        /// <summary>
        /// Shares the release logic with the lane panel, so letting go of the mouse over a lane
        /// button also ends a drag.
        /// </summary>
        private void LaneButton_MouseUp(object sender, MouseEventArgs e)
        {
            HandleLaneControlsMouseUpEvent();
        }

        #region MENUS

        // ** Settings menu

        private void button_VisualSettings_Click( object sender, EventArgs e )
        {
            // An open window is reloaded instead of recreated; both paths end in BringToFront.
            if( visualSettingsWindow == null)
            {
                visualSettingsWindow = new nqVisualSettingsWindow();
                visualSettingsWindow.FormClosed += new FormClosedEventHandler(visualSettingsWindow_FormClosed);
                visualSettingsWindow.Show();
            }
            else
                visualSettingsWindow.Reload();

            visualSettingsWindow.BringToFront();
        }

        private void visualSettingsWindow_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Unhooking and clearing the field lets the next click build a fresh window rather
            // than touch a closed one.
            visualSettingsWindow.FormClosed -= new FormClosedEventHandler(visualSettingsWindow_FormClosed);
            visualSettingsWindow = null;
        }

        private void button_InspectionSettings_Click( object sender, EventArgs e )
        {
			// This field is reset on close, so a later click after closing creates a new
			// instance.
			if( inspectionSettingsWindow == null )
			{
				inspectionSettingsWindow = new nqInspectionSettingsWindow();
				inspectionSettingsWindow.FormClosed += new FormClosedEventHandler(inspectionSettingsWindow_FormClosed);
			}

            // Show runs on every click here, unlike the visual settings window; an existing
            // instance is not reloaded.
            inspectionSettingsWindow.Show();
            inspectionSettingsWindow.BringToFront();
        }

        private void inspectionSettingsWindow_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            inspectionSettingsWindow.FormClosed -= new FormClosedEventHandler(inspectionSettingsWindow_FormClosed);
            inspectionSettingsWindow = null;
		}

        #region Simulation menu

        /// <summary>
        /// Creates the jobs window once; jobsWindow_FormClosed clears the field when the window
        /// closes.
        /// </summary>
        private void ShowSimulationMenu()
        {
            if (jobsWindow == null)
            {
                jobsWindow = new nqJobsWindow();
                jobsWindow.JobUpdate += new nqJobsWindow.JobUpdateHandler(jobsWindow_JobUpdate);
                jobsWindow.FormClosed += new FormClosedEventHandler(jobsWindow_FormClosed);
                jobsWindow.Show();
            }
            jobsWindow.BringToFront();
        }

        private void jobsWindow_JobUpdate(nqJobUpdateMode aUpdateMode, String jobName)
        {
            // Only CreateNew and Load are handled; any other mode is ignored.
            switch (aUpdateMode)
            {
                case nqJobUpdateMode.CreateNew:
                    SaveJob();
                    break;

                case nqJobUpdateMode.Load:
                    if (!GD.Production.UseSimulationMenu)
                    {
                        // LoadJob takes no name, so the chosen job must be stored here before it
                        // is called.
                        GD.Production.CurrentlyLoadedJobName = jobName;
                        LoadJob();
                    }
                    else
                        LoadSimulationJob(jobName);
                    break;

                default: break;
            }
        }

        #endregion ***** Simulation menu ****

        #region Reports menu

        private void button_Reports_Click(object sender, EventArgs e)
        {
            // The reports window follows the same create-once, clear-on-close pattern.
            if (reportManagementWindow == null)
            {
                reportManagementWindow = new nqReportManagementWindow();
                reportManagementWindow.FormClosed += new FormClosedEventHandler(reportManagementWindow_FormClosed);
                reportManagementWindow.Show();
            }
            reportManagementWindow.BringToFront();
        }

        private void reportManagementWindow_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            reportManagementWindow.FormClosed -= new FormClosedEventHandler(reportManagementWindow_FormClosed);
            reportManagementWindow = null;
        }

        #endregion ***** Reports menu ****

        #region Jobs menu

        private void button_Jobs_Click(object sender, EventArgs e)
        {
            if (jobManagementWindow == null)
            {
                jobManagementWindow = new nqJobManagementWindow();
                // A load request from the job management window goes straight to this form's
                // LoadJob.
                jobManagementWindow.LoadJobEvent += new EventHandler(jobManagementWindow_LoadJobEvent);
                jobManagementWindow.FormClosed += new FormClosedEventHandler(jobManagementWindow_FormClosed);
                jobManagementWindow.Show();
            }
            jobManagementWindow.BringToFront();
        }

        private void jobManagementWindow_LoadJobEvent(object sender, EventArgs e)
        {
            LoadJob();
        }

        private void jobManagementWindow_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Both subscriptions are removed so the discarded window keeps no handler pointing at
            // this form.
            jobManagementWindow.LoadJobEvent -= new EventHandler(jobManagementWindow_LoadJobEvent);
            jobManagementWindow.FormClosed -= new FormClosedEventHandler(jobManagementWindow_FormClosed);
            jobManagementWindow = null;
        }

        private void jobsWindow_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            jobsWindow.FormClosed -= new FormClosedEventHandler(jobsWindow_FormClosed);
            jobsWindow = null;
        }
        #endregion ***** Jobs menu ****

        private void button_TraversingCamera_Click(object sender, EventArgs e)
        {
            // The WPF window is created first because the control window's constructor takes it.
            // Each window has its own field and close handler, so if only the control window is
            // closed, the next click reuses the open WPF window.
            if (traversingCameraWindowWPF == null)
            {
                traversingCameraWindowWPF = new TraversingCameraWindowWPF();
                traversingCameraWindowWPF.Closed += new EventHandler(traversingCameraWindowWPF_Closed);
            }

            if (traversingCameraControlWindow == null)
            {
                traversingCameraControlWindow = new TraversingCameraControlWindow(traversingCameraWindowWPF);
                traversingCameraControlWindow.FormClosed += new FormClosedEventHandler(traversingCameraControlWindow_FormClosed);
            }
            
            // Show runs on every click; unlike the other tool windows, this one is not brought to
            // the front.
            traversingCameraControlWindow.Show();
        }

        private void traversingCameraControlWindow_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            traversingCameraControlWindow.FormClosed -= new FormClosedEventHandler(traversingCameraControlWindow_FormClosed);
            traversingCameraControlWindow = null;
        }

        private void traversingCameraWindowWPF_Closed(object sender, EventArgs e)
        {
            traversingCameraWindowWPF.Closed -= new EventHandler(traversingCameraWindowWPF_Closed);
            traversingCameraWindowWPF = null;
        }

        #endregion ***** Menus ****

        private void butLeftLaneBoundary_Click(object sender, EventArgs e)
        {
            // Move mode toggles only when this click comes within 500 ms of the previous one.
            if ( DoubleClickOccured() )
                ToggleLaneDividersMoveMode();
        }

        private void butRightLaneBoundary_Click(object sender, EventArgs e)
        {
            if ( DoubleClickOccured() )
                ToggleLaneDividersMoveMode();
        }

        private void butLeftLaneBoundary_Leave(object sender, EventArgs e)
        {
            // If focus moves from one boundary button to the other, move mode stays on; focus
            // going anywhere else turns it off.
            if (!butRightLaneBoundary.Focused)
                DeactivateLaneDividersMoveMode();
        }

        private void butRightLaneBoundary_Leave(object sender, EventArgs e)
        {
            if (!butLeftLaneBoundary.Focused)
                DeactivateLaneDividersMoveMode();
        }

        /// <summary>
        /// Both boundary buttons share one timestamp, so clicking the left button and then the
        /// right button within 500 ms also counts. The timestamp is updated on every call, so
        /// clicks at 0, 300 and 900 ms give false, true, false.
        /// </summary>
        private bool DoubleClickOccured()
        {
            DateTime nowOnClick = DateTime.UtcNow;
            bool doubleClickOccured = (nowOnClick - lastTimeOfLaneButtonClick) < new TimeSpan(0, 0, 0, 0, 500);

            lastTimeOfLaneButtonClick = nowOnClick;
            return doubleClickOccured;
        }

        private void ToggleLaneDividersMoveMode()
        {
            // Repaints the extended lane panel after the mode change.
            ReInitLaneDividersMoveMode = !ReInitLaneDividersMoveMode;
            panel_LaneButtonsExtended.Refresh();
        }

        private void DeactivateLaneDividersMoveMode()
        {
            ReInitLaneDividersMoveMode = false;
            panel_LaneButtonsExtended.Refresh();
        }

        private void panel_LaneButtons_Paint(object sender, PaintEventArgs e)
        {
            if (ReInitLaneDividersMoveMode)
            {
                // Two nested one-pixel rectangles form a two-pixel red frame. DrawRectangle covers
                // width+1 pixels, hence the -1 and -3. On a 200-pixel-wide panel, the frames span
                // x 0..199 and 1..198.
                e.Graphics.DrawRectangle(Pens.Red, 0, 0, panel_LaneButtons.Width - 1, panel_LaneButtons.Height - 1);
                e.Graphics.DrawRectangle(Pens.Red, 1, 1, panel_LaneButtons.Width - 3, panel_LaneButtons.Height - 3);
            }
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            // needsRefresh lets several changes between ticks cost a single repaint.
            if (needsRefresh)
            {
                RefreshDefectCounters();
                panel_LaneButtonsExtended.Refresh();
                needsRefresh = false;
            }
        }

        private void panel_LaneButtons_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;

            // MousePosition is in screen coordinates. Storing the cursor's offset from the left
            // boundary lets MouseMove recover where the boundary should be.
            mouseDownPositionX = MousePosition.X - GD.Settings.LeftLaneBoundary;

            butRightLaneBoundary.BringToFront();
            butLeftLaneBoundary.BringToFront();

            // Inspection is turned off before the lanes can be moved.
            DeactivateInspection(false);

            // The timer runs only until HandleLaneControlsMouseUpEvent stops it.
            refreshTimer.Start();
        }

        private void panel_LaneButtons_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                // xRel is the requested left boundary, and subtracting the current one gives the
                // shift. The shift is clamped so the left boundary stays at 0 or more and the
                // right at 1023 or less. With Left=100, Right=900 and a grab at screen x 400
                // (offset 300), moving to 450 shifts by 50 (Left 150, Right 950). Then moving to
                // 600 asks for 150 but is cut to 73 (Right 1023).
                int xRel = MousePosition.X - mouseDownPositionX;

                int limitHigh = 1023 - GD.Settings.RightLaneBoundary;
                int limitLow = -GD.Settings.LeftLaneBoundary;

                int left = AuxiliaryFunctions.Math.LimitValue<int>(xRel - GD.Settings.LeftLaneBoundary, limitLow, limitHigh);

                GD.Settings.LeftLaneBoundary += left;

                // The loop runs to NumberOfLanes inclusive, so NumberOfLanes+1 entries are shifted
                // and Lanes must hold at least that many.
                for (int i = 0; i <= GD.Settings.NumberOfLanes; i++)
                    GD.Settings.Lanes[i].left_pos += left;

                GD.Settings.RightLaneBoundary += left;

                RefreshLaneDividers();
            }
        }

        private void panel_LaneButtons_MouseUp(object sender, MouseEventArgs e)
        {
            HandleLaneControlsMouseUpEvent();
        }

        private void HandleLaneControlsMouseUpEvent()
        {
            mouseDown = false;
            // The timer is stopped first, then counters and panel are refreshed directly so the
            // final state is shown even if a tick was pending.
            refreshTimer.Stop();

            // Refresh the LCDs (with counters in butLeftLaneBoundary and butRightLaneBoundary)
            RefreshDefectCounters();
            panel_LaneButtonsExtended.Refresh();
        }

        private void panel_RegistrationSampleZone_LocationChanged(object sender, EventArgs e)
        {
            Place_panel_HistogramZone();
        }

        private void panel_RegistrationSampleZone_SizeChanged(object sender, EventArgs e)
        {
            Place_panel_HistogramZone();
        }

        private void Place_panel_HistogramZone()
        {
            // Centres the histogram zone horizontally on the registration zone, rounding down with
            // integer division. Left 50, widths 300 and 100 give 50 + 200/2 = 150.
            panel_HistogramZone.Left = panel_RegistrationSampleZone.Left + (panel_RegistrationSampleZone.Width - panel_HistogramZone.Width) / 2;
            panel_HistogramZone.Parent.Refresh();
        }

        private void button_MaskEditor_Click(object sender, EventArgs e)
        {
            // Inspection is turned off before the editor opens.
            DeactivateInspection(false);

            if (maskEditorWindow == null)
            {
                maskEditorWindow = new nqMaskEditorWindow();
                maskEditorWindow.FormClosed += new FormClosedEventHandler(maskEditorWindow_FormClosed);
                // ShowDialog blocks until the editor closes, and the close handler has already
                // cleared the field by then.
                maskEditorWindow.ShowDialog();
            }
        }

        private void maskEditorWindow_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            maskEditorWindow.FormClosed -= new FormClosedEventHandler(maskEditorWindow_FormClosed);
            maskEditorWindow = null;
        }

        private void pictureBox_ReferenceImageOverlay_Paint(object sender, PaintEventArgs e)
        {
            DrawLanesOnGraphics(e.Graphics);
        }

        private void panel_LaneButtonsExtended_Paint(object sender, PaintEventArgs e)
        {
            // Refreshing the overlay makes it redraw its lanes too, keeping both views in step.
            DrawLanesOnGraphics(e.Graphics);
            pictureBox_ReferenceImageOverlay.Refresh();
        }

        private void butLiveViewBlinkingTimer_Tick(object sender, EventArgs e)
        {
            // Each tick toggles between no image and the start image, which makes the button
            // blink.
            butLiveView.Image = (butLiveView.Image != null ? null : Properties.Resources.button_Start);
            butLiveView.Refresh();
        }

        private void ShowSnapshotRecordingLabel()
        {
            // When called off the UI thread, the call is posted with BeginInvoke and returns at
            // once without waiting for the label to change.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => ShowSnapshotRecordingLabel()));
                return;
            }

            label_SnapshotRecording.Visible = true;
        }

        private void HideSnapshotRecordingLabel()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => HideSnapshotRecordingLabel()));
                return;
            }

            label_SnapshotRecording.Visible = false;
        }
        #endregion
        #region Variables and constructor/destructor
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // Owned components are released only on an explicit Dispose, not from a finaliser.
                if( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion
    }
}
