// Stand-in for Unity Ads (UnityEngine.Advertisements): the ad service can't be had here.
// Initialized by a non-empty game id; once initialized every placement is ready.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public enum PlacementState { Ready, NotAvailable }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
        public string gamerSid { get; set; }
    }

    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = !string.IsNullOrEmpty(gameId);
        }

        public static bool IsReady()
        {
            return isInitialized;
        }

        /// <summary>
        /// In this stub the placement id is ignored and every placement is ready once initialized,
        /// unlike Unity Ads, where each placement must first load an ad.
        /// </summary>
        public static bool IsReady(string placementId)
        {
            return isInitialized;
        }

        public static PlacementState GetPlacementState(string placementId)
        {
            return IsReady(placementId) ? PlacementState.Ready : PlacementState.NotAvailable;
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            showOptions.resultCallback?.Invoke(IsReady(placementId) ? ShowResult.Finished : ShowResult.Failed);
        }
    }
}
