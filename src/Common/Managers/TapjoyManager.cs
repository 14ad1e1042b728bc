using System.Collections.Generic;
using UnityEngine;
using TapjoyUnity;

namespace Common.Managers
{
	/// <summary>
	/// Wraps Tapjoy for the game: connects the SDK, answers placement readiness and records ad
	/// shows in StatsManager.
	/// </summary>
	public class TapjoyManager : Manager {

		private readonly Dictionary<string, TJPlacement> placements = new Dictionary<string, TJPlacement>();

		public override void Init() {
			Tapjoy.Connect();
		}

		public bool IsPlacementReady(string placementName) {
			TJPlacement placement = GetPlacement(placementName);
			if (placement.IsContentReady()) {
				return true;
			}
			// Content is requested now, so a later check can succeed.
			placement.RequestContent();
			Debug.Log("Tapjoy: placement not ready - " + placementName);
			return false;
		}

		public void ShowPlacement(string placementName) {
			TrackAdShown();
			GetPlacement(placementName).ShowContent();
			TrackAdShownSuccess();
		}

		private TJPlacement GetPlacement(string placementName) {
			TJPlacement placement;
			if (!placements.TryGetValue(placementName, out placement)) {
				placement = TJPlacement.CreatePlacement(placementName);
				placements[placementName] = placement;
			}
			return placement;
		}

		private static void TrackAdShown() {
			StatsManager stats = Manager.Get<StatsManager> ();
			stats.AdShown ();
		}

		private static void TrackAdShownSuccess() {
			StatsManager stats = Manager.Get<StatsManager> ();
			stats.AdShownSuccessBasedOnCallbacks ("tapjoy");
		}
	}
}
