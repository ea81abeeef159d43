using TubePDFHistory;

namespace TubeBase
{
    public static partial class GD
    {
        public static partial class Production
        {
            /// <summary>
            /// Label lines one roll's history holds; later lines of a longer roll are not recorded.
            /// </summary>
            public const int MaxNumberOfLabelLinesPerRoll = 100000;

            private static readonly PdfRollDefectHistory[] rollDefectHistories =
            {
                new PdfRollDefectHistory(MaxNumberOfLabelLinesPerRoll, 32),
                new PdfRollDefectHistory(MaxNumberOfLabelLinesPerRoll, 32)
            };

            /// <summary>
            /// The history inspection writes to. Toggling UseRollDefectHistoryShadow at the end of
            /// a roll lets the next roll fill the other copy while the finished one is reported.
            /// </summary>
            public static PdfRollDefectHistory ActiveRollDefectHistory => rollDefectHistories[UseRollDefectHistoryShadow ? 1 : 0];
        }
    }
}
