namespace TubeSpeedAlgorithms
{
    /// <summary>
    /// Settings shared by the algorithms.
    /// </summary>
    public static class nqAlgorithms
    {
        /// <summary>
        /// How many parts of an image the algorithms work on in parallel.
        /// </summary>
        public static int NumberOfFeeds = 1;
    }
}
