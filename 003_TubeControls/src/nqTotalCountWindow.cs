/*
 * Popup with a total-count stop checkbox and number box bound through GlobalBinding names, plus
 * buttons for a new roll, a PDF report and return. The new-roll button raises ResetEvent and then
 * closes the popup. The report button raises CreateAndShowPdfReportEvent and leaves the popup
 * open, and return just closes it. On load, the report button and its ask checkbox are shown only
 * when the license has the report management feature.
 */
using System;
using System.Windows.Forms;
using TubeBase;

namespace TubeControls
{
    /// <summary>
    /// Popup of the total counter button: the stop at a total count, a new roll (ResetEvent) and
    /// the PDF report of the roll so far (CreateAndShowPdfReportEvent).
    /// </summary>
    public class nqTotalCountWindow : Form
    {
        /// <summary>
        /// occurs when 'new roll' is pressed: the counters start again from zero
        /// </summary>
        public event Action ResetEvent;

        /// <summary>
        /// occurs when 'pdf report' is pressed
        /// </summary>
        public event Action CreateAndShowPdfReportEvent;

        public nqTotalCountWindow()
        {
            InitializeComponent();
        }

        private void nqTotalCountWindow_Load(object sender, EventArgs e)
        {
            // Report options for an unlicensed feature stay hidden.
            button_CreateAndShowPdfReport.Visible = tsProductionLicense.LicenseFeatureReportManagement;
            nqCheckBox_AskToCreateAndShowPdfReport.Visible = tsProductionLicense.LicenseFeatureReportManagement;
        }

        private void button_Reset_Click(object sender, EventArgs e)
        {
            // Handlers run before the window closes; with no subscribers it only closes.
            if (ResetEvent != null)
                ResetEvent();
            Close();
        }

        private void button_CreateAndShowPdfReport_Click(object sender, EventArgs e)
        {
            // The popup stays open after the report is requested.
            if (CreateAndShowPdfReportEvent != null)
                CreateAndShowPdfReportEvent();
        }

