/*
 * Each ad network has a banner-size strategy that reports whether a banner is shown and how tall
 * it is. Heyzap returns fixed values, and AdMob estimates the height from dpi.
 */
using Common.Managers;
using UnityEngine;

namespace Gameplay
{
    internal abstract class BannerSize
    {
        public abstract bool IsBannerShown();

        public abstract float GetBannerSize();
    }

    internal class HeyzapBannerSize : BannerSize
    {
        public override bool IsBannerShown() => true;

        public override float GetBannerSize() => 0;
    }

    internal class AdMobBannerSize : BannerSize
    {
        public override bool IsBannerShown() => false;

        public override float GetBannerSize()
        {
            // The height scales by dpi over 160: at 320 dpi the ratio is 2, giving 108 on a phone
            // and 183 on a tablet, and a dpi of 0 gives 0.
            float screenResolutionRatio = Screen.dpi / 160f;
            if (HasToAssumeDeviceIsTablet())
                return 91.5f * screenResolutionRatio;

            return 54f * screenResolutionRatio;
        }

        private bool HasToAssumeDeviceIsTablet()
        {
            float widthInInches = Screen.width / Screen.dpi;
            float heightInInches = Screen.height / Screen.dpi;
            float diagonalInInches = Mathf.Sqrt(Mathf.Pow(widthInInches, 2) + Mathf.Pow(heightInInches,2));

            // A 1080 by 1920 screen at 440 dpi is about 2.45 by 4.36 inches, a 5.0-inch diagonal,
            // so it counts as a phone.
            return diagonalInInches > 6;

        }
    }

    internal class AddApptrBannerSize : AdMobBannerSize
    {
        public override bool IsBannerShown() => Manager.Get<AddApptrManager>().bannerShown;
        public override float GetBannerSize() => base.GetBannerSize();
    }
}
