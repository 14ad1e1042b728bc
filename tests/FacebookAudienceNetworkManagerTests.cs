/*
 * Tests the Facebook Audience Network waterfall steps against a FacebookAudienceNetworkManager on
 * the shared managers object. The first show on a step is expected to fail while the ad reloads,
 * and a later show succeeds and is counted in StatsManager under "fan". Banner steps toggle the
 * flag that FanBannerSize reports.
 */
using Common.Managers;
using Common.Waterfall;
using Gameplay;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class FacebookAudienceNetworkManagerTests : UnityTest
    {
        private readonly FacebookAudienceNetworkManager fan;

        public FacebookAudienceNetworkManagerTests()
        {
            fan = managers.AddComponent<FacebookAudienceNetworkManager>();
            fan.placementIdInterstitialFloor = "interstitial-floor";
            fan.placementIdBannerNoFloor = "banner-nofloor";
            // Runs one frame so the manager's start-up code has run before any step is asked to
            // show.
            EngineLoop.RunFrame();
        }

        [Fact]
        public void FirstCheckReloadsAndTheNextShowIsCountedUnderFan()
        {
            IAdWaterfallStep step = new FacebookAudienceNetworkWithFloor1StepDefinition().GetAdWaterfallStep();
            int failures = 0, completions = 0;

            // The first show finds no loaded ad, so only the failure callback fires.
            step.ShowInterstitialAd("test", () => failures++);
            Assert.Equal(1, failures);

            step.ShowInterstitialAd("test", () => failures++);
            // The interstitial and the rewarded ad both succeed here, so "fan" gets two successes
            // even though they are different ad types.
            step.ShowRewardedAd("test", completed => { Assert.True(completed); completions++; }, () => failures++);
            Assert.Equal(1, failures);
            Assert.Equal(1, completions);
            Assert.Equal(2, stats.GetSuccesses("fan"));
        }

        [Fact]
        public void HideBannerClearsTheShownFlag()
        {
            IAdWaterfallStep step = new FacebookAudienceNetworkWithoutFloorStepDefinition().GetAdWaterfallStep();
            FanBannerSize bannerSize = new FanBannerSize();
            int failures = 0;

            // As with interstitials, the first banner request fails and leaves the shown flag
            // false. The second request succeeds and sets it.
            step.ShowBanner("test", () => failures++);
            Assert.False(bannerSize.IsBannerShown());
            step.ShowBanner("test", () => failures++);
            Assert.Equal(1, failures);
            Assert.True(bannerSize.IsBannerShown());

            step.HideBanner();
            Assert.False(bannerSize.IsBannerShown());
        }

        [Fact]
        public void DebugBuildsPrefixThePlacementIds()
        {
            // The value set in the constructor comes back with a prefix and '#' put in front,
            // which is why the getter result differs from what was assigned.
            Assert.Equal("VID_HD_16_9_46S_APP_INSTALL#interstitial-floor", fan.placementIdInterstitialFloor);
        }
    }
}
