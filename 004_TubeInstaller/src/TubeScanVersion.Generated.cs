// THIS FILE IS GENERATED. ANY MODIFICATION WILL BE LOST!

struct TubeScanVersionStruct
{
    /// <summary>
    /// Because this is a const, the value is compiled into every use in this assembly.
    /// </summary>
    internal const string TubeScanVersion = "4.5.9.6";
    internal const string TubeScanVersionExtension = "";
}
