/*
 * Maps a reference-entry pixel format to its bytes per pixel: 4 for BGRA, 3 for BGR.
 */
using System;

namespace TubeRecorder.DefectFile
{
    public static class nqReferenceEntryBytesPerPixels
    {
        public static UInt32 Value(nqReferenceEntryPixelFormat aFormat)
        {
            switch (aFormat)
            {
                case nqReferenceEntryPixelFormat.refBGRA:
                    return 4;

                case nqReferenceEntryPixelFormat.refBGR:
                    return 3;
                // Any other value, including refUnknown, yields 0.
                default:
                    return 0; 
            }
        }
    }
}
