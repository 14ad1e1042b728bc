/*
 * Checks that AdMobBannerSize derives banner height from Screen.dpi and returns a taller banner
 * once the screen diagonal passes six inches.
 */
using Gameplay;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class BannerSizeTests
    {
        [Fact]
        public void BannerHeightFollowsDpiAndGrowsOnScreensOverSixInches()
        {
            Screen.dpi = 480;
            Screen.width = 1080;
            Screen.height = 1920;
            Assert.Equal(162f, new AdMobBannerSize().GetBannerSize(), 3);

            // At 480 dpi this screen is about 7.1 inches across the diagonal, against about 4.6
            // for the first.
            Screen.width = 2048;
            Screen.height = 2732;
            Assert.Equal(274.5f, new AdMobBannerSize().GetBannerSize(), 3);
        }
    }
}
