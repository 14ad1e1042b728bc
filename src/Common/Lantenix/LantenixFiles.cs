using System.IO;
using Common.Model;
using UnityEngine;

namespace Common.Lantenix
{
    public static class LantenixFiles
    {
        /// <summary>
        /// Reads the game's config from StreamingAssets/{gameName}.json; a game with no file gets
        /// empty settings.
        /// </summary>
        public static Settings GetSettingsForGame(string gameName)
        {
            string path = Path.Combine(Application.streamingAssetsPath, gameName + ".json");
            if (!File.Exists(path))
            {
                return new Settings();
            }
            return JsonUtility.FromJson<Settings>(File.ReadAllText(path));
        }
    }
}
