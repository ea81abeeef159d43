namespace TubeBase
{
    /// <summary>
    /// Keeps the traversing camera's label repeat at the repeat the stripe cameras measure.
    /// </summary>
    public class nqTraversingCameraCode
    {
        public static readonly nqTraversingCameraCode Instance = new nqTraversingCameraCode();

        public void LocateTraversingCamera(int repeatHeight_lines)
            => GD.TCProduction.TraversingCameraLabelRepeatHeight_mm = repeatHeight_lines * GD.Settings.CameraResolution_mm;
    }
}
