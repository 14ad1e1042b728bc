/*
 * Wraps AddApptrManager as one ad waterfall step. The definition class gives "addapptr" as both
 * its settings identifier and its server-side ID, and builds a new step when asked. Each Show
 * method asks the manager to show at once and calls the failure callback when the manager returns
 * false. The manager is looked up through Manager.Get on every call, so the step keeps no state.
 */
using Common.Managers;
using UnityEngine;

namespace Common.Waterfall
{
    public class AddApptrFloor1StepDefinition : AdWaterfallStepDefinition
    {
        public override string GetStepSettingsIdentifier()
        {
            return "addapptr";
        }

        public override string GetServerSideID()
        {
            return "addapptr";
        }

        public override IAdWaterfallStep GetAdWaterfallStep()
        {
            return new AddApptrAdWaterfallStep();
        }
    }

    public class AddApptrAdWaterfallStep : IAdWaterfallStep
    {
        public void ShowInterstitialAd(string adTag, OnShowAdFailed onShowAdFailed)
        {
            bool wasShown = Manager.Get<AddApptrManager>().TryToShowInterstitial();
            if (!wasShown)
            {
                onShowAdFailed.Invoke();
            }
        }
        /// <summary>
        /// A rewarded request uses the interstitial call. When that call reports the ad as shown,
        /// completion is reported with true straight away, without waiting for the ad to close.
        /// </summary>
        public void ShowRewardedAd(string adTag, OnShowRewardedAdCompleted onShowRewardedAdCompleted, OnShowAdFailed onShowAdFailed)
        {
            bool wasShown = Manager.Get<AddApptrManager>().TryToShowInterstitial();
            if (!wasShown)
            {
                onShowAdFailed.Invoke();
            }
            else {
                onShowRewardedAdCompleted.Invoke(true); 
            }
        }
        public void ShowBanner(string adTag, OnShowAdFailed onShowAdFailed)
        {
            bool wasShown = Manager.Get<AddApptrManager>().TryToShowBanner();
            if (!wasShown)
            {
                onShowAdFailed.Invoke();
            }
        }
        public void HideBanner()
        {
            Manager.Get<AddApptrManager>().HideBanner();
        }


        public override string ToString()
        {
            return "AddApptrAdWaterfallStep";
        }
    }
}
