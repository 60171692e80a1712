/*
 * Builds the game's whole scene in code with the values a scene file would hold, runs one 0.02
 * second frame, then logs the level, pictures, keyboard letters, coins and game-over state.
 * BuildScene only creates objects and sets fields. Nothing in it runs until Engine.RunFrame gives
 * every queued behaviour its Awake, OnEnable and Start, in the order it was added. Add makes a
 * named object with one component, and Hidden makes the same but disabled.
 */
using UnityEngine;

/// <summary>
/// The start: does the engine's part. Builds the game scene with the values the scene gives its
/// objects, runs a frame and prints what the screen shows.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // Reset empties the scene and its queues but leaves PlayerPrefs alone, so coins and flags
        // saved by earlier runs carry over into this one.
        Engine.Reset();
        BuildScene();
        Engine.RunFrame(0.02f);

        // Read after the frame, so every Start has already run; the letters at indices 0 to 11 are
        // joined into one string.
        Keyboard keyboard = GameObject.Find("KeysPanel").GetComponent<Keyboard>();
        string keys = string.Empty;
        for (int i = 0; i < 12; i++)
        {
            keys += keyboard.GetButtonLetter(i);
        }
        string pictures = string.Empty;
        // Each of the four slots must hold a loaded texture by now, since its name is read.
        foreach (Texture2D picture in GameObject.Find("PicsPanel").GetComponent<Pics>().pictures)
        {
            pictures += picture.name + " ";
        }
        Debug.Log("Level: " + GameObject.Find("DrawWindowLevel").GetComponent<DrawNumber>().value);
        Debug.Log("Pictures: " + pictures.Trim());
        Debug.Log("Keys: " + keys);
        Debug.Log("Coins: " + GameObject.Find("Money").GetComponent<Money>().money);
        // BlockScreen was created disabled by Hidden, so this reads shown only if something
        // enabled it during the frame.
        Debug.Log("Game over screen: " + (GameObject.Find("BlockScreen").GetComponent<BlockScreen>().enabled ? "shown" : "hidden"));
    }

    /// <summary>
    /// Every object that the code finds by name or tag, with its components, in the order the
    /// engine starts them: the keyboard before the level loader that fills it.
    /// </summary>
    public static void BuildScene()
    {
        // Add returns the component, so the chained AddComponent puts the BackPanel on the same
        // object.
        Add<Pics>("PicsPanel").gameObject.AddComponent<BackPanel>().size = new Vector2(400f, 600f);
        Add<Word>("WordPanel").gameObject.AddComponent<BackPanel>().size = new Vector2(400f, 80f);

        GameObject keyLetterPrefab = Add<ButtonGeneric>("KeyLetter").gameObject;
        keyLetterPrefab.AddComponent<DisplayTexture>();
        Keyboard keyboard = Add<Keyboard>("KeysPanel");
        keyboard.gameObject.AddComponent<BackPanel>().size = new Vector2(440f, 200f);
        keyboard.gameObject.AddComponent<DeleteKeyLetter>();
        keyboard.keyLetterPrefab = keyLetterPrefab;
        keyboard.openLetterTex_Name = "Keys/Open";
        keyboard.deleteLetterTex_Name = "Keys/Delete";

        WinnerScreen winnerScreen = Add<WinnerScreen>("WinnerScreen");
        winnerScreen.buttonsToContinue = new[] { Hidden<ButtonGeneric>("ButtonNext") };
        winnerScreen.gameObject.AddComponent<Achievements>().achievementsOption_Name = "Achievements";

        GameOver gameOver = Add<GameOver>("GameOverScreen");
        gameOver.blockScreen = Hidden<BlockScreen>("BlockScreen");
        gameOver.gameOverLabel = Hidden<DisplayTextureAnimated>("GameOverLabel");
        gameOver.buttonExit = Hidden<ButtonGeneric>("ButtonExit");

        // Added before LevelLoader, so Bonus.Awake creates the "BonusOn" flag, which the loader is
        // given under the same key, before the loader's own Awake runs.
        Add<Bonus>("Bonus").bonusOnOption_Name = "BonusOn";
        Add<DrawNumber>("DrawWindowLevel");
        Add<DrawNumber>("DrawWindowMoney");
        Money money = Add<Money>("Money");
        // The starting coins; the tests show a saved "Money" value taking their place on a later
        // run.
        money.money = 100;
        money.moneySumOption_Name = "Money";
        money.coinsSound = "Sounds/Coins";
        Add<AudioSource>("Sound").gameObject.AddComponent<Sound>();
        Add<Protect>("Protect");
        DialogBoxManager dialogBoxManager = Add<DialogBoxManager>("DialogBoxManager");
        // Objects start as "Untagged", so this tag is what FindGameObjectWithTag must match.
        dialogBoxManager.gameObject.tag = "DialogBoxManager";
        // ShowDialog picks a dialog by comparing these object names, so each name doubles as the
        // dialog's key.
        dialogBoxManager.dialogs = new[] { Hidden<DisplayTexture>("NoMoney"), Hidden<DisplayTexture>("VideoNotAvailable"), Hidden<DisplayTexture>("VideoFailed") };

        Add<DisplayTexture>("GameCompleted").gameObject.AddComponent<GameCompleted>().delayBeforeHide = 2f;
        Add<LayoutManager>("LayoutManager");
        GameAds gameAds = Add<GameAds>("GameAds");
        gameAds.permanentDisableAdsOption_Name = "PermanentDisableAds";
        gameAds.version_204 = "version:2.0.4,store:google";
        gameAds.appId = "app0000000000000000";
        gameAds.zoneV4VC_204 = "vzReward";
        gameAds.zoneInterstitial_204 = "vzInterstitial";
        gameAds.unityAdsId = "1000000";
        Add<AdmobAdListener>("AdmobAdListener");

        LevelLoader2 levelLoader = Add<LevelLoader2>("LevelLoader");
        levelLoader.file_Name = "Levels";
        levelLoader.levelNumOption_Name = "LevelNum";
        levelLoader.completedOption_Name = "GameCompleted";
        levelLoader.showWinnerScreenOption_Name = "ShowWinnerScreen";
        levelLoader.bonusOnOption_Name = "BonusOn";
    }

    private static T Add<T>(string _objectName) where T : Component, new()
    {
        return new GameObject(_objectName).AddComponent<T>();
    }

    /// <summary>
    /// Disabled before the first frame: RunFrame still calls Awake and Start but skips OnEnable and
    /// Update.
    /// </summary>
    private static GameObject Hidden<T>(string _objectName) where T : Behaviour, new()
    {
        T behaviour = Add<T>(_objectName);
        behaviour.enabled = false;
        return behaviour.gameObject;
    }
}
