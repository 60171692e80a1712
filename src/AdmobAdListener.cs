/*
 * Logs each AdMob agent event when debug is on, and forwards some events to scene objects.
 * Interstitial receipt or failure sets the WinnerScreen's received flag, and interstitial present
 * or dismiss shows its continue buttons. Leaving the app from a banner or an interstitial calls
 * ObserveClick on the object named Protect, if one exists. Awake hands the shared static flag and
 * this game object to AdmobAdAgent.RetainGameObject. Handlers attach to the agent's static events
 * in OnEnable and detach in OnDisable, so only enabled listeners get callbacks.
 */
using UnityEngine;

public class AdmobAdListener : MonoBehaviour 
{
	
	/// <summary>
	/// Controls only the log lines; the forwarding to WinnerScreen and Protect runs either way.
	/// </summary>
	public bool debug = true;
	
	#region MonoBehaviour
	
	/// <summary>
	/// Static, so one flag is shared by every listener instance, and it is passed by reference so
	/// RetainGameObject can change it for all of them.
	/// </summary>
	private static bool _instanceFound = false;
    void Awake()
    {
        AdmobAdAgent.RetainGameObject(ref _instanceFound, gameObject);
        AdmobAd.Instance (); //Ensure Cache is available before the first LoadBanner / LoadInterstitial is fired
    }
    void OnEnable()
	{
		// These are static events, so each addition must stay paired with its removal in
		// OnDisable, or a disabled or destroyed listener would still be invoked.
		AdmobAdAgent.OnReceiveAd += OnReceiveAd;
		AdmobAdAgent.OnFailedToReceiveAd += OnFailedToReceiveAd;
		AdmobAdAgent.OnPresentScreen += OnPresentScreen;
		AdmobAdAgent.OnDismissScreen += OnDismissScreen;
		AdmobAdAgent.OnLeaveApplication += OnLeaveApplication;
		AdmobAdAgent.OnReceiveAdInterstitial += OnReceiveAdInterstitial;
		AdmobAdAgent.OnFailedToReceiveAdInterstitial += OnFailedToReceiveAdInterstitial;
		AdmobAdAgent.OnPresentScreenInterstitial += OnPresentScreenInterstitial;
		AdmobAdAgent.OnDismissScreenInterstitial += OnDismissScreenInterstitial;
		AdmobAdAgent.OnLeaveApplicationInterstitial += OnLeaveApplicationInterstitial;
		AdmobAdAgent.OnAdShown += OnAdShown;
		AdmobAdAgent.OnAdHidden += OnAdHidden;
	}
	
	void OnDisable()
	{
		AdmobAdAgent.OnReceiveAd -= OnReceiveAd;
		AdmobAdAgent.OnFailedToReceiveAd -= OnFailedToReceiveAd;
		AdmobAdAgent.OnPresentScreen -= OnPresentScreen;
		AdmobAdAgent.OnDismissScreen -= OnDismissScreen;
		AdmobAdAgent.OnLeaveApplication -= OnLeaveApplication;
		
		AdmobAdAgent.OnReceiveAdInterstitial -= OnReceiveAdInterstitial;
		AdmobAdAgent.OnFailedToReceiveAdInterstitial -= OnFailedToReceiveAdInterstitial;
		AdmobAdAgent.OnPresentScreenInterstitial -= OnPresentScreenInterstitial;
		AdmobAdAgent.OnDismissScreenInterstitial -= OnDismissScreenInterstitial;
		AdmobAdAgent.OnLeaveApplicationInterstitial -= OnLeaveApplicationInterstitial;
		
		AdmobAdAgent.OnAdShown -= OnAdShown;
		AdmobAdAgent.OnAdHidden -= OnAdHidden;
	}
	
	#endregion
	
	#region Listener
	
	private void OnReceiveAd()
	{
		if (debug)
			Debug.Log (GetType () + " - " + "OnReceiveAd() Fired.");
	}
	
	private void OnFailedToReceiveAd(string err)
	{
		if (debug)
			Debug.Log (GetType () + " - " + "OnFailedToReceiveAd() Fired. Error: " + err);
	}
	
	private void OnPresentScreen()
	{
		if (debug)
			Debug.Log (GetType () + " - " + "OnPresentScreen() Fired.");
	}
	
	private void OnDismissScreen()
	{
		if (debug)
			Debug.Log (GetType () + " - " + "OnDismissScreen() Fired.");
	}
	
	private void OnLeaveApplication()
	{
		if (debug)
			Debug.Log (GetType () + " - " + "OnLeaveApplication() Fired.");
        // GameObject.Find returns null when no active object has this name, and the implicit bool
        // test then skips the call.
        if (GameObject.Find("Protect"))
        {
            GameObject.Find("Protect").GetComponent<Protect>().ObserveClick();
        }
	}
	
	private void OnReceiveAdInterstitial()
	{
		if (debug)
			Debug.Log (GetType () + " - " + "OnReceiveAdInterstitial() Fired.");
        // There is no existence check here, so an active WinnerScreen object with a WinnerScreen
        // component must be in the scene when the interstitial callback arrives.
        GameObject.Find("WinnerScreen").GetComponent<WinnerScreen>().SetAdIsReceived(true);
	}
	
	private void OnFailedToReceiveAdInterstitial(string err)
	{
		if (debug)
			Debug.Log (GetType () + " - " + "OnFailedToReceiveAdInterstitial() Fired. Error: " + err);
        GameObject.Find("WinnerScreen").GetComponent<WinnerScreen>().SetAdIsReceived(false);
	}
	
	private void OnPresentScreenInterstitial()
	{
		if (debug)
			Debug.Log (GetType () + " - " + "OnPresentScreenInterstitial() Fired.");
        GameObject.Find("WinnerScreen").GetComponent<WinnerScreen>().ShowButtonsToContinue(); //need for undefeated ads screen instead ShowRestartOptions
	}
	
	private void OnDismissScreenInterstitial()
	{
		if (debug)
			Debug.Log (GetType () + " - " + "OnDismissScreenInterstitial() Fired.");
        // Present and dismiss make the same call, so the buttons appear whichever of the two
        // callbacks arrives.
        GameObject.Find("WinnerScreen").GetComponent<WinnerScreen>().ShowButtonsToContinue(); //need for undefeated ads screen instead ShowRestartOptions
	}
	
	private void OnLeaveApplicationInterstitial()
	{
		if (debug)
			Debug.Log (GetType () + " - " + "OnLeaveApplicationInterstitial() Fired.");
        if (GameObject.Find("Protect"))
        {
            GameObject.Find("Protect").GetComponent<Protect>().ObserveClick();
        }
	}
	
	private void OnAdShown()
	{
		if (debug)
			Debug.Log (GetType () + " - " + "OnAdShown() Fired.");
	}
	
	private void OnAdHidden()
	{
		if (debug)
			Debug.Log (GetType () + " - " + "OnAdHidden() Fired.");
	}
	
	#endregion
	

}
