/*
 * The tests drive the touch-screen windows and controls without real input. Each test runs inside
 * RunWithGD, on its own single-threaded apartment thread, with GD reloaded from a new temporary
 * folder. A modal dialog is answered ahead of time: Answer starts a timer that waits for the
 * dialog to appear, so it must be queued before the click that opens it. Field reads private
 * controls by name, and Click and Mouse call Control's protected handlers, so the windows' own
 * event code runs. The tests then check the controls and what reached GD's settings, statistics
 * and the job folders.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TubeBase;
using TubeControls;
using Xunit;

namespace TubeScan.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, which keeps these tests from
    /// reinitialising the shared GD at the same time.
    /// </summary>
    [Collection("GD")]
    public class TubeControlsTests
    {
        /// <summary>
        /// GD from a fresh temporary folder, then body on an STA thread with a message loop.
        /// </summary>
        private static void RunWithGD(Action body)
        {
            // An exception thrown on the worker thread would not reach xUnit, so it is kept here
            // and rethrown after the join.
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    // A fresh folder per run means settings and job folders saved by one test are
                    // never seen by another.
                    nqDirectory.nqBasePath_initial = Path.Combine(Path.GetTempPath(), "TubeControlsTests_" + Guid.NewGuid().ToString("N"));
                    GD.ReInitFromDirectory(nqDirectory.pathRenlatixConfig, true);
                    body();
                }
                catch (Exception ex) { error = ex; }
            });
            // WinForms controls and the clipboard need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // If a dialog is never answered, the body stays blocked; the 60 second limit turns
            // that into a failed assertion instead of an endless wait.
            Assert.True(thread.Join(60000));
            // The worker's exception text, stack trace included, becomes the message of the
            // exception thrown on the test thread.
            if (error != null)
                throw new Exception(error.ToString());
        }

        /// <summary>
        /// Answers the next modal window of type T once it is shown.
        /// </summary>
        private static void Answer<T>(Action<T> answer) where T : Form
        {
            // A WinForms timer ticks through the message loop of the thread that made it, which
            // the modal dialog's own loop keeps running while the triggering click is still
            // blocked.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only visible forms count, so a dialog that exists but is not yet shown is picked
                // up on a later tick.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // The timer is stopped before answering, so each call answers exactly one dialog.
                if (form != null) { timer.Stop(); timer.Dispose(); answer(form); }
            };
            timer.Start();
        }

        private static void AnswerMessageBox(DialogResult result)
        {
            Answer<nqMessageBox>(box => box.DialogResult = result);
        }

        private static T Field<T>(object owner, string name)
        {
            // GetField returns null for an unknown name, so a misspelt field fails here with a
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static void Click(Control control)
        {
            // OnClick is protected, hence the reflection; it raises the Click handlers on any
            // control, not only on buttons.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static void Mouse(Control control, string method, int x, int y)
        {
            // A left-button press with one click and no wheel delta, at x and y in the control's
            // client coordinates.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void SettingsWindowShowsGDAndSavesAChangedField()
        {
            RunWithGD(() =>
            {
                // With fine inspection on, the window is expected to show the fine inspection tab
                // and hide the coarse one.
                GD.Production.RunFineInspection = true;
                GD.Settings.CameraSerialNumberOfCameraIDMinus1 = new[] { "4102905411" };
                GD.Settings.HRDefectInspectionSetting.MinWidth = 5;
                GD.Settings.CameraToDefect_mm = 1234;
                // SaveSettingsOnClose makes closing write the settings, which the reload at the
                // end checks.
                using (var window = new nqSettingsWindow { SaveSettingsOnClose = true })
                {
                    window.Show();
                    // Processes the messages queued by Show before the controls are read.
                    Application.DoEvents();
                    var tabs = Field<TabControl>(window, "tabSettings").TabPages.Cast<TabPage>().Select(t => t.Text).ToList();
                    Assert.Contains("Fine Inspection", tabs);
                    Assert.DoesNotContain("Coarse Inspection", tabs);
                    Assert.Equal("1234", Field<TextBox>(window, "tbxCameraToDefect").Text);
                    var minWidth = Field<nqNumericTextBox>(window, "tbxHRDefectMinWidth");
                    Assert.Equal("5", minWidth.Text);

                    Field<TabControl>(window, "tabSettings").SelectedTab = Field<TabPage>(window, "tabHRInspection");
                    // Queued before the click, because the click blocks inside the keyboard's
                    // modal loop until the timer answers it.
                    Answer<nqNumKeyboard>(k => { k.txbTextDisplay.Text = "9"; k.DialogResult = DialogResult.OK; });
                    Click(minWidth);
                    // The entered value is expected in GD.Settings at once, before the window
                    // closes.
                    Assert.Equal(9, GD.Settings.HRDefectInspectionSetting.MinWidth);

                    // Cancelling the resolution entry changes nothing, the exclusion regions stay.
                    GD.Settings.ExclusionRegions = new List<nqShape> { new nqShape() };
                    Answer<nqNumKeyboard>(k => k.DialogResult = DialogResult.Cancel);
                    Click(Field<TextBox>(window, "tbxCameraResolution"));
                    Assert.NotNull(GD.Settings.ExclusionRegions);
                    Field<Button>(window, "butRetMain").PerformClick();
                    window.Close();   // unsubscribes from GD's events, which the camera threads raise
                }
                // Reloading from the temporary folder shows whether the changed width was written
                // to disk.
                GD.ReInitFromDirectory(nqDirectory.pathRenlatixConfig, true);
                Assert.Equal(9, GD.Settings.HRDefectInspectionSetting.MinWidth);
            });
        }

        [Fact]
        public void JobManagementWindowSavesListsRenamesAndDeletesJobs()
        {
            RunWithGD(() =>
            {
                // A DEFAULT job folder gives the list one entry to begin with.
                Directory.CreateDirectory(Path.Combine(nqDirectory.pathJobs, "DEFAULT"));
                GD.Production.ReferenceImagePresent = true;
                using (var window = new nqJobManagementWindow())
                {
                    window.Show();
                    var list = Field<nqCustomListBox>(window, "touchScrollListBox_Jobs");
                    // Reads the items anew on each call, so every later assertion sees the list as
                    // it is then.
                    Func<string[]> jobs = () => list.Items.Cast<string>().ToArray();

                    Answer<nqTextKeyboard>(k => { k.Text = "Job1"; k.DialogResult = DialogResult.OK; });
                    Field<Button>(window, "button_Save").PerformClick();
                    // A saved job is expected as a folder holding the user settings file.
                    Assert.True(File.Exists(Path.Combine(nqDirectory.pathJobs, "Job1", nqFile.UserSettingsFileName)));
                    Assert.Equal(new[] { "DEFAULT", "Job1" }, jobs().OrderBy(j => j));
                    Assert.Equal("Job1", list.SelectedItem);

                    Answer<nqTextKeyboard>(k => { k.Text = "Job2"; k.DialogResult = DialogResult.OK; });
                    Field<Button>(window, "button_Rename").PerformClick();
                    Assert.Equal(new[] { "DEFAULT", "Job2" }, jobs().OrderBy(j => j));

                    // Renaming to the existing name DEFAULT brings up a message box; both dialogs
                    // are queued at once and each timer waits for its own form type.
                    Answer<nqTextKeyboard>(k => { k.Text = "DEFAULT"; k.DialogResult = DialogResult.OK; });
                    AnswerMessageBox(DialogResult.OK);
                    Field<Button>(window, "button_Rename").PerformClick();
                    // The refused rename leaves the list as it was.
                    Assert.Equal(new[] { "DEFAULT", "Job2" }, jobs().OrderBy(j => j));

                    list.SelectedItem = "Job2";
                    // Yes confirms the deletion, which must remove the job's folder too.
                    AnswerMessageBox(DialogResult.Yes);
                    Field<Button>(window, "button_Delete").PerformClick();
                    Assert.Equal(new[] { "DEFAULT" }, jobs());
                    Assert.False(Directory.Exists(Path.Combine(nqDirectory.pathJobs, "Job2")));
                    // With only DEFAULT left, the delete button is expected to be disabled.
                    Assert.False(Field<Button>(window, "button_Delete").Enabled);
                }
            });
        }

        [Fact]
        public void MaskEditorTurnsADrawnRectangleIntoAnExclusionRegion()
        {
            RunWithGD(() =>
            {
                // A blank 400 by 300 reference image, smaller than the editor's panel.
                GD.Memory.mReference.FromBitmap(new Bitmap(400, 300));
                using (var window = new nqMaskEditorWindow())
                {
                    window.Show();
                    var picture = Field<PictureBox>(window, "pictureBox_ReferenceImage");
                    // An image smaller than the panel stays at zoom 1 when zoomed out.
                    Field<Button>(window, "button_ZoomOut").PerformClick();
                    Field<Button>(window, "button_AddRectangle").PerformClick();
                    // A drag from (10, 20) to (110, 70) at zoom 1 should give a rectangle at (10,
                    // 20) sized 110 − 10 = 100 by 70 − 20 = 50.
                    Mouse(picture, "OnMouseDown", 10, 20);
                    Mouse(picture, "OnMouseMove", 110, 70);
                    Mouse(picture, "OnMouseUp", 110, 70);
                    Field<Button>(window, "button_Close").PerformClick();
                }
                // Single fails unless the editor left exactly one exclusion region.
                nqShape shape = GD.Settings.ExclusionRegions.Single();
                Assert.Equal(new Point(10, 20), shape.Location);
                Assert.Equal(new Size(100, 50), shape.Size);
                Assert.Equal(nqShapeType.Rectangle, shape.ShapeType);
            });
        }

        [Fact]
        public void DefectQueueWindowListsQueuedDefectsAndClearsThem()
        {
            RunWithGD(() =>
            {
                // The same line count of 1000 is passed to ShowQueue below.
                GD.Statistic.AcquiredLines = 1000;
                using (var window = new nqDefectQueueWindow())
                {
                    bool cleared = false;
                    window.ClearDefectAndRewinderControlQueuesEvent += (s, e) => cleared = true;
                    window.ReachedSignal(1000, 2000, 5, 1, 2, 0.9);
                    window.ReachedSignal(1000, 1100, 6, 1, 2, 0.9);
                    window.ShowQueue(1000);
                    var list = Field<nqCustomListBox>(window, "listBox_DefectQueue");
                    var counter = Field<Button>(window, "button_NumberOfDefects");
                    // Both queued signals are listed, the first one selected, and the counter
                    // button shows their number.
                    Assert.Equal(2, list.Items.Count);
                    Assert.Equal(0, list.SelectedIndex);
                    Assert.Equal("2", counter.Text);

                    // Clicking the counter is expected to raise the clear event and empty the
                    // list.
                    counter.PerformClick();
                    Assert.True(cleared);
                    Assert.Empty(list.Items);
                    window.ClearErrorQueue();
                    window.ShowQueue(1000);
                    // With the queue cleared, ShowQueue is expected to leave the window hidden.
                    Assert.False(window.Visible);
                }
            });
        }

        [Fact]
        public void DrumLengthWithinTheBoardsRangeIsKeptAndGivesTheLabelsOnTheDrum()
        {
            RunWithGD(() =>
            {
                using (var window = new nqAddDrumWindow())
                {
                    window.Show();
                    Answer<nqTextKeyboard>(k => { k.Text = "Drum 5"; k.DialogResult = DialogResult.OK; });
                    Click(Field<TextBox>(window, "textBox_Drum"));
                    Answer<nqNumKeyboard>(k => { k.txbTextDisplay.Text = "612.5"; k.DialogResult = DialogResult.OK; });
                    Click(Field<TextBox>(window, "textBox_UserEnteredLength"));
                    // The keyboard's text is parsed into the length in millimetres.
                    Assert.Equal(612.5, window.UserEnteredLength_mm);
                    Assert.True(Field<Button>(window, "button_OK").Enabled);
                    GD.Settings.PhysicalRepeatHeight_mm = 122.5;
                    GD.TCProduction.TraversingCameraDistanceBetweenImages_mm = window.UserEnteredLength_mm;
                    GD.TCProduction.TraversingCameraSendDistanceBetweenImages();
                }
                // The expected numbers trace from the entered length: 612.5 mm gives 6125
                // impulses, ten per millimetre, and 612.5 / 122.5 = 5 labels on the drum.
                Assert.Equal(6125, GD.TCProduction.TraversingCameraDistanceBetweenImages_EncoderImpulses);
                Assert.Equal(5, GD.TCProduction.TraversingCameraNumberOfLabelsOnDrum);
                // Sets the distance back to 0 after the assertions.
                GD.TCProduction.TraversingCameraDistanceBetweenImages_mm = 0;
            });
        }

        /// <summary>
        /// A subclass can reach the protected context menu mCTM and raise its item clicks as a
        /// user's menu choice would.
        /// </summary>
        private class MenuPictureBox : nqPictureBox
        {
            public void Choose(string text)
            {
                // First fails if no menu item has exactly this text.
                ToolStripItem item = mCTM.Items.Cast<ToolStripItem>().First(i => i.Text == text);
                typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mCTM, new object[] { new ToolStripItemClickedEventArgs(item) });
            }
        }

        [Fact]
        public void PictureBoxCopiesWithRasterAndKeepsTheShownImageWithoutIt()
        {
            RunWithGD(() =>
            {
                var image = new Bitmap(10, 10);
                using (Graphics g = Graphics.FromImage(image)) g.Clear(Color.White);
                var box = new MenuPictureBox { Size = new Size(40, 40), StartImage = image };
                // At 400% the 10 pixel image is shown 40 pixels wide.
                box.Choose("400%");
                box.Choose("To clipboard with raster");
                var shown = (Bitmap)box.Image;
                Assert.Equal(40, shown.Width);
                // After copying with the raster, the shown pixel at (8, 20) is still white, so the
                // raster went only to the clipboard copy.
                Assert.Equal(Color.White.ToArgb(), shown.GetPixel(8, 20).ToArgb());
            });
        }

        [Fact]
        public void NumericTextBoxClampsAValueOutOfRange()
        {
            RunWithGD(() =>
            {
                // 150 lies above the maximum of 100, so the box is expected to show 100 and report
                // the integer 100 through ValueChanged.
                var box = new nqNumericTextBox { MinimumValue = "0", MaximumValue = "100", Text = "5" };
                object changed = null;
                box.ValueChanged += (s, v) => changed = v;
                Answer<nqNumKeyboard>(k => { k.txbTextDisplay.Text = "150"; k.DialogResult = DialogResult.OK; });
                Click(box);
                Assert.Equal("100", box.Text);
                Assert.Equal(100, changed);

                // The designer sets the limits before the type; they hold for floats too.
                var distance = new nqNumericTextBox { MaximumValue = "100", MinimumValue = "0", Text = "1", ValueType = nqValueType.FloatPoint };
                Answer<nqNumKeyboard>(k => { k.txbTextDisplay.Text = "150"; k.DialogResult = DialogResult.OK; });
                Click(distance);
                Assert.Equal(100.0, double.Parse(distance.Text));

                // A minimum set while the maximum is still 0 holds once the maximum is set.
                var fps = new nqNumericTextBox { MinimumValue = "10", Text = "20" };
                fps.MaximumValue = "100";
                Answer<nqNumKeyboard>(k => { k.txbTextDisplay.Text = "5"; k.DialogResult = DialogResult.OK; });
                Click(fps);
                // 5 lies below the minimum of 10, so the box keeps 10.
                Assert.Equal("10", fps.Text);
            });
        }
    }
}
