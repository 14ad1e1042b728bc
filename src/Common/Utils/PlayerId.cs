/*
 * Gives the player an id that stays the same across calls because it is kept in PlayerPrefs.
 */
using System;
using UnityEngine;

namespace Common.Utils
{
    public static class PlayerId
    {
        private const string PlayerIdKey = "playerId";

        /// <summary>
        /// Made once, then kept in PlayerPrefs.
        /// </summary>
        public static string GetId()
        {
            string id = PlayerPrefs.GetString(PlayerIdKey);
            // A key that was never set reads as empty, so the first call makes a GUID and stores
            // it.
            if (string.IsNullOrEmpty(id))
            {
                id = Guid.NewGuid().ToString();
                PlayerPrefs.SetString(PlayerIdKey, id);
            }
            return id;
        }
    }
}
