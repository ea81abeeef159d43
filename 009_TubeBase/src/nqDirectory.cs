using System;
using System.IO;
using Microsoft.Win32;

namespace TubeBase
{
    /// <summary>
    /// The program's folders, all below the base path. The base path is set with /path, or read
    /// from the registry with /ReadBasePathFromRegistry; by default it is C:\ on Windows and
    /// ~/TubeScan elsewhere. The folders follow a change of the base path and are created when asked for.
    /// </summary>
    public static class nqDirectory
    {
        public const string RegistryKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\RENLATIX\TubeScan";
        public static string nqBasePath_initial = Environment.OSVersion.Platform == PlatformID.Win32NT ? @"C:\" : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "TubeScan") + Path.DirectorySeparatorChar;
        public static bool ReadBasePathFromRegistry;

        private static string BasePath => ReadBasePathFromRegistry ? Registry.GetValue(RegistryKey, "BasePath", null) as string ?? nqBasePath_initial : nqBasePath_initial;

        public static string pathProg => Existing(Path.Combine(BasePath, "Program"));
        public static string pathRenlatixConfig => Existing(Path.Combine(BasePath, "RENLATIXConfig"));
        public static string pathNycamConfig => Existing(Path.Combine(BasePath, "NycamConfig"));
        public static string pathConfigArchive => Existing(Path.Combine(BasePath, "RENLATIXData", "ConfigArchive"));
        public static string pathJobs => Existing(Path.Combine(BasePath, "RENLATIXData", "Jobs"));
        public static string pathLog => Existing(Path.Combine(BasePath, "RENLATIXData", "Log"));
        public static string pathDebug => Existing(Path.Combine(BasePath, "RENLATIXData", "Debug"));
        public static string pathReports => Existing(Path.Combine(BasePath, "RENLATIXData", "Reports"));
        public static string pathSnapshot => Existing(Path.Combine(BasePath, "RENLATIXData", "Snapshots"));
        public static string pathInputSim => Existing(Path.Combine(BasePath, "RENLATIXData", "Simulation", "Input"));
        public static string pathOutputSim => Existing(Path.Combine(BasePath, "RENLATIXData", "Simulation", "Output"));

        /// <summary>
        /// The folder, created if it does not exist yet, so that a fresh base path works.
        /// </summary>
        private static string Existing(string path)
        {
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Creates parentDir/yyyy-MM-dd_HH-mm-ss[_suffix] and returns its path; on failure logs
        /// and shows errorMessage and returns null.
        /// </summary>
        public static string CreateDateTimeSubDir(string parentDir, string suffix, string errorMessage)
        {
            string path = Path.Combine(parentDir, DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + (string.IsNullOrWhiteSpace(suffix) ? "" : "_" + suffix));
            try
            {
                return Directory.CreateDirectory(path).FullName;
            }
            catch (Exception ex)
            {
                nqLog.LogException(ex, errorMessage);
                nqMessageBox.Show("Directory\r\n" + path + "\r\ncannot be created.\r\n" + errorMessage);
                return null;
            }
        }
    }
}
