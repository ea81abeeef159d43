/*
 * Drives TubeControls windows through real clicks on a dedicated STA thread. Modal dialogs are
 * handled by a timer that is armed before the call that opens them. Its tick fires inside the
 * dialog's message loop and acts on the dialog once it is visible.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TubeBase;
using TubeControls;
using Xunit;

namespace TubeScan.Tests
{
    /// <summary>
    /// Shares the "GD" collection with TubeScanTests, so xunit runs these tests one after another
    /// and not in parallel with other tests touching static state.
    /// </summary>
    [Collection("GD")]
    public class TubeScanWindowsTests
    {
        /// <summary>
        /// Runs a UI test on its own STA thread and hands on its exception.
        /// </summary>
        private static void RunSta(Action test)
        {
            Exception failure = null;
            // The exception is caught on the thread so it can be rethrown on the test thread and
            // fail the test there.
            var thread = new Thread(() => { try { test(); } catch (Exception ex) { failure = ex; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        /// <summary>
        /// Acts on the first visible form of type T once a modal loop shows it.
        /// </summary>
        private static void WhenShown<T>(Action<T> act) where T : Form
        {
            // Must be called before the call that shows the dialog; the tick only runs while that
            // dialog's modal loop pumps messages.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                // Stopped and disposed before acting, so the action runs once even if the dialog
                // stays open for a while.
                timer.Stop();
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        private static void Click(Control parent, string nameOrText)
        {
            // Controls.Find matches by name across all nested controls, and direct child buttons
            // are also matched by their text, as with keyboard keys "A" or "OK". First throws when
            // nothing matches.
            parent.Controls.Find(nameOrText, true).Concat(parent.Controls.OfType<Button>().Where(b => b.Text == nameOrText)).OfType<Button>().First().PerformClick();
        }

        [Fact]
        public void TotalCountWindowNewRollRaisesResetEvent()
        {
            RunSta(() =>
            {
                int resets = 0;
                var window = new nqTotalCountWindow();
                window.ResetEvent += () => resets++;
                window.Show();
                // One click is expected to raise ResetEvent once and dispose the window.
                Click(window, "button_Reset");
                Assert.Equal(1, resets);
                Assert.True(window.IsDisposed);
            });
        }

        [Fact]
        public void ReportManagementWindowListsReportsNewestFirstAndDeletesSelected()
        {
            // A unique base path per run; the file writes below rely on pathReports existing under
            // it.
            nqDirectory.nqBasePath_initial = Path.Combine(Path.GetTempPath(), "TubeScanWindowsTests_" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(Path.Combine(nqDirectory.pathReports, "roll1.pdf"), "%PDF-1.4");
            File.WriteAllText(Path.Combine(nqDirectory.pathReports, "roll2.pdf"), "%PDF-1.4");
            File.WriteAllText(Path.Combine(nqDirectory.pathReports, "notes.txt"), "");
            // roll1 is dated a day back so roll2 is newest and listed first; notes.txt is expected
            // to be left out of the list.
            File.SetLastWriteTime(Path.Combine(nqDirectory.pathReports, "roll1.pdf"), DateTime.Now.AddDays(-1));
            RunSta(() =>
            {
                var window = new nqReportManagementWindow();
                window.Show();
                var list = (nqCustomListBox)window.Controls.Find("touchScrollListBox_Reports", true)[0];
                Assert.Equal(new[] { "roll2.pdf", "roll1.pdf" }, list.Items.Cast<string>());

                // Armed before the delete click, so the confirmation is answered Yes through its
                // DialogResult.
                WhenShown<nqMessageBox>(box => box.DialogResult = DialogResult.Yes);
                // Deletes roll2.pdf, the top entry, leaving one file and a count label of "1".
                Click(window, "button_DeleteReport");

                Assert.Equal(new[] { "roll1.pdf" }, list.Items.Cast<string>());
                Assert.False(File.Exists(Path.Combine(nqDirectory.pathReports, "roll2.pdf")));
                Assert.Equal("1", window.Controls.Find("label_NumberOfItems", true)[0].Text);
                window.Close();
            });
        }

        [Fact]
        public void TextKeyboardReturnsTypedTextOrNullOnCancel()
        {
            RunSta(() =>
            {
                // Starting from "JOB", Del removes the last character to give "JO", then A and 7
                // give "JOA7".
                WhenShown<nqTextKeyboard>(keyboard => { Click(keyboard, "Del"); Click(keyboard, "A"); Click(keyboard, "7"); Click(keyboard, "OK"); });
                Assert.Equal("JOA7", nqTextKeyboard.GetStringFromTextKeyboard("JOB", "Job name"));

                // ESC makes the call return null even though a key was typed.
                WhenShown<nqTextKeyboard>(keyboard => { Click(keyboard, "A"); Click(keyboard, "ESC"); });
                Assert.Null(nqTextKeyboard.GetStringFromTextKeyboard("JOB"));
            });
        }
    }
}
