/*
 * Event data that carries the message of a failed ad load to handlers.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {
        public AdFailedToLoadEventArgs()
        {

        }

        public string Message
        {
            get;
            set;
        }
    }
}
