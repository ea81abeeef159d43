/*
 * Lets the user browse, filter, load, save, rename and delete jobs, where each job is one
 * subdirectory of nqDirectory.pathJobs. The directory names are read into jobNames when the form
 * loads and after each change on disk, and the list box shows only the names that contain
 * currentJobNameFilter. Every assignment to SelectedJobName runs ConfigureComponents, which
 * updates the loaded-job label, the filter text box and the enabled buttons. The filter is typed
 * on one modeless nqTextKeyboard held in textKeyboard. Save and Rename close that keyboard, run
 * their own modal one, and reopen the filter keyboard afterwards if it had been open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TubeBase;

namespace TubeControls
{
    public partial class nqJobManagementWindow : Form
    {
        #region Members

        string selectedJobName;
        nqTextKeyboard textKeyboard;
        /// <summary>
        /// Cached directory names. It is reloaded only by RefreshJobNames, so filtering works on
        /// this snapshot and does not read the disk.
        /// </summary>
        string[] jobNames;

        #endregion

        #region Constructor

        public nqJobManagementWindow()
        {
            InitializeComponent();

            this.label_Filter.Text = UserMessages.FILTER;
        }
        #endregion

        #region Events

        public event EventHandler LoadJobEvent;

        #endregion

        #region Properties

        /// <summary>
        /// The empty default matches every name, so the full list shows until the user types a
        /// filter.
        /// </summary>
        string currentJobNameFilter = "";

        /// <summary>
        /// Returns the currently selected job in the list box. The property might be null - e.g. if no job is selected in the list box.
        /// </summary>
        public string SelectedJobName
        {
            get { return selectedJobName; }
            private set
            {
                selectedJobName = value;
                ConfigureComponents();
            }
        }

        #endregion

        #region Form Management

        private void nqJobManagementWindow_Load(object sender, EventArgs e)
        {
            RefreshJobNames();
        }

        #endregion

        #region Component Control

        /// <summary>
        /// A null selection, such as an empty list, leaves only Close and Save enabled. A job named
        /// DEFAULT in any letter case can be loaded but cannot be renamed or deleted.
        /// </summary>
        private void ConfigureComponents()
        {
            bool jobSelected = SelectedJobName != null;
            bool jobLoaded = GD.Production.CurrentlyLoadedJobName != null;
            bool selectedJobIsReadOnly = IsJobReadOnly(SelectedJobName);

            this.label_CurrentlyLoadedJobName.Text = jobLoaded ? GD.Production.CurrentlyLoadedJobName : UserMessages.NO_JOB;

            this.textbox_CurrentJobNameFilter.Text = currentJobNameFilter;

            this.button_Load.Enabled = jobSelected;
            this.button_Rename.Enabled = jobSelected && !selectedJobIsReadOnly;
            this.button_Delete.Enabled = jobSelected && !selectedJobIsReadOnly;
        }

        #endregion

        #region Helper Methods

        private void RefreshJobNames(string jobNameToSelect = null)
        {
            // Path.GetFileName on a directory path returns its last segment, so for example a path
            // ending in Jobs\BoxA becomes "BoxA".
            jobNames = Directory.GetDirectories(nqDirectory.pathJobs).Select(directory => Path.GetFileName(directory)).ToArray();
            Refresh_listBox_Jobs_Items(jobNameToSelect);
        }

        /// <summary>
        /// Refreshes the ListBox which displays the job names in the system.
        /// </summary>
        private void Refresh_listBox_Jobs_Items(string jobNameToSelect = null)
        {
            // The match is case-sensitive. With the filter "Box", the name "BoxA" is kept and
            // "boxB" is dropped.
            string[] filteredJobNames = this.jobNames.Where(jobName => jobName.Contains(currentJobNameFilter)).ToArray();

            this.touchScrollListBox_Jobs.Items.Clear();
            this.touchScrollListBox_Jobs.Items.AddRange(filteredJobNames);
            this.label_NumberOfItems.Text = filteredJobNames.Length.ToString();

            // Without a requested name, the first visible job is selected. An empty list leaves
            // the selection unset.
            if (jobNameToSelect == null)
            {
                if (this.touchScrollListBox_Jobs.Items.Count > 0)
                    this.touchScrollListBox_Jobs.SelectedIndex = 0;
            }
            else
                this.touchScrollListBox_Jobs.SelectedItem = jobNameToSelect;

            // The selection is read back from the list box, so SelectedJobName matches what is
            // actually selected, possibly null. This also makes ConfigureComponents run even when
            // no SelectedIndexChanged event was raised.
            SelectedJobName = (string)this.touchScrollListBox_Jobs.SelectedItem;
        }

        private void SetWindowlocations()
        {
            // Form Move does not work for full screen forms, so set these explicitely.
            this.Left = 0;
            this.Top = 0;

            SetTextKeyboardLocation();
        }

        private void SetTextKeyboardLocation()
        {
            if (textKeyboard != null)
            {
                // Aligns the keyboard's right edge with the form's right edge. For example, with a
                // form Right of 1024 and a keyboard width of 400, Left becomes 624.
                this.textKeyboard.Left = this.Right - textKeyboard.Width;
                this.textKeyboard.Top = this.Top + this.button_Close.Top;
            }
        }

        /// <summary>
        /// Only one filter keyboard exists at a time, so repeated clicks on the filter box do not
        /// open further keyboards.
        /// </summary>
        private void ShowFilterTextKeyboard()
        {
            if (textKeyboard == null)
            {
                textKeyboard = new nqTextKeyboard();
                SetWindowlocations();
                textKeyboard.Text = currentJobNameFilter;
                // Each keystroke refilters the list at once through textKeyboard_TextChanged.
                textKeyboard.TextChanged += textKeyboard_TextChanged;
                textKeyboard.FormClosed += textKeyboard_FormClosed;
                textKeyboard.Show();
            }
        }

        /// <summary>
        /// The job named "DEFAULT" (in any letter case) is read-only.
        /// </summary>
        bool IsJobReadOnly(string jobName)
        {
            // string.Compare orders null before any string, so a null name is never read-only.
            return string.Compare(jobName, "DEFAULT", ignoreCase: true) == 0;
        }
        #endregion

        #region Form Element Event Handling

        private void textbox_CurrentJobNameFilter_Click(object sender, EventArgs e)
        {
            ShowFilterTextKeyboard();
        }

        void textKeyboard_TextChanged(object sender, EventArgs e)
        {
            currentJobNameFilter = textKeyboard.Text;
            Refresh_listBox_Jobs_Items();
        }

        /// <summary>
        /// The handlers are detached and the field is cleared, so the next click on the filter box
        /// creates a fresh keyboard.
        /// </summary>
        void textKeyboard_FormClosed(object sender, FormClosedEventArgs e)
        {
            textKeyboard.TextChanged -= textKeyboard_TextChanged;
            textKeyboard.FormClosed -= textKeyboard_FormClosed;
            textKeyboard = null;
        }

        private void touchScrollListBox_Jobs_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedJobName = (string)this.touchScrollListBox_Jobs.SelectedItem; // Might be null!
        }

        private void button_Load_Click(object sender, EventArgs e)
        {
            GD.Production.CurrentlyLoadedJobName = SelectedJobName;
            ConfigureComponents();

            // The event is raised with null arguments, after the global loaded-job name has
            // already been updated.
            if (LoadJobEvent != null)
                LoadJobEvent(this, null);
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            if (GD.Production.ReferenceImagePresent)
            {
                bool textKeyboardPresent = textKeyboard != null;
                // Closing the filter keyboard runs textKeyboard_FormClosed, which clears the field
                // before it is reused for the modal keyboard below.
                if (textKeyboardPresent)
                    textKeyboard.Close();

                textKeyboard = new nqTextKeyboard();
                SetWindowlocations();
                textKeyboard.Text = GD.Production.CurrentlyLoadedJobName;
                // An empty or whitespace-only entry, or any result other than OK, saves nothing.
                if (textKeyboard.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(textKeyboard.Text))
                {
                    string jobName = textKeyboard.Text;
                    // The existence check ignores letter case, so typing "boxa" while "BoxA"
                    // exists asks before overwriting.
                    if (IsJobReadOnly(jobName))
                    {
                        nqMessageBox.Show(string.Format("The job \"{0}\" is read-only.", jobName), nqMessageBox.nqMessageBoxButtons.OK);
                    }
                    else if (!this.jobNames.Contains(jobName, StringComparer.OrdinalIgnoreCase) || nqMessageBox.Show(string.Format("Do you want to overwrite the existing job \"{0}\" with the current settings?", jobName), nqMessageBox.nqMessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The loaded-job name is set before SaveJob, and the list is then reloaded
                        // with the saved job selected.
                        GD.Production.CurrentlyLoadedJobName = jobName;
                        nqUtilities.SaveJob();
                        RefreshJobNames(GD.Production.CurrentlyLoadedJobName);
                    }
                }
                // The modal keyboard has no FormClosed handler attached, so the field is cleared
                // here explicitly.
                textKeyboard = null;
                if (textKeyboardPresent)
                    ShowFilterTextKeyboard();
            }
            else
            {
                nqMessageBox.Show("Please take a reference image first.", nqMessageBox.nqMessageBoxButtons.OK);
            }
        }

        private void button_Rename_Click(object sender, EventArgs e)
        {
            bool textKeyboardPresent = textKeyboard != null;
            if (textKeyboardPresent)
                textKeyboard.Close();

            textKeyboard = new nqTextKeyboard();
            SetWindowlocations();
            textKeyboard.Text = SelectedJobName;
            if (textKeyboard.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(textKeyboard.Text))
            {
                string newJobName = textKeyboard.Text;
                // A name that differs from the current one only in letter case matches neither
                // branch, so nothing is renamed.
                if (!string.Equals(newJobName, SelectedJobName, StringComparison.OrdinalIgnoreCase) && this.jobNames.Contains(newJobName, StringComparer.OrdinalIgnoreCase))
                {
                    nqMessageBox.Show(string.Format("The job \"{0}\" already exists.", newJobName), nqMessageBox.nqMessageBoxButtons.OK);
                }
                else if (!string.Equals(newJobName, SelectedJobName, StringComparison.OrdinalIgnoreCase))
                {
                    // The job directory is moved on disk, and the list is reloaded with the new
                    // name selected.
                    Directory.Move(Path.Combine(nqDirectory.pathJobs, SelectedJobName), Path.Combine(nqDirectory.pathJobs, newJobName));
                    RefreshJobNames(newJobName);
                }
            }
            textKeyboard = null;
            if (textKeyboardPresent)
                ShowFilterTextKeyboard();

        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (nqMessageBox.Show(string.Format(UserMessages.DO_YOU_WANT_TO_DELETE_THE_JOB, SelectedJobName), nqMessageBox.nqMessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                // The job directory is removed with all its contents. The reload then selects the
                // first remaining visible job.
                Directory.Delete(Path.Combine(nqDirectory.pathJobs, SelectedJobName), recursive: true);
                RefreshJobNames();
            }
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void nqJobManagementWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the modeless keyboard so it does not stay open after this window has gone.
            if (textKeyboard != null)
                textKeyboard.Close();
        }

        private void nqJobManagementWindow_Move(object sender, EventArgs e)
        {
            // Keeps the filter keyboard attached to the form's right edge while the form moves.
            SetTextKeyboardLocation();
        }
        #endregion
    }
}
