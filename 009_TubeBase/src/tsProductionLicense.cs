using TubeScanProtection;

namespace TubeBase
{
    /// <summary>
    /// The licence features as the program reads them, from TubeScanProtection's feature
    /// protection: a feature is enabled unless it is view-only.
    /// </summary>
    public static class tsProductionLicense
    {
        public static bool IsLicenseFeatureEnabled(int feature)
        {
            return tsLicense.FeatureProtection[feature] != (int)tsFeaturePermission.VIEW_ONLY;
        }

        public static int LicenseFeatureDaysAvailable(int feature)
        {
            return feature == 1 ? tsLicense.FeatureProtection.DaysAvailable0001
                 : feature == 2 ? tsLicense.FeatureProtection.DaysAvailable0002
                 : feature == 3 ? tsLicense.FeatureProtection.DaysAvailable0003 : 0;
        }

        public static bool LicenseFeatureWebMonitoring { get { return IsLicenseFeatureEnabled(0); } }
        public static bool LicenseFeatureCoarseInspection { get { return IsLicenseFeatureEnabled(1); } }
        public static bool LicenseFeatureFineInspectionAndMaskEditor { get { return IsLicenseFeatureEnabled(2); } }
        public static bool LicenseFeaturePlacementQueueAndDefectQueueWindow { get { return IsLicenseFeatureEnabled(3); } }
        public static bool LicenseFeatureJobManagement { get { return IsLicenseFeatureEnabled(4); } }
        public static bool LicenseFeatureReportManagement { get { return IsLicenseFeatureEnabled(5); } }
        public static bool LicenseFeatureDynamicRollMap { get { return IsLicenseFeatureEnabled(6); } }
        public static bool LicenseFeatureSnapshotRecording { get { return IsLicenseFeatureEnabled(7); } }
        public static bool LicenseFeatureSpeedStrobe { get { return IsLicenseFeatureEnabled(8); } }

        /// <summary>
        /// The licence holder's data; empty while no licence is installed.
        /// </summary>
        public static string LicenseCustomer { get { return ""; } }
        public static string LicenseSystemSN { get { return ""; } }
        public static string LicenseProject { get { return ""; } }
    }

    public partial class tsProductionData
    {
        /// <summary>
        /// Set by a licence file without USB key; none is read, so it stays false.
        /// </summary>
        public static readonly bool LicenseOverrideEnable = false;
    }
}