        private void butRetMain_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Button butRetMain;
        private Button button_Reset;
        private Button button_CreateAndShowPdfReport;
        private nqCheckBox nqCheckBox_TotalRepeatCountStopEnabled;
        /// <summary>
        /// Read-only box showing the stop count, bound by the name TotalRepeatCountStop.
        /// </summary>
        private nqNumericTextBox nqNumericTextBox_TotalRepeatCountStop;
        private nqCheckBox nqCheckBox_AskToCreateAndShowPdfReport;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts, positions and sizes come from the form's resources through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nqTotalCountWindow));
            this.butRetMain = new System.Windows.Forms.Button();
            this.button_Reset = new System.Windows.Forms.Button();
            this.button_CreateAndShowPdfReport = new System.Windows.Forms.Button();
            this.nqCheckBox_TotalRepeatCountStopEnabled = new TubeControls.nqCheckBox();
            this.nqNumericTextBox_TotalRepeatCountStop = new TubeControls.nqNumericTextBox();
            this.nqCheckBox_AskToCreateAndShowPdfReport = new TubeControls.nqCheckBox();
            this.SuspendLayout();
            // 
            // nqCheckBox_TotalRepeatCountStopEnabled
            // 
            this.nqCheckBox_TotalRepeatCountStopEnabled.BackColor = System.Drawing.Color.White;
            this.nqCheckBox_TotalRepeatCountStopEnabled.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.nqCheckBox_TotalRepeatCountStopEnabled, "nqCheckBox_TotalRepeatCountStopEnabled");
            this.nqCheckBox_TotalRepeatCountStopEnabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.nqCheckBox_TotalRepeatCountStopEnabled.GlobalBinding = "TotalRepeatCountStopEnabled";
            this.nqCheckBox_TotalRepeatCountStopEnabled.Name = "nqCheckBox_TotalRepeatCountStopEnabled";
            this.nqCheckBox_TotalRepeatCountStopEnabled.SystemEvents = TubeBase.SystemEvents.None;
            this.nqCheckBox_TotalRepeatCountStopEnabled.TabStop = false;
            this.nqCheckBox_TotalRepeatCountStopEnabled.UseVisualStyleBackColor = false;
            // 
            // nqNumericTextBox_TotalRepeatCountStop
            // 
            this.nqNumericTextBox_TotalRepeatCountStop.BackColor = System.Drawing.Color.White;
            this.nqNumericTextBox_TotalRepeatCountStop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nqNumericTextBox_TotalRepeatCountStop.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.nqNumericTextBox_TotalRepeatCountStop, "nqNumericTextBox_TotalRepeatCountStop");
            this.nqNumericTextBox_TotalRepeatCountStop.GlobalBinding = "TotalRepeatCountStop";
            this.nqNumericTextBox_TotalRepeatCountStop.Name = "nqNumericTextBox_TotalRepeatCountStop";
            this.nqNumericTextBox_TotalRepeatCountStop.ReadOnly = true;
            this.nqNumericTextBox_TotalRepeatCountStop.SystemEvents = TubeBase.SystemEvents.None;
            this.nqNumericTextBox_TotalRepeatCountStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nqCheckBox_AskToCreateAndShowPdfReport
            // 
            this.nqCheckBox_AskToCreateAndShowPdfReport.BackColor = System.Drawing.Color.White;
            this.nqCheckBox_AskToCreateAndShowPdfReport.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.nqCheckBox_AskToCreateAndShowPdfReport, "nqCheckBox_AskToCreateAndShowPdfReport");
            this.nqCheckBox_AskToCreateAndShowPdfReport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.nqCheckBox_AskToCreateAndShowPdfReport.GlobalBinding = "AskToCreateAndShowPdfReport";
            this.nqCheckBox_AskToCreateAndShowPdfReport.Name = "nqCheckBox_AskToCreateAndShowPdfReport";
            this.nqCheckBox_AskToCreateAndShowPdfReport.SystemEvents = TubeBase.SystemEvents.None;
            this.nqCheckBox_AskToCreateAndShowPdfReport.TabStop = false;
            this.nqCheckBox_AskToCreateAndShowPdfReport.UseVisualStyleBackColor = false;
            // 
            // button_Reset
            // 
            resources.ApplyResources(this.button_Reset, "button_Reset");
            this.button_Reset.FlatAppearance.BorderSize = 0;
            this.button_Reset.Image = global::TubeControls.Properties.Resources.butNull;
            this.button_Reset.Name = "button_Reset";
            this.button_Reset.UseVisualStyleBackColor = true;
            this.button_Reset.Click += new System.EventHandler(this.button_Reset_Click);
            // 
            // button_CreateAndShowPdfReport
            // 
            resources.ApplyResources(this.button_CreateAndShowPdfReport, "button_CreateAndShowPdfReport");
            this.button_CreateAndShowPdfReport.FlatAppearance.BorderSize = 0;
            this.button_CreateAndShowPdfReport.Image = global::TubeControls.Properties.Resources.button_170x60;
            this.button_CreateAndShowPdfReport.Name = "button_CreateAndShowPdfReport";
            this.button_CreateAndShowPdfReport.UseVisualStyleBackColor = true;
            this.button_CreateAndShowPdfReport.Click += new System.EventHandler(this.button_CreateAndShowPdfReport_Click);
            // 
            // butRetMain
            // 
            resources.ApplyResources(this.butRetMain, "butRetMain");
            this.butRetMain.FlatAppearance.BorderSize = 0;
            this.butRetMain.Image = global::TubeControls.Properties.Resources.button_ok;
            this.butRetMain.Name = "butRetMain";
            this.butRetMain.UseVisualStyleBackColor = true;
            this.butRetMain.Click += new System.EventHandler(this.butRetMain_Click);
            // 
            // nqTotalCountWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.nqCheckBox_TotalRepeatCountStopEnabled);
            this.Controls.Add(this.nqNumericTextBox_TotalRepeatCountStop);
            this.Controls.Add(this.nqCheckBox_AskToCreateAndShowPdfReport);
            this.Controls.Add(this.button_Reset);
            this.Controls.Add(this.button_CreateAndShowPdfReport);
            this.Controls.Add(this.butRetMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "nqTotalCountWindow";
            this.Load += new System.EventHandler(this.nqTotalCountWindow_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
