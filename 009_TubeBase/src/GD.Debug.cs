namespace TubeBase
{
    public static partial class GD
    {
        /// <summary>
        /// Emergency debug switches: how many defects to generate and image sets to save.
        /// </summary>
        public static partial class Debug
        {
            public static int mEmergencyGenerateDefects, mEmergencySaveImages;
        }
    }
}
