using System;

namespace GoogleMobileAds.Api
{
    // Event arguments passed when an ad fails to load.
    public class AdFailedToLoadEventArgs : EventArgs
    {
        // The message describing the error.
        public string Message { get; set; }
    }
}
