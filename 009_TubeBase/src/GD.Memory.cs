namespace TubeBase
{
    public static partial class GD
    {
        /// <summary>
        /// Image buffers and their locks; the buffers join with the native buffer library.
        /// </summary>
        public static partial class Memory
        {
            public static int[] mLaneAreas, mLaneAreasShadow;
            public static readonly object TraversingCameraReferenceImageLock = new object();
        }
    }
}
