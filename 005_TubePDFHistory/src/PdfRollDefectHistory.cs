/*
 * Keeps a grid of one classification per label line and lane for a single roll, plus running label
 * and repeat totals. While a repeat is being inspected, Set writes each image's result at
 * LabelLineCounter plus the image's offset within that repeat. IncrementRepeatAndLabelCounters
 * then moves that base forward by the repeat's image count, so it must run after all Set calls for
 * the repeat. GetRollDefectIntervals and Get read the grid back, and Clear resets the grid and
 * every counter for a new roll.
 */
using System.Collections.Generic;
using AuxiliaryFunctions;


namespace TubePDFHistory
{
    public class PdfRollDefectHistory
    {
        /// <summary>
        /// Rows are label lines and columns are lanes; after Clear every cell reads as
        /// InspectionDisabled, because Array.Clear writes 0.
        /// </summary>
        private RollDefectTypes[,] rollDefectMatrix;
        /// <summary>
        /// Remembers which repeat already added to DefectiveRepeatCounterTotal in Set; -1 matches
        /// no repeat, because RepeatCounterTotal starts at 0.
        /// </summary>
        private int lastDefectiveRepeat = -1;

        /// <summary>
        /// Indexed by lane ID; the constructor sizes both per-lane arrays to maxNumberOfLanes.
        /// </summary>
        private int[] labelCounterOfLane;
        private int[] defectiveLabelCounterOfLane;

        public int RepeatCounterTotal { get; private set; }
        public int DefectiveRepeatCounterTotal { get; private set; }

        public int GoodRepeatCounterTotal
        {
            get
            {
                return RepeatCounterTotal - DefectiveRepeatCounterTotal;
            }
        }

        public int LabelLineCounter { get; private set; }
        public int LabelCounterTotal { get; private set; }
        public int DefectiveLabelCounterTotal { get; private set; }

        public int GoodLabelCounterTotal
        {
            get
            {
                return LabelCounterTotal - DefectiveLabelCounterTotal;
            }
        }

        public enum RollDefectTypes
        {
            InspectionDisabled = 0,
            LaneDisabled = 1,
            /// <summary>
            /// Never stored in the grid; Get returns it only when asked for a row past the grid's
            /// end.
            /// </summary>
            InvalidLabelLineRequested = 2,            
            NoDefect = 3,
            Good = NoDefect, Ignored = LaneDisabled, NotPossible = InspectionDisabled, // the names 007 uses
            Defect = 4
        }

        public struct RollDefectInterval
        {
            public int Start;
            public int Stop;

            public int Length
            {
                // Start and Stop are both inclusive, so Start 4 and Stop 6 give a length of 3.
                get { return Stop + 1 - Start; }
            }
        }

        public PdfRollDefectHistory(int maxNumberOfLabelLinesPerRoll, int maxNumberOfLanes)
        {
            rollDefectMatrix = (RollDefectTypes[,])Memory.CreateArrayAndForceMemoryAllocation(typeof(RollDefectTypes), maxNumberOfLabelLinesPerRoll, maxNumberOfLanes);
            labelCounterOfLane = new int[maxNumberOfLanes];
            defectiveLabelCounterOfLane = new int[maxNumberOfLanes];
        }

        /// <summary>
        /// Only the row is range-checked; laneID must lie within 0 to maxNumberOfLanes - 1, or the
        /// array access throws.
        /// </summary>
        public RollDefectTypes Get(int labelLine, int laneID)
        {
            if (labelLine < rollDefectMatrix.GetLength(0))
            {
                return rollDefectMatrix[labelLine, laneID];
            }
                
            return RollDefectTypes.InvalidLabelLineRequested;
        }

