/*
 * Checks that, once a frame has run the managers' Start, AdMobManager's empty ad unit ids take the
 * named game's config values, an id set beforehand stays, and an unknown game leaves both ids
 * empty.
 */
using Common.Managers;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class AdMobManagerTests : UnityTest
    {
        private AdMobManager StartAdMob(string gameName, string iosBannerAdUnit)
        {
            // gameName and the inspector value are set before the frame runs, because Manager runs
            // Init from Start.
            managers.AddComponent<ConnectionInfoManager>().gameName = gameName;
            AdMobManager adMob = managers.AddComponent<AdMobManager>();
            adMob.iosBannerAdUnit = iosBannerAdUnit;
            // A single frame runs every pending Start, so both managers are initialised before the
            // asserts.
            EngineLoop.RunFrame();
            return adMob;
        }

        [Fact]
        public void EmptyUnitIdsTakeTheGameConfigAndInspectorValuesStay()
        {
            AdMobManager adMob = StartAdMob("SampleGame", "inspector-unit");

            Assert.Equal("ca-app-pub-0000000000000000/2000000001", adMob.androidStaticAdUnit);
            Assert.Equal("inspector-unit", adMob.iosBannerAdUnit);
        }

        [Fact]
        public void UnknownGameLeavesUnitIdsEmpty()
        {
            // An empty inspector value with no matching game config has to stay empty.
            AdMobManager adMob = StartAdMob("NoSuchGame", string.Empty);

            Assert.Equal(string.Empty, adMob.androidStaticAdUnit);
            Assert.Equal(string.Empty, adMob.iosBannerAdUnit);
        }
    }
}
