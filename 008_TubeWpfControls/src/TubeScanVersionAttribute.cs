using System;

/// <summary>
/// Carries the TubeScan version into the assembly's metadata; it is internal like
/// TubeScanVersionStruct, so each part keeps its own copy.
/// </summary>
[AttributeUsage(AttributeTargets.Assembly)]
sealed class TubeScanVersionAttribute : Attribute
{
    public TubeScanVersionAttribute(string version) { Version = version; }

    public string Version { get; }
}
