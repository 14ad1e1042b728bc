/*
 * Adapts FacebookAudienceNetworkManager to the waterfall step interface for one zone type. Each of
 * the two definition classes pairs a settings identifier and a server-side ID with the zone it
 * passes to a new step, either FLOOR_1 or WITHOUT_FLOOR. Every show method first asks the manager
 * whether that zone is ready. If it is not, the method calls the failure callback and returns
 * without showing anything.
 */
using Common.Managers;
using UnityEngine;

namespace Common.Waterfall
{
    public class FacebookAudienceNetworkWithFloor1StepDefinition : AdWaterfallStepDefinition
    {
        public override string GetStepSettingsIdentifier()
        {
            return "fan_floor_1";
        }

        public override string GetServerSideID()
        {
            return "fan-with-floor-1";
        }

        public override IAdWaterfallStep GetAdWaterfallStep()
        {
            return new FacebookAudienceNetworkAdWaterfallStep(FacebookAudienceNetworkZoneType.FLOOR_1);
        }
    }

    public class FacebookAudienceNetworkAdWaterfallStep : IAdWaterfallStep
    {
        private FacebookAudienceNetworkZoneType zoneType;
        /// <summary>
        /// Resolved through Manager.Get on every access rather than cached, so the step holds only
        /// its zone type.
        /// </summary>
        private FacebookAudienceNetworkManager fan
        {
            get
            {
                return Manager.Get<FacebookAudienceNetworkManager>();
            }
        }

        public FacebookAudienceNetworkAdWaterfallStep(FacebookAudienceNetworkZoneType zoneType)
        {
            this.zoneType = zoneType;
        }

        public void HideBanner()
        {
            fan.HideBanner();
        }

        public void ShowBanner(string adTag, OnShowAdFailed onShowAdFailed)
        {
            if (!fan.IsBannerAdReadyToBeShown(this.zoneType))
            {
                onShowAdFailed.Invoke();
                return;
            }

            fan.ShowBannerAd(this.zoneType);
        }

        public void ShowInterstitialAd(string adTag, OnShowAdFailed onShowAdFailed)
        {
            if (!fan.IsInterstitialAdReadyToBeShown(this.zoneType))
            {
                onShowAdFailed.Invoke();
                return;
            }

            fan.ShowInterstitialAd(this.zoneType);
        }

        /// <summary>
        /// A rewarded request checks and shows the interstitial of this zone. It reports completion
        /// with true right after the show call returns, not when the ad closes.
        /// </summary>
        public void ShowRewardedAd(string adTag, OnShowRewardedAdCompleted onShowRewardedAdCompleted, OnShowAdFailed onShowAdFailed)
        {
            if (!fan.IsInterstitialAdReadyToBeShown(this.zoneType))
            {
                onShowAdFailed.Invoke();
                return;
            }

            fan.ShowInterstitialAd(this.zoneType);
            onShowRewardedAdCompleted.Invoke(true);
        }
    }

    public class FacebookAudienceNetworkWithoutFloorStepDefinition : AdWaterfallStepDefinition
    {
        public override string GetStepSettingsIdentifier()
        {
            return "fan_without_floor";
        }

        public override string GetServerSideID()
        {
            return "fan-without-floor";
        }

        public override IAdWaterfallStep GetAdWaterfallStep()
        {
            return new FacebookAudienceNetworkAdWaterfallStep(FacebookAudienceNetworkZoneType.WITHOUT_FLOOR);
        }
    }
}
