// Stand-in for Google Mobile Ads' AdRequest: an empty request.
namespace Android.Gms.Ads
{
    public partial class AdRequest
    {
        public partial class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
