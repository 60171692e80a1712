/*
 * Checks coins and ads against the scene that Program.BuildScene builds, driving the ad stubs,
 * which answer at once, and reading the text they write through Debug.Log.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class CoinsAndAdsTests
{
    public CoinsAndAdsTests()
    {
        // xUnit makes a new instance for each Fact, so Empty runs before every test.
        Empty();
    }

    [Fact]
    public void CoinsAreSpentEarnedSavedAndReadBackNextRun()
    {
        Start();
        // The 100 set in BuildScene is already saved under "Money" once the scene has started.
        Assert.Equal(100, PlayerPrefs.GetInt("Money"));
        // 100 minus 30 leaves 70 on DrawWindowMoney; adding 5 then gives 75.
        Assert.True(Get<Money>("Money").SubtractMoney(30));
        Assert.Equal(70, Get<DrawNumber>("DrawWindowMoney").value);
        Get<Money>("Money").AddMoney(5);
        Assert.Equal(75, Get<DrawNumber>("DrawWindowMoney").value);

        // Reset does not touch PlayerPrefs, so the rebuilt Money reads back 75 rather than
        // BuildScene's 100.
        Engine.Reset();
        Start();
        Assert.Equal(75, Get<Money>("Money").money);
    }

    [Fact]
    public void TooFewCoinsShowNoMoneyAndCoinsCapAt9999()
    {
        Start();
        // 101 is one coin more than the 100 held: the purchase fails, nothing is taken and the
        // NoMoney dialog is enabled.
        Assert.False(Get<Money>("Money").SubtractMoney(101));
        Assert.Equal(100, Get<Money>("Money").money);
        Assert.True(Get<DisplayTexture>("NoMoney").enabled);

        // 100 plus 9950 is 10050, which is capped at 9999, and the capped value is what gets
        // saved.
        Get<Money>("Money").AddMoney(9950);
        Assert.Equal(9999, Get<Money>("Money").money);
        Assert.Equal(9999, PlayerPrefs.GetInt("Money"));
    }

    [Fact]
    public void InterstitialsFollowTheLevelSchedule()
    {
        Start();
        Assert.Contains("AdColony: Configure vzInterstitial, vzReward", log.ToString());
        Assert.Contains("Advertisement: Initialize", log.ToString());
        GameAds gameAds = Get<GameAds>("GameAds");
        ButtonGeneric next = Get<ButtonGeneric>("ButtonNext");

        // Level 3 leaves isAdReceived false while level 14 sets it, because the Admob stub reports
        // a load at once.
        gameAds.CacheAdmob(3);
        Assert.False(Get<WinnerScreen>("WinnerScreen").isAdReceived);
        gameAds.CacheAdmob(14);
        Assert.True(Get<WinnerScreen>("WinnerScreen").isAdReceived);
        // The stub fires present and then dismiss straight away, and dismiss brings back the Next
        // button.
        gameAds.ShowAdmob(14, true);
        Assert.True(next.enabled);

        foreach (int levelNum in new[] { 9, 19 })
        {
            next.enabled = false;
            gameAds.ShowAdColonyInterstitial(levelNum);
            Assert.True(next.enabled);
        }
        // After level 10 nothing is shown; after level 29 Unity Ads' Show is logged, which only
        // logs, and Next stays hidden.
        next.enabled = false;
        gameAds.ShowAdColonyInterstitial(10);
        Assert.DoesNotContain("Advertisement: Show", log.ToString());
        gameAds.ShowAdColonyInterstitial(29);
        Assert.Contains("Advertisement: Show", log.ToString());
        Assert.False(next.enabled);
    }

    [Fact]
    public void RemovedAdsKeepOnlyTheRewardZoneAndShowNothing()
    {
        // Set before Start, so the flag is already saved when GameAds configures its zones.
        PlayerPrefs.SetInt("PermanentDisableAds", 1);
        Start();
        Assert.Contains("AdColony: Configure vzReward", log.ToString());
        GameAds gameAds = Get<GameAds>("GameAds");
        gameAds.CacheAdmob(4);
        gameAds.ShowAdColonyInterstitial(9);
        gameAds.ShowAdColonyInterstitial(29);
        Assert.False(Get<WinnerScreen>("WinnerScreen").isAdReceived);
        // No "Advertisement" text at all, so Unity Ads was not even initialized.
        Assert.DoesNotContain("Advertisement", log.ToString());
        Assert.DoesNotContain("ShowVideoAd", log.ToString());
    }

    [Fact]
    public void RewardedVideoAddsFortyCoinsOrShowsWhyNot()
    {
        Start();
        // The AdColony stub reports a successful reward at once: 100 plus 40 is 140.
        Get<GameAds>("GameAds").ShowAdColonyReward();
        Assert.Equal(140, Get<Money>("Money").money);

        AdColony.OnV4VCResult(false, "vzReward", 0);
        Assert.True(Get<DisplayTexture>("VideoFailed").enabled);

        // Reconfiguring with only the interstitial zone makes vzReward unavailable, so
        // VideoNotAvailable shows and the coins stay at 140.
        AdColony.Configure("version", "app", "vzInterstitial");
        Get<GameAds>("GameAds").ShowAdColonyReward();
        Assert.True(Get<DisplayTexture>("VideoNotAvailable").enabled);
        Assert.Equal(140, Get<Money>("Money").money);
    }

    [Fact]
    public void AdmobListenerIsSingleAndHandsOnEventsWhileEnabled()
    {
        // Built without Start and given a second listener before the first frame; Destroy takes
        // the extra one out of the scene list, so Find gives null.
        Program.BuildScene();
        new GameObject("SecondListener").AddComponent<AdmobAdListener>();
        Engine.RunFrame(0.1f);
        Assert.Null(GameObject.Find("SecondListener"));

        AdmobAdAgent.OnReceiveAdInterstitial();
        Assert.True(Get<WinnerScreen>("WinnerScreen").isAdReceived);
        AdmobAdAgent.OnFailedToReceiveAdInterstitial("no fill");
        Assert.False(Get<WinnerScreen>("WinnerScreen").isAdReceived);
        Assert.Contains("OnFailedToReceiveAdInterstitial() Fired. Error: no fill", log.ToString());
        AdmobAdAgent.OnDismissScreenInterstitial();
        Assert.True(Get<ButtonGeneric>("ButtonNext").enabled);
        // One leave event for the banner and one for the interstitial add up to 2 clicks.
        AdmobAdAgent.OnLeaveApplication();
        AdmobAdAgent.OnLeaveApplicationInterstitial();
        Assert.Equal(2, Get<Protect>("Protect").clickCount);

        Get<AdmobAdListener>("AdmobAdListener").enabled = false;
        // The ?. is used because the event can be null once no handler is attached.
        AdmobAdAgent.OnReceiveAdInterstitial?.Invoke();
        Assert.False(Get<WinnerScreen>("WinnerScreen").isAdReceived);
    }
}
