/*
 * Runs AddApptrManager through frames to check its delayed init and banner choice. An interstitial
 * asked for after half a second fails, but after three more seconds an interstitial and a rewarded
 * ad both succeed and count as addapptr successes. The banner test expects nothing to show before
 * init, the fixed placement to show only when smart banners are allowed, and the floor-1 step's
 * HideBanner to clear the shown state.
 */
using Common.Managers;
using Common.Waterfall;
using Gameplay;
using Xunit;

namespace Tests
{
    public class AddApptrManagerTests : UnityTest
    {
        [Fact]
        public void InterstitialFailsBeforeTheDelayedInitAndIsCountedAfterIt()
        {
            managers.AddComponent<AddApptrManager>();
            IAdWaterfallStep step = new AddApptrFloor1StepDefinition().GetAdWaterfallStep();
            // Both counters are captured by the callbacks, so each assert sees the running totals.
            int failures = 0, completions = 0;

            RunFramesFor(0.5);
            step.ShowInterstitialAd("test", () => failures++);
            Assert.Equal(1, failures);

            RunFramesFor(3);
            step.ShowInterstitialAd("test", () => failures++);
            step.ShowRewardedAd("test", completed => { Assert.True(completed); completions++; }, () => failures++);
            // Still 1, because neither ask after the delayed init called its failure callback.
            Assert.Equal(1, failures);
            Assert.Equal(1, completions);
            // Two successes: the interstitial and the rewarded ad count once each.
            Assert.Equal(2, stats.GetSuccesses("addapptr"));
        }

        [Fact]
        public void BannerTakesTheFixedPlacementOnlyWhenSmartBannersAreAllowed()
        {
            GameModelManager model = managers.AddComponent<GameModelManager>();
            AddApptrManager addApptr = managers.AddComponent<AddApptrManager>();
            AddApptrBannerSize bannerSize = new AddApptrBannerSize();
            model.commonAdSettings.canShowSmartBanners = true;
            // Before the delayed init no placement exists, so nothing is shown.
            Assert.False(addApptr.TryToShowBanner());
            Assert.False(bannerSize.IsBannerShown());
            // With smart banners off, the banner after init takes the multi-size path.
            model.commonAdSettings.canShowSmartBanners = false;
            RunFramesFor(3.5);
            // Only the multi-size path asks for this placement, which was never created.
            addApptr.multiSizeId = "NotCreatedPlacement";

            // The multi-size path asks for a placement that was never created, so no banner shows.
            Assert.False(addApptr.TryToShowBanner());
            Assert.False(bannerSize.IsBannerShown());

            model.commonAdSettings.canShowSmartBanners = true;
            // With smart banners on, the fixed placement created during the delayed init is shown.
            Assert.True(addApptr.TryToShowBanner());
            Assert.True(bannerSize.IsBannerShown());

            // A newly made step must clear the shown state that the separate AddApptrBannerSize
            // instance reports.
            new AddApptrFloor1StepDefinition().GetAdWaterfallStep().HideBanner();
            Assert.False(bannerSize.IsBannerShown());
        }
    }
}
