// Stand-in for the Facebook Audience Network SDK (AudienceNetwork): the ad service can't be had
// here. An ad loads on Reload when it has a placement id; a shown interstitial or rewarded ad is
// used up until the next Reload.
using UnityEngine;

namespace AudienceNetwork
{
    public interface IFacebookAd
    {
        bool IsLoaded { get; }
        void Reload();
        void Show();
    }

    public abstract class FacebookAd : IFacebookAd
    {
        private readonly string placementId;

        protected FacebookAd(string placementId)
        {
            this.placementId = placementId;
        }

        public bool IsLoaded { get; protected set; }

        public void Reload()
        {
            IsLoaded = !string.IsNullOrEmpty(placementId);
        }

        public abstract void Show();
    }

    /// <summary>
    /// The banner view is the device's: a shown banner stays loaded, and Hide has nothing to undo.
    /// </summary>
    public class FacebookBannerAd : FacebookAd
    {
        public FacebookBannerAd(GameObject gameObject, string placementId) : base(placementId)
        {
        }

        public override void Show()
        {
        }

        public void Hide()
        {
        }
    }

    public class FacebookInterstitialAd : FacebookAd
    {
        private readonly bool reloadAfterShow;

        public FacebookInterstitialAd(GameObject gameObject, string placementId, bool reloadAfterShow) : base(placementId)
        {
            this.reloadAfterShow = reloadAfterShow;
        }

        public override void Show()
        {
            IsLoaded = false;
            if (reloadAfterShow)
                Reload();
        }
    }

    public class FacebookRewardedAd : FacebookAd
    {
        public FacebookRewardedAd(GameObject gameObject, string placementId) : base(placementId)
        {
        }

        public override void Show()
        {
            IsLoaded = false;
        }
    }
}
