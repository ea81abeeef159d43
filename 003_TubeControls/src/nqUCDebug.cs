/*
 * Shows diagnostic values pushed from other threads and lets the user toggle production flags held
 * in GD.Production. Each public Debug* method that finds the control visible and not stopped calls
 * itself again on the UI thread through Invoke, then appends to a multiline text box or recolours
 * a panel. The text boxes are wiped once they pass maxEntries lines. The Stop/Start button flips
 * showStopper, which suppresses only the screen output: counters and producer-line tracking keep
 * advancing. The check boxes mirror GD.Production flags in both directions, and the record button
 * opens or closes one simulation file per stripe camera under
 * GD.Production.SimulationStreamLockObject.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using TubeBase;
using System.IO;
using System.Threading;

namespace TubeControls
{
    public partial class nqUCDebug : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// When true, the Debug* methods skip their text and panel output, but regCounter,
        /// mLastProducerLine and the blink colour still update.
        /// </summary>
        bool showStopper = false;

        /// <summary>
        /// A log box is cleared only when it already holds more than this many lines; e.g. at 601
        /// lines the next entry clears it and leaves one line.
        /// </summary>
        int maxEntries = 600; 


        public nqUCDebug()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the current GD.Production flags into the check boxes. Changing Checked here
        /// raises the CheckedChanged handlers below, which write the same value back.
        /// </summary>
        public void ReloadData() {
            cbxShowLiveImage.Checked = GD.Production.ShowLiveImages;
            cbxDefectImage.Checked = GD.Production.ShowDefectImages;
            nqCheckBox_ShowInspectionForegroundMapInsteadOfDefectImageInLiveView.Checked = GD.Production.ShowInspectionForegroundMapInsteadOfDefectImageInLiveView;
            nqCheckBox_ShowFullHeightLive.Checked = GD.Production.ShowLiveImagesInFullHeightDuringProcessStripedImage;
            nqCheckBox_ShowFullHeightDefectQueue.Checked = GD.Production.ShowLiveImagesInFullHeightDuringSpecialProcessBuffer;
            nqCheckBox_RaiseNewTraversingCameraImageEvent.Checked = GD.Production.RaiseNewTraversingCameraImageEvent;
            nqCheckBox_DisableLiveImageLayout.Checked = GD.Production.DisableLiveImageLayout;
        }

        /// <summary>
        /// Sets the toggle button's label from the flag's current state, so it must run after the
        /// flag has been flipped.
        /// </summary>
        private void SetupDebugToggler()
        {
            butShowDebugButtons.Text = GD.Production.ShowDebugButtons ? "Hide Debug Buttons" : "Show Debug Buttons";

        }

        /// <summary>
        /// Current blink colour; DebugLineDiff alternates it between Blue and Red on each producer
        /// wrap.
        /// </summary>
        private Color mLastColor = Color.Blue;

        /// <summary>
        /// Highest count seen so far. It starts at -1 so that a first count of 0 still updates the
        /// panel, and nothing here lowers it, so the panel shows the peak.
        /// </summary>
        private int mMaxInspPerEvent = -1;
        public void DebugInspPerEvent(int aNumber)
        {
            // Because && binds tighter than ||, a new maximum passes this test even while the
            // control is hidden or stopped.
            if ((Visible == true) && (showStopper == false) || (mMaxInspPerEvent < aNumber))
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks this thread until the UI thread has re-run the method, which
                    // evaluates the whole test again there.
                    this.Invoke(new Action(() => DebugInspPerEvent(aNumber)));
                }
                else
                {
                    if (mMaxInspPerEvent < aNumber)
                    {
                        lblInspCount.Text = aNumber.ToString();
                        mMaxInspPerEvent = aNumber;

                        // Colour by count: 0 gives gray, 1 yellow, 2 blue, and 3 or more red (e.g.
                        // 5 gives red).
                        switch (aNumber)
                        {
                            case 0:
                                pnlInspCount.BackColor = Color.Gray;
                                break;
                            case 1:
                                pnlInspCount.BackColor = Color.Yellow;
                                break;
                            case 2:
                                pnlInspCount.BackColor = Color.Blue;
                                break;
                            default:
                                pnlInspCount.BackColor = Color.Red;
                                break;
                        }
                    }
                }
            }
        }

        public void DebugShadowEvent(bool aUseShadow)
        {
            // A false argument paints the shadow panel blue and a true one paints it yellow.
            if ((Visible == true) && (showStopper == false))
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => DebugShadowEvent(aUseShadow)));
                }
                else
                {

                    switch (aUseShadow)
                    {
                        case false:
                            pnlShadowControl.BackColor = Color.Blue;
                            break;
                        case true:
                            pnlShadowControl.BackColor = Color.Yellow;
                            break;
                        default:
                            pnlInspCount.BackColor = Color.Red;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Logs how far the consumer index trails the producer index in a ring of aMaxLines
        /// entries, and blinks pnlBlink each time the producer wraps.
        /// </summary>
        public void DebugLineDiff(int aProducerLine, int aConsumerLine, int aMaxLines)
        {
            int currDiff;

            if ((Visible) && (showStopper == false))
            {

                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => DebugLineDiff(aProducerLine, aConsumerLine, aMaxLines)));
                    // The UI-thread call has already done the output, the wrap check and the
                    // mLastProducerLine update, so returning here keeps them from running twice.
                    return;
                }
                else
                {
                    currDiff = aProducerLine - aConsumerLine;
                    // Wrap correction; e.g. producer 10, consumer 990, aMaxLines 1000 gives -980 +
                    // 1000 = 20.
                    if (currDiff < 0) currDiff += aMaxLines;

                    if (tbxBestMatch.Lines.Length > maxEntries)
                    {
                        tbxBestMatch.Clear();
                    }

                    tbxBestMatch.AppendText(string.Format("Addrdiff: {0}\r\n", currDiff));
                }
            }

            // Ausgabe auf Grafik ohne Invoke da sonst Thread die daten überholt

            if (aProducerLine < mLastProducerLine)
            {
                // The toggle runs on the calling thread whatever the visibility or stop state. The
                // colour flips each time the producer index drops below its last value, which
                // means once per wrap of the ring.
                if (mLastColor == Color.Blue)
                {
                    mLastColor = Color.Red;
                }
                else
                {
                    mLastColor = Color.Blue;
                }

                // Copies the colour into a local so the queued lambda paints this value even if
                // the field flips again before the UI thread runs it.
                Color lBlinkColor = mLastColor;
                if (pnlBlink.InvokeRequired)
                {
                    // BeginInvoke queues the repaint without blocking the producer thread.
                    pnlBlink.BeginInvoke(new Action(() => pnlBlink.BackColor = lBlinkColor));
                }
                else
                {
                    pnlBlink.BackColor = lBlinkColor;
                }
            }

            // Updated on every call, including hidden or stopped ones, so the next call compares
            // against the true previous index.
            mLastProducerLine = aProducerLine;
        }
        int mLastProducerLine = 0;

        /// <summary>
        /// Counter shared by DebugRegistration, DebugAPDiff and DebugEventTimeSpan, bumped once per
        /// call even when output is skipped, so the printed values show gaps for suppressed or
        /// other calls.
        /// </summary>
        long regCounter = 0;
        public void DebugRegistration(int aX, int aY)
        {
            // The non-short-circuit & gives the same result here as && because both operands are
            // plain bools.
            if (Visible & (showStopper == false))
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => DebugRegistration(aX, aY)));
                    // Returning lets only the UI-thread call increment regCounter, so each call
                    // counts once.
                    return;
                }
                else
                {
                    if (tbxRegistration.Lines.Length > maxEntries)
                    {
                        tbxRegistration.Clear();
                    }

                    tbxRegistration.AppendText(string.Format("RC: {0} X: {1} Y: {2}\r\n", regCounter, aX, aY));
                }
            }

            regCounter++;
        }

        /// <summary>
        /// Writes to the same tbxRegistration box as DebugRegistration, so the two kinds of entry
        /// interleave and are cleared together.
        /// </summary>
        public void DebugAPDiff(long aAPDiff)
        {
            if (Visible & (showStopper == false))
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => DebugAPDiff(aAPDiff)));
                    return;
                }
                else
                {
                    if (tbxRegistration.Lines.Length > maxEntries)
                    {
                        tbxRegistration.Clear();
                    }

                    tbxRegistration.AppendText(string.Format("count: {0} APDiff: {1}\r\n", regCounter, aAPDiff));
                }
            }

            regCounter++;
        }

        public void DebugEventTimeSpan(int aMilliseconds)
        {
            if (Visible & (showStopper == false))
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => DebugEventTimeSpan(aMilliseconds)));
                    return;
                }
                else
                {
                    if (tbxEventTimeSpan.Lines.Length > maxEntries)
                    {
                        tbxEventTimeSpan.Clear();
                    }

                    tbxEventTimeSpan.AppendText(string.Format("TS: {0}\r\n", aMilliseconds));
                }
            }
            // Advances the shared counter even though this method prints no counter value.
            regCounter++;
        }

        private void btnStopStart_Click(object sender, EventArgs e)
        {
            showStopper = !showStopper;
        }

        private void cbxShowLiveImage_CheckedChanged(object sender, EventArgs e)
        {
            // The null check lets the handler ignore any sender that is not a CheckBox.
            CheckBox lCBX = sender as CheckBox;

            if (lCBX != null)
            {
                GD.Production.ShowLiveImages = lCBX.Checked;
            }
        }

        private void cbxDefectImage_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox lCBX = sender as CheckBox;

            if (lCBX != null)
            {
                GD.Production.ShowDefectImages = lCBX.Checked;
            }
        }

        private void btnSaveSimStream_Click(object sender, EventArgs e)
        {
            // The CreateSimulationStream flag decides the action: when recording is off the click
            // starts it, otherwise it stops it.
            if (!GD.Production.CreateSimulationStream)
            {
                // A null path ends the click before any flag, button or file is touched.
                string lFullPath = nqDirectory.CreateDateTimeSubDir(nqDirectory.pathOutputSim, null, "Simulation will be not created!");
                if (null == lFullPath)
                {
                    return;
                }
                btnSaveSimStream.Text = "Stop record simualtion stream";
                btnSaveSimStream.BackColor = Color.Red;

                // save GD at begining of simulation stream
                GD.SaveAllSettings(lFullPath, true);

                // backup white balance tables
                var lWhiteBalanceFiles = Directory.GetFiles(nqDirectory.pathNycamConfig, nqFile.DefaultWhiteBalanceFilenamePrefix + "*" + ".bmp");
                // Copies each matching white balance bitmap into the new directory, overwriting
                // any file of the same name.
                foreach (var lWhiteBalanceFile in lWhiteBalanceFiles)
                {
                    string lBackupWhiteBalanceFile = Path.Combine(lFullPath, Path.GetFileName(lWhiteBalanceFile));
                    File.Copy(lWhiteBalanceFile, lBackupWhiteBalanceFile, true);
                }

                // The Monitor.Enter overload with a ref flag lets finally release the lock only if
                // it was actually taken.
                bool lIsMonitorLockTaken = false;
                try
                {
                    Monitor.Enter(GD.Production.SimulationStreamLockObject, ref lIsMonitorLockTaken);

                    // The flag, the streams and the handle array all change while the lock is
                    // held, so any code that takes the same lock sees them together.
                    GD.Production.CreateSimulationStream = true;

                    // One stream per expected stripe camera, with the index filled into the file
                    // name pattern; e.g. 3 cameras give indices 0, 1 and 2. FileMode.Create
                    // overwrites existing files.
                    GD.Production.SimulationOutputStreams = Enumerable.Range(0, GD.Production.NumberOfStripeCamerasExpected)
                        .Select(i => new FileStream(Path.Combine(lFullPath, String.Format(nqFile.OutputSimulationStreamFileNamePattern, i)), FileMode.Create))
                        .ToArray();

                    // Raw OS handles taken from each stream; they stay valid only while the
                    // matching FileStream is open.
                    GD.Production.FileHandlesOfOutputStreams = GD.Production.SimulationOutputStreams.Select(simulationOutputStream => simulationOutputStream.SafeFileHandle.DangerousGetHandle()).ToArray();
                }
                finally
                {
                    if (lIsMonitorLockTaken)
                    {
                        Monitor.Exit(GD.Production.SimulationStreamLockObject);
                    }
                }
            }
            else
            {
                bool lIsMonitorLockTaken = false;
                try
                {
                    Monitor.Enter(GD.Production.SimulationStreamLockObject, ref lIsMonitorLockTaken);

                    GD.Production.CreateSimulationStream = false;

                    // Replaces the handles with a zero-filled array of the same length before the
                    // streams close, so no handle to a closed file stays in the array.
                    GD.Production.FileHandlesOfOutputStreams = new IntPtr[GD.Production.NumberOfStripeCamerasExpected];

                    foreach (var lSimulationOutputStream in GD.Production.SimulationOutputStreams)
                    {
                        lSimulationOutputStream.Close();
                        lSimulationOutputStream.Dispose();
                    }
                }
                finally
                {
                    if (lIsMonitorLockTaken)
                    {
                        Monitor.Exit(GD.Production.SimulationStreamLockObject);
                    }
                }

                // The button is reset only after the lock is released and the streams are closed.
                btnSaveSimStream.Text = "Record simulation stream";
                btnSaveSimStream.BackColor = SystemColors.Control;
            }
        }

        private void btnShowDebugButtons_Click(object sender, EventArgs e)
        {
            // Flips the flag first so SetupDebugToggler labels the button from the new state.
            GD.Production.ShowDebugButtons = !GD.Production.ShowDebugButtons;
            SetupDebugToggler();
        }

        private void btnSkipStripes_Click(object sender, EventArgs e)
        {
            int lSkipStripe;
            var lParseResult = Int32.TryParse(tbxSkipStripes.Text, out lSkipStripe);

            // Only whole numbers from 1 to 10 are accepted. Anything else, such as "0", "12" or
            // "abc", becomes 1 and is written back into the box so the user sees the value
            // actually sent.
            if (!lParseResult || lSkipStripe <= 0 || lSkipStripe > 10)
            {
                lSkipStripe = 1;
                tbxSkipStripes.Text = lSkipStripe.ToString();
            }

            GD.Production.RaiseSetSkipStripe(lSkipStripe);
        }

        /// <summary>
        /// Each of these handlers copies its check box state straight into the matching
        /// GD.Production flag.
        /// </summary>
        private void nqCheckBox_ShowFullHeightLive_CheckedChanged(object sender, EventArgs e)
        {
            GD.Production.ShowLiveImagesInFullHeightDuringProcessStripedImage = nqCheckBox_ShowFullHeightLive.Checked;
        }

        private void nqCheckBox_ShowFullHeightDefectQueue_CheckedChanged(object sender, EventArgs e)
        {
            GD.Production.ShowLiveImagesInFullHeightDuringSpecialProcessBuffer = nqCheckBox_ShowFullHeightDefectQueue.Checked;
        }

        private void nqCheckBox_ShowInspectionForegroundMapInsteadOfDefectImageInLiveView_CheckedChanged(object sender, EventArgs e)
        {
            GD.Production.ShowInspectionForegroundMapInsteadOfDefectImageInLiveView = nqCheckBox_ShowInspectionForegroundMapInsteadOfDefectImageInLiveView.Checked;
        }

        private void nqCheckBox_RaiseNewTraversingCameraImageEvent_CheckedChanged(object sender, EventArgs e)
        {
            GD.Production.RaiseNewTraversingCameraImageEvent = nqCheckBox_RaiseNewTraversingCameraImageEvent.Checked;
        }

        private void nqCheckBox_DisableLiveImageLayout_CheckedChanged(object sender, EventArgs e)
        {
            GD.Production.DisableLiveImageLayout = nqCheckBox_DisableLiveImageLayout.Checked;
        }
    }
}
