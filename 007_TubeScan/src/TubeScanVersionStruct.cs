    /// <summary>
    /// Holds the program's four-part version string and an extension string as compile-time
    /// constants.
    /// </summary>
    struct TubeScanVersionStruct {
        internal const string TubeScanVersion = "4.5.9.6";
        internal const string TubeScanVersionExtension = "";
    }
