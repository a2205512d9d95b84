// Stand-in for Google Mobile Ads' AdListener: the interstitial's callbacks that the project uses.
namespace Android.Gms.Ads
{
    public partial class AdListener : Java.Lang.Object
    {
        public virtual void OnAdClosed()
        {
        }
    }
}
