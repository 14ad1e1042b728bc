// Stand-in for AddApptr's AATKit Unity plugin (AATKitBinding): the ad service can't be had here.
// Placements live on the binding component; its events reach the object named in Init by
// SendMessage, the way the plugin sends them.
using System.Collections.Generic;
using UnityEngine;

public class AATKitBinding : MonoBehaviour
{
    public enum PlacementSize { Banner, Fullscreen, MultiSize }

    public enum BannerAlignment { AbsoluteCenter }

    private static AATKitBinding instance;
    private readonly Dictionary<string, PlacementSize> placements = new Dictionary<string, PlacementSize>();
    private string receiverName;

    private void Awake()
    {
        instance = this;
    }

    public static void Init(string objectName)
    {
        instance.receiverName = objectName;
    }

    public static void CreatePlacement(string placementName, PlacementSize size)
    {
        instance.placements[placementName] = size;
        Send(size == PlacementSize.MultiSize ? "OnHaveAdOnMultiSizeBanner" : "OnHaveAd", placementName);
    }

    // Alignment, reloading and hiding belong to the device's ad views, which this stand-in has
    // none of.
    public static void SetPlacementAlignment(string placementName, BannerAlignment alignment)
    {
    }

    public static void SetMultiSizeAlignment(string placementName, BannerAlignment alignment)
    {
    }

    public static void StartPlacementAutoReload(string placementName)
    {
    }

    public static void StopPlacementAutoReload(string placementName)
    {
    }

    public static void HidePlacement(string placementName)
    {
    }

    public static bool ShowPlacement(string placementName)
    {
        if (!instance.placements.TryGetValue(placementName, out PlacementSize size))
        {
            Send("OnNoAd", placementName);
            return false;
        }
        if (size == PlacementSize.Fullscreen)
        {
            Send("OnPauseForAd", placementName);
            Send("OnResumeAfterAd", placementName);
        }
        return true;
    }

    private static void Send(string methodName, string placementName)
    {
        if (instance.receiverName != null)
            GameObject.Find(instance.receiverName)?.SendMessage(methodName, placementName);
    }
}
