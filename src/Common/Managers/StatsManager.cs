/*
 * Keeps running counts of ad shows, ad clicks and successful shows per network, and logs each new
 * count through Debug.Log; Init does nothing, so every count starts at zero with the component.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Common.Managers
{
    /// <summary>
    /// Counts ad shows, successful shows per network and ad clicks, and logs each.
    /// </summary>
    public class StatsManager : Manager
    {
        public int adsShown { get; private set; }
        public int adsClicked { get; private set; }

        /// <summary>
        /// Keyed by whatever network string the caller passes, such as "tapjoy"; a network gets its
        /// entry at its first success.
        /// </summary>
        private readonly Dictionary<string, int> successesByNetwork = new Dictionary<string, int>();

        public override void Init()
        {
        }

        public int GetSuccesses(string network)
        {
            int successes;
            // A network with no recorded success reads as 0 instead of throwing.
            return successesByNetwork.TryGetValue(network, out successes) ? successes : 0;
        }

        public void AdShown()
        {
            adsShown++;
            Debug.Log("Stats: ad shown, " + adsShown + " in all");
        }

        public void AdShownSuccessBasedOnCallbacks(string network)
        {
            // Goes through GetSuccesses so that a network's first success stores 1 (0 + 1) without
            // a missing-key error.
            successesByNetwork[network] = GetSuccesses(network) + 1;
            Debug.Log("Stats: ad shown successfully by " + network + ", " + GetSuccesses(network) + " by it");
        }

        public void AdClicked()
        {
            adsClicked++;
            Debug.Log("Stats: ad clicked, " + adsClicked + " in all");
        }
    }
}
