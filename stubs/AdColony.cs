// Stand-in for the AdColony plug-in, which is not part of this project: no ad service is reached; each
// call is logged, a configured zone always has a video, and a video reports at once that it ended.
using UnityEngine;

/// <summary>
/// Video ads by zone: plain videos and rewarded (V4VC) ones.
/// </summary>
public class AdColony
{
    public static System.Action<bool, string, int> OnV4VCResult;
    public static System.Action<bool> OnVideoFinished;
    private static string[] zones = new string[0];

    public static void Configure(string _version, string _appId, params string[] _zoneIds)
    {
        Debug.Log("AdColony: Configure " + string.Join(", ", _zoneIds));
        zones = _zoneIds;
    }

    public static bool IsVideoAvailable(string _zoneId)
    {
        return System.Array.IndexOf(zones, _zoneId) > -1;
    }

    public static bool IsV4VCAvailable(string _zoneId)
    {
        return IsVideoAvailable(_zoneId);
    }

    public static void ShowVideoAd(string _zoneId)
    {
        Debug.Log("AdColony: ShowVideoAd " + _zoneId);
        OnVideoFinished?.Invoke(true);
    }

    public static void OfferV4VC(bool _showPopup, string _zoneId)
    {
        Debug.Log("AdColony: OfferV4VC " + _zoneId);
        OnV4VCResult?.Invoke(true, _zoneId, 1);
    }
}