        public void Set(int imageNumberWithinCurrentRepeat, int laneID, RollDefectTypes rollDefectType)
        {
            // Example: LabelLineCounter 12 and image 2 of the current repeat give row 14.
            int arrayAccessIndex = LabelLineCounter + imageNumberWithinCurrentRepeat;
                    
            // Rows past the grid are dropped without a trace, and no counter changes for them.
            if (arrayAccessIndex < rollDefectMatrix.GetLength(0))
            {
                rollDefectMatrix[arrayAccessIndex, laneID] = rollDefectType;

                if (rollDefectType == RollDefectTypes.Defect)
                {
                    DefectiveLabelCounterTotal++;
                    defectiveLabelCounterOfLane[laneID]++;
                    // Many defects in one repeat add only one defective repeat: three Defect calls
                    // during repeat 5 add 3 to DefectiveLabelCounterTotal but 1 to
                    // DefectiveRepeatCounterTotal.
                    if (RepeatCounterTotal != lastDefectiveRepeat)
                    {
                        DefectiveRepeatCounterTotal++;
                        lastDefectiveRepeat = RepeatCounterTotal;
                    }
                }

            }
        }

        /// <summary>
        /// Advances to the next repeat; label totals grow by numberOfImagesPerRepeat for each lane
        /// in activeLanes. Example: 4 images and 2 active lanes add 8 to LabelCounterTotal and 4 to
        /// each of those lanes.
        /// </summary>
        public void IncrementRepeatAndLabelCounters(int numberOfImagesPerRepeat, int[] activeLanes, bool incrementBadCounters)
        {
            RepeatCounterTotal++;
            LabelLineCounter += numberOfImagesPerRepeat;

            if (incrementBadCounters)
            {
                // This adds one defective repeat on top of any that Set already counted for the
                // same repeat.
                DefectiveRepeatCounterTotal++;                
            }

            foreach (int activeLaneID in activeLanes)
            {
                labelCounterOfLane[activeLaneID] += numberOfImagesPerRepeat;

                LabelCounterTotal += numberOfImagesPerRepeat;

                if (incrementBadCounters)
                {
                    DefectiveLabelCounterTotal += numberOfImagesPerRepeat;
                }
            }
        }

        public void Clear()
        {
            RepeatCounterTotal = 0;
            DefectiveRepeatCounterTotal = 0;
            LabelLineCounter = 0;
            LabelCounterTotal = 0;
            DefectiveLabelCounterTotal = 0;
            lastDefectiveRepeat = -1;

            // This also resets the grid cells to InspectionDisabled, the enum member with value 0.
            System.Array.Clear(rollDefectMatrix,0, rollDefectMatrix.Length);
            System.Array.Clear(labelCounterOfLane, 0, labelCounterOfLane.Length);
            System.Array.Clear(defectiveLabelCounterOfLane, 0, defectiveLabelCounterOfLane.Length);
        }

        public int GetLabelCounterOfLane(int laneID)
        {
            return labelCounterOfLane[laneID];
        }

        public int GetDefectiveLabelCounterOfLane(int laneID)
        {
            return defectiveLabelCounterOfLane[laneID];
        }

        /// <summary>
        /// Groups consecutive rows of one lane that hold rollDefectType into intervals. Only rows
        /// below both LabelLineCounter and the grid height are scanned, so rows of an unfinished
        /// repeat are left out. Example: Defect at rows 2, 3, 4 and 7 with LabelLineCounter 9 gives
        /// the intervals 2–4 and 7–7.
        /// </summary>
        public RollDefectInterval[] GetRollDefectIntervals(RollDefectTypes rollDefectType, int laneID)
        {
            List<RollDefectInterval> rollDefectIntervals = new List<RollDefectInterval>();

            int labelLineIdx = 0;

            while (labelLineIdx < LabelLineCounter && labelLineIdx < rollDefectMatrix.GetLength(0))
            {
                if (rollDefectMatrix[labelLineIdx, laneID] == rollDefectType)
                {
                    RollDefectInterval rollDefectInterval = new RollDefectInterval() { Start = labelLineIdx };

                    do
                    {
                        // Stops at the first row that differs or at the scan limit; the row it
                        // stops on is the first one outside the run.
                        labelLineIdx++;
                    } while (labelLineIdx < LabelLineCounter && labelLineIdx < rollDefectMatrix.GetLength(0) && rollDefectMatrix[labelLineIdx, laneID] == rollDefectType);

                    // The run has already ended one row back, so Stop is set to the last matching
                    // row.
                    rollDefectInterval.Stop = labelLineIdx - 1;
                    
                    rollDefectIntervals.Add(rollDefectInterval);                     
                }
                else
                {
                    labelLineIdx++;
                }
            }

            return rollDefectIntervals.ToArray();
        }
    }
}
