using System;
using System.IO;
using System.Windows.Forms;

namespace TubeBase
{
    /// <summary>
    /// Layout of the live view window that GD.StrobeWindow points to.
    /// </summary>
    public interface IGPUShader
    {
        void LayoutImageComponents(bool isLiveViewEvent);
    }

    /// <summary>
    /// Global data: the user and system settings, the keyed inspection definitions and the
    /// run-time sections. Settings, SystemSettings, Statistic and SystemProvider are objects (they
    /// are bound, replaced and null-checked); the other sections are static classes.
    /// </summary>
    public static partial class GD
    {
        public static nqUserSettings Settings { get; private set; } = new nqUserSettings();
        public static nqSystemSettings SystemSettings { get; private set; } = new nqSystemSettings();
        public static nqStatistic Statistic { get; private set; } = new nqStatistic();
        public static nqSystemProvider SystemProvider { get; private set; } = new nqSystemProvider();

        public static nqSettingsCollection<DefectInspectionSetting> LRDefectSettings { get; private set; } = new nqSettingsCollection<DefectInspectionSetting>();
        public static nqSettingsCollection<ColorInspectionSetting> LRColorSettings { get; private set; } = new nqSettingsCollection<ColorInspectionSetting>();
        public static nqSettingsCollection<LightInspectionSetting> LRLightSettings { get; private set; } = new nqSettingsCollection<LightInspectionSetting>();
        public static nqSettingsCollection<HRDefectInspectionSetting> HRDefectSettings { get; private set; } = new nqSettingsCollection<HRDefectInspectionSetting>();
        public static nqSettingsCollection<ColorInspectionSetting> HRColorSettings { get; private set; } = new nqSettingsCollection<ColorInspectionSetting>();
        public static nqSettingsCollection<LightInspectionSetting> HRLightSettings { get; private set; } = new nqSettingsCollection<LightInspectionSetting>();
        public static nqSettingsCollection<ScanModeInspectionSetting> ScanModeSettings { get; private set; } = new nqSettingsCollection<ScanModeInspectionSetting>();
        public static nqSettingsCollection<SharpenVisualSetting> SharpenVisualSettings { get; private set; } = new nqSettingsCollection<SharpenVisualSetting>();

        /// <summary>
        /// The live view window, set by the window itself.
        /// </summary>
        public static IGPUShader StrobeWindow;

        /// <summary>
        /// Braking distance at the current machine speed, with a linear ramp that needs
        /// DecelTime_s from MaxSpeed_mpmin to stop.
        /// </summary>
        public static long DynStopDistance_Lines
        {
            get
            {
                double v = Statistic.AverageMachineSpeed, a = Settings.MaxSpeed_mpmin / 60.0 / Settings.DecelTime_s;
                return a > 0 ? (long)(v * v / (2 * a) * 1000.0 / Settings.CameraResolution_mm) : 0;
            }
        }

        /// <summary>
        /// Runs method on the thread of owner and returns its result.
        /// </summary>
        public static object MethInvoke(Control owner, Delegate method)
        {
            return owner.InvokeRequired ? owner.Invoke(method) : method.DynamicInvoke();
        }

        /// <summary>
        /// The configuration folder, or with /localxml the program's own folder.
        /// </summary>
        private static string SettingsDirectory => Production.UseLocalXML ? AppDomain.CurrentDomain.BaseDirectory : nqDirectory.pathRenlatixConfig;

        /// <summary>
        /// Reads the settings at start, once the base path is known, from SettingsDirectory.
        /// </summary>
        public static void LoadSettings()
        {
            ReInitFromDirectory(SettingsDirectory, true);
        }

        /// <summary>
        /// Saves the user and system settings into the folder they were read from.
        /// </summary>
        public static void SaveSettings()
        {
            nqSettingsFile.Save(Settings, "UserSettings", Path.Combine(SettingsDirectory, nqFile.UserSettingsFileName));
            nqSettingsFile.Save(SystemSettings, "SystemSettings", Path.Combine(SettingsDirectory, nqFile.SystemSettingsFileName));
        }

