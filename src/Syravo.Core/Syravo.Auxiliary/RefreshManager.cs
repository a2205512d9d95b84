namespace Syravo.Auxiliary
{
    /// <summary>
    /// What has to be made again, for as long as the app runs.
    /// </summary>
    public static class RefreshManager
    {
        /// <summary>
        /// Static and never saved: every flag is false again after the process restarts.
        /// </summary>
        public static bool IsRefreshNeeded { get; set; }
        public static bool IsColorRefreshNeeded { get; set; }
        public static bool IsHistoryRefreshNeeded { get; set; }
        public static bool IsCreateNeeded { get; set; }
    }
}
