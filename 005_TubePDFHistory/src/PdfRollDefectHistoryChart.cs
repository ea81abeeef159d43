/*
 * Draws a roll's defect history onto a PDF page as a lane chart, with one column per lane and one
 * entry per label line. The entry count is fixed from LabelLineCounter when the chart is built, so
 * rows added to the history later are not drawn. DrawPageContent first draws hatched rectangles
 * for inspection-disabled spans and for disabled lanes. It then places a symbol on each cell
 * marked Defect. Positions come from the base chart's PageOffset, laneSpace and EntryHeight.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Brilato.Pdf;
using Brilato.Pdf.Charts;

namespace TubePDFHistory
{
    public class PdfRollDefectHistoryChart: PdfLaneChart
    {
        /// <summary>
        /// Drawing is skipped entirely while this is null.
        /// </summary>
        internal PdfRollDefectHistory rollDefectHistory;

        public PdfRollDefectHistoryChart(PdfPage aPage, double aPosX, double aPosY, double aWidth, double aHeight, int aLanesCount, PdfRollDefectHistory aRollDefectHistory)
           : base(aPage, aPosX, aPosY, aWidth, aHeight, aLanesCount, aRollDefectHistory.LabelLineCounter)
        {
            rollDefectHistory = aRollDefectHistory;
        }

        protected override void DrawPageContent(PdfPage pdfPage)
        {
            Color defectBorderColor = Color.Black;
            Color defectFillColor = Color.LightGreen;
            float borderWidth = 0.25f;
            float symbolWidth = 3;

            if (rollDefectHistory != null)
            {
                // Inspection-disabled spans are read from lane 0 only and drawn across every lane.
                PdfRollDefectHistory.RollDefectInterval[] inspectionDisabledIntervals = rollDefectHistory.GetRollDefectIntervals(PdfRollDefectHistory.RollDefectTypes.InspectionDisabled, 0);

                foreach (PdfRollDefectHistory.RollDefectInterval inspectionDisabledInterval in inspectionDisabledIntervals)
                {
                    AddInspectionDisabledRectangle(pdfPage, inspectionDisabledInterval, Color.Black, 0.25, 10);
                }

                // Each lane's disabled spans are hatched only within that lane's own column.
                for (int lanesIdx = 0; lanesIdx < lanesCount; lanesIdx++)
                {
                    PdfRollDefectHistory.RollDefectInterval[] laneDisabledIntervals = rollDefectHistory.GetRollDefectIntervals(PdfRollDefectHistory.RollDefectTypes.LaneDisabled, lanesIdx);
                    foreach (PdfRollDefectHistory.RollDefectInterval laneDisabledInterval in laneDisabledIntervals)
                    {
                        AddLaneDisabledRectangle(pdfPage, lanesIdx, laneDisabledInterval, Color.Black, 0.25, 10);
                    }
                }

                // Rows at or past the grid height come back as InvalidLabelLineRequested, so they
                // never get a symbol.
                for (int imgIdx = 0; imgIdx < entriesCount; imgIdx++)
                {
                    for (int lanesIdx = 0; lanesIdx < lanesCount; lanesIdx++)
                    {
                        if (rollDefectHistory.Get(imgIdx, lanesIdx) == PdfRollDefectHistory.RollDefectTypes.Defect)
                        {
                            AddSymbol(pdfPage, lanesIdx, imgIdx, symbolWidth, borderWidth, defectBorderColor, true);
                        }
                    }
                }
            }
        }

        private void AddLaneDisabledRectangle(PdfPage pdfPage, int laneID, PdfRollDefectHistory.RollDefectInterval laneDisabledInterval, Color borderColor, double borderWidth, int linePatternStepWidth)
        {
            // The lane's column starts at laneID * laneSpace, and the rows run from Start to Stop.
            // Example: with an EntryHeight of 2, Start 4 and Length 3 give a y offset of 8 and a
            // height of 6.
            RectangleF filledRectangle = new RectangleF(PageOffset.X + laneID * laneSpace, PageOffset.Y + laneDisabledInterval.Start * EntryHeight, laneSpace, laneDisabledInterval.Length * EntryHeight);
            AddLinePatternFilledRectangle(pdfPage, filledRectangle, borderColor, borderWidth, linePatternStepWidth);
        }


        private void AddInspectionDisabledRectangle(PdfPage pdfPage, PdfRollDefectHistory.RollDefectInterval inspectionDisabledInterval, Color borderColor, double borderWidth, int linePatternStepWidth)
        {
            // The width is lanesCount * laneSpace, so the rectangle covers every lane column.
            RectangleF filledRectangle = new RectangleF(PageOffset.X, PageOffset.Y + inspectionDisabledInterval.Start * EntryHeight, lanesCount * laneSpace, inspectionDisabledInterval.Length * EntryHeight);
            AddLinePatternFilledRectangle(pdfPage, filledRectangle, borderColor, borderWidth, linePatternStepWidth);
        }
    }
}