        /// <summary>
        /// Writes the user settings and the inspection definition files into directory, and the
        /// system settings file too when withSystemSettings is set.
        /// </summary>
        public static void SaveAllSettings(string directory, bool withSystemSettings)
        {
            Directory.CreateDirectory(directory);
            nqSettingsFile.Save(Settings, "UserSettings", Path.Combine(directory, nqFile.UserSettingsFileName));
            if (withSystemSettings)
                nqSettingsFile.Save(SystemSettings, "SystemSettings", Path.Combine(directory, nqFile.SystemSettingsFileName));
            nqSettingsFile.Save(LRDefectSettings, "LRDefectSettings", Path.Combine(directory, nqFile.DefinitionLRDefectInspectionFileName));
            nqSettingsFile.Save(LRColorSettings, "LRColorSettings", Path.Combine(directory, nqFile.DefinitionLRColorInspectionFileName));
            nqSettingsFile.Save(LRLightSettings, "LRLightSettings", Path.Combine(directory, nqFile.DefinitionLRLightInspectionFileName));
            nqSettingsFile.Save(HRDefectSettings, "HRDefectSettings", Path.Combine(directory, nqFile.DefinitionHRDefectInspectionFileName));
            nqSettingsFile.Save(HRColorSettings, "HRColorSettings", Path.Combine(directory, nqFile.DefinitionHRColorInspectionFileName));
            nqSettingsFile.Save(HRLightSettings, "HRLightSettings", Path.Combine(directory, nqFile.DefinitionHRLightInspectionFileName));
            nqSettingsFile.Save(ScanModeSettings, "ScanModeSettings", Path.Combine(directory, nqFile.DefinitionScanModeInspectionFileName));
        }

        /// <summary>
        /// Replaces the user settings and the inspection definitions by the files in directory,
        /// and the system settings too when standardGD is set (the configuration folder holds
        /// them, job and simulation folders need not). A missing file gives the defaults.
        /// </summary>
        public static void ReInitFromDirectory(string directory, bool standardGD)
        {
            Settings = nqSettingsFile.Load<nqUserSettings>(Path.Combine(directory, nqFile.UserSettingsFileName));
            if (standardGD)
                SystemSettings = nqSettingsFile.Load<nqSystemSettings>(Path.Combine(directory, nqFile.SystemSettingsFileName));
            LRDefectSettings = nqSettingsFile.Load<nqSettingsCollection<DefectInspectionSetting>>(Path.Combine(directory, nqFile.DefinitionLRDefectInspectionFileName));
            LRColorSettings = nqSettingsFile.Load<nqSettingsCollection<ColorInspectionSetting>>(Path.Combine(directory, nqFile.DefinitionLRColorInspectionFileName));
            LRLightSettings = nqSettingsFile.Load<nqSettingsCollection<LightInspectionSetting>>(Path.Combine(directory, nqFile.DefinitionLRLightInspectionFileName));
            HRDefectSettings = nqSettingsFile.Load<nqSettingsCollection<HRDefectInspectionSetting>>(Path.Combine(directory, nqFile.DefinitionHRDefectInspectionFileName));
            HRColorSettings = nqSettingsFile.Load<nqSettingsCollection<ColorInspectionSetting>>(Path.Combine(directory, nqFile.DefinitionHRColorInspectionFileName));
            HRLightSettings = nqSettingsFile.Load<nqSettingsCollection<LightInspectionSetting>>(Path.Combine(directory, nqFile.DefinitionHRLightInspectionFileName));
            ScanModeSettings = nqSettingsFile.Load<nqSettingsCollection<ScanModeInspectionSetting>>(Path.Combine(directory, nqFile.DefinitionScanModeInspectionFileName));
            Production.UpdateFromSettings();
        }
    }
}
