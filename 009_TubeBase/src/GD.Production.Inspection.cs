using System;
using System.IO;
using TubeRecorder.DefectFile;

namespace TubeBase
{
    public static partial class GD
    {
        public static partial class Production
        {
            /// <summary>
            /// The profiles of the histogram registration (nqCalc): X over the histogram zone's
            /// columns with the web movement on both sides, Y over the repeat's lines, Dif2 the mean
            /// squared difference per shift.
            /// </summary>
            public static double[] HistogramRefXData = new double[1 << 14], HistogramActXData = new double[1 << 14], HistogramDif2XData = new double[1 << 14],
                                   HistogramRefYData = new double[1 << 16], HistogramActYData = new double[1 << 16], HistogramDif2YData = new double[1 << 16];

            /// <summary>
            /// The defect storage of the current roll while the roll map runs.
            /// </summary>
            public static nqDefectFile defectFileWrite;

            public static string pathDefectStorage => Path.Combine(Path.GetDirectoryName(nqDirectory.pathReports), "DefectStorage");

            /// <summary>
            /// Closes the current defect storage and starts a new one, named after the time.
            /// </summary>
            public static nqDefectFile CreateDefectStorageFileWrite()
            {
                DisposeDefectStorageFileWrite();
                Directory.CreateDirectory(pathDefectStorage);
                defectFileWrite = new nqDefectFile(pathDefectStorage, "Defects_" + DateTime.Now.ToString("yyyyMMdd_HHmmss"), 100000);
                return defectFileWrite;
            }

            public static void DisposeDefectStorageFileWrite()
            {
                defectFileWrite?.Dispose();
                defectFileWrite = null;
            }
        }
    }
}
