namespace TubeBase
{
    /// <summary>
    /// The program version shown in title bars and written to the log.
    /// </summary>
    public static class nqTubeScanVersion
    {
        public static readonly string Version = TubeScanVersionStruct.TubeScanVersion + TubeScanVersionStruct.TubeScanVersionExtension;
    }
}
