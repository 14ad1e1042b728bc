using UnityEngine;
using Common.Model;
using Common.Lantenix;

namespace Common.Managers
{
	/// <summary>
	/// AdMob manager.
	/// </summary>
	/// <description>
	/// Description: Holds settings for advertisements from AdMob network.
	/// </description>
	/// <publicfields>
	///	downloadMode[Advanced] - how a missing ad is requested again
	///	iosStaticAdUnit[Optional] - from Lantenix config, iOS AdMob identifier of static ad 
	///	iosBannerAdUnit[Optional] - from Lantenix config, iOS AdMob identifier of clickable ad
	///	androidStaticAdUnit[Optional] - from Lantenix config, Android AdMob identifier of static ad
	///	androidBannerAdUnit[Optional] - from Lantenix config, Android AdMob identifier of clickable ad
	/// </publicfields>
	public class AdMobManager : Manager
	{
        public override void Init()
        {
            Settings settings = LantenixFiles.GetSettingsForGame(Manager.Get<ConnectionInfoManager>().gameName);
            // A unit id set in the inspector stays; an empty one takes the config's.
            if (string.IsNullOrEmpty(iosStaticAdUnit)) iosStaticAdUnit = settings.iosStaticAdUnit;
            if (string.IsNullOrEmpty(iosBannerAdUnit)) iosBannerAdUnit = settings.iosBannerAdUnit;
            if (string.IsNullOrEmpty(androidStaticAdUnit)) androidStaticAdUnit = settings.androidStaticAdUnit;
            if (string.IsNullOrEmpty(androidBannerAdUnit)) androidBannerAdUnit = settings.androidBannerAdUnit;
        }

        /// <summary>
        /// The default requests a missing ad again only when one is next asked for, rather than
        /// straight after a failed load.
        /// </summary>
        public DownloadMode downloadMode = DownloadMode.DOWNLOAD_AGAIN_WHEN_ASKED;
        public enum DownloadMode
        {
            DOWNLOAD_AGAIN_IF_FAILED,
            DOWNLOAD_AGAIN_WHEN_ASKED
        }
        /// <summary>
        /// All four unit IDs default to empty, because the header marks them optional next to the
        /// Lantenix config.
        /// </summary>
        [Header("These fields are OPTIONAL. Use Lantenix config.")]
        public string iosStaticAdUnit = string.Empty;
        public string iosBannerAdUnit = string.Empty;
        public string androidStaticAdUnit = string.Empty;
        public string androidBannerAdUnit = string.Empty;
    }
}
