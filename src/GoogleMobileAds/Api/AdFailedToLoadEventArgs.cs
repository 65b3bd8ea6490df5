using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Arguments passed in an ad failed to load event.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the error message the ad failed to load with 
        /// </summary>
        public string Message { get; set; }
    }
}
