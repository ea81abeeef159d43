/// <summary>
/// Holds the TubeScan version string and its extension text as compile-time constants.
/// </summary>
internal struct TubeScanVersionStruct
{    
    internal const string TubeScanVersion = "4.5.9.6";
    internal const string TubeScanVersionExtension = "{$I tubeappextension.inc}";
}
