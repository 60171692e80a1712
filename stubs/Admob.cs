// Stand-in for the AdMob plug-in, which is not part of this project: no ad service is reached; each
// call is logged and answered at once through AdmobAdAgent's events.
using UnityEngine;

/// <summary>
/// Loads and shows interstitials.
/// </summary>
public class AdmobAd
{
    private static AdmobAd instance;
    private bool isInterstitialLoaded;

    public static AdmobAd Instance()
    {
        if (instance == null)
        {
            instance = new AdmobAd();
        }
        return instance;
    }

    public void LoadInterstitialAd(bool _isTesting)
    {
        Debug.Log("AdmobAd: LoadInterstitialAd");
        isInterstitialLoaded = true;
        AdmobAdAgent.OnReceiveAdInterstitial?.Invoke();
    }

    public void ShowInterstitialAd()
    {
        Debug.Log("AdmobAd: ShowInterstitialAd");
        if (isInterstitialLoaded)
        {
            isInterstitialLoaded = false;
            AdmobAdAgent.OnPresentScreenInterstitial?.Invoke();
            AdmobAdAgent.OnDismissScreenInterstitial?.Invoke();
        }
    }
}

/// <summary>
/// The plug-in's events, and the one listener object that it keeps.
/// </summary>
public class AdmobAdAgent
{
    public static System.Action OnReceiveAd, OnPresentScreen, OnDismissScreen, OnLeaveApplication;
    public static System.Action OnReceiveAdInterstitial, OnPresentScreenInterstitial, OnDismissScreenInterstitial,
        OnLeaveApplicationInterstitial, OnAdShown, OnAdHidden;
    public static System.Action<string> OnFailedToReceiveAd, OnFailedToReceiveAdInterstitial;
    private static GameObject retained;

    /// <summary>
    /// Keeps the first object and destroys a later one. In the engine the kept object outlives scene
    /// loads; here emptying the scene ends it, so the next one is kept.
    /// </summary>
    public static void RetainGameObject(ref bool _instanceFound, GameObject _gameObject)
    {
        if (_instanceFound && retained)
        {
            Object.Destroy(_gameObject);
        }
        else
        {
            _instanceFound = true;
            retained = _gameObject;
        }
    }
}
