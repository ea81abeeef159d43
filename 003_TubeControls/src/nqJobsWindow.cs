/*
 * Shows a form with twelve job buttons, filled from the subdirectories of the jobs directory, or
 * of the simulation input directory in simulation mode. The Load, Save, Remove and Change buttons
 * choose what a click on a job button means. Clicking a job button closes the window and raises
 * JobUpdate with that mode and the button's text as the job name. In simulation mode only Exit
 * stays visible and the mode is always Load. ReLoadData assigns the button images when the form
 * loads, and they are disposed when the form is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TubeBase;
using System.Resources;
using System.IO;
using System.Drawing;
using AuxiliaryFunctions;

namespace TubeControls
{
    /// <summary>
    /// Jobs selection window
    /// </summary>
    public partial class nqJobsWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handler of job update requests
        /// </summary>
        public delegate void JobUpdateHandler(nqJobUpdateMode aUpdateMode, string jobName);

        /// <summary>
        /// Read once in the constructor, so a later change to the production setting does not
        /// affect an open window.
        /// </summary>
        private bool mSimulationMode;
        /// <summary>
        /// Holds the job buttons in screen order, left to right and top to bottom, so button 1 is
        /// at index 0 and button 4 at index 3; ReLoadData fills them in this order.
        /// </summary>
        private nqJobButton[] _buttons = new nqJobButton[12];
        /// <summary>
        /// Jobs selection window
        /// </summary>
        public nqJobsWindow()
            : base()
        {
            // Must run first, because the job button fields are only created inside
            // InitializeComponent.
            InitializeComponent();
            mSimulationMode = GD.Production.UseSimulationMenu;
            // All twelve job buttons share one handler, which identifies the clicked button from
            // the sender.
            this.nqJobButton1.Click += new System.EventHandler(nqJobButtonUpdate_Click);
            this.nqJobButton2.Click += new System.EventHandler(nqJobButtonUpdate_Click);
            this.nqJobButton3.Click += new System.EventHandler(nqJobButtonUpdate_Click);
            this.nqJobButton5.Click += new System.EventHandler(nqJobButtonUpdate_Click);
            this.nqJobButton6.Click += new System.EventHandler(nqJobButtonUpdate_Click);
            this.nqJobButton7.Click += new System.EventHandler(nqJobButtonUpdate_Click);
            this.nqJobButton9.Click += new System.EventHandler(nqJobButtonUpdate_Click);
            this.nqJobButton10.Click += new System.EventHandler(nqJobButtonUpdate_Click);
            this.nqJobButton11.Click += new System.EventHandler(nqJobButtonUpdate_Click);
            this.nqJobButton4.Click += new System.EventHandler(nqJobButtonUpdate_Click);
            this.nqJobButton8.Click += new System.EventHandler(nqJobButtonUpdate_Click);
            this.nqJobButton12.Click += new System.EventHandler(nqJobButtonUpdate_Click);
            this._buttons[0] = nqJobButton1;
            this._buttons[1] = nqJobButton2;
            this._buttons[2] = nqJobButton3;
            this._buttons[3] = nqJobButton4;
            this._buttons[4] = nqJobButton5;
            this._buttons[5] = nqJobButton6;
            this._buttons[6] = nqJobButton7;
            this._buttons[7] = nqJobButton8;
            this._buttons[8] = nqJobButton9;
            this._buttons[9] = nqJobButton10;
            this._buttons[10] = nqJobButton11;
            this._buttons[11] = nqJobButton12;
            // Disposes the bitmaps on the job buttons, including those ReLoadData created, once
            // the form itself is disposed.
            this.Disposed += delegate
            {
                foreach (nqJobButton b in _buttons)
                    if (b != null && b.BackgroundImage != null)
                        b.BackgroundImage.Dispose();
            };

            // Hides the mode buttons and stretches Exit over the freed row. The left edge moves to
            // Load's left edge, while the right edge stays where it was, since reg is read before
            // Left changes.
            if (mSimulationMode)
            {
                butChange.Visible = false;
                butLoad.Visible = false;
                butRemove.Visible = false;
                butLoad.Visible = false;
                butSave.Visible = false;
                int reg = butExit.Right;
                butExit.Left = butLoad.Left;
                butExit.PSize = new Size(reg - butExit.Left, butExit.Height);

            }

        }

        /// <summary>
        /// Does nothing, and leaves the window open, when nothing is subscribed to JobUpdate.
        /// </summary>
        private void nqJobButtonUpdate_Click(object sender, EventArgs e)
        {
            if (JobUpdate != null)
            {
                nqJobButton button = sender as nqJobButton;
                if (button != null)
                {
                    // Stays Unknown when none of the four mode buttons is checked.
                    nqJobUpdateMode selectedMode = nqJobUpdateMode.Unknown;
                    if (!mSimulationMode)
                    {
                        if (butLoad.Checked)
                            selectedMode = nqJobUpdateMode.Load;
                        else if (butSave.Checked)
                            selectedMode = nqJobUpdateMode.Save;
                        else if (butRemove.Checked)
                            selectedMode = nqJobUpdateMode.Erase;
                        else if (butChange.Checked)
                            selectedMode = nqJobUpdateMode.Change;
                    }
                    else
                        selectedMode = nqJobUpdateMode.Load;
                    // The window is closed before the event is raised, so the subscriber runs
                    // after the window has started closing.
                    this.Close();

                    JobUpdate(selectedMode, button.Text);
                }
            }
        }
        /// <summary>
        /// Receives the selected mode and the clicked button's text as the job name.
        /// </summary>
        [Description("Fired if job will be changed.")]
        public event JobUpdateHandler JobUpdate;

        /// <summary>
        /// Fills the buttons first, then checks Load as the starting mode; that check also sets the
        /// window title through butLoad_CheckedChanged.
        /// </summary>
        private void nqJobsWindow_Load(object sender, EventArgs e)
        {
            ReLoadData();

            butLoad.Checked = true;

        }

        /// <summary>
        /// Assigns a name and a background image to one button per qualifying job directory. A
        /// missing directory leaves every button unchanged.
        /// </summary>
        private void ReLoadData()
        {
            List<string> jobsList = new List<string>();
            // Simulation mode lists simulation inputs instead of saved jobs.
            string directory = mSimulationMode ? nqDirectory.pathInputSim : nqDirectory.pathJobs;
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(directory);
            int count = 0;
            if (di.Exists)
            {
                // Directories are taken in the order Directory.GetDirectories returns them.
                string[] dirs = Directory.GetDirectories(directory);
                foreach (string dir in dirs)
                {
                    // Used only for the directory's last path segment (Name) and its full path.
                    System.IO.FileInfo fi = new System.IO.FileInfo(dir);
                    jobsList.Add(fi.Name);

                    // determination if the directory content recipe for new plugin 
                    string pattern = Path.Combine(fi.FullName, nqFile.InputSimulationStreamFileNamePattern);
                    // Fills the pattern with index 0, which gives the first stream file. Only
                    // directories that contain this file get a button.
                    string fileName = string.Format(pattern,0);
                    // At most twelve directories are shown; qualifying directories beyond the last
                    // button are skipped.
                    if (File.Exists(fileName) && count < _buttons.Length)
                    {
                        _buttons[count].Text = fi.Name;
                        string refFileName = Path.Combine(fi.FullName, nqFile.ReferenceFileName);
                        // A reference image in the job directory takes precedence over an image
                        // built from the stream file.
                        if (File.Exists(refFileName))
                        {
                            System.Drawing.Bitmap bit;
                            // The bitmap is copied so that the file opened by src is released when
                            // the using block disposes it.
                            using (System.Drawing.Bitmap src = new System.Drawing.Bitmap(refFileName))
                                bit = new System.Drawing.Bitmap(src);
                            _buttons[count].BackgroundImage = bit;
                        }
                        else
                        {
                            // Without a reference image, the button image is built from the first
                            // stream file.
                            System.Drawing.Bitmap bit = nqUtilities.BitmapFromFile(fileName,500);
                            _buttons[count].BackgroundImage = bit;
                        }
                        // Advances only for directories that filled a button, so no button is left
                        // empty between two filled ones.
                        count++;
                    }
                }
            }
        }

        /// <summary>
        /// Each mode button's handler only changes the title text; the mode itself is read from the
        /// Checked states when a job button is clicked.
        /// </summary>
        private void butLoad_CheckedChanged(object sender, EventArgs e)
        {
            this.Text = "Select job you wish to load by click on job button";
        }

        private void butSave_CheckedChanged(object sender, EventArgs e)
        {
            this.Text = "Type a name for new job file";
        }

        private void butRemove_CheckedChanged(object sender, EventArgs e)
        {
            this.Text = "Select job you wish to remove by click on job button";
        }

        private void butChange_CheckedChanged(object sender, EventArgs e)
        {
            this.Text = "Select job you wish to replace by click on job button";
        }

        /// <summary>
        /// Exit closes the window without raising JobUpdate.
        /// </summary>
        private void butExit_CheckedChanged(object sender, EventArgs e)
        {
            this.Close();
        }



    }
}
