// Stand-in of the ad SDK (not the SDK itself): the request that every load carries.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        AdRequest() { }

        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    // Named by the plugin's native-ad event data; no native ad is ever served here.
    public class CustomNativeTemplateAd { }
}
