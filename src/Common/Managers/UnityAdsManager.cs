/*
 * Wraps the Unity Ads SDK: it initializes with the configured gameID, checks and logs placement
 * readiness, shows ads tagged with the player's ID, and reports attempts and completed views to
 * StatsManager.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using Common.Utils;

namespace Common.Managers
{
	public class UnityAdsManager : Manager {
	
		public string gameID;
	
		public override void Init() {
			Initialize();
		}

		private void Initialize() {
			Advertisement.Initialize(gameID, false);
		}
	
		public bool IsPlacementReady(string placementID) {
			// Starts initialization if it has not completed, so a readiness check can itself kick
			// off initialization.
			if(Advertisement.isInitialized == false) {
				Initialize();
			}
			bool readyStatus = Advertisement.IsReady(placementID);
			if (!readyStatus) {
				Debug.Log(string.Concat(
					"UnityAds: Advertisement not ready - ", 
					placementID, 
					"; overall readiness: ",
					Advertisement.IsReady(),
					" Placement state: ",
					Advertisement.GetPlacementState(placementID)
				));
			}
			return readyStatus;
		}
	
		public void ShowAd(string zoneID)
		{
			// Counts the attempt before showing, so it is recorded even when the show later fails.
			TrackAdShown();

			ShowOptions options = new ShowOptions();
			options.resultCallback = AdCallbackhandler;
			options.gamerSid = PlayerId.GetId();
			Advertisement.Show (zoneID, options);
		}

		void AdCallbackhandler (ShowResult result)
		{
			switch (result)
			{
			// Skipped and finished views both count as success; failed views are not reported.
			case ShowResult.Skipped:
				TrackAdShownSuccess();
				break;
			case ShowResult.Finished:
				TrackAdShownSuccess();
				break;
			case ShowResult.Failed:
				break;
			}
		}

		private static void TrackAdShown() {
			StatsManager stats = Manager.Get<StatsManager> ();
			stats.AdShown ();
		}

		private static void TrackAdShownSuccess() {
			StatsManager stats = Manager.Get<StatsManager> ();
			stats.AdShownSuccessBasedOnCallbacks ("unityads");
		}

		private static void TrackAdClicked() {
			StatsManager stats = Manager.Get<StatsManager> ();
			stats.AdClicked ();
		}
	}
}
