using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TubeBase;
using Xunit;

namespace TubeScan.Tests
{
    public class TubeBaseTests
    {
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

            GD.ReInitFromDirectory(Path.Combine(dir, "missing"), true);
            Assert.Equal(1, GD.Settings.NumberOfLanes);
            GD.ReInitFromDirectory(dir, true);

            Assert.Equal(7, GD.Settings.NumberOfLanes);
            Assert.Equal(33, GD.Settings.DefectInspectionSetting.GridX);
            Assert.Equal(120, GD.Settings.Lanes[2].left_pos);
            Assert.Equal(new System.Drawing.Point(1, 2), ((nqShapePolygon)GD.Settings.ExclusionRegions.Single()).PolygonPoints.Single());
            Assert.Equal("Acme", GD.SystemSettings.CompanyName);
            Assert.Equal(8, GD.LRDefectSettings["FINE"].GridX);
            Assert.NotNull(System.Xml.Linq.XDocument.Load(Path.Combine(dir, nqFile.UserSettingsFileName)).Root.Element("TypeCache"));
        }

        [Fact]
        public void LogFileReceivesEachLevelAndExceptionWithStack()
        {
            NewBasePath();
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
            Assert.Contains(nameof(LogFileReceivesEachLevelAndExceptionWithStack), log);
        }

        [Fact]
        public void SetThreadLanguageSwitchesUICulture()
        {
            var thread = new Thread(() => { });
            thread.SetThreadLanguage(nqLanguage.German);
            Assert.Equal("de-DE", thread.CurrentUICulture.Name);
        }

        [Fact]
        public void MessageBoxAnswerComesBackAsDialogResult()
        {
            DialogResult result = DialogResult.None;
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    Button yes = Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.Cast<Control>()).SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes);
                    if (yes != null) { timer.Stop(); yes.PerformClick(); }
                };
                timer.Start();
                result = nqMessageBox.Show("Continue?", nqMessageBox.nqMessageBoxButtons.YesNo);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(30000));
            Assert.Equal(DialogResult.Yes, result);
        }
    }
}
