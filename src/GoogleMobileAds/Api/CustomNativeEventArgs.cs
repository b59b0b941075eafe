/*
 * Event data that hands a custom native template ad to event handlers.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class CustomNativeEventArgs : EventArgs
    {
        public CustomNativeEventArgs()
        {
        }

        public CustomNativeTemplateAd nativeAd
        {
            get; set;
        }
    }
}
