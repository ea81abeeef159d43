/*
 * Lists the .pdf files of nqDirectory.pathReports, newest first. RefreshReportNames rebuilds the
 * list on Load and after every delete. ConfigureComponents enables the three report buttons only
 * while SelectedReportPath is not null. Show, save and delete all act on that path.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TubeBase;

namespace TubeControls
{
    /// <summary>
    /// Lists the PDF reports of the reports folder, newest first. The selected report can be
    /// shown, saved to a drive picked in nqDriveSelectionWindow, or deleted.
    /// </summary>
    public class nqReportManagementWindow : Form
    {
        public nqReportManagementWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Full path of the selected report, or null while none is selected.
        /// </summary>
        private string SelectedReportPath
        {
            // The list holds bare file names, so the full path is rebuilt from the reports folder
            // on every read.
            get { return touchScrollListBox_Reports.SelectedItem == null ? null : Path.Combine(nqDirectory.pathReports, (string)touchScrollListBox_Reports.SelectedItem); }
        }

        private void RefreshReportNames()
        {
            // Only files directly in the folder are listed, sorted by LastWriteTime. If the folder
            // is missing, GetFiles throws.
            string[] reportNames = new DirectoryInfo(nqDirectory.pathReports).GetFiles("*.pdf")
                .OrderByDescending(file => file.LastWriteTime)
                .Select(file => file.Name)
                .ToArray();

            this.touchScrollListBox_Reports.Items.Clear();
            this.touchScrollListBox_Reports.Items.AddRange(reportNames);
            this.label_NumberOfItems.Text = reportNames.Length.ToString();
            // Selecting the first entry raises SelectedIndexChanged, which enables the buttons.
            if (reportNames.Length > 0)
                this.touchScrollListBox_Reports.SelectedIndex = 0;
            // This call is needed for an empty list, where nothing is selected and no event fires
            // to disable the buttons.
            ConfigureComponents();
        }

        private void ConfigureComponents()
        {
            bool reportSelected = SelectedReportPath != null;
            this.button_ShowReport.Enabled = reportSelected;
            this.button_SaveReport.Enabled = reportSelected;
            this.button_DeleteReport.Enabled = reportSelected;
        }

        private void nqReportManagementWindow_Load(object sender, EventArgs e)
        {
            RefreshReportNames();
        }

        private void touchScrollListBox_Reports_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConfigureComponents();
        }

        private void button_ShowReport_Click(object sender, EventArgs e)
        {
            // The viewer is modal and is disposed once it closes.
            using (var pdfViewer = new nqPdfViewerControlWindow(SelectedReportPath))
                pdfViewer.ShowDialog();
        }

        private void button_SaveReport_Click(object sender, EventArgs e)
        {
            using (var driveSelectionWindow = new nqDriveSelectionWindow())
            {
                // On Cancel nothing is copied.
                if (driveSelectionWindow.ShowDialog() == DialogResult.OK)
                {
                    // An older copy of the same name on the drive is replaced.
                    File.Copy(SelectedReportPath, Path.Combine(driveSelectionWindow.DriveName, Path.GetFileName(SelectedReportPath)), true);
                }
            }
        }

        private void button_DeleteReport_Click(object sender, EventArgs e)
        {
            // The prompt shows the file name only.
            if (nqMessageBox.Show(string.Format("Do you want to delete the report \"{0}\"?", touchScrollListBox_Reports.SelectedItem), nqMessageBox.nqMessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // After the file is deleted, the list is rebuilt and the first report is selected,
                // if any remain.
                File.Delete(SelectedReportPath);
                RefreshReportNames();
            }
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private nqCustomListBox touchScrollListBox_Reports;
        private Label label_NumberOfItems;
        private Button button_ShowReport;
        private Button button_SaveReport;
        private Button button_DeleteReport;
        private Button button_Close;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nqReportManagementWindow));
            this.label_NumberOfItems = new System.Windows.Forms.Label();
            this.touchScrollListBox_Reports = new nqCustomListBox();
            this.button_ShowReport = new System.Windows.Forms.Button();
            this.button_SaveReport = new System.Windows.Forms.Button();
            this.button_DeleteReport = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_NumberOfItems
            // 
            resources.ApplyResources(this.label_NumberOfItems, "label_NumberOfItems");
            this.label_NumberOfItems.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label_NumberOfItems.Name = "label_NumberOfItems";
            // 
            // touchScrollListBox_Reports
            // 
            this.touchScrollListBox_Reports.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.touchScrollListBox_Reports, "touchScrollListBox_Reports");
            this.touchScrollListBox_Reports.FormattingEnabled = true;
            this.touchScrollListBox_Reports.HorizontalExtent = 0;
            this.touchScrollListBox_Reports.IntegralHeight = true;
            this.touchScrollListBox_Reports.ItemHeight = 13;
            this.touchScrollListBox_Reports.Name = "touchScrollListBox_Reports";
            this.touchScrollListBox_Reports.SelectedIndex = -1;
            this.touchScrollListBox_Reports.SelectedItem = null;
            this.touchScrollListBox_Reports.TopIndex = 0;
            this.touchScrollListBox_Reports.SelectedIndexChanged += new System.EventHandler(this.touchScrollListBox_Reports_SelectedIndexChanged);
            // 
            // button_ShowReport
            // 
            this.button_ShowReport.BackColor = System.Drawing.Color.Transparent;
            this.button_ShowReport.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.button_ShowReport, "button_ShowReport");
            this.button_ShowReport.FlatAppearance.BorderSize = 0;
            this.button_ShowReport.Image = global::TubeControls.Properties.Resources.butShowReport;
            this.button_ShowReport.Name = "button_ShowReport";
            this.button_ShowReport.UseVisualStyleBackColor = false;
            this.button_ShowReport.Click += new System.EventHandler(this.button_ShowReport_Click);
            // 
            // button_SaveReport
            // 
            this.button_SaveReport.BackColor = System.Drawing.Color.Transparent;
            this.button_SaveReport.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.button_SaveReport, "button_SaveReport");
            this.button_SaveReport.FlatAppearance.BorderSize = 0;
            this.button_SaveReport.Image = global::TubeControls.Properties.Resources.butSaveReport;
            this.button_SaveReport.Name = "button_SaveReport";
            this.button_SaveReport.UseVisualStyleBackColor = false;
            this.button_SaveReport.Click += new System.EventHandler(this.button_SaveReport_Click);
            // 
            // button_DeleteReport
            // 
            this.button_DeleteReport.BackColor = System.Drawing.Color.Transparent;
            this.button_DeleteReport.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.button_DeleteReport, "button_DeleteReport");
            this.button_DeleteReport.FlatAppearance.BorderSize = 0;
            this.button_DeleteReport.Image = global::TubeControls.Properties.Resources.butDelReport;
            this.button_DeleteReport.Name = "button_DeleteReport";
            this.button_DeleteReport.UseVisualStyleBackColor = false;
            this.button_DeleteReport.Click += new System.EventHandler(this.button_DeleteReport_Click);
            // 
            // button_Close
            // 
            this.button_Close.BackColor = System.Drawing.Color.Transparent;
            this.button_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Close.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.Image = global::TubeControls.Properties.Resources.button_ok;
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = false;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // nqReportManagementWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.label_NumberOfItems);
            this.Controls.Add(this.touchScrollListBox_Reports);
            this.Controls.Add(this.button_ShowReport);
            this.Controls.Add(this.button_SaveReport);
            this.Controls.Add(this.button_DeleteReport);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "nqReportManagementWindow";
            this.Load += new System.EventHandler(this.nqReportManagementWindow_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
