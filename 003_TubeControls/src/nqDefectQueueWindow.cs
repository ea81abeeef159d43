/*
 * Keeps the detected defect positions in an nqErrorQueue and lists each one in a topmost window,
 * together with its signed distance to the target in metres or in feet and inches. ReachedSignal
 * only adds entries to the queue. ShowQueue calls EnsureMaxDistance, rebuilds the list, preselects
 * the entry nearest the target and shows the window, or hides it when the queue is empty.
 * Selecting an entry raises EvtPositionSelected with that entry's stored data. The count button
 * raises ClearDefectAndRewinderControlQueuesEvent and empties the displayed list. A close by the
 * user only hides the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AuxiliaryFunctions;
using TubeBase;

namespace TubeControls
{
    public class nqDefectQueueWindow : nqForm
    {
        /// <summary>
        /// occurs when a position (defect) is selected in the list
        /// </summary>
        public event PositionSelectedDelegate EvtPositionSelected;

        /// <summary>
        /// occurs when 'clear' button is pressed
        /// </summary>
        public event System.EventHandler ClearDefectAndRewinderControlQueuesEvent;


        /// <summary>
        /// The single store behind the list; ReachedSignal writes to it, ShowQueue reads it and
        /// ClearErrorQueue empties it.
        /// </summary>
        private nqErrorQueue errorQueue = new nqErrorQueue(65536);

        public nqDefectQueueWindow()
        {
            InitializeComponent();

            // The Cancel button inherited from nqForm is not used here.
            this.btnCancelClose.Visible = false;
            this.listBox_DefectQueue.Font = nqVisualConst.OpenFont;
            listBox_DefectQueue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            // a close request by the user is turned into Hide.
            this.FormClosing += this.nqDefectQueueWindow_FormClosing;
        }

        private int listBox_DefectQueue_VisibleItems
        {
            // Integer division, so partial rows are dropped: a height of 370 with 46-pixel items
            // gives 8 visible rows.
            get { return this.listBox_DefectQueue.Height / this.listBox_DefectQueue.ItemHeight; }
        }

        /// <summary>
        /// TO USE MUCH LESS CPU RESOURCES AND PERFORM QUICKER
        /// </summary>
        [System.Runtime.TargetedPatchingOptOut("Performance critical to inline this type of method across NGen image boundaries")]
        public object MethInvoke(Delegate method)
        {
            // Hands this form and the delegate to GD.MethInvoke and returns that call's result as
            // is.
            return TubeBase.GD.MethInvoke(this, method);
        }

        /// <summary>
        /// add a new position (=defect) to queue
        /// </summary>
        /// <param name="aCurrentCameraPosition">current position of the tube</param>
        /// <param name="aPosition">exact position of the defect relative to the tube (not from the camera)</param>
        /// <param name="aDataLine">aDataLine is position of defect relative to camera so it is the position of the defect in dataline units</param>
        /// <param name="aRegX">x position of master region</param>
        /// <param name="aRegY">y position of master region</param>
        /// <param name="aRegQuality">quality of master region</param>
        public void ReachedSignal(long aCurrentCameraPosition, long aPosition, long aDataLine, int aRegX, int aRegY, double aRegQuality)
        {
            // insert signal into errorQueue, then signal is added to GUI
            errorQueue.InsertSignal(aCurrentCameraPosition, aPosition, aDataLine, aRegX, aRegY, aRegQuality);
        }

        /// <summary>
        /// adds all defects to the gui listbox and shows this listbox
        /// </summary>
        public void ShowQueue(long aCurrentCameraPosition)
        {
            // Runs before the list is rebuilt, so the list reflects the queue as it is after
            // EnsureMaxDistance for this camera position.
            errorQueue.EnsureMaxDistance(aCurrentCameraPosition);

            // clear first
            this.listBox_DefectQueue.Items.Clear();

            // The list was already cleared above, so an empty queue leaves nothing stale behind
            // when the window hides.
            if (errorQueue.Count() <= 0)
            { this.Hide(); return; }

            int selectIndex = -1;
            double minDist = double.MaxValue;
            int current = 0;

            foreach (nqErrorQueue.nqErrorEntry e in errorQueue)
            {
                // calculate m
                long currentDistance_lines = e.value - GD.Statistic.AcquiredLines + GD.Settings.CameraToTarget_lines;
                var dist_m = currentDistance_lines * GD.Settings.CameraResolution_mm / 1000.0;

                // Strict comparison, so on equal distances the earlier entry stays selected.
                // Current counts the items added so far, so selectIndex is a valid list index.
                if (minDist > System.Math.Abs(dist_m))
                {
                    minDist = System.Math.Abs(dist_m);
                    selectIndex = current;
                }

                current++;

                // create gui string
                string distString;
                if (GD.Settings.bMetric)
                    distString = dist_m.ToString("+0.00;-0.00;0.00") + " m";
                else
                    distString = GetFeetAndInchStringFromLenghInMeter(dist_m);

                nqLbErrorEntry nqErrorEntry = new nqLbErrorEntry(distString, e);
                this.listBox_DefectQueue.Items.Add(nqErrorEntry);
            }

            if (selectIndex >= 0)
            {
                this.listBox_DefectQueue.SelectedIndices.Add(selectIndex);
                this.listBox_DefectQueue.Select();
                // Scrolls so the selection sits mid-list: with 8 visible rows and index 10 the top
                // row is 6; early indices clamp to 0.
                this.listBox_DefectQueue.TopIndex = System.Math.Max(0, (this.listBox_DefectQueue.SelectedIndex - this.listBox_DefectQueue_VisibleItems / 2));
            }

            this.button_NumberOfDefects.Text = errorQueue.Count().ToString();
            this.BringToFront();
            TopMost = true;
            this.Show();

        }

        public void ClearErrorQueue()
        {
            errorQueue.Clear();
        }

        /// <summary>
        /// Through a reference of this type Show is private, so outside code shows the window via
        /// ShowQueue. Code holding it as a Form still reaches the base Show.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        new private void Show()
        {
            base.Show();
        }

        private string GetFeetAndInchStringFromLenghInMeter(double length_m)
        {
            // The magnitude is split into whole feet and truncated inches, and the sign comes from
            // the metre value. For example, 1 m is about 3.28 ft, which gives "+3'3\"", and -0.5 m
            // is about 1.64 ft, which gives "-1'7\"".
            double distFt = AuxiliaryFunctions.Convert.Length.From_m_To_ft(length_m);

            double absDistFt = System.Math.Abs(distFt);
            int distFt_Int = (int)absDistFt;
            double distInch = AuxiliaryFunctions.Convert.Length.From_ft_To_inch(absDistFt - distFt_Int);
            int distInchInt = (int)distInch;

            string distSignedString = length_m >= 0 ? "+" : "-";

            string distString = distSignedString + distFt_Int.ToString() + "'" + distInchInt.ToString() + "\"";

            return distString;
        }

        private void listBox_DefectQueue_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (listBox_DefectQueue.SelectedItems.Count > 0)
            {
                int selectedIndex = listBox_DefectQueue.SelectedIndex;
                if (selectedIndex >= 0)
                {
                    // The cast relies on ShowQueue being the only code that adds items, always as
                    // nqLbErrorEntry.
                    nqLbErrorEntry _lbNqErrorEntry = (nqLbErrorEntry)listBox_DefectQueue.SelectedItems[0];
                    nqErrorQueue.nqErrorEntry _errorEntry = _lbNqErrorEntry.Error;
                    if (EvtPositionSelected != null)
                        EvtPositionSelected(_errorEntry.value, _errorEntry.dataline, _errorEntry.RegX, _errorEntry.RegY, _errorEntry.RegQuality);
                }
            }
        }

        /// <summary>
        /// Does not touch errorQueue; ClearErrorQueue is the call that empties it.
        /// </summary>
        private void button_NumberOfDefects_Click(object sender, System.EventArgs e)   // clear queue
        {
            if (ClearDefectAndRewinderControlQueuesEvent != null)
            {
                // Handlers receive null instead of an EventArgs instance.
                ClearDefectAndRewinderControlQueuesEvent(this, null);
            }

            this.listBox_DefectQueue.Items.Clear();
            this.button_NumberOfDefects.Text = "0";
        }


        private void nqDefectQueueWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes that are not by the user, such as an application exit, go through so the form
            // can really close.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Parameters match the fields of nqErrorQueue.nqErrorEntry passed on selection.
        /// </summary>
        public delegate void PositionSelectedDelegate(long aValue, long aDataline, int aRegX, int aRegY, double aRegQuality);
#region Vom Windows Form Designer generierter Code

        private System.ComponentModel.IContainer components = null;
        private nqCustomListBox listBox_DefectQueue;
        private System.Windows.Forms.Label label_Distance;
        private System.Windows.Forms.Button button_NumberOfDefects;

        //Die Dispose-Überschreibung bereinigt die Komponentenliste.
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

        ///<summary>
        /// Verwenden Sie die folgende Prozedur, um den Designer zu starten.
        /// Ändern Sie sie nicht mit dem Code-Editor.
        ///</summary>
        private void InitializeComponent()
        {
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TubeControls.nqDefectQueueWindow));
            this.listBox_DefectQueue = new TubeControls.nqCustomListBox();
            this.button_NumberOfDefects = new System.Windows.Forms.Button();
            this.label_Distance = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            //listBox_DefectQueue
            //
            resources.ApplyResources(this.listBox_DefectQueue, "listBox_DefectQueue");
            this.listBox_DefectQueue.FormattingEnabled = true;
            this.listBox_DefectQueue.HorizontalExtent = 0;
            this.listBox_DefectQueue.IntegralHeight = true;
            this.listBox_DefectQueue.ItemHeight = 46;
            this.listBox_DefectQueue.Name = "listBox_DefectQueue";
            this.listBox_DefectQueue.SelectedIndex = -1;
            this.listBox_DefectQueue.TopIndex = 0;
            this.listBox_DefectQueue.Size = new System.Drawing.Size(244,370);
            this.listBox_DefectQueue.SelectedIndexChanged += new System.EventHandler(this.listBox_DefectQueue_SelectedIndexChanged);
            //
            //button_NumberOfDefects
            //
            resources.ApplyResources(this.button_NumberOfDefects, "button_NumberOfDefects");
            this.button_NumberOfDefects.BackColor = System.Drawing.Color.Transparent;
            this.button_NumberOfDefects.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_NumberOfDefects.FlatAppearance.BorderSize = 0;
            this.button_NumberOfDefects.ForeColor = System.Drawing.Color.FromArgb(((System.Byte) (90)), ((System.Byte) (90)), ((System.Byte) (90)));
            this.button_NumberOfDefects.Image = global::TubeControls.Properties.Resources.button_90x30;
            this.button_NumberOfDefects.Name = "button_NumberOfDefects";
            this.button_NumberOfDefects.UseVisualStyleBackColor = false;
            this.button_NumberOfDefects.Click += new System.EventHandler(this.button_NumberOfDefects_Click);
            //
            //label_Distance
            //
            resources.ApplyResources(this.label_Distance, "label_Distance");
            this.label_Distance.BackColor = System.Drawing.Color.Transparent;
            this.label_Distance.ForeColor = System.Drawing.Color.FromArgb(((System.Byte) (36)), ((System.Byte) (109)), ((System.Byte) (183)));
            this.label_Distance.Name = "label_Distance";
            //
            //nqDefectQueueWindow
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label_Distance);
            this.Controls.Add(this.button_NumberOfDefects);
            this.Controls.Add(this.listBox_DefectQueue);
            this.Name = "nqDefectQueueWindow";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
#endregion
    }
}
