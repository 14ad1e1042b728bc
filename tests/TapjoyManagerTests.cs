/*
 * Tests the Tapjoy waterfall steps against a TapjoyManager. Asking a step to show first triggers a
 * content request and fails. Once content is ready, shows succeed and are counted under "tapjoy".
 */
using Common.Managers;
using Common.Waterfall;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class TapjoyManagerTests : UnityTest
    {
        private readonly TapjoyManager tapjoy;

        public TapjoyManagerTests()
        {
            tapjoy = managers.AddComponent<TapjoyManager>();
            // Runs one frame so the manager has started before steps query it.
            EngineLoop.RunFrame();
        }

        [Fact]
        public void FirstCheckRequestsContentAndTheNextShowIsCountedUnderTapjoy()
        {
            IAdWaterfallStep step = new TapjoyWithFloorStepDefinition().GetAdWaterfallStep();
            int failures = 0, completions = 0;

            // Each of these three first calls fails and only starts the request, giving three
            // failures.
            step.ShowInterstitialAd("test", () => failures++);
            step.ShowRewardedAd("test", completed => completions++, () => failures++);
            step.ShowBanner("test", () => failures++);
            Assert.Equal(3, failures);

            // Only the interstitial and the rewarded ad are retried. They add two successes and no
            // failures.
            step.ShowInterstitialAd("test", () => failures++);
            step.ShowRewardedAd("test", completed => { Assert.True(completed); completions++; }, () => failures++);
            Assert.Equal(3, failures);
            Assert.Equal(1, completions);
            Assert.Equal(2, stats.GetSuccesses("tapjoy"));
        }

        [Fact]
        public void TheFloorPicksThePlacement()
        {
            // Checking readiness ahead of time starts the request for the floor1 placement, so the
            // step below succeeds on its first show.
            tapjoy.IsPlacementReady("interstitial_floor1");
            int failures = 0;

            new TapjoyWithFloor1StepDefinition().GetAdWaterfallStep().ShowInterstitialAd("test", () => failures++);

            Assert.Equal(0, failures);
            Assert.Equal(1, stats.GetSuccesses("tapjoy"));
        }
    }
}
