// Stand-in for the TubeScanProtection licence module (not available here). It always refuses:
// no licence is ever installed, every feature is view-only, and nothing can change that.
namespace TubeScanProtection
{
    public enum LicenseInstallationCode { InternalError, NoLicenseInstalled, MainLicenseInstalled, BackupLicenseInstalled }

    public enum tsFeaturePermission { VIEW_ONLY = 0, NO_EXPIRY = 1, TIME_RESTRICTED = 2 }

    public sealed class tsFeatureProtection
    {
        public int this[int feature] { get { return (int)tsFeaturePermission.VIEW_ONLY; } }
        public int DaysAvailable0001 { get { return 0; } }
        public int DaysAvailable0002 { get { return 0; } }
        public int DaysAvailable0003 { get { return 0; } }
    }

    public static class tsLicense
    {
        public static readonly tsFeatureProtection FeatureProtection = new tsFeatureProtection();

        public static LicenseInstallationCode InstallInterface(string[] cameraSerialNumbers)
        {
            return LicenseInstallationCode.NoLicenseInstalled;
        }
    }
}
