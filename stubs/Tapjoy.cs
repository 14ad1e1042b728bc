// Stand-in for Tapjoy's Unity plugin (TapjoyUnity): the ad service can't be had here. A placement's
// content gets ready when it is requested once connected, and a show uses it up.
namespace TapjoyUnity
{
    public static class Tapjoy
    {
        public static bool IsConnected { get; private set; }

        public static void Connect()
        {
            IsConnected = true;
        }
    }

    public class TJPlacement
    {
        private bool contentReady;

        public static TJPlacement CreatePlacement(string placementName)
        {
            return new TJPlacement();
        }

        public void RequestContent()
        {
            contentReady = Tapjoy.IsConnected;
        }

        public bool IsContentReady()
        {
            return contentReady;
        }

        public void ShowContent()
        {
            contentReady = false;
        }
    }
}
