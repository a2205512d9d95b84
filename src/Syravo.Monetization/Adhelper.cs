namespace Syravo.Monetization
{
    /// <summary>
    /// The AdMob app id and ad unit ids (Google's published test ids).
    /// </summary>
    public class Adhelper
    {
        /// <summary>
        /// AppId goes to MobileAds.Initialize; each unit id selects an ad format.
        /// </summary>
        public string AppId { get; } = "ca-app-pub-3940256099942544~3347511713";
        public string VideoUnitId { get; } = "ca-app-pub-3940256099942544/5224354917";
        public string PopupUnitId { get; } = "ca-app-pub-3940256099942544/1033173712";
    }
}
