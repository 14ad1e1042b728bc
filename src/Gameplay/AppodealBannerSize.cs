/*
 * Reuses the AdMob class but always reports no banner and a height of zero.
 */
using Common.Managers;
using UnityEngine;
namespace Gameplay
{
    internal class AppodealBannerSize : AdMobBannerSize
    {
        public override bool IsBannerShown() => false;
        public override float GetBannerSize() => 0;
    }
}
