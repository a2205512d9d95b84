namespace Syravo.Auxiliary
{
    /// <summary>
    /// The screen that opens the preview: the values of PreviewHelper.OpenFrom….
    /// </summary>
    public static class ActivityType
    {
        /// <summary>
        /// Passed to PreviewHelper as an int, so values must stay distinct.
        /// </summary>
        public const int MainHome = 1;
    }
}
