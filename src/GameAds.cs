/*
 * Sets up AdColony and Unity Ads, and picks which ad to run from the level number. A saved
 * PlayerPrefs flag turns off the non-rewarded ads. Start registers the AdColony callbacks. It
 * configures only the rewarded zone when ads are off, and both zones plus Unity Ads otherwise.
 * isNonRewardedVideo is set just before an interstitial video plays, so the finish callback knows
 * to show the WinnerScreen continue buttons.
 */
using UnityEngine;

public class GameAds : MonoBehaviour
{
    /// <summary>
    /// Name of a PlayerPrefs int key: only a stored 1 disables ads, while a missing key, 0 or any
    /// other value keeps them on.
    /// </summary>
    public string permanentDisableAdsOption_Name;
    public string version_204, appId;
    public string zoneV4VC_204, zoneInterstitial_204;
    public string unityAdsId;
    /// <summary>
    /// Set only on the interstitial path and cleared once OnVideoFinished acts on it, so the end of
    /// a rewarded video does not show the continue buttons.
    /// </summary>
    private bool isNonRewardedVideo;
    private bool AdVideoReceived;
    public int SecondTryDelay = 2;

    void Start () 
    {
        // Plain assignment, so these replace any delegate previously stored in those AdColony
        // members.
        AdColony.OnV4VCResult = OnV4VCResult;
        AdColony.OnVideoFinished = OnVideoFinished;
        if (IsDisableAds())
        {
            AdColony.Configure(version_204, appId, zoneV4VC_204);
        }

        if (!IsDisableAds())
        {
            AdColony.Configure(version_204, appId, zoneInterstitial_204, zoneV4VC_204);
            UnityEngine.Advertisements.Advertisement.Initialize(unityAdsId);
        }
    }

    public void CacheAdmob(int _levelNum)
    {
        if (!IsDisableAds())
        {
            // Caches on levels 4, 14, 24 and so on, since (14 - 4) % 10 is 0; level 3 gives -1 %
            // 10 = -1 in C#, so nothing is cached.
            if ((_levelNum - 4) % 10 == 0)
            {
                AdmobAd.Instance().LoadInterstitialAd(true);
            }
        }
    }

    private bool IsDisableAds()
    {
        bool isDisableAds = false;
        if (PlayerPrefs.HasKey(permanentDisableAdsOption_Name))
        {
            if (PlayerPrefs.GetInt(permanentDisableAdsOption_Name) == 1)
            {
                isDisableAds = true;
            }
        }

        if (!PlayerPrefs.HasKey(permanentDisableAdsOption_Name) ||
            PlayerPrefs.HasKey(permanentDisableAdsOption_Name) && 
            PlayerPrefs.GetInt(permanentDisableAdsOption_Name) == 0)
        {
            isDisableAds = false;
        }

        return isDisableAds;
    }

    public void ShowAdmob(int _levelNum, bool showButton)
    {
        AdmobAd.Instance().ShowInterstitialAd();
    }

    public void ShowAdColonyInterstitial(int _levelNum)
    {
        if (!IsDisableAds())
        {
            // Levels repeat in a thirty-level cycle. 9, 19 and their +30 steps use the AdColony
            // interstitial zone, 29 and its +30 steps use Unity Ads, and any other level shows
            // nothing.
            switch (_levelNum)
            {
                case 9:
                case 39:
                case 69:
                case 99:
                case 129:
                    {
                        // If no video is ready, the level passes with no ad and the flag stays
                        // unchanged.
                        if (AdColony.IsVideoAvailable(zoneInterstitial_204))
                        {
                            isNonRewardedVideo = true;
                            AdColony.ShowVideoAd(zoneInterstitial_204);
                        }
                    }
                    break;

                case 19:
                case 49:
                case 79:
                case 109:
                case 139:
                    {
                        if (AdColony.IsVideoAvailable(zoneInterstitial_204))
                        {
                            isNonRewardedVideo = true;
                            AdColony.ShowVideoAd(zoneInterstitial_204);
                        }
                    }
                    break;
                case 29:
                case 59:
                case 89:
                case 119:
                case 149:
                    {
                        if (UnityEngine.Advertisements.Advertisement.isReady())
                        {
                            UnityEngine.Advertisements.Advertisement.Show();
                        }
                    }
                    break;
            }
        }
    }

    public void ShowAdColonyReward()
    {
        // The rewarded offer ignores the disable-ads flag; when no V4VC video is ready, a
        // VideoNotAvailable dialog is shown instead.
        if (AdColony.IsV4VCAvailable(zoneV4VC_204))
        {
            AdColony.OfferV4VC(true, zoneV4VC_204);
        }
        else
        {
            GameObject.FindGameObjectWithTag("DialogBoxManager").GetComponent<DialogBoxManager>().ShowDialog("VideoNotAvailable");
        }
    }

    private void OnV4VCResult(bool success, string name, int amount)
    {
        if (success)
        {
            // A successful view adds a fixed 40 coins, whatever amount AdColony passes in.
            GameObject.Find("Money").GetComponent<Money>().AddMoney(40);
        }
        else
        {
            GameObject.FindGameObjectWithTag("DialogBoxManager").GetComponent<DialogBoxManager>().ShowDialog("VideoFailed");
        }
    }

    private void OnVideoFinished(bool finished)
    {
        // Runs at the end of every AdColony video, whether finished or not.
        if (isNonRewardedVideo)
        {
            GameObject.Find("WinnerScreen").GetComponent<WinnerScreen>().ShowButtonsToContinue();
            isNonRewardedVideo = false;
        }
    }
}
