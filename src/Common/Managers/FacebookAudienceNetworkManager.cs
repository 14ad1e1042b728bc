/*
 * Wraps Audience Network banner, interstitial and rewarded ads, each with one placement per zone
 * type: a floor zone and a no-floor zone. Init may rewrite the placement ids for debug builds and
 * then builds the three zone-keyed dictionaries; the ready, show and hide methods all read them,
 * so Init must run first. A caller asks an Is...ReadyToBeShown method, which reloads an unloaded
 * ad and reports false, then calls the matching Show method, which shows the ad and reports it to
 * StatsManager. The banner flag is set on showing a banner and cleared when HideBanner hides both
 * zones.
 */
using System.Collections.Generic;
using AudienceNetwork;
using UnityEngine;
namespace Common.Managers
{
    public class FacebookAudienceNetworkManager : Manager
    {
        /// <summary>
        /// FillAds reads these ids once, so changing them after Init does not reach the ad objects.
        /// </summary>
        public string placementIdBannerFloor;
        public string placementIdBannerNoFloor;
        public string placementIdInterstitialFloor;
        public string placementIdInterstitialNoFloor;
        public string placementIdRewardedFloor;
        public string placementIdRewardedNoFloor;

        /// <summary>
        /// Each dictionary holds exactly FLOOR_1 and WITHOUT_FLOOR; any other zone type makes the
        /// indexers in the public methods throw KeyNotFoundException.
        /// </summary>
        private Dictionary<FacebookAudienceNetworkZoneType, FacebookBannerAd> Banner;
        private Dictionary<FacebookAudienceNetworkZoneType, FacebookInterstitialAd> Interstitial;
        private Dictionary<FacebookAudienceNetworkZoneType, FacebookRewardedAd> Rewarded;

        public bool isBannerShown { get { return _isBannerShown; } }
        private bool _isBannerShown = false;

        public override void Init()
        {
            // Debug.isDebugBuild is true in the editor and in development builds, so only those
            // get the prefixed ids.
            if (Debug.isDebugBuild)
            {
                ModifyPlacementIdsForDebug();
            }
            FillAds();
        }

        private void ModifyPlacementIdsForDebug()
        {
            // Each id gets a fixed tag and a '#' in front. The tag is prepended to the current
            // value, so a second Init would add a second tag.
            placementIdBannerFloor = "IMG_16_9_APP_INSTALL#" + placementIdBannerFloor;
            placementIdBannerNoFloor = "IMG_16_9_LINK#" + placementIdBannerNoFloor;
            placementIdInterstitialFloor = "VID_HD_16_9_46S_APP_INSTALL#" + placementIdInterstitialFloor;
            placementIdInterstitialNoFloor = "CAROUSEL_IMG_SQUARE_APP_INSTALL#" + placementIdInterstitialNoFloor;
            placementIdRewardedFloor = "VID_HD_9_16_39S_LINK#" + placementIdRewardedFloor;
            placementIdRewardedNoFloor = "CAROUSEL_IMG_SQUARE_LINK#" + placementIdRewardedNoFloor;
        }

        private void FillAds()
        {
            Banner = new Dictionary<FacebookAudienceNetworkZoneType, FacebookBannerAd>
            {
                // zone with floor
                {FacebookAudienceNetworkZoneType.FLOOR_1, new FacebookBannerAd(gameObject, placementIdBannerFloor)},
                // zone no floor
                {FacebookAudienceNetworkZoneType.WITHOUT_FLOOR, new FacebookBannerAd(gameObject, placementIdBannerNoFloor)}
            };

            Interstitial = new Dictionary<FacebookAudienceNetworkZoneType, FacebookInterstitialAd>
            {
                {FacebookAudienceNetworkZoneType.FLOOR_1, new FacebookInterstitialAd(gameObject, placementIdInterstitialFloor, true)},
                {FacebookAudienceNetworkZoneType.WITHOUT_FLOOR, new FacebookInterstitialAd(gameObject, placementIdInterstitialNoFloor, true)}
            };

            Rewarded = new Dictionary<FacebookAudienceNetworkZoneType, FacebookRewardedAd>
            {
                {FacebookAudienceNetworkZoneType.FLOOR_1, new FacebookRewardedAd(gameObject, placementIdRewardedFloor)},
                {FacebookAudienceNetworkZoneType.WITHOUT_FLOOR, new FacebookRewardedAd(gameObject, placementIdRewardedNoFloor)}
            };
        }

        public bool IsBannerAdReadyToBeShown(FacebookAudienceNetworkZoneType zoneType)
        {
            var ready = IsAdReadyToBeShown(Banner[zoneType]);
            if (!ready)
            {
                Debug.Log("FAN: banner ad for zone " + zoneType + " isn't available");
            }
            return ready;
        }

        public void ShowBannerAd(FacebookAudienceNetworkZoneType zoneType)
        {
            ShowAd(Banner[zoneType]);
            Debug.Log("FAN: shown banner ad for zone "+zoneType);
            // Set after ShowAd returns, whatever the ad did; FanBannerSize reads it through
            // isBannerShown.
            _isBannerShown = true;
        }

        public bool IsInterstitialAdReadyToBeShown(FacebookAudienceNetworkZoneType zoneType)
        {
            var ready = IsAdReadyToBeShown(Interstitial[zoneType]);
            if (!ready)
            {
                Debug.Log("FAN: interstitial ad for zone " + zoneType + " isn't available");
            }
            return ready;
        }

        public void ShowInterstitialAd(FacebookAudienceNetworkZoneType zoneType)
        {
            ShowAd(Interstitial[zoneType]);
            Debug.Log("FAN: shown intrestitial ad for zone "+zoneType);
        }

        public bool IsRewardedAdReadyToBeShown(FacebookAudienceNetworkZoneType zoneType)
        {
            var ready = IsAdReadyToBeShown(Rewarded[zoneType]);
            if (!ready)
            {
                Debug.Log("FAN: rewarded ad for zone " + zoneType + " isn't available");
            }
            return ready;
        }

        public void ShowRewardedAd(FacebookAudienceNetworkZoneType zoneType)
        {
            ShowAd(Rewarded[zoneType]);
            Debug.Log("FAN: shown rewarded ad for zone "+zoneType);
        }

        /// <summary>
        /// When the ad is not loaded, a reload is requested and false is returned at once, so
        /// readiness can only show up on a later check.
        /// </summary>
        private bool IsAdReadyToBeShown(IFacebookAd ad)
        {
            if (!ad.IsLoaded)
            {
                ad.Reload();
                return false;
            }
            return true;
        }

        private void ShowAd(IFacebookAd ad)
        {
            // No load check is made here; stats are recorded right after Show is called, without
            // waiting for any result.
            ad.Show();
            TrackAdShown();
            TrackAdShownSuccess();
        }

        public void HideBanner()
        {
            // Both zones are hidden, not just the one last shown, because the flag does not record
            // which zone was shown.
            _isBannerShown = false;
            foreach (var banner in Banner.Values)
                banner.Hide();
        }

        private static void TrackAdShown()
        {
            var stats = Manager.Get<StatsManager>();
            stats.AdShown();
        }

        private static void TrackAdShownSuccess()
        {
            var stats = Manager.Get<StatsManager>();
            stats.AdShownSuccessBasedOnCallbacks("fan");
        }
    }
}
