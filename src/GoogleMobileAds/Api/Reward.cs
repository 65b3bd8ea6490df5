using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// User earned reward from a rewarded video.
    /// </summary>
    public class Reward : EventArgs
    {
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the amount.
        /// </summary>
        public double Amount { get; set; }
    }
}
