namespace GoogleMobileAds.Common
{
    // Provides an interface represending a client to a MobileAds instance.
    public interface IMobileAdsClient
    {
        // Initializes the Google mobile ads SDK.
        void Initialize(string appId);

        // Sets the application volume as a value between 0 and 1. A value of 0 mutes the application
        // and 1 sets the volume to maximum.
        void SetApplicationVolume(float volume);

        // Sets the app muted system-wide.
        void SetApplicationMuted(bool muted);

        // Sets iOS app pause on background.
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
