/*
 * Runs the real installer end to end against a throwaway folder tree in the temp directory. The
 * installer's build output is copied into Source, with this test assembly and xunit placed beside
 * it. An old installation is built under Base: a program folder with a subfolder, a licence file
 * and an edited user settings file. Runner then drives the installer form inside a separate
 * AppDomain whose base is Source. The test checks that old files end up in the archive folder next
 * to the log, the licence stays, new binaries arrive, and settings for the ticked system are
 * written.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using TubeBase;
using TubeInstaller;
using Xunit;

namespace TubeScan.Tests
{
    public class TubeInstallerTests
    {
        /// <summary>
        /// Runs the installer in its own application domain whose base is the installation source,
        /// so that the installer finds its files where it looks for them.
        /// </summary>
        public class Runner : MarshalByRefObject
        {
            /// <summary>
            /// Sets the static base path first, so it is already in place when the form is created
            /// and shown. The call then ticks the system box, answers any No dialog and starts the
            /// installation. It returns the form's log file path.
            /// </summary>
            public string Install(string basePath, string systemCheckBox)
            {
                nqDirectory.nqBasePath_initial = basePath;
                var form = new TubeInstallerMain();
                form.Show();
                // Ticks the system's checkbox by its private field name, for example
                // "nqCheckBox_430mm_HighResolution" from the test.
                Field<CheckBox>(form, systemCheckBox).Checked = true;
                // This WinForms timer ticks only while a message loop runs on this thread, so it
                // can fire during the blocking start click below when a dialog is open.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // Looks through every open form except the installer, at its top-level
                    // controls and their direct children only, for the first button whose
                    // DialogResult is No.
                    Button no = Application.OpenForms.Cast<Form>().Where(f => f != form).SelectMany(f => f.Controls.Cast<Control>()).SelectMany(c => c.Controls.Cast<Control>().Prepend(c)).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.No);
                    // Stops before clicking, so one dialog is answered at most.
                    if (no != null) { timer.Stop(); no.PerformClick(); }
                };
                timer.Start();
                // Runs the installation synchronously; it returns only after any dialog it opens
                // has been answered.
                Field<Button>(form, "button_StartInstallation").PerformClick();
                // The log path is read from the form after installation; the test treats its
                // folder as the archive.
                string log = Field<string>(form, "logFilePath");
                form.Close();
                return log;
            }

            /// <summary>
            /// Reads a private instance field by reflection; a wrong name makes GetField return
            /// null and the call throw, and a wrong T throws on the cast.
            /// </summary>
            private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Mirrors every file under from into the same relative path under to.
        /// Substring(from.Length + 1) assumes from has no trailing separator: from "C:\a" and file
        /// "C:\a\x\y.dll" give "x\y.dll". File.Copy does not overwrite, so a file that already
        /// exists throws.
        /// </summary>
        private static void CopyDirectory(string from, string to)
        {
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(to, file.Substring(from.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
        }

        [Fact]
        public void InstallArchivesTheOldProgramAndCarriesPreservedSettingsIntoTheChosenSystem()
        {
            // A new GUID per run keeps runs from sharing or reusing folders.
            string root = Path.Combine(Path.GetTempPath(), "install-" + Guid.NewGuid().ToString("N"));
            string bin = Path.GetDirectoryName(typeof(TubeInstallerMain).Assembly.Location);
            string repo = bin;
            // Walks up from the test's output folder until a parent holding 004_TubeInstaller is
            // found.
            while (!Directory.Exists(Path.Combine(repo, "004_TubeInstaller")))
                repo = Path.GetDirectoryName(repo);
            // The installer's build output is the installation source; this test's assembly joins it to run there.
            string built = Path.GetDirectoryName(bin.Substring(bin.LastIndexOf(Path.DirectorySeparatorChar + "bin" + Path.DirectorySeparatorChar)));
            // With bin "...\bin\Debug\net48", built is "\bin\Debug", so
            // "004_TubeInstaller\bin\Debug" is copied and source (next line) becomes Source\net48.
            // The installer output therefore has to end in the same folder name as the test's.
            CopyDirectory(repo + Path.DirectorySeparatorChar + "004_TubeInstaller" + built, Path.Combine(root, "Source"));
            string source = Path.Combine(root, "Source", Path.GetFileName(bin));
            // The AppDomain must load Runner from the test assembly, which references xunit, so
            // both are copied into the source folder.
            foreach (string file in new[] { typeof(Runner).Assembly.Location, typeof(FactAttribute).Assembly.Location })
                File.Copy(file, Path.Combine(source, Path.GetFileName(file)));

            // The old installation: a program with a licence file, and a configuration whose user
            // settings hold a changed value that is to be preserved.
            string basePath = Path.Combine(root, "Base") + Path.DirectorySeparatorChar;
            string program = Path.Combine(basePath, "Program", "TubeScan");
            string config = Path.Combine(basePath, "RENLATIXConfig");
            Directory.CreateDirectory(Path.Combine(program, "old"));
            File.WriteAllText(Path.Combine(program, "old", "Old.dll"), "old");
            File.WriteAllText(Path.Combine(program, "TubeScan.lic"), "licence");
            Directory.CreateDirectory(config);
            // The old settings start from the 330 Low Resolution file shipped in Source. Two
            // values are then changed and StripeOffsets is dropped, so the checks below can tell
            // what was kept and what was rewritten.
            XDocument old = XDocument.Load(Path.Combine(root, "Source", "RENLATIXConfig Folders", "RENLATIXConfig 330 Low Resolution", nqFile.UserSettingsFileName));
            old.Root.Element("CameraToDefect_mm").SetAttributeValue("value", "1234");
            old.Root.Element("MaxSpeed_mpmin").SetAttributeValue("value", "77");
            old.Root.Element("StripeOffsets").Remove();
            old.Save(Path.Combine(config, nqFile.UserSettingsFileName));

            // ApplicationBase set to source makes assembly loading in the new domain resolve from
            // the installation source.
            AppDomain domain = AppDomain.CreateDomain("installer", null, new AppDomainSetup { ApplicationBase = source });
            string log;
            try
            {
                // Runner derives from MarshalByRefObject, so this returns a proxy and Install
                // executes inside the installer domain.
                var runner = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
                log = runner.Install(basePath, "nqCheckBox_430mm_HighResolution");
            }
            finally
            {
                // Unloaded even when Install throws, so the domain's loaded assemblies are
                // released before the next test.
                AppDomain.Unload(domain);
            }

            string archive = Path.GetDirectoryName(log);
            Assert.Contains("Moving", File.ReadAllText(log));
            Assert.True(File.Exists(Path.Combine(archive, "TubeScan", "old", "Old.dll")));
            // The old subfolder must be gone from the program folder, so it was moved and not
            // copied.
            Assert.False(Directory.Exists(Path.Combine(program, "old")));
            Assert.True(File.Exists(Path.Combine(program, "TubeScan.lic")));
            Assert.True(File.Exists(Path.Combine(program, "TubeScan.exe")));
            Assert.True(File.Exists(Path.Combine(program, "TubeAlgorithms.dll")));
            // The installer itself is not deployed into the program folder.
            Assert.False(File.Exists(Path.Combine(program, "TubeInstaller.exe")));
            Assert.True(File.Exists(Path.Combine(archive, "RENLATIXConfig", nqFile.UserSettingsFileName)));

            XElement installed = XDocument.Load(Path.Combine(config, nqFile.UserSettingsFileName)).Root;
            // CameraToDefect_mm keeps the user's 1234. The next lines expect MaxSpeed_mpmin at 300
            // instead of the edited 77, CameraResolution_mm at 0.21, and the removed StripeOffsets
            // back. So only some changed values survive into the chosen system.
            Assert.Equal("1234", (string)installed.Element("CameraToDefect_mm").Attribute("value"));
            Assert.Equal("300", (string)installed.Element("MaxSpeed_mpmin").Attribute("value"));
            Assert.Equal("0.21", (string)installed.Element("CameraResolution_mm").Attribute("value"));
            Assert.NotNull(installed.Element("StripeOffsets"));
            Assert.True(File.Exists(Path.Combine(config, nqFile.SystemSettingsFileName)));
        }
    }
}
