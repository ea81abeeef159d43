using System;

namespace TubeRecorder.DefectFile
{
    /// <summary>
    /// Backed by ushort, so the entry kind takes two bytes in the file.
    /// </summary>
    public enum nqDefectFileEntryType : ushort { dfeReference = 0x01, dfeDefect = 0x02  };

    /// <summary>
    /// Backed by UInt32; only refBGRA and refBGR have a nonzero bytes per pixel.
    /// </summary>
    public enum nqReferenceEntryPixelFormat : UInt32 { refUnknown = 0, refBGRA = 1, refBGR = 2  };

    /// <summary>
    /// Bits combine; each set bit marks that the lane or blob information is present.
    /// </summary>
    [Flags]
    public enum nqDefectRepeatFlags : ulong
    {
        /// <summary>
        /// drfHasLaneInformation =1
        /// </summary>
        drfHasLaneInformation = 0x0000000000000001,

        /// <summary>
        /// drfHasBlobInformation =2
        /// </summary>
        drfHasBlobInformation = 0x0000000000000002
    }

    /// <summary>
    /// Bits combine; values are powers of two, so each flag tests independently within the ushort.
    /// </summary>
    [Flags]
    public enum nqDefectBlobFlags : ushort
    {
        /// <summary>
        /// dbfHasPosition = 1
        /// </summary>
        dbfHasPosition = 0x0001,

        /// <summary>
        /// dbfHasDefectPixels = 2
        /// </summary>
        dbfHasDefectPixels = 0x0002,

        /// <summary>
        /// dbfHasLivePixels=4
        /// </summary>
        dbfHasLivePixels = 0x0004,

        /// <summary>
        /// dbfInBackground = 8
        /// </summary>
        dbfInBackground = 0x0008,

        /// <summary>
        /// dbfInForeground = 16 (0x10)
        /// </summary>
        dbfInForeground = 0x0010
    }
}
