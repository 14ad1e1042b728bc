// Plays Unity's part: builds the scene's object with its managers, sets the screen and the
// inspector fields, runs frames until AddApptr's delayed init has run, then asks each waterfall
// step for an interstitial as the game's code would.
using System;
using System.Diagnostics;
using System.Threading;
using Common.Managers;
using Common.Waterfall;
using Gameplay;
using UnityEngine;

Screen.dpi = 480;
Screen.width = 1080;
Screen.height = 1920;

GameObject managers = new GameObject("Managers");
managers.AddComponent<ConnectionInfoManager>().gameName = "SampleGame";
StatsManager stats = managers.AddComponent<StatsManager>();
managers.AddComponent<GameModelManager>().commonAdSettings.canShowSmartBanners = true;
AdMobManager adMob = managers.AddComponent<AdMobManager>();
managers.AddComponent<AddApptrManager>();
FacebookAudienceNetworkManager fan = managers.AddComponent<FacebookAudienceNetworkManager>();
fan.placementIdBannerFloor = "1001_banner_floor";
fan.placementIdBannerNoFloor = "1001_banner_nofloor";
fan.placementIdInterstitialFloor = "1001_interstitial_floor";
fan.placementIdInterstitialNoFloor = "1001_interstitial_nofloor";
fan.placementIdRewardedFloor = "1001_rewarded_floor";
fan.placementIdRewardedNoFloor = "1001_rewarded_nofloor";
managers.AddComponent<UnityAdsManager>().gameID = "1234567";
managers.AddComponent<TapjoyManager>();

Stopwatch clock = Stopwatch.StartNew();
while (clock.Elapsed.TotalSeconds < 3.5)
{
    EngineLoop.RunFrame();
    Thread.Sleep(50);
}
Console.WriteLine("AdMob static ad unit (Android): " + adMob.androidStaticAdUnit);

AdWaterfallStepDefinition[] definitions =
{
    new AddApptrFloor1StepDefinition(),
    new FacebookAudienceNetworkWithFloor1StepDefinition(),
    new FacebookAudienceNetworkWithoutFloorStepDefinition(),
    new UnityWithFloor1StepDefinition(),
    new UnityWithFloor2StepDefinition(),
    new UnityWithFloor3StepDefinition(),
    new UnityWithoutFloorStepDefinition(),
    new TapjoyWithFloorStepDefinition(),
    new TapjoyWithFloor1StepDefinition(),
    new TapjoyWithFloor2StepDefinition(),
    new TapjoyWithFloor3StepDefinition(),
    new TapjoyWithoutFloorStepDefinition(),
};
// Two rounds: a step whose ad wasn't loaded at the first ask has it at the second.
for (int round = 1; round <= 2; round++)
{
    foreach (AdWaterfallStepDefinition definition in definitions)
    {
        bool failed = false;
        definition.GetAdWaterfallStep().ShowInterstitialAd("example", () => failed = true);
        Console.WriteLine("Round " + round + ", " + definition.GetStepSettingsIdentifier() + ": " + (failed ? "failed" : "shown"));
    }
}

Console.WriteLine("Ads shown: " + stats.adsShown);
foreach (string network in new[] { "addapptr", "fan", "unityads", "tapjoy" })
{
    Console.WriteLine("Successes by " + network + ": " + stats.GetSuccesses(network));
}
