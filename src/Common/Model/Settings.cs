/*
 * Static and banner ad unit ids for each platform, read from a game's JSON config.
 */
using System;

namespace Common.Model
{
    /// <summary>
    /// A game's Lantenix config.
    /// </summary>
    [Serializable]
    public class Settings
    {
        /// <summary>
        /// The empty-string defaults hold when there is no config file or the JSON leaves a field
        /// out.
        /// </summary>
        public string iosStaticAdUnit = string.Empty;
        public string iosBannerAdUnit = string.Empty;
        public string androidStaticAdUnit = string.Empty;
        public string androidBannerAdUnit = string.Empty;
    }
}
