/// <summary>
/// Holds the program's version number and version suffix as compile-time string constants.
/// </summary>
internal struct TubeScanVersionStruct {
    internal const string TubeScanVersion = "4.5.9.6";
    internal const string TubeScanVersionExtension = "";
}
