/*
 * Adapts UnityAdsManager to the waterfall step interface, one step per placement type. Four
 * definition classes each pair a settings identifier and a server-side ID with a
 * UnityAdsPlacementType: FLOOR_1, FLOOR_2, FLOOR_3 or WITHOUT_FLOOR. The step turns that type into
 * a placement ID with one of two mapping methods, one for interstitial and one for rewarded
 * requests. It then shows the placement only if the manager reports it ready. Banners are not
 * supported: ShowBanner always reports failure and HideBanner does nothing.
 */
using Common.Managers;
using UnityEngine;

namespace Common.Waterfall
{
    public class UnityWithFloor1StepDefinition : AdWaterfallStepDefinition
    {
        public override string GetStepSettingsIdentifier()
        {
            return "unityads_floor_1";
        }

        public override string GetServerSideID()
        {
            return "unityads-with-floor-1";
        }

        public override IAdWaterfallStep GetAdWaterfallStep()
        {
            return new UnityAdsAdWaterfallStep(UnityAdsPlacementType.FLOOR_1);
        }
    }

    public class UnityAdsAdWaterfallStep : IAdWaterfallStep
    {
        private UnityAdsPlacementType placementType;
        /// <summary>
        /// Resolved through Manager.Get on each access, so the step stores only its placement type.
        /// </summary>
        private UnityAdsManager unityAdsManager
        {
            get
            {
                return Manager.Get<UnityAdsManager>();
            }
        }

        public UnityAdsAdWaterfallStep(UnityAdsPlacementType placementType)
        {
            this.placementType = placementType;
        }

        /// <summary>
        /// Maps the type to an interstitial placement ID, so FLOOR_2 becomes "interstitial_floor2".
        /// Any value outside the four listed cases falls to the default and gets the no-floor
        /// placement.
        /// </summary>
        private string UnityAdsPlacementTypeToInterstitialPlacementID(UnityAdsPlacementType type)
        {
            switch (type)
            {
                case UnityAdsPlacementType.FLOOR_1:
                    return "interstitial_floor1";
                case UnityAdsPlacementType.FLOOR_2:
                    return "interstitial_floor2";
                case UnityAdsPlacementType.FLOOR_3:
                    return "interstitial_floor3";
                case UnityAdsPlacementType.WITHOUT_FLOOR:
                    return "interstitial_nofloor";
                default:
                    return "interstitial_nofloor";
            }
        }

        /// <summary>
        /// Same mapping for rewarded placements with the "rewarded_" prefix. For example, FLOOR_3
        /// becomes "rewarded_floor3", and unlisted values become "rewarded_nofloor".
        /// </summary>
        private string UnityAdsPlacementTypeToRewardedPlacementID(UnityAdsPlacementType type)
        {
            switch (type)
            {
                case UnityAdsPlacementType.FLOOR_1:
                    return "rewarded_floor1";
                case UnityAdsPlacementType.FLOOR_2:
                    return "rewarded_floor2";
                case UnityAdsPlacementType.FLOOR_3:
                    return "rewarded_floor3";
                case UnityAdsPlacementType.WITHOUT_FLOOR:
                    return "rewarded_nofloor";
                default:
                    return "rewarded_nofloor";
            }
        }

        /// <summary>
        /// Calls the failure callback when the mapped placement is not ready. A successful show
        /// reports nothing back from this method.
        /// </summary>
        public void ShowInterstitialAd(string adTag, OnShowAdFailed onShowAdFailed)
        {
            string placementID = UnityAdsPlacementTypeToInterstitialPlacementID(this.placementType);
            bool wasShown = TryToShowPlacement(placementID);
            if (!wasShown)
            {
                onShowAdFailed.Invoke();
            }
        }

        /// <summary>
        /// Completion with true is reported as soon as the show call is made. The failure callback
        /// runs when the placement is not ready.
        /// </summary>
        public void ShowRewardedAd(string adTag, OnShowRewardedAdCompleted onShowRewardedAdCompleted, OnShowAdFailed onShowAdFailed)
        {
            string placementID = UnityAdsPlacementTypeToRewardedPlacementID(this.placementType);
            bool wasShown = TryToShowPlacement(placementID);
            if (!wasShown)
            {
                onShowAdFailed.Invoke();
            }
            else
            {
                onShowRewardedAdCompleted.Invoke(true);
            }
        }

        public void ShowBanner(string adTag, OnShowAdFailed onShowAdFailed)
        {
            onShowAdFailed.Invoke();
        }

        public void HideBanner()
        {

        }

        /// <summary>
        /// Returns true only after the placement was ready and ShowAd was called. Otherwise nothing
        /// is shown and false is returned.
        /// </summary>
        private bool TryToShowPlacement(string placementID)
        {
            if (unityAdsManager.IsPlacementReady(placementID))
            {
                unityAdsManager.ShowAd(placementID);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The enum value is concatenated by its name, giving for example "UnityAdsAdWaterfallStep
        /// with placementType: FLOOR_2".
        /// </summary>
        public override string ToString()
        {
            return "UnityAdsAdWaterfallStep with placementType: " + this.placementType;
        }
    }

    public class UnityWithFloor2StepDefinition : AdWaterfallStepDefinition
    {
        public override string GetStepSettingsIdentifier()
        {
            return "unityads_floor_2";
        }

        public override string GetServerSideID()
        {
            return "unityads-with-floor-2";
        }

        public override IAdWaterfallStep GetAdWaterfallStep()
        {
            return new UnityAdsAdWaterfallStep(UnityAdsPlacementType.FLOOR_2);
        }
    }

    public class UnityWithFloor3StepDefinition : AdWaterfallStepDefinition
    {
        public override string GetStepSettingsIdentifier()
        {
            return "unityads_floor_3";
        }

        public override string GetServerSideID()
        {
            return "unityads-with-floor-3";
        }

        public override IAdWaterfallStep GetAdWaterfallStep()
        {
            return new UnityAdsAdWaterfallStep(UnityAdsPlacementType.FLOOR_3);
        }
    }

    /// <summary>
    /// The no-floor definition maps to WITHOUT_FLOOR, which resolves to the "interstitial_nofloor"
    /// and "rewarded_nofloor" placements.
    /// </summary>
    public class UnityWithoutFloorStepDefinition : AdWaterfallStepDefinition
    {
        public override string GetStepSettingsIdentifier()
        {
            return "unityads_without_floor";
        }

        public override string GetServerSideID()
        {
            return "unityads-without-floor";
        }

        public override IAdWaterfallStep GetAdWaterfallStep()
        {
            return new UnityAdsAdWaterfallStep(UnityAdsPlacementType.WITHOUT_FLOOR);
        }
    }
}
