namespace TubeBase
{
    /// <summary>
    /// The morphology values of an HR defect preset that the settings window's Fine Inspection tab
    /// binds to.
    /// </summary>
    public partial class HRDefectInspectionSetting
    {
        public int OpenLoops { get; set; }
        public int OpenNeighbourhood { get; set; }
        public int SnowLoops { get; set; }
        public int SnowNeighbourhood { get; set; }
        public int ReferenceImageErosion { get; set; }
        public int ReferenceImageDilation { get; set; }
        public int LiveImageErosion { get; set; }
        public int LiveImageDilation { get; set; }
    }
}
