/*
 * Holds bare file names, name prefixes and name patterns, which callers join with the nqDirectory
 * folders. nqLog appends to ActivityLogFileName in nqDirectory.pathLog, nqEye builds the camera
 * parameter and white balance names from the two prefixes, and SaveJob writes the reference image
 * under ReferenceFileName in the job folder.
 */
namespace TubeBase
{
    /// <summary>
    /// File names and name patterns, combined with the nqDirectory folders.
    /// </summary>
    public static class nqFile
    {
        public const string UserSettingsFileName = "UserSettings.xml";
        public const string SystemSettingsFileName = "SystemSettings.xml";
        public const string DefinitionLRDefectInspectionFileName = "DefinitionLRDefectInspection.xml";
        public const string DefinitionLRColorInspectionFileName = "DefinitionLRColorInspection.xml";
        public const string DefinitionLRLightInspectionFileName = "DefinitionLRLightInspection.xml";
        public const string DefinitionHRDefectInspectionFileName = "DefinitionHRDefectInspection.xml";
        public const string DefinitionHRColorInspectionFileName = "DefinitionHRColorInspection.xml";
        public const string DefinitionHRLightInspectionFileName = "DefinitionHRLightInspection.xml";
        public const string DefinitionScanModeInspectionFileName = "DefinitionScanModeInspection.xml";
        public const string TubeCalibrationIniFileName = "TubeCalibration.ini";
        public const string CompanyLogoFileName = "CompanyLogo.png";
        /// <summary>
        /// nqEye.LoadIniFile adds the serial number and ".ini" to this prefix and looks for the
        /// result in nqDirectory.pathRenlatixConfig.
        /// </summary>
        public const string DefaultCameraIniFilenamePrefix = "camera";
        /// <summary>
        /// nqEye.GetWhiteBalanceFilename forms prefix, serial, "_", strobe mode index and ".bmp";
        /// strobe mode 2 gives "whitebalance&lt;serial&gt;_2.bmp".
        /// </summary>
        public const string DefaultWhiteBalanceFilenamePrefix = "whitebalance";
        public const string SystemShutdownCookie = "SystemShutdown.cookie";
        /// <summary>
        /// This is a static field, not a const, so it can be changed at run time; nqLog reads it on
        /// every write, so a new name applies from the next entry on.
        /// </summary>
        public static string ActivityLogFileName = "ActivityLog.txt";
        public const string DebugLogFileName = "DebugLog.txt";
        public const string ReferenceFileName = "Reference.bmp";
        public const string ReferenceImageSequenceFileName = "ReferenceImageSequence.bmp";
        public const string InspectionZonesFileName = "InspectionZones.bmp";
        public const string MinRedFileName = "MinRed.bmp", MinGreenFileName = "MinGreen.bmp", MinBlueFileName = "MinBlue.bmp";
        public const string MaxRedFileName = "MaxRed.bmp", MaxGreenFileName = "MaxGreen.bmp", MaxBlueFileName = "MaxBlue.bmp";
        /// <summary>
        /// string.Format fills {0}. The input and output patterns have the same text, so a stream
        /// written with one value is found again when read with that value.
        /// </summary>
        public const string InputSimulationStreamFileNamePattern = "Simulation {0}.bin";
        public const string OutputSimulationStreamFileNamePattern = "Simulation {0}.bin";
        public const string EvolutionToolAssemblyFilePath = "EvolutionTool.dll";
    }
}
