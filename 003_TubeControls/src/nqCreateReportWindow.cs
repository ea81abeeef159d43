/*
 * Collects a job name and a roll number for a report. Both are prefilled from GD.Production when
 * the form loads, and the user edits them by tapping the read-only text boxes, which open
 * nqTextKeyboard. OK only ends the dialog with DialogResult.OK after nqSelectOperatorWindow also
 * returns OK, while the Cancel button returns Cancel through its designer-set DialogResult.
 * Callers read the public JobNameForReport and RollNumber fields after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

using AuxiliaryFunctions;
using TubeBase;

namespace TubeControls
{
    public class nqCreateReportWindow : System.Windows.Forms.Form
    {

    #region events

		public nqCreateReportWindow()
		{
			InitializeComponent();
		}

        private void nqCreateReportWindow_Load(object sender, System.EventArgs e)
        {
            // These values are read once, at load; later edits change only the fields and text
            // boxes, never GD.Production.
            JobNameForReport = GD.Production.CurrentlyLoadedJobNameOrNoName;
            textbox_JobName.Text = JobNameForReport;

            // The roll counter is kept as a string so the text keyboard can edit it like any other
            // text.
            RollNumber = GD.Production.RollCounter.ToString();
            textBox_RollNumber.Text = RollNumber;
        }


        public string JobNameForReport;
        private void textbox_JobName_Click(object sender, System.EventArgs e)
        {
            // The keyboard starts from GD.Production.CurrentlyLoadedJobName, not from
            // JobNameForReport.
            string jobName = nqTextKeyboard.GetStringFromTextKeyboard(GD.Production.CurrentlyLoadedJobName);
            // A null result leaves both the field and the text box as they were.
            if (jobName != null)
            {
                JobNameForReport = jobName;
                textbox_JobName.Text = jobName;
            }
        }

        public string RollNumber;
        private void textBox_RollNumber_Click(object sender, System.EventArgs e)
        {
            string rollnumber = nqTextKeyboard.GetStringFromTextKeyboard(RollNumber);
            // Same rule as for the job name: null keeps the previous roll number.
            if (rollnumber != null)
            {
                RollNumber = rollnumber;
                textBox_RollNumber.Text = rollnumber;
            }
        }

        private void button_OK_Click(object sender, System.EventArgs e)
        {
            nqSelectOperatorWindow selectOperatorWindow = new nqSelectOperatorWindow();
            // If operator selection returns anything but OK, this dialog stays open and the user
            // can try again or cancel.
            if (selectOperatorWindow.ShowDialog() == DialogResult.OK)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

    #endregion
#region Vom Windows Form Designer generierter Code

		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_Job;
        private System.Windows.Forms.TextBox textbox_JobName;
        private System.Windows.Forms.TextBox textBox_RollNumber;
        private System.Windows.Forms.Label label_RollNumber;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;

		///<summary>
		/// Bereinigen der verwendeten Ressourcen
		///</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
		//Das Ändern kann mit dem Windows Form-Designer erfolgen.  
		//Ändern Sie sie nicht mit dem Code-Editor.
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TubeControls.nqCreateReportWindow));
                this.label_Job = new System.Windows.Forms.Label();
                this.textbox_JobName = new System.Windows.Forms.TextBox();
                this.textBox_RollNumber = new System.Windows.Forms.TextBox();
                this.label_RollNumber = new System.Windows.Forms.Label();
                this.button_Cancel = new System.Windows.Forms.Button();
                this.button_OK = new System.Windows.Forms.Button();
                this.SuspendLayout();
                //
                //label_Job
                //
                resources.ApplyResources(this.label_Job, "label_Job");
                this.label_Job.BackColor = System.Drawing.Color.Transparent;
                this.label_Job.ForeColor = System.Drawing.Color.FromArgb(((System.Byte) (36)), ((System.Byte) (109)), ((System.Byte) (183)));
                this.label_Job.Name = "label_Job";
                //
                //textbox_JobName
                //
                resources.ApplyResources(this.textbox_JobName, "textbox_JobName");
                this.textbox_JobName.BackColor = System.Drawing.Color.White;
                this.textbox_JobName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.textbox_JobName.Cursor = System.Windows.Forms.Cursors.Hand;
                this.textbox_JobName.Name = "textbox_JobName";
                this.textbox_JobName.ReadOnly = true;
                this.textbox_JobName.Click += new System.EventHandler(this.textbox_JobName_Click);
                //
                //textBox_RollNumber
                //
                resources.ApplyResources(this.textBox_RollNumber, "textBox_RollNumber");
                this.textBox_RollNumber.BackColor = System.Drawing.Color.White;
                this.textBox_RollNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.textBox_RollNumber.Cursor = System.Windows.Forms.Cursors.Hand;
                this.textBox_RollNumber.Name = "textBox_RollNumber";
                this.textBox_RollNumber.ReadOnly = true;
                this.textBox_RollNumber.Click += new System.EventHandler(this.textBox_RollNumber_Click);
                //
                //label_RollNumber
                //
                resources.ApplyResources(this.label_RollNumber, "label_RollNumber");
                this.label_RollNumber.BackColor = System.Drawing.Color.Transparent;
                this.label_RollNumber.ForeColor = System.Drawing.Color.FromArgb(((System.Byte) (36)), ((System.Byte) (109)), ((System.Byte) (183)));
                this.label_RollNumber.Name = "label_RollNumber";
                //
                //button_Cancel
                //
                resources.ApplyResources(this.button_Cancel, "button_Cancel");
                this.button_Cancel.BackColor = System.Drawing.Color.Transparent;
                this.button_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
                this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.button_Cancel.FlatAppearance.BorderSize = 0;
                this.button_Cancel.Image = global::TubeControls.Properties.Resources.butCancel;
                this.button_Cancel.Name = "button_Cancel";
                this.button_Cancel.UseVisualStyleBackColor = false;
                //
                //button_OK
                //
                resources.ApplyResources(this.button_OK, "button_OK");
                this.button_OK.BackColor = System.Drawing.Color.Transparent;
                this.button_OK.Cursor = System.Windows.Forms.Cursors.Hand;
                this.button_OK.FlatAppearance.BorderSize = 0;
                this.button_OK.Image = global::TubeControls.Properties.Resources.button_ok;
                this.button_OK.Name = "button_OK";
                this.button_OK.UseVisualStyleBackColor = false;
                this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
                //
                //nqCreateReportWindow
                //
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.BackColor = System.Drawing.Color.White;
                this.ControlBox = false;
                this.Controls.Add(this.button_Cancel);
                this.Controls.Add(this.button_OK);
                this.Controls.Add(this.textBox_RollNumber);
                this.Controls.Add(this.label_RollNumber);
                this.Controls.Add(this.textbox_JobName);
                this.Controls.Add(this.label_Job);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                this.Name = "nqCreateReportWindow";
                this.Load += new System.EventHandler(this.nqCreateReportWindow_Load);
                this.ResumeLayout(false);
                this.PerformLayout();
		}
		#endregion
    }
}
