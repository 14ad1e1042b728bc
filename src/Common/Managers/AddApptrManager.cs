/*
 * Drives the AATKit ad binding from a Unity manager. Init starts a coroutine that waits three
 * real-time seconds, initializes the binding, and creates one banner, one fullscreen and one
 * multi-size placement from the configured ids. Show requests then address those placements by id;
 * the banner path picks the smart banner or the multi-size placement from the common ad settings.
 * HideBanner hides both banner placements and stops their reloading. Only a successful
 * interstitial is reported to StatsManager, and the On* methods just log the string they receive.
 */
using System.Collections;
using UnityEngine;

namespace Common.Managers
{
    [RequireComponent(typeof(AATKitBinding))]
    public class AddApptrManager : Manager
    {
        /// <summary>
        /// Each placement id is created once in WaitAndInit, and every later call addresses that
        /// placement by the same string.
        /// </summary>
        public string bannerId = "BannerPlacement";
        public string interstitialId = "FullscreenPlacement";
        public string multiSizeId = "MultiSizePlacement";

        /// <summary>
        /// Set only by the smart-banner branch of TryToShowBanner and cleared by HideBanner;
        /// showing the multi-size placement leaves it unchanged.
        /// </summary>
        public bool bannerShown { get; private set; }

        public override void Init()
        {
            Debug.Log("AddApptr init start");
            StartCoroutine(WaitAndInit());
        }

        private IEnumerator WaitAndInit()
        {
            // The wait uses real time, so a Time.timeScale of zero does not stall it. Show calls
            // made during these three seconds reach the binding before any placement exists.
            yield return new WaitForSecondsRealtime(3);
            // The binding gets this object's name before any placement is created.
            AATKitBinding.Init(gameObject.name);
            AATKitBinding.CreatePlacement(bannerId, AATKitBinding.PlacementSize.Banner);
            AATKitBinding.SetPlacementAlignment(bannerId, AATKitBinding.BannerAlignment.AbsoluteCenter);
            AATKitBinding.CreatePlacement(interstitialId, AATKitBinding.PlacementSize.Fullscreen);
            AATKitBinding.StartPlacementAutoReload(interstitialId);
            AATKitBinding.CreatePlacement(multiSizeId, AATKitBinding.PlacementSize.MultiSize);
            AATKitBinding.SetMultiSizeAlignment(multiSizeId, AATKitBinding.BannerAlignment.AbsoluteCenter);
            Debug.Log("AddApptr init end");
        }

        public bool TryToShowInterstitial()
        {
            bool interstitialShown = AATKitBinding.ShowPlacement(interstitialId);
            if (interstitialShown)
            {
                TrackAdShown();
                TrackAdShownSuccess();
            }

            return interstitialShown;
        }

        public bool TryToShowBanner()
        {
            bool bannerShown;
            // The smart-banner setting picks the placement: the regular banner when allowed,
            // otherwise the multi-size one. The local variable shadows the property, which is
            // written through this only on the first branch.
            if (Manager.Get<AbstractModelManager>().commonAdSettings.CanShowSmartBanners())
            {
                bannerShown = AATKitBinding.ShowPlacement(bannerId);
                // Auto-reload is started after every show attempt on this branch, whether or not
                // ShowPlacement returned true.
                AATKitBinding.StartPlacementAutoReload(bannerId);
                this.bannerShown = bannerShown;
            }
            else
            {
                bannerShown = AATKitBinding.ShowPlacement(multiSizeId);
            }

            return bannerShown;
        }

        /// <summary>
        /// Hides both banner placements and stops their auto-reload.
        /// </summary>
        public void HideBanner()
        {
            AATKitBinding.HidePlacement(bannerId);
            AATKitBinding.HidePlacement(multiSizeId);
            bannerShown = false;
            AATKitBinding.StopPlacementAutoReload(bannerId);
            AATKitBinding.StopPlacementAutoReload(multiSizeId);
        }

        private static void TrackAdShown()
        {
            var stats = Manager.Get<StatsManager>();
            stats.AdShown();
        }

        private static void TrackAdShownSuccess()
        {
            var stats = Manager.Get<StatsManager>();
            stats.AdShownSuccessBasedOnCallbacks("addapptr");
        }

        public void OnHaveAd(string placementName)
        {
            Debug.Log("AddApptr onHaveAd event: " + placementName);
        }

        public void OnHaveAdOnMultiSizeBanner(string placementName)
        {
            Debug.Log("AddApptr onHaveAdOnMultiSizeBanner event: " + placementName);
        }

        public void OnNoAd(string placementName)
        {
            Debug.Log("AddApptr onNoAd event: " + placementName);
        }

        public void OnPauseForAd(string placementName)
        {
            Debug.Log("AddApptr onPauseForAd event: " + placementName);
        }

        public void OnResumeAfterAd(string placementName)
        {
            Debug.Log("AddApptr onResumeAfterAd event: " + placementName);
        }

        public void OnShowingEmpty(string placementName)
        {
            Debug.Log("AddApptr onShowingEmpty event: " + placementName);
        }

        public void OnUserEarnedIncentive(string placementName)
        {
            Debug.Log("AddApptr onUserEarnedIncentive event: " + placementName);
        }

        public void OnObtainedAdRules(string fromTheServer)
        {
            Debug.Log("AddApptr onObtainedAdRules event: " + fromTheServer);
        }

        public void OnOrientationChange(string orientation)
        {
            Debug.Log("AddApptr onOrientationChange event: " + orientation);
        }
    }
}
