/*
 * A settings form for the live view, whose state lives in GD.Production and GD.Settings rather
 * than in the form. User input writes straight into those objects. ConfigureComponents and
 * Layout_panel_ImageLocation read the values back to set button states and to place the zoom
 * frame. The constructor subscribes to GD change events and FormClosing removes them, and the
 * handlers marshal onto the UI thread. The zoom frame is a small panel inside a larger one that
 * stands for the whole image: dragging it sets the zoom centre, and the zoom buttons keep the
 * image point at the frame's centre fixed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TubeBase;
using TubeControls.Properties;

namespace TubeControls
{
    public class nqVisualSettingsWindow : nqForm
    {
        /// <summary>
        /// With the buttons disabled at 1 and 8, steps of 0.25 keep the zoom exactly on that grid,
        /// because 0.25 is exact in binary.
        /// </summary>
        private const double zoomIncrement = 0.25;

        /// <summary>
        /// Drag state: whether the left panel is held, and the last screen position of the mouse,
        /// updated on every move.
        /// </summary>
        bool mouseDown = false;
        int mouseDownPositionX = 0;
        int mouseDownPositionY = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_AfterGlowTimeS;
        private nqComboBox comboBox_NumberOfRepeatsInLiveView;
        internal System.Windows.Forms.Label label_Zoom;
        internal System.Windows.Forms.Label label_DefectAfterGlowTime;
        private nqNumericTextBox textbox_DefectsAfterGlowTime;
        private nqCheckBox checkbox_AlsoFreezeLiveVideo;
        private System.Windows.Forms.Panel panel_HRInspectionSpecificSettings;
        private nqCheckBox nqCheckBox_ManualDefectConfirmation;
        internal System.Windows.Forms.Label label_NumberOfRepeatsInLiveView;
        private System.Windows.Forms.Button button_ZoomIn;
        private System.Windows.Forms.Button button_ZoomOut;
        /// <summary>
        /// Stands for the whole image and holds panel_ImageLocation as its child, which marks the
        /// visible zoomed part.
        /// </summary>
        private System.Windows.Forms.Panel panel_ImageLocationSelection;
        private System.Windows.Forms.Panel panel_ImageLocation;
        private nqCheckBox nqCheckBox_ReplaceLiveViewByReferenceImage;
        private System.Windows.Forms.Button button_Zoom1;

        #region Constructors
        public nqVisualSettingsWindow()
        {
            InitializeComponent();
            // Combo index 0 means one repeat, so the stored count is shifted down by one.
            comboBox_NumberOfRepeatsInLiveView.SelectedIndex = GD.Production.NumberOfRepeatsToShowInLiveView - 1;

            // Each subscription here is removed in FormClosing, so a closed form is not called
            // back from GD.
            GD.Production.ReferenceImagePresentChanged += Production_ReferenceImagePresentChanged;
            nqCheckBox_ReplaceLiveViewByReferenceImage.Checked = GD.Production.ReplaceLiveViewByReferenceImage;
            GD.Production.ReplaceLiveViewByReferenceImageChanged += Production_ReplaceLiveViewByReferenceImageChanged;

            GD.Settings.RotateLiveImageChanged += Layout_panel_ImageLocation;

            // Overrides the "0.000" format set in InitializeComponent, which has to run first.
            textbox_DefectsAfterGlowTime.FloatingPointFormat = "0.0";
        }

        /// <summary>
        /// Run on Load and callable from outside to re-read GD after it changed elsewhere.
        /// </summary>
        public void Reload()
        {
            ConfigureComponents();
            Layout_panel_ImageLocation();
        }

        private void nqVisualSettingsWindow_Load(object sender, EventArgs e)
        {
            Reload();
        }

        private void nqVisualSettingsWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            GD.Production.ReferenceImagePresentChanged -= Production_ReferenceImagePresentChanged;
            GD.Production.ReplaceLiveViewByReferenceImageChanged -= Production_ReplaceLiveViewByReferenceImageChanged;
            GD.Settings.RotateLiveImageChanged -= Layout_panel_ImageLocation;
        }

        private void ConfigureComponents()
        {
            nqCheckBox_ReplaceLiveViewByReferenceImage.Enabled = GD.Production.ReferenceImagePresent;

            // Zoom out needs more than 1 and zoom in less than 8, which holds the zoom within
            // 1..8.
            button_ZoomOut.Enabled = (GD.Production.LiveViewZoom > 1);
            button_ZoomIn.Enabled = (GD.Production.LiveViewZoom < 8);

            // The defect after-glow settings are shown only when fine inspection runs.
            panel_HRInspectionSpecificSettings.Visible = GD.Production.RunFineInspection;
        }

        private void Layout_panel_ImageLocation()
        {
            // With a rotated live image, both axes are mirrored (a 180° turn), so the frame marks
            // the same area the rotated view shows.
            double centerX = GD.Settings.bRotateLiveImage ? 1 - GD.Production.LiveViewZoomCenterX : GD.Production.LiveViewZoomCenterX;
            double centerY = GD.Settings.bRotateLiveImage ? 1 - GD.Production.LiveViewZoomCenterY : GD.Production.LiveViewZoomCenterY;

            // The frame covers 1/zoom of the selection panel, truncated to whole pixels.
            panel_ImageLocation.Width = (int)(panel_ImageLocationSelection.Width / GD.Production.LiveViewZoom);
            panel_ImageLocation.Height = (int)(panel_ImageLocationSelection.Height / GD.Production.LiveViewZoom);

            // The centre fraction scales the free range. For a 200 px panel at zoom 2, the frame
            // is 100 px and a centre of 0.25 gives Left 25, or 75 when rotated.
            panel_ImageLocation.Left = (int)(centerX * (panel_ImageLocationSelection.Width - panel_ImageLocation.Width));
            panel_ImageLocation.Top = (int)(centerY * (panel_ImageLocationSelection.Height - panel_ImageLocation.Height));

            // Repaints the selection panel so its border is drawn again around the moved frame.
            panel_ImageLocationSelection.Refresh();
        }
        #endregion

        #region Event handlers
        #region Watches
        void Production_ReferenceImagePresentChanged(bool referenceImagePresent)
        {
            // GD events may arrive on another thread; the call is re-run on the UI thread before
            // any control is touched.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => Production_ReferenceImagePresentChanged(referenceImagePresent)));
                return;
            }

            ConfigureComponents();
        }

        void Production_ReplaceLiveViewByReferenceImageChanged()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => Production_ReplaceLiveViewByReferenceImageChanged()));
                return;
            }

            nqCheckBox_ReplaceLiveViewByReferenceImage.Checked = GD.Production.ReplaceLiveViewByReferenceImage;
        }
        #endregion
        #region User input
        private void comboBox_NumberOfRepeatsInLiveView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Inverse of the constructor mapping: index 2 stores three repeats.
            GD.Production.NumberOfRepeatsToShowInLiveView = comboBox_NumberOfRepeatsInLiveView.SelectedIndex + 1;
        }

        private void nqCheckBox_ReplaceLiveViewByReferenceImage_CheckedChanged(object sender, EventArgs e)
        {
            GD.Production.ReplaceLiveViewByReferenceImage = nqCheckBox_ReplaceLiveViewByReferenceImage.Checked;
        }

        private void button_ZoomOut_Click(object sender, EventArgs e)
        {
            // The centre must be computed from the old zoom before the new zoom is stored.
            double oldCenterX = GD.Production.LiveViewZoomCenterX;
            double oldCenterY = GD.Production.LiveViewZoomCenterY;
            double oldZoom = GD.Production.LiveViewZoom;

            double newZoom = oldZoom - zoomIncrement;

            double newCenterX;
            double newCenterY;
            ComputeNewLiveViewCenterAfterZoom(oldCenterX, oldCenterY, oldZoom, newZoom, out newCenterX, out newCenterY);

            GD.Production.LiveViewZoomCenterX = newCenterX;
            GD.Production.LiveViewZoomCenterY = newCenterY;
            GD.Production.LiveViewZoom = newZoom;
            ConfigureComponents();
            Layout_panel_ImageLocation();
        }
        private void button_Zoom1_Click(object sender, EventArgs e)
        {
            // Resets to the whole image, with the frame centred.
            GD.Production.LiveViewZoomCenterX = 0.5;
            GD.Production.LiveViewZoomCenterY = 0.5;
            GD.Production.LiveViewZoom = 1;
            ConfigureComponents();
            Layout_panel_ImageLocation();
        }
        private void button_ZoomIn_Click(object sender, EventArgs e)
        {
            double oldCenterX = GD.Production.LiveViewZoomCenterX;
            double oldCenterY = GD.Production.LiveViewZoomCenterY;
            double oldZoom = GD.Production.LiveViewZoom;

            double newZoom = oldZoom + zoomIncrement;

            double newCenterX;
            double newCenterY;
            ComputeNewLiveViewCenterAfterZoom(oldCenterX, oldCenterY, oldZoom, newZoom, out newCenterX, out newCenterY);

            GD.Production.LiveViewZoomCenterX = newCenterX;
            GD.Production.LiveViewZoomCenterY = newCenterY;
            GD.Production.LiveViewZoom = newZoom;
            ConfigureComponents();
            Layout_panel_ImageLocation();
        }

        /// <summary>
        /// A centre fraction c puts the frame's left edge at c·(z−1)/z of the image, since the
        /// frame is 1/z wide. The image point at the frame's centre is kept fixed. From zoom 2 with
        /// c 0 to zoom 4, the corner is 0 and the centre point is 0.25. The new corner is then
        /// 0.125, so c = 0.125·4/3 ≈ 0.167.
        /// </summary>
        private void ComputeNewLiveViewCenterAfterZoom(double oldCenterX, double oldCenterY, double oldZoom, double newZoom, out double newCenterX, out double newCenterY)
        {
            //Steps:
            //- Compute the left-upper corner of the zoom frame
            //- Compute the position of the center relative to the corner
            //- Compute the left-upper corner of the zoom frame for the new zoom
            //- Compute the new center

            if (newZoom <= 1)
            {
                // Zoom 1 or less shows the whole image, so the centre no longer matters. Returning
                // here also avoids dividing by newZoom − 1 = 0.
                newCenterX = 0.5;
                newCenterY = 0.5;
                return;
            }

            double oldLeftUpperCornerX = oldCenterX * (oldZoom - 1) / oldZoom;
            double oldLeftUpperCornerY = oldCenterY * (oldZoom - 1) / oldZoom;

            double oldCenterFractionX = oldLeftUpperCornerX + 0.5 / oldZoom;
            double oldCenterFractionY = oldLeftUpperCornerY + 0.5 / oldZoom;

            double newLeftUpperCornerX = oldCenterFractionX - 0.5 / newZoom;
            double newLeftUpperCornerY = oldCenterFractionY - 0.5 / newZoom;

            // Clamped because the frame may not fit around the kept point. From zoom 2 with c 1 to
            // zoom 1.25, the result is 0.35·1.25/0.25 = 1.75, which becomes 1.
            newCenterX = Math.Max(0.0, Math.Min(1.0, newLeftUpperCornerX * newZoom / (newZoom - 1)));
            newCenterY = Math.Max(0.0, Math.Min(1.0, newLeftUpperCornerY * newZoom / (newZoom - 1)));
        }

        private void panel_ImageLocation_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            // Screen coordinates are used because the panel moves during the drag, which would
            // shift positions relative to it.
            mouseDownPositionX = MousePosition.X;
            mouseDownPositionY = MousePosition.Y;
        }

        private void panel_ImageLocation_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                int mousePositionX = MousePosition.X;
                int mousePositionY = MousePosition.Y;

                // Moves the frame by the raw mouse delta first; the lines after it turn the new
                // position into a centre fraction.
                panel_ImageLocation.Left += mousePositionX - mouseDownPositionX;
                panel_ImageLocation.Top += mousePositionY - mouseDownPositionY;

                int rangeX = panel_ImageLocationSelection.Width - panel_ImageLocation.Width;
                int rangeY = panel_ImageLocationSelection.Height - panel_ImageLocation.Height;

                // The fraction is clamped to 0..1 so a drag past the panel edges stops at the edge.
                double fractionX = rangeX > 0 ? Math.Max(0.0, Math.Min(1.0, (double)panel_ImageLocation.Left / rangeX)) : 0.5;
                // At zoom 1 the frame fills the panel, leaving no free range, so the centre falls
                // back to 0.5.
                double fractionY = rangeY > 0 ? Math.Max(0.0, Math.Min(1.0, (double)panel_ImageLocation.Top / rangeY)) : 0.5;

                // Un-mirrors the fraction for a rotated image, as Layout_panel_ImageLocation
                // mirrors it back.
                GD.Production.LiveViewZoomCenterX = GD.Settings.bRotateLiveImage ? 1 - fractionX : fractionX;
                GD.Production.LiveViewZoomCenterY = GD.Settings.bRotateLiveImage ? 1 - fractionY : fractionY;

                // Moves the reference point so the next move applies only its own delta.
                mouseDownPositionX = mousePositionX;
                mouseDownPositionY = mousePositionY;

                // Re-places the frame from the clamped centre, so a drag past an edge leaves it at
                // the edge.
                Layout_panel_ImageLocation();
            }
        }

        private void panel_ImageLocation_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        private void panel_ImageLocationSelection_Paint(object sender, PaintEventArgs e)
        {
            // DrawRectangle covers width + 1 pixels, hence the −1. A second rectangle inset by one
            // pixel makes the border two pixels thick.
            e.Graphics.DrawRectangle(Pens.Blue, 0, 0, panel_ImageLocationSelection.Width - 1, panel_ImageLocationSelection.Height - 1);
            e.Graphics.DrawRectangle(Pens.Blue, 1, 1, panel_ImageLocationSelection.Width - 3, panel_ImageLocationSelection.Height - 3);
        }

        private void panel_ImageLocation_Paint(object sender, PaintEventArgs e)
        {
            // Same two-pixel border as the selection panel, in red, so the frame stands out
            // against it.
            e.Graphics.DrawRectangle(Pens.Red, 0, 0, panel_ImageLocation.Width - 1, panel_ImageLocation.Height - 1);
            e.Graphics.DrawRectangle(Pens.Red, 1, 1, panel_ImageLocation.Width - 3, panel_ImageLocation.Height - 3);
        }
        #endregion
        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nqVisualSettingsWindow));
            this.label_AfterGlowTimeS = new System.Windows.Forms.Label();
            this.label_Zoom = new System.Windows.Forms.Label();
            this.label_DefectAfterGlowTime = new System.Windows.Forms.Label();
            this.textbox_DefectsAfterGlowTime = new TubeControls.nqNumericTextBox();
            this.checkbox_AlsoFreezeLiveVideo = new TubeControls.nqCheckBox();
            this.panel_HRInspectionSpecificSettings = new System.Windows.Forms.Panel();
            this.nqCheckBox_ManualDefectConfirmation = new TubeControls.nqCheckBox();
            this.label_NumberOfRepeatsInLiveView = new System.Windows.Forms.Label();
            this.button_ZoomIn = new System.Windows.Forms.Button();
            this.comboBox_NumberOfRepeatsInLiveView = new TubeControls.nqComboBox();
            this.button_ZoomOut = new System.Windows.Forms.Button();
            this.panel_ImageLocationSelection = new System.Windows.Forms.Panel();
            this.panel_ImageLocation = new System.Windows.Forms.Panel();
            this.nqCheckBox_ReplaceLiveViewByReferenceImage = new TubeControls.nqCheckBox();
            this.button_Zoom1 = new System.Windows.Forms.Button();
            this.panel_HRInspectionSpecificSettings.SuspendLayout();
            this.panel_ImageLocationSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_AfterGlowTimeS
            // 
            resources.ApplyResources(this.label_AfterGlowTimeS, "label_AfterGlowTimeS");
            this.label_AfterGlowTimeS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label_AfterGlowTimeS.Name = "label_AfterGlowTimeS";
            // 
            // label_Zoom
            // 
            resources.ApplyResources(this.label_Zoom, "label_Zoom");
            this.label_Zoom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.label_Zoom.Name = "label_Zoom";
            // 
            // label_DefectAfterGlowTime
            // 
            resources.ApplyResources(this.label_DefectAfterGlowTime, "label_DefectAfterGlowTime");
            this.label_DefectAfterGlowTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.label_DefectAfterGlowTime.Name = "label_DefectAfterGlowTime";
            // 
            // textbox_DefectsAfterGlowTime
            // 
            this.textbox_DefectsAfterGlowTime.BackColor = System.Drawing.Color.White;
            this.textbox_DefectsAfterGlowTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textbox_DefectsAfterGlowTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textbox_DefectsAfterGlowTime.FloatingPointFormat = "0.000";
            resources.ApplyResources(this.textbox_DefectsAfterGlowTime, "textbox_DefectsAfterGlowTime");
            this.textbox_DefectsAfterGlowTime.GlobalBinding = "DefectsAfterGlowTimeInS";
            this.textbox_DefectsAfterGlowTime.MaximumValue = "0";
            this.textbox_DefectsAfterGlowTime.MinimumValue = "0";
            this.textbox_DefectsAfterGlowTime.Name = "textbox_DefectsAfterGlowTime";
            this.textbox_DefectsAfterGlowTime.ReadOnly = true;
            this.textbox_DefectsAfterGlowTime.SystemEvents = TubeBase.SystemEvents.DataChange;
            this.textbox_DefectsAfterGlowTime.ValueType = TubeControls.nqValueType.FloatPoint;
            // 
            // checkbox_AlsoFreezeLiveVideo
            // 
            this.checkbox_AlsoFreezeLiveVideo.BackColor = System.Drawing.Color.White;
            this.checkbox_AlsoFreezeLiveVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.checkbox_AlsoFreezeLiveVideo, "checkbox_AlsoFreezeLiveVideo");
            this.checkbox_AlsoFreezeLiveVideo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.checkbox_AlsoFreezeLiveVideo.GlobalBinding = "FreezeLiveViewDuringDefectsAfterGlowTime";
            this.checkbox_AlsoFreezeLiveVideo.Image = global::TubeControls.Properties.Resources.butChecked;
            this.checkbox_AlsoFreezeLiveVideo.Name = "checkbox_AlsoFreezeLiveVideo";
            this.checkbox_AlsoFreezeLiveVideo.SystemEvents = TubeBase.SystemEvents.DataChange;
            this.checkbox_AlsoFreezeLiveVideo.TabStop = false;
            this.checkbox_AlsoFreezeLiveVideo.UseVisualStyleBackColor = false;
            // 
            // panel_HRInspectionSpecificSettings
            // 
            this.panel_HRInspectionSpecificSettings.Controls.Add(this.nqCheckBox_ManualDefectConfirmation);
            this.panel_HRInspectionSpecificSettings.Controls.Add(this.label_DefectAfterGlowTime);
            this.panel_HRInspectionSpecificSettings.Controls.Add(this.checkbox_AlsoFreezeLiveVideo);
            this.panel_HRInspectionSpecificSettings.Controls.Add(this.label_AfterGlowTimeS);
            this.panel_HRInspectionSpecificSettings.Controls.Add(this.textbox_DefectsAfterGlowTime);
            resources.ApplyResources(this.panel_HRInspectionSpecificSettings, "panel_HRInspectionSpecificSettings");
            this.panel_HRInspectionSpecificSettings.Name = "panel_HRInspectionSpecificSettings";
            // 
            // nqCheckBox_ManualDefectConfirmation
            // 
            this.nqCheckBox_ManualDefectConfirmation.BackColor = System.Drawing.Color.White;
            this.nqCheckBox_ManualDefectConfirmation.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.nqCheckBox_ManualDefectConfirmation, "nqCheckBox_ManualDefectConfirmation");
            this.nqCheckBox_ManualDefectConfirmation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.nqCheckBox_ManualDefectConfirmation.GlobalBinding = "ManualDefectConfirmation";
            this.nqCheckBox_ManualDefectConfirmation.Image = global::TubeControls.Properties.Resources.butChecked;
            this.nqCheckBox_ManualDefectConfirmation.Name = "nqCheckBox_ManualDefectConfirmation";
            this.nqCheckBox_ManualDefectConfirmation.SystemEvents = TubeBase.SystemEvents.DataChange;
            this.nqCheckBox_ManualDefectConfirmation.TabStop = false;
            this.nqCheckBox_ManualDefectConfirmation.UseVisualStyleBackColor = false;
            // 
            // label_NumberOfRepeatsInLiveView
            // 
            resources.ApplyResources(this.label_NumberOfRepeatsInLiveView, "label_NumberOfRepeatsInLiveView");
            this.label_NumberOfRepeatsInLiveView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.label_NumberOfRepeatsInLiveView.Name = "label_NumberOfRepeatsInLiveView";
            // 
            // button_ZoomIn
            // 
            this.button_ZoomIn.BackColor = System.Drawing.Color.Transparent;
            this.button_ZoomIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ZoomIn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button_ZoomIn, "button_ZoomIn");
            this.button_ZoomIn.Image = global::TubeControls.Properties.Resources.butZoomInSmall;
            this.button_ZoomIn.Name = "button_ZoomIn";
            this.button_ZoomIn.UseVisualStyleBackColor = false;
            this.button_ZoomIn.Click += new System.EventHandler(this.button_ZoomIn_Click);
            // 
            // comboBox_NumberOfRepeatsInLiveView
            // 
            this.comboBox_NumberOfRepeatsInLiveView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_NumberOfRepeatsInLiveView, "comboBox_NumberOfRepeatsInLiveView");
            this.comboBox_NumberOfRepeatsInLiveView.FormattingEnabled = true;
            this.comboBox_NumberOfRepeatsInLiveView.Items.AddRange(new object[] {
            resources.GetString("comboBox_NumberOfRepeatsInLiveView.Items"),
            resources.GetString("comboBox_NumberOfRepeatsInLiveView.Items1"),
            resources.GetString("comboBox_NumberOfRepeatsInLiveView.Items2"),
            resources.GetString("comboBox_NumberOfRepeatsInLiveView.Items3"),
            resources.GetString("comboBox_NumberOfRepeatsInLiveView.Items4"),
            resources.GetString("comboBox_NumberOfRepeatsInLiveView.Items5")});
            this.comboBox_NumberOfRepeatsInLiveView.Name = "comboBox_NumberOfRepeatsInLiveView";
            this.comboBox_NumberOfRepeatsInLiveView.SystemEvents = TubeBase.SystemEvents.DataChange;
            this.comboBox_NumberOfRepeatsInLiveView.SelectedIndexChanged += new System.EventHandler(this.comboBox_NumberOfRepeatsInLiveView_SelectedIndexChanged);
            // 
            // button_ZoomOut
            // 
            this.button_ZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.button_ZoomOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ZoomOut.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button_ZoomOut, "button_ZoomOut");
            this.button_ZoomOut.Image = global::TubeControls.Properties.Resources.butZoomOutSmall;
            this.button_ZoomOut.Name = "button_ZoomOut";
            this.button_ZoomOut.UseVisualStyleBackColor = false;
            this.button_ZoomOut.Click += new System.EventHandler(this.button_ZoomOut_Click);
            // 
            // panel_ImageLocationSelection
            // 
            this.panel_ImageLocationSelection.BackColor = System.Drawing.Color.White;
            this.panel_ImageLocationSelection.Controls.Add(this.panel_ImageLocation);
            resources.ApplyResources(this.panel_ImageLocationSelection, "panel_ImageLocationSelection");
            this.panel_ImageLocationSelection.Name = "panel_ImageLocationSelection";
            this.panel_ImageLocationSelection.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_ImageLocationSelection_Paint);
            // 
            // panel_ImageLocation
            // 
            this.panel_ImageLocation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(177)))), ((int)(((byte)(181)))));
            resources.ApplyResources(this.panel_ImageLocation, "panel_ImageLocation");
            this.panel_ImageLocation.Name = "panel_ImageLocation";
            this.panel_ImageLocation.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_ImageLocation_Paint);
            this.panel_ImageLocation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_ImageLocation_MouseDown);
            this.panel_ImageLocation.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_ImageLocation_MouseMove);
            this.panel_ImageLocation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_ImageLocation_MouseUp);
            // 
            // nqCheckBox_ReplaceLiveViewByReferenceImage
            // 
            this.nqCheckBox_ReplaceLiveViewByReferenceImage.BackColor = System.Drawing.Color.White;
            this.nqCheckBox_ReplaceLiveViewByReferenceImage.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.nqCheckBox_ReplaceLiveViewByReferenceImage, "nqCheckBox_ReplaceLiveViewByReferenceImage");
            this.nqCheckBox_ReplaceLiveViewByReferenceImage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.nqCheckBox_ReplaceLiveViewByReferenceImage.GlobalBinding = null;
            this.nqCheckBox_ReplaceLiveViewByReferenceImage.Image = global::TubeControls.Properties.Resources.butChecked;
            this.nqCheckBox_ReplaceLiveViewByReferenceImage.Name = "nqCheckBox_ReplaceLiveViewByReferenceImage";
            this.nqCheckBox_ReplaceLiveViewByReferenceImage.SystemEvents = TubeBase.SystemEvents.DataChange;
            this.nqCheckBox_ReplaceLiveViewByReferenceImage.TabStop = false;
            this.nqCheckBox_ReplaceLiveViewByReferenceImage.UseVisualStyleBackColor = false;
            this.nqCheckBox_ReplaceLiveViewByReferenceImage.CheckedChanged += new System.EventHandler(this.nqCheckBox_ReplaceLiveViewByReferenceImage_CheckedChanged);
            // 
            // button_Zoom1
            // 
            this.button_Zoom1.BackColor = System.Drawing.Color.Transparent;
            this.button_Zoom1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Zoom1.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button_Zoom1, "button_Zoom1");
            this.button_Zoom1.Image = global::TubeControls.Properties.Resources.butZoom100Small;
            this.button_Zoom1.Name = "button_Zoom1";
            this.button_Zoom1.UseVisualStyleBackColor = false;
            this.button_Zoom1.Click += new System.EventHandler(this.button_Zoom1_Click);
            // 
            // nqVisualSettingsWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.button_Zoom1);
            this.Controls.Add(this.nqCheckBox_ReplaceLiveViewByReferenceImage);
            this.Controls.Add(this.panel_ImageLocationSelection);
            this.Controls.Add(this.button_ZoomOut);
            this.Controls.Add(this.button_ZoomIn);
            this.Controls.Add(this.label_NumberOfRepeatsInLiveView);
            this.Controls.Add(this.panel_HRInspectionSpecificSettings);
            this.Controls.Add(this.label_Zoom);
            this.Controls.Add(this.comboBox_NumberOfRepeatsInLiveView);
            this.Name = "nqVisualSettingsWindow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.nqVisualSettingsWindow_FormClosing);
            this.Load += new System.EventHandler(this.nqVisualSettingsWindow_Load);
            this.Controls.SetChildIndex(this.comboBox_NumberOfRepeatsInLiveView, 0);
            this.Controls.SetChildIndex(this.label_Zoom, 0);
            this.Controls.SetChildIndex(this.panel_HRInspectionSpecificSettings, 0);
            this.Controls.SetChildIndex(this.label_NumberOfRepeatsInLiveView, 0);
            this.Controls.SetChildIndex(this.button_ZoomIn, 0);
            this.Controls.SetChildIndex(this.button_ZoomOut, 0);
            this.Controls.SetChildIndex(this.panel_ImageLocationSelection, 0);
            this.Controls.SetChildIndex(this.nqCheckBox_ReplaceLiveViewByReferenceImage, 0);
            this.Controls.SetChildIndex(this.button_Zoom1, 0);
            this.panel_HRInspectionSpecificSettings.ResumeLayout(false);
            this.panel_HRInspectionSpecificSettings.PerformLayout();
            this.panel_ImageLocationSelection.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
