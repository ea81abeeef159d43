/*
 * Tests the global GD settings, paths and helpers: saving and reloading settings, saving a job's
 * reference image and reading it back, the activity log, where settings are loaded from and saved
 * to, the run flags, label counting over enabled lanes, the repeat length in lines, and snapshot
 * recording across rolls. Most tests first point the static base path at a new temp folder so
 * their files stay apart. All of them change GD's static state.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using TubeBase;
using Xunit;

namespace TubeScan.Tests
{
    public class TubeBaseTests
    {
        /// <summary>
        /// Points the static base path at a unique temp folder and returns that path; the folder
        /// itself is not created here.
        /// </summary>
        private static string NewBasePath()
        {
            string path = Path.Combine(Path.GetTempPath(), "TubeBaseTests_" + Guid.NewGuid().ToString("N"));
            nqDirectory.nqBasePath_initial = path;
            return path;
        }

        [Fact]
        public void ChangedSettingsSurviveSaveAllSettingsAndReInitFromDirectory()
        {
            string dir = Path.Combine(NewBasePath(), "Archive");
            GD.ReInitFromDirectory(dir, true);
            GD.Settings.NumberOfLanes = 7;
            GD.Settings.DefectInspectionSetting.GridX = 33;
            GD.Settings.Lanes[2].left_pos = 120;
            GD.Settings.ExclusionRegions = new System.Collections.Generic.List<nqShape> { new nqShapePolygon { ShapeType = nqShapeType.Polygon, PolygonPoints = { new System.Drawing.Point(1, 2) } } };
            GD.SystemSettings.CompanyName = "Acme";
            GD.LRDefectSettings.Add(new DefectInspectionSetting { Key = "fine", GridX = 8 });
            GD.SaveAllSettings(dir, true);

            // Reinitialising from a folder that does not exist gives defaults such as one lane,
            // which shows that the values checked later come from the saved files.
            GD.ReInitFromDirectory(Path.Combine(dir, "missing"), true);
            Assert.Equal(1, GD.Settings.NumberOfLanes);
            GD.ReInitFromDirectory(dir, true);

            Assert.Equal(7, GD.Settings.NumberOfLanes);
            Assert.Equal(33, GD.Settings.DefectInspectionSetting.GridX);
            Assert.Equal(120, GD.Settings.Lanes[2].left_pos);
            Assert.Equal(new System.Drawing.Point(1, 2), ((nqShapePolygon)GD.Settings.ExclusionRegions.Single()).PolygonPoints.Single());
            Assert.Equal("Acme", GD.SystemSettings.CompanyName);
            // The setting saved under the key "fine" is found as "FINE", so the lookup ignores
            // case.
            Assert.Equal(8, GD.LRDefectSettings["FINE"].GridX);
            Assert.NotNull(System.Xml.Linq.XDocument.Load(Path.Combine(dir, nqFile.UserSettingsFileName)).Root.Element("TypeCache"));
        }

        [Fact]
        public void SavedJobGivesBackItsReferenceImageAsLoadJobReadsIt()
        {
            NewBasePath();
            GD.Production.CurrentlyLoadedJobName = "Job";
            GD.Production.CameraRepeatHeightCorrected_lines = 2;
            int extra = GD.Production.NumberOfInvisibleExtraLinesBeforeAndAfterRepeat;
            // Twelve distinct opaque colours, 6 pixels wide and 2 rows high, so any misplaced
            // pixel changes the comparison.
            int[] pixels = Enumerable.Range(0, 6 * 2).Select(i => unchecked((int)0xFF000000) | i * 0x050301).ToArray();
            var ring = new Native.StripedBitmapRingBuffer(6, 8);
            // The 12 values are copied as one block starting at row 3, filling rows 3 and 4, which
            // are the rows the snapshot below takes.
            Marshal.Copy(pixels, 0, ring.RowPtr(3), pixels.Length);
            // A snapshot one repeat high, taken as reference as TubeScanMain does.
            GD.Memory.mReference = new Native.ExclusiveNativeBuffer();
            // The reference holds 4 copies of the two-row snapshot, which the 4 copies in the
            // expected data and the division by 4 below rely on.
            nqUtilities.CopyBufferNTimesLength(ring.CreateCircularSnapShot(3, 2), GD.Memory.mReference, 4, 0, extra, 6);
            nqUtilities.SaveJob();

            GD.Memory.mReference = new Native.ExclusiveNativeBuffer();
            using (var bmp = new System.Drawing.Bitmap(Path.Combine(nqDirectory.pathJobs, "Job", nqFile.ReferenceFileName)))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Bmp, bmp.RawFormat);
                GD.Memory.mReference.FromBitmap(bmp, -extra);     // as TubeScanMain.LoadJob
                // The saved bitmap also holds the extra lines above and below, so its height minus
                // 2 × extra, divided by the 4 copies, gives back 2 rows.
                GD.Memory.mReference.RowsInUse = (bmp.Height - 2 * extra) / 4;
            }
            int[] loaded = new int[4 * pixels.Length];
            Marshal.Copy(GD.Memory.mReference.MemoryPtr, loaded, 0, loaded.Length);
            Assert.Equal(Enumerable.Repeat(pixels, 4).SelectMany(p => p), loaded);
            Assert.Equal(2, GD.Memory.mReference.RowsInUse);
        }

        [Fact]
        public void LogFileReceivesEachLevelAndExceptionWithStack()
        {
            NewBasePath();
            // With trace logging off, LogTraceInfo writes nothing to the log.
            nqLog.LogTraceInfos = false;
            nqLog.LogInfo("info {0}", 1);
            nqLog.LogWarning("warning");
            nqLog.LogError("error");
            nqLog.LogTraceInfo("hidden trace");
            try { throw new InvalidOperationException("boom"); }
            catch (Exception ex) { nqLog.LogException(ex, "context"); }

            string log = File.ReadAllText(Path.Combine(nqDirectory.pathLog, nqFile.ActivityLogFileName));
            Assert.Contains("INFO info 1", log);
            Assert.Contains("WARNING warning", log);
            Assert.Contains("ERROR error", log);
            Assert.DoesNotContain("hidden trace", log);
            Assert.Contains("System.InvalidOperationException: boom", log);
            // The test method's name in the log shows that the stack trace was written with the
            // exception.
            Assert.Contains(nameof(LogFileReceivesEachLevelAndExceptionWithStack), log);
        }

        [Fact]
        public void StartReadsInstalledSettingsBelowBasePathAndSaveWritesUserAndMachineSettings()
        {
            NewBasePath();
            GD.ReInitFromDirectory(nqDirectory.pathRenlatixConfig, true);
            GD.Settings.NumberOfLanes = 5;
            GD.Settings.UseDynamicRollMap = true;
            // The settings are saved into the config folder below the base path, then GD is reset
            // to defaults from a missing folder, so LoadSettings must read them back from the
            // config folder.
            GD.SaveAllSettings(nqDirectory.pathRenlatixConfig, false);
            GD.ReInitFromDirectory(Path.Combine(nqDirectory.pathRenlatixConfig, "none"), true);

            GD.LoadSettings();
            Assert.Equal(5, GD.Settings.NumberOfLanes);
            Assert.True(GD.Settings.UseDynamicRollMap);

            GD.SystemSettings.MachineNumber = "M7";
            GD.SaveSettings();
            GD.LoadSettings();
            Assert.Equal("M7", GD.SystemSettings.MachineNumber);
            Assert.Equal(5, GD.Settings.NumberOfLanes);

            // With /localxml the save lands in the program's folder, which the settings came from.
            GD.Production.UseLocalXML = true;
            try
            {
                GD.Settings.NumberOfLanes = 2;
                GD.SaveSettings();
                GD.LoadSettings();
                Assert.Equal(2, GD.Settings.NumberOfLanes);
            }
            finally
            {
                GD.Production.UseLocalXML = false;
                // The finally block restores the flag and deletes the settings files written next
                // to the program, so the last load again reads the config-folder value of 5.
                File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, nqFile.UserSettingsFileName));
                File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, nqFile.SystemSettingsFileName));
            }
            GD.LoadSettings();
            Assert.Equal(5, GD.Settings.NumberOfLanes);
        }

        [Fact]
        public void RunFlagsStayOffWithTheRefusedLicenceWhateverTheSettingsSay()
        {
            GD.Production.RunCoarseInspection = GD.Production.RunFineInspection = GD.Production.RunDynamicRollMap = GD.Production.RunSnapshotRecording = true;
            GD.Settings.UseCoarseInspection = true;
            GD.Settings.UseFineInspection = true;
            GD.Settings.UseDynamicRollMap = true;
            GD.SystemSettings.SnapshotRecordingConfiguration.SnapshotRecordingActivated = true;
            // Each run flag reads false after being set, even with every matching setting enabled.
            Assert.False(GD.Production.RunCoarseInspection || GD.Production.RunFineInspection || GD.Production.RunDynamicRollMap || GD.Production.RunSnapshotRecording);
        }

        [Fact]
        public void RollHistoryCountsLabelsOfTheEnabledLanes()
        {
            GD.ReInitFromDirectory(Path.Combine(NewBasePath(), "none"), true);
            GD.Settings.Lanes[3].enabled = true;
            var history = new TubePDFHistory.PdfRollDefectHistory(100, 32);
            history.IncrementRepeatAndLabelCounters(GD.Settings.ImagesPerLane, GD.Production.ActiveLanes, false);
            // Two labels with one on lane 3 means the defaults give one image per lane and one
            // other enabled lane.
            Assert.Equal(2, history.LabelCounterTotal);
            Assert.Equal(1, history.GetLabelCounterOfLane(3));
        }

        [Fact]
        public void ChangedRepeatLengthGivesTheNewLineCount()
        {
            GD.Settings.CameraResolution_mm = 0.25;
            GD.Settings.PhysicalRepeatHeight_mm = 100;
            // 100 mm at 0.25 mm per line gives 400 lines.
            Assert.Equal(400, GD.Production.CameraRepeatHeightCorrected_lines);
        }

        [Fact]
        public void SnapshotsOfTwoRollsAreAllKeptInTheSnapshotFolderOfTheRunningBase()
        {
            string dir = Path.Combine(NewBasePath(), "Archive");
            GD.ReInitFromDirectory(dir, true);
            GD.SaveAllSettings(dir, true);
            // Settings still come from the Archive under the first base path, but the base path
            // now points elsewhere, so the snapshots must land under the new one.
            NewBasePath();
            GD.ReInitFromDirectory(dir, true);
            var repeat = new Native.StripedBitmapRingBuffer(4, 4).CreateCircularSnapShot(0, 4);
            var settings = GD.SystemSettings.SnapshotRecordingConfiguration;
            using (var recording = new nqSnapshotRecordingClass(new Native.ExclusiveNativeBuffer(4, 4, 4), true, "Job", 0, 1, settings.SnapshotDestination, (ImageFileFormat)settings.SnapshotImageFileFormat))
                for (GD.Production.RollCounter = 0; GD.Production.RollCounter < 2; GD.Production.RollCounter++)
                {
                    recording.AcceptSnaphsot(0, repeat, 1);
                    // Waits up to 5 seconds until the recorder accepts again, so each roll's
                    // snapshot is written before the counter moves on.
                    Assert.True(SpinWait.SpinUntil(() => recording.CanAcceptSnapshot(0), 5000));
                }
            // Two files, one for each roll counter value.
            Assert.Equal(2, Directory.GetFiles(nqDirectory.pathSnapshot).Length);
        }
    }
}
