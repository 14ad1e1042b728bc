/*
 * Uses the AdMob height estimate, with the shown state taken from FacebookAudienceNetworkManager.
 */
using Common.Managers;

namespace Gameplay
{
    internal class FanBannerSize : AdMobBannerSize
    {
        public override bool IsBannerShown() => Manager.Get<FacebookAudienceNetworkManager>().isBannerShown;
        public override float GetBannerSize() => base.GetBannerSize();
    }
}
