/*
 * Builds Tapjoy waterfall steps that differ only by a placement-name suffix. Each definition class
 * gives a settings identifier, a server-side ID and the suffix passed to the step. For example,
 * TapjoyWithFloor2StepDefinition yields a step that shows "interstitial_floor2" or
 * "rewarded_floor2". The four floor variants derive from TapjoyWithFloorStepDefinition, whose
 * empty suffix leaves the placements as plain "interstitial" and "rewarded". A step shows a
 * placement only after TapjoyManager reports it ready.
 */
using System;
using Common.Managers;
using Common.Model;

namespace Common.Waterfall
{
    public class TapjoyWithFloorStepDefinition : AdWaterfallStepDefinition
    {
        public override string GetStepSettingsIdentifier()
        {
            return "tapjoy_with_floor";
        }

        public override string GetServerSideID()
        {
            return "tapjoy-with-floor";
        }

        public override IAdWaterfallStep GetAdWaterfallStep()
        {
            return new TapjoyAdWaterfallStep(string.Empty);
        }
    }

    public class TapjoyWithFloor1StepDefinition : TapjoyWithFloorStepDefinition
    {
        public override string GetStepSettingsIdentifier()
        {
            return "tapjoy_floor_1";
        }

        public override string GetServerSideID()
        {
            return "tapjoy-with-floor-1";
        }

        public override IAdWaterfallStep GetAdWaterfallStep()
        {
            return new TapjoyAdWaterfallStep("_floor1");
        }
    }

    public class TapjoyWithFloor2StepDefinition : TapjoyWithFloorStepDefinition
    {
        public override string GetStepSettingsIdentifier()
        {
            return "tapjoy_floor_2";
        }

        public override string GetServerSideID()
        {
            return "tapjoy-with-floor-2";
        }

        public override IAdWaterfallStep GetAdWaterfallStep()
        {
            return new TapjoyAdWaterfallStep("_floor2");
        }
    }

    public class TapjoyWithFloor3StepDefinition : TapjoyWithFloorStepDefinition
    {
        public override string GetStepSettingsIdentifier()
        {
            return "tapjoy_floor_3";
        }

        public override string GetServerSideID()
        {
            return "tapjoy-with-floor-3";
        }

        public override IAdWaterfallStep GetAdWaterfallStep()
        {
            return new TapjoyAdWaterfallStep("_floor3");
        }
    }

    public class TapjoyWithoutFloorStepDefinition : TapjoyWithFloorStepDefinition
    {
        public override string GetStepSettingsIdentifier()
        {
            return "tapjoy_without_floor";
        }

        public override string GetServerSideID()
        {
            return "tapjoy-without-floor";
        }

        public override IAdWaterfallStep GetAdWaterfallStep()
        {
            return new TapjoyAdWaterfallStep("_nofloor");
        }

        /// <summary>
        /// Only the without-floor definition overrides this, returning TapjoyManager as the type
        /// tied to disabling. The other Tapjoy definitions keep the base implementation.
        /// </summary>
        public override Type ToAppropriateManagerTypeForDisabling()
        {
            return typeof(TapjoyManager);
        }
    }

    /// <summary>
    /// The suffix picks the placements: "interstitial" + suffix and "rewarded" + suffix.
    /// </summary>
    public class TapjoyAdWaterfallStep : IAdWaterfallStep
    {
        private string suffix;

        /// <summary>
        /// Looked up through Manager.Get on each access, so the step stores no manager reference.
        /// </summary>
        private TapjoyManager tapjoyManager
        {
            get
            {
                return Manager.Get<TapjoyManager>();
            }
        }

        public TapjoyAdWaterfallStep(string suffix)
        {
            this.suffix = suffix;
        }

        /// <summary>
        /// The placement name is built by appending the suffix, so "interstitial" + "_floor3" gives
        /// "interstitial_floor3". The failure callback runs when that placement is not ready.
        /// </summary>
        public void ShowInterstitialAd(string adTag, OnShowAdFailed onShowAdFailed)
        {
            if (!TryToShowPlacement("interstitial" + suffix))
            {
                onShowAdFailed.Invoke();
            }
        }

        /// <summary>
        /// Completion with true is reported as soon as the show call is made.
        /// </summary>
        public void ShowRewardedAd(string adTag, OnShowRewardedAdCompleted onShowRewardedAdCompleted, OnShowAdFailed onShowAdFailed)
        {
            if (!TryToShowPlacement("rewarded" + suffix))
            {
                onShowAdFailed.Invoke();
                return;
            }

            onShowRewardedAdCompleted.Invoke(true);
        }

        /// <summary>
        /// This step never shows a banner, so every banner request fails.
        /// </summary>
        public void ShowBanner(string adTag, OnShowAdFailed onShowAdFailed)
        {
            onShowAdFailed.Invoke();
        }

        /// <summary>
        /// Empty because ShowBanner never displays anything, so there is no banner to hide.
        /// </summary>
        public void HideBanner()
        {

        }

        /// <summary>
        /// Returns true only when the placement was ready and the show call was issued. A placement
        /// that is not ready is left untouched and yields false.
        /// </summary>
        private bool TryToShowPlacement(string placementName)
        {
            if (tapjoyManager.IsPlacementReady(placementName))
            {
                tapjoyManager.ShowPlacement(placementName);
                return true;
            }

            return false;
        }

        public override string ToString()
        {
            return "TapjoyAdWaterfallStep with suffix: " + this.suffix;
        }
    }
}
