/*
 * Holds the version text as two constants.
 */
namespace TubePDFHistory
{
    internal struct TubeScanVersionStruct
    {
        internal const string TubeScanVersion = "4.5.9.6";
        internal const string TubeScanVersionExtension = "";
    }
}
