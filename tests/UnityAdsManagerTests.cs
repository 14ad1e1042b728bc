/*
 * Tests the Unity Ads waterfall steps. Unlike the Facebook and Tapjoy steps, a valid game ID lets
 * interstitial and rewarded shows succeed at once, with each counted in both adsShown and the
 * "unityads" successes. An empty game ID leaves placements not ready and logs the placement name
 * the floor chose.
 */
using System;
using System.IO;
using Common.Managers;
using Common.Waterfall;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class UnityAdsManagerTests : UnityTest
    {
        private void StartUnityAds(string gameID)
        {
            // The game ID is set before the frame runs, so the manager's start-up sees it.
            managers.AddComponent<UnityAdsManager>().gameID = gameID;
            EngineLoop.RunFrame();
        }

        [Fact]
        public void ShowIsCountedAndItsFinishedResultCountsAsSuccess()
        {
            StartUnityAds("1234567");
            IAdWaterfallStep step = new UnityWithFloor1StepDefinition().GetAdWaterfallStep();
            int failures = 0, completions = 0;

            step.ShowInterstitialAd("test", () => failures++);
            step.ShowRewardedAd("test", completed => { Assert.True(completed); completions++; }, () => failures++);
            // The banner call is the one failure in this test.
            step.ShowBanner("test", () => failures++);

            Assert.Equal(1, failures);
            Assert.Equal(1, completions);
            Assert.Equal(2, stats.adsShown);
            Assert.Equal(2, stats.GetSuccesses("unityads"));
        }

        [Fact]
        public void EmptyGameIdIsNotReadyAndTheFloorPicksThePlacement()
        {
            StartUnityAds(string.Empty);
            int failures = 0;
            // Console output is redirected so the test can read the not-ready message.
            StringWriter log = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(log);
            try
            {
                new UnityWithFloor2StepDefinition().GetAdWaterfallStep().ShowInterstitialAd("test", () => failures++);
            }
            finally
            {
                // Restored in finally so that a throwing show still gives later tests their
                // original console.
                Console.SetOut(console);
            }

            Assert.Equal(1, failures);
            Assert.Equal(0, stats.adsShown);
            // The floor2 step resolved to the placement "interstitial_floor2".
            Assert.Contains("not ready - interstitial_floor2;", log.ToString());
        }
    }
}
