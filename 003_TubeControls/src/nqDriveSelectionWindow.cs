/*
 * Lets the user pick one drive letter from the drives the system reports, minus a fixed hidden
 * set. On load each remaining drive becomes a list entry made of its root name and, when ready,
 * its volume label. The OK button is enabled only while an entry is selected. Callers read
 * DriveName after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;

namespace TubeControls
{
	public class nqDriveSelectionWindow : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Button button_Cancel;
		private Button button_OK;
		private nqCustomListBox touchScrollListBox_Drives;
		
		/// <summary>
		/// Compared exactly against DriveInfo.Name, so entries need the trailing backslash.
		/// </summary>
		private string[] drivesToHide = new string[] { "C:\\", "D:\\" };

		/// <summary>
		/// Keeps the first three characters of the entry, so "E:\ (DATA)" gives "E:\". This needs a
		/// selected item.
		/// </summary>
		public string DriveName { get { return ((string)this.touchScrollListBox_Drives.SelectedItem).Remove(3); } }

		public nqDriveSelectionWindow()
		{
			InitializeComponent();
		}

		private void nqDriveSelectionWindow_Load(object sender, EventArgs e)
		{
			string[] drives = DriveInfo.GetDrives()
				.Where(driveInfo => !drivesToHide.Contains(driveInfo.Name))
				.Select(driveInfo => String.Format("{0} ({1})", driveInfo.Name, driveInfo.IsReady ? driveInfo.VolumeLabel : String.Empty))
				.ToArray();

			this.touchScrollListBox_Drives.Items.Clear();
			this.touchScrollListBox_Drives.Items.AddRange(drives);
			button_OK.Enabled = this.touchScrollListBox_Drives.SelectedIndex >= 0;
		}

		private void touchScrollListBox_Drives_SelectedIndexChanged(object sender, EventArgs e)
		{
			button_OK.Enabled = this.touchScrollListBox_Drives.SelectedIndex >= 0;
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nqDriveSelectionWindow));
			this.touchScrollListBox_Drives = new nqCustomListBox();
			this.button_OK = new Button();
			this.button_Cancel = new Button();
			this.SuspendLayout();
			// 
			// touchScrollListBox_Drives
			// 
			this.touchScrollListBox_Drives.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.touchScrollListBox_Drives, "touchScrollListBox_Drives");
			this.touchScrollListBox_Drives.FormattingEnabled = true;
			this.touchScrollListBox_Drives.HorizontalExtent = 0;
			this.touchScrollListBox_Drives.IntegralHeight = true;
			this.touchScrollListBox_Drives.ItemHeight = 13;
			this.touchScrollListBox_Drives.Name = "touchScrollListBox_Drives";
			this.touchScrollListBox_Drives.SelectedIndex = -1;
			this.touchScrollListBox_Drives.SelectedItem = null;
			this.touchScrollListBox_Drives.TopIndex = 0;
			this.touchScrollListBox_Drives.SelectedIndexChanged += new EventHandler(this.touchScrollListBox_Drives_SelectedIndexChanged);
			// 
			// button_OK
			// 
			this.button_OK.BackColor = Color.Transparent;
			this.button_OK.Cursor = Cursors.Hand;
			this.button_OK.DialogResult = DialogResult.OK;
			resources.ApplyResources(this.button_OK, "button_OK");
			this.button_OK.FlatAppearance.BorderSize = 0;
			this.button_OK.Image = Properties.Resources.button_ok;
			this.button_OK.Name = "button_OK";
			this.button_OK.UseVisualStyleBackColor = false;
			// 
			// button_Cancel
			// 
			this.button_Cancel.BackColor = Color.Transparent;
			this.button_Cancel.Cursor = Cursors.Hand;
			this.button_Cancel.DialogResult = DialogResult.Cancel;
			this.button_Cancel.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.button_Cancel, "button_Cancel");
			this.button_Cancel.Image = Properties.Resources.butCancel;
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.UseVisualStyleBackColor = false;
			// 
			// nqDriveSelectionWindow
			// 
			this.AcceptButton = this.button_OK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.CancelButton = this.button_Cancel;
			this.ControlBox = false;
			this.Controls.Add(this.touchScrollListBox_Drives);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "nqDriveSelectionWindow";
			this.Load += new EventHandler(this.nqDriveSelectionWindow_Load);
			this.ResumeLayout(false);
		}
	}
}
