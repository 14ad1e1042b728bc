namespace Common.Waterfall
{
    public delegate void OnShowAdFailed();

    public delegate void OnShowRewardedAdCompleted(bool completed);

    /// <summary>
    /// One network's step of the ad waterfall; a failed show calls onShowAdFailed so the caller
    /// can move on to the next step.
    /// </summary>
    public interface IAdWaterfallStep
    {
        void ShowInterstitialAd(string adTag, OnShowAdFailed onShowAdFailed);
        void ShowRewardedAd(string adTag, OnShowRewardedAdCompleted onShowRewardedAdCompleted, OnShowAdFailed onShowAdFailed);
        void ShowBanner(string adTag, OnShowAdFailed onShowAdFailed);
        void HideBanner();
    }
}
