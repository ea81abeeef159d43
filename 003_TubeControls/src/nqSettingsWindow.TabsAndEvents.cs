/*
 * Builds the settings form's tab strip from production flags and license features, and shows CPU
 * instruction-set lists gathered once per process. It also gives the owner compare-exchange event
 * accessors and flags that say whether a tab's content is worth refreshing. The static constructor
 * fills the processor strings before any instance constructor copies them into labels.
 * ShowTabPages first clears the tab control, remembering the selected page in a field, then
 * re-adds only the enabled pages and restores that selection. Archived settings can be saved to a
 * timestamped folder; restoring one checks every expected file, raises the terminate-threads
 * event, copies the files and re-initializes settings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Collections.Generic;

using TubeBase;

namespace TubeControls
{
    // ==============================================================================
    public partial class nqSettingsWindow : System.Windows.Forms.Form
    {
        #region Constructor & Destructor
        /// <summary>
        /// InitializeComponent must run first because the labels and tabSettings are created there;
        /// the static strings are already filled because the static constructor runs before the
        /// first instance is built.
        /// </summary>
        public nqSettingsWindow()
        {
            InitializeComponent();

            lblInstructions.Text = processorBrand;
            lblAvailableInstructions1.Text = availableInstructions1;
            lblAvailableInstructions2.Text = availableInstructions2;

            ShowTabPages();
        }
        #endregion

        #region TubeBase & CPU capabilities
        /// <summary>
        /// Runs once per process and reads the processor capabilities from tsProcessor.Instance, so
        /// the instance constructor only copies finished strings into labels.
        /// </summary>
        static nqSettingsWindow()
        {
            processorBrand = tsProcessor.Instance.ProcessorBrand;

            // The first list writes MMX bare and puts a ", " separator before each later entry, so
            // it reads as "MMX, SSE, SSE2" when those three are present.
            StringBuilder sbBrief = new StringBuilder();
            if (tsProcessor.Instance.hasMMX)
                sbBrief.Append("MMX");
            if (tsProcessor.Instance.hasSSE)
                sbBrief.Append(", SSE");
            if (tsProcessor.Instance.hasSSE_2)
                sbBrief.Append(", SSE2");
            if (tsProcessor.Instance.hasSSE_3)
                sbBrief.Append(", SSE3");
            if (tsProcessor.Instance.hasSSSE_3)
                sbBrief.Append(", SSSE3");
            if (tsProcessor.Instance.hasSSE_4_1)
                sbBrief.Append(", SSSE4.1");
            if (tsProcessor.Instance.hasSSE_4_2)
                sbBrief.Append(", SSSE4.2");
            if (tsProcessor.Instance.hasSSE_4_a)
                sbBrief.Append(", SSSE4a");
            if (tsProcessor.Instance.hasAVX)
                sbBrief.Append(", AVX");
            if (tsProcessor.Instance.hasAVX2)
                sbBrief.Append(", AVX2");
            availableInstructions1 = sbBrief.ToString();

            // The second list uses the opposite scheme: every entry gets a trailing ", " and the
            // last two characters are trimmed afterwards.
            sbBrief = new StringBuilder();
            if (tsProcessor.Instance.hasAVX2)
                sbBrief.Append("AVX2, ");
            if (tsProcessor.Instance.hasFMA3)
                sbBrief.Append("FMA3, ");
            if (tsProcessor.Instance.hasBMI1)
                sbBrief.Append("BMI1, ");
            if (tsProcessor.Instance.hasBMI2)
                sbBrief.Append("BMI2, ");
            // Example: with AVX2 and BMI1 only, the text is "AVX2, BMI1, " of length 12;
            // Remove(10, 2) leaves "AVX2, BMI1". With no flags the length is 0, nothing is removed
            // and the result is empty.
            int length = sbBrief.Length;
            if (length >= 2)
                sbBrief = sbBrief.Remove(length - 2, 2);
            availableInstructions2 = sbBrief.ToString();
        }
        #endregion

        #region TabPageConfiguration
        /// <summary>
        /// Stores the current selection in the selectedTabPage field so ShowTabPages can restore
        /// it; when no tab is selected the field keeps its earlier value.
        /// </summary>
        void ClearTabPages()
        {
            if (tabSettings.SelectedTab != null)
            {
                selectedTabPage = tabSettings.SelectedTab;
            }
            foreach (TabPage tabPage in tabSettings.TabPages)
            {
                // Each page is hidden before the collection is cleared; ShowTabPages sets Visible
                // back to true only for pages it re-adds.
                tabPage.Visible = false;
            }
            tabSettings.TabPages.Clear();
        }

        /// <summary>
        /// Maps every tab page to whether it should be shown. The flags are read on each call, so
        /// calling ShowTabPages again reflects changed production or license settings. ShowTabPages
        /// adds pages in the order it enumerates this dictionary.
        /// </summary>
        Dictionary<TabPage, bool> GetTabPageConfiguration()
        {
            var D = new Dictionary<TabPage, bool>
            {
                { tabConfiguration1          , true                               },
                { tabConfiguration2          , true                               },
                { tabLicense                 , true                               },
                { tabLRInspection            , GD.Production.RunCoarseInspection   },
                { tabHRInspection            , GD.Production.RunFineInspection     },
                { tabPlacement               , GD.Production.RunCoarseInspection || GD.Production.RunFineInspection     },
                { tabReport                  , tsProductionLicense.LicenseFeatureReportManagement },
                { tabRollMapConfiguration    , tsProductionLicense.LicenseFeatureDynamicRollMap      },
                { tabSnapshotRecording       , tsProductionLicense.LicenseFeatureSnapshotRecording   },
                { tabTraversingCamera1       , GD.Settings.TraversingCameraExpected     },
                { tabTraversingCamera2       , GD.Settings.TraversingCameraExpected     },
                { tabDiagnosis               , true                               },
                { tabFIDebug                 , GD.Production.RunFineInspection    },
                { tabLog                     , false                              },
                { tabDebug                   , true                               },
            };
            return D;
        }

        /// <summary>
        /// Rebuilds the tab strip from scratch, so it can be called repeatedly without duplicating
        /// pages.
        /// </summary>
        void ShowTabPages()
        {
            ClearTabPages();
            var D = GetTabPageConfiguration();
            // This local shadows the field of the same name; the field (this.selectedTabPage) is
            // the page remembered by ClearTabPages, the local is set only if that page is enabled
            // again.
            TabPage selectedTabPage = null;
            foreach (var kvp in D)
            {
                if (kvp.Value)
                {
                    var tp = kvp.Key;
                    tabSettings.TabPages.Add(tp);
                    tp.Visible = true;
                    if (tp == this.selectedTabPage)
                    {
                        selectedTabPage = tp;
                    }
                }
            }
            // If the remembered page was not re-added, selection falls back to the first page;
            // with no enabled pages nothing is selected.
            if (selectedTabPage != null)
            {
                tabSettings.SelectedTab = selectedTabPage;
            }
            else
            {
                if (tabSettings.TabPages.Count > 0)
                {
                    tabSettings.SelectedIndex = 0;
                }
            }
        }
        #endregion

        #region External interfaces

        #region SelectDebugTab
        /// <summary>
        /// Has no effect when the debug page is currently excluded by GetTabPageConfiguration, so
        /// callers need not check the configuration.
        /// </summary>
        public void SelectDebugTab()
        {
            if (tabSettings.TabPages.Contains(tabDebug))
                tabSettings.SelectedTab = tabDebug;
        }
        #endregion

        #region Diagnosing tab
        /// <summary>
        /// True only while the form is visible and the diagnosis flag is set, letting callers skip
        /// refreshing content nobody can see.
        /// </summary>
        public bool DiagnosisUpdateable { get { return Visible && mDiagnosisTabSelected; } }
        #endregion

        #region Fine Inspection time tab
        public bool FITimingUpdateable { get { return Visible && mFIDebugTabSelected; } }
        #endregion

        #region Debug tab
        public bool DebugUpdateable { get { return Visible && mDebugTabSelected; } }
        #endregion

        #region Events

        #region EventCatchLiveAverageImage
        public event SenderHandler EventCatchLiveAverageImage
        {
            // Lock-free subscription: read the current delegate, build the combined one, and store
            // it only if the field still holds the value read; if another thread changed it
            // meanwhile, CompareExchange returns the newer value and the loop retries with it. The
            // other five events below use the same pattern on their own fields.
            add { SenderHandler n, c = catchLiveAverageImageHandler; do { n = c; c = System.Threading.Interlocked.CompareExchange<SenderHandler>(ref catchLiveAverageImageHandler, n + value, n); } while (c != n); }
            remove { SenderHandler n, c = catchLiveAverageImageHandler; do { n = c; c = System.Threading.Interlocked.CompareExchange<SenderHandler>(ref catchLiveAverageImageHandler, n - value, n); } while (c != n); }
        }
        #endregion

        #region EventLiveAverageImage
        public event SenderHandler EventLiveAverageImage
        {
            add { SenderHandler n, c = liveAverageImageHandler; do { n = c; c = System.Threading.Interlocked.CompareExchange<SenderHandler>(ref liveAverageImageHandler, n + value, n); } while (c != n); }
            remove { SenderHandler n, c = liveAverageImageHandler; do { n = c; c = System.Threading.Interlocked.CompareExchange<SenderHandler>(ref liveAverageImageHandler, n - value, n); } while (c != n); }
        }
        #endregion

        #region EventChangeLeftRightMirrorMode
        public event SenderHandler EventChangeLeftRightMirrorMode
        {
            add { SenderHandler n, c = changeLeftRightMirrorModeHandler; do { n = c; c = System.Threading.Interlocked.CompareExchange<SenderHandler>(ref changeLeftRightMirrorModeHandler, n + value, n); } while (c != n); }
            remove { SenderHandler n, c = changeLeftRightMirrorModeHandler; do { n = c; c = System.Threading.Interlocked.CompareExchange<SenderHandler>(ref changeLeftRightMirrorModeHandler, n - value, n); } while (c != n); }
        }
        #endregion

        #region EventChangeUpDownMirrorMode
        public event SenderHandler EventChangeUpDownMirrorMode
        {
            add { SenderHandler n, c = changeUpDownMirrorModeHandler; do { n = c; c = System.Threading.Interlocked.CompareExchange<SenderHandler>(ref changeUpDownMirrorModeHandler, n + value, n); } while (c != n); }
            remove { SenderHandler n, c = changeUpDownMirrorModeHandler; do { n = c; c = System.Threading.Interlocked.CompareExchange<SenderHandler>(ref changeUpDownMirrorModeHandler, n - value, n); } while (c != n); }
        }
        #endregion

        #region EventChangeLiveRotationMode
        public event SenderHandler EventChangeLiveRotationMode
        {
            add { SenderHandler n, c = changeLiveRotationModeHandler; do { n = c; c = System.Threading.Interlocked.CompareExchange<SenderHandler>(ref changeLiveRotationModeHandler, n + value, n); } while (c != n); }
            remove { SenderHandler n, c = changeLiveRotationModeHandler; do { n = c; c = System.Threading.Interlocked.CompareExchange<SenderHandler>(ref changeLiveRotationModeHandler, n - value, n); } while (c != n); }
        }
        #endregion

        #region EventTerminateSystemThreads
        public event SenderHandler EventTerminateSystemThreads
        {
            add { SenderHandler n, c = terminateSystemThreadsHandler; do { n = c; c = System.Threading.Interlocked.CompareExchange<SenderHandler>(ref terminateSystemThreadsHandler, n + value, n); } while (c != n); }
            remove { SenderHandler n, c = terminateSystemThreadsHandler; do { n = c; c = System.Threading.Interlocked.CompareExchange<SenderHandler>(ref terminateSystemThreadsHandler, n - value, n); } while (c != n); }
        }
        #endregion

        #endregion

        #endregion

        #region OnDesktop
        /// <summary>
        /// Reports mOnDesktop, which closing the form, returning to the main window and
        /// ExternalClose all reset to false.
        /// </summary>
        public bool OnDesktop
        {
            get { return mOnDesktop; }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // The flag is cleared after the base class has run its Closed handling.
            mOnDesktop = false;
        }
        #endregion

        #region Button handler

        #region Return to main window
        /// <summary>
        /// Settings are written only when SaveSettingsOnClose is set; the form is hidden rather
        /// than closed, so the same instance can be shown again.
        /// </summary>
        private void butRetMain_Click(object sender, System.EventArgs e)
        {
            if (SaveSettingsOnClose)
                GD.SaveSettings();
            this.Hide();
            mOnDesktop = false;
        }
        #endregion

        #region ExternalClose
        /// <summary>
        /// Same hide-and-reset as the return button, but never saves settings.
        /// </summary>
        public void ExternalClose()
        {
            this.Hide();
            mOnDesktop = false;
        }
        #endregion

        #region Factory defaults Save
        private void butFactoryDefaultsSave_Click(object sender, System.EventArgs e)
        {
            // The entered suffix is passed on to name the archive subdirectory created under
            // pathConfigArchive.
            var pathSuffix = nqTextKeyboard.GetStringFromTextKeyboard(null, "Path Suffix");
            var archiveDateTimePath = nqDirectory.CreateDateTimeSubDir(nqDirectory.pathConfigArchive, pathSuffix, "Settings are not saved.");
            // A null path means the directory was not created, so nothing is saved and no
            // confirmation appears.
            if (archiveDateTimePath != null)
            {
                GD.SaveAllSettings(archiveDateTimePath, true);

                nqMessageBox.Show($"Current settings are now stored in directory\r\n" +
                    $"{archiveDateTimePath}\r\n" +
                    $"and can be reused if system will be missconfigured to instable state.",
                    nqMessageBox.nqMessageBoxButtons.OK);
            }
        }
        #endregion

        #region Factory defaults Use
        /// <summary>
        /// One list drives both the completeness check and the copy in
        /// butFactoryDefaultsLoad_Click, so the two always agree on which files an archive must
        /// contain.
        /// </summary>
        private static string[] ArchivedConfigFileNames()
        {
            return new[]
            {
                nqFile.UserSettingsFileName,
                nqFile.DefinitionLRDefectInspectionFileName,
                nqFile.DefinitionHRDefectInspectionFileName,
                nqFile.DefinitionLRColorInspectionFileName,
                nqFile.DefinitionHRColorInspectionFileName,
                nqFile.DefinitionLRLightInspectionFileName,
                nqFile.DefinitionHRLightInspectionFileName,
                nqFile.DefinitionScanModeInspectionFileName,
            };
        }

        /// <summary>
        /// Offers every top-level archive folder in a modal picker, then after two confirmations
        /// replaces the live configuration files with the chosen archive.
        /// </summary>
        private void butFactoryDefaultsLoad_Click(object sender, EventArgs e)
        {
            var subDirs = Directory.GetDirectories(nqDirectory.pathConfigArchive, "*", SearchOption.TopDirectoryOnly);

            for (int i = 0; i < subDirs.Length; ++i)
            {
                // Keeps only the folder name after the last separator; if no separator is found
                // LastIndexOf returns -1 and Substring(0) keeps the whole string.
                var dirIndex = subDirs[i].LastIndexOf(Path.DirectorySeparatorChar);
                subDirs[i] = subDirs[i].Substring(dirIndex + 1);
            }

            nqForm frm = new nqForm();

            frm.Size = new Size(500, 500);
            ListBox lbx = new ListBox();
            lbx.Font = new Font("Arial black", 20, FontStyle.Bold);
            lbx.Items.AddRange(subDirs);
            // Half the difference between outer and client size: for example a 500-wide form with
            // a 484-wide client area gives fw = 8, placing the list at x = 18 with a width of 464.
            var fw = (frm.Width - frm.ClientSize.Width) / 2;
            var fh = (frm.Height - frm.ClientSize.Height) / 2;
            lbx.Size = new Size(frm.ClientSize.Width - 20, frm.ClientSize.Height - 100);
            lbx.Location = new Point(fw + 10, fh + 10);
            frm.Controls.Add(lbx);
            frm.ShowCancelButton();
            frm.TopMost = true;
            frm.BringToFront();
            // Double-clicking accepts the pick: the result becomes OK and the selected name
            // travels back in Tag.
            lbx.MouseDoubleClick += (_sender_, _e_) =>
            {
                frm.DialogResult = System.Windows.Forms.DialogResult.OK;
                frm.Tag = lbx.SelectedItem;
                frm.Close();
            };
            frm.StartPosition = FormStartPosition.CenterScreen;
            var dr = frm.ShowDialog();
            if (dr != System.Windows.Forms.DialogResult.OK)
                return;

            // If Tag carries no string, the current list selection is used instead; when neither
            // holds a name, the method returns without changing anything.
            var archive = frm.Tag as string;
            if (archive == null)
            {
                archive = lbx.SelectedItem as string;
            }
            if (archive == null)
                return;

            var messageCaption = nqMessageBox.Show($"Are you sure you want to reset current system\r\n" +
                $"settings and replace with settings named as\r\n" +
                $"{archive} ?\r\n",
                nqMessageBox.nqMessageBoxButtons.YesNo);
            if (messageCaption == System.Windows.Forms.DialogResult.Yes)
            {
                var messageConfirm = nqMessageBox.Show($"Now all system processes will be terminated and\r\n" +
                    $"system settings will be restored from directory\r\n" +
                    $"{archive}\r\n" +
                    $"After that you should terminate the programm and restart it again.\r\n" +
                    $"Do you want to continue?",
                    nqMessageBox.nqMessageBoxButtons.YesNo);
                if (messageConfirm == DialogResult.Yes)
                {
                    // Array.Find returns the first expected file missing from the archive, or null
                    // when all exist; the check comes before threads are terminated so an
                    // incomplete archive leaves the running system untouched.
                    string missingFile = Array.Find(ArchivedConfigFileNames(), f => !File.Exists(Path.Combine(nqDirectory.pathConfigArchive, archive, f)));
                    if (missingFile != null)
                    {
                        nqMessageBox.Show($"Archive {archive} does not contain\r\n" +
                            $"{missingFile}\r\n" +
                            $"Settings are not restored.",
                            nqMessageBox.nqMessageBoxButtons.OK);
                        return;
                    }
                    // Subscribers are told to stop system threads before any file is overwritten;
                    // with no subscribers the null-conditional call does nothing.
                    terminateSystemThreadsHandler?.Invoke();

                    #region Replace
                    string archiveDir = Path.Combine(nqDirectory.pathConfigArchive, archive);

                    try
                    {
                        // Existing files are overwritten; if one copy throws, earlier files are
                        // already replaced, which is why the message warns that the configuration
                        // may be incomplete and re-initialization is skipped.
                        foreach (string fileName in ArchivedConfigFileNames())
                            File.Copy(Path.Combine(archiveDir, fileName), Path.Combine(nqDirectory.pathRenlatixConfig, fileName), true);
                    }
                    catch (Exception ex)
                    {
                        nqLog.LogException(ex, "Reset to archived setting: emergency error.");
                        nqMessageBox.Show($"Restoring settings from {archive} failed:\r\n" +
                            $"{ex.Message}\r\n" +
                            $"The configuration may be incomplete. Please restore again and restart the programm.",
                            nqMessageBox.nqMessageBoxButtons.OK);
                        return;
                    }
                    // Reloads the settings from the configuration directory that now holds the
                    // copied archive files.
                    GD.ReInitFromDirectory(nqDirectory.pathRenlatixConfig, false);

                    nqMessageBox.Show($"Now the current system settings are replaced with archived settings\r\n" +
                        $"Please restart the programm.",
                        nqMessageBox.nqMessageBoxButtons.OK);
                    #endregion
                }
            }
        }
        #endregion
        #endregion
    }
}
