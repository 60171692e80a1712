/*
 * Drives the example game's level flow through the shared static scene. Each test builds the scene
 * from saved settings, runs one frame, then checks named objects and PlayerPrefs. Play saves a
 * starting level and a 150-character achievements string (one star digit per level) before
 * building. ShownLevel reads the level number drawn on screen.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class LevelPlayTests
{
    public LevelPlayTests()
    {
        // xUnit makes a new instance for each test, so every test starts from cleared settings
        // like a first launch.
        Empty();
    }

    private static void Play(int _levelNum, string _stars)
    {
        // Tests call Play several times, so settings from the previous call are wiped first.
        Empty();
        PlayerPrefs.SetInt("LevelNum", _levelNum);
        // Index n-1 holds level n's stars: "12" gives level 1 one star, level 2 two, and all
        // others zero.
        PlayerPrefs.SetString("Achievements", _stars.PadRight(150, '0'));
        Start();
    }

    private static int ShownLevel()
    {
        return Get<DrawNumber>("DrawWindowLevel").value;
    }

    [Fact]
    public void FirstStartShowsLevelOne()
    {
        Start();
        Keyboard keyboard = Get<Keyboard>("KeysPanel");
        Assert.Equal(1, ShownLevel());
        Assert.Equal("TREE", Get<Word>("WordPanel").word);
        Assert.Equal("TAREKLEMOSNP", string.Concat(Enumerable.Range(0, 12).Select(keyboard.GetButtonLetter)));
        Assert.Equal(new[] { "tree1", "tree2", "tree3", "tree4" }, Get<Pics>("PicsPanel").pictures.Select(p => p.name));
        Assert.Equal(2, Get<WinnerScreen>("WinnerScreen").applauseIndex);
        // The 0.1 s frame run by Start has already taken time off the bonus.
        Assert.True(Get<Bonus>("Bonus").timeLeft < Get<Bonus>("Bonus").bonusTime);
        Assert.Equal(1, PlayerPrefs.GetInt("LevelNum"));
    }

    [Fact]
    public void ResumeSkipsStarredLevelsAndWrapsAfter150()
    {
        // Levels 1 and 2 are starred, so resuming moves on to level 3, the first without stars,
        // and the bonus is on.
        Play(1, "12");
        Assert.Equal(3, ShownLevel());
        Assert.Equal(1, PlayerPrefs.GetInt("BonusOn"));
        Assert.Equal(3, PlayerPrefs.GetInt("LevelNum"));

        // Six stars: replayed without the bonus.
        Play(2, "06");
        Assert.Equal(2, ShownLevel());
        Assert.Equal(0, PlayerPrefs.GetInt("BonusOn"));
        Assert.Equal(Get<Bonus>("Bonus").bonusTime, Get<Bonus>("Bonus").timeLeft);

        // Level 150 has five stars, so the search wraps round to level 1.
        Play(150, new string('0', 149) + "5");
        Assert.Equal(1, ShownLevel());
    }

    [Fact]
    public void MissingLevelShowsGameOverScreen()
    {
        Play(5, string.Empty);
        Assert.True(Get<BlockScreen>("BlockScreen").enabled);
        Assert.True(Get<DisplayTextureAnimated>("GameOverLabel").enabled);
        Assert.True(Get<ButtonGeneric>("ButtonExit").enabled);
    }

    [Fact]
    public void CompletedGameShowsGameOverOnceThenReplaysSavedLevel()
    {
        // A finished game with the winner screen pending blocks the level on first start. The flag
        // moves from 1 to 2 so it shows only once, and no level number is drawn.
        PlayerPrefs.SetInt("GameCompleted", 1);
        PlayerPrefs.SetInt("ShowWinnerScreen", 1);
        PlayerPrefs.SetInt("LevelNum", 2);
        Start();
        Assert.True(Get<BlockScreen>("BlockScreen").enabled);
        Assert.Equal(2, PlayerPrefs.GetInt("ShowWinnerScreen"));
        Assert.Equal(0, ShownLevel());

        // Loading afterwards brings back the saved level 2.
        Get<LevelLoader2>("LevelLoader").LoadLevel();
        Assert.Equal(2, ShownLevel());
    }

    [Fact]
    public void NextLevelAdvancesWrapsAfter150AndSaves()
    {
        Start();
        Get<LevelLoader2>("LevelLoader").SetNextLevel();
        Assert.Equal(2, Get<LevelLoader2>("LevelLoader").GetLevelNum());
        Assert.Equal(2, PlayerPrefs.GetInt("LevelNum"));

        // From level 150, the next level wraps to 1 and is saved.
        Play(150, string.Empty);
        Get<LevelLoader2>("LevelLoader").SetNextLevel();
        Assert.Equal(1, Get<LevelLoader2>("LevelLoader").GetLevelNum());
        Assert.Equal(1, PlayerPrefs.GetInt("LevelNum"));
    }

    [Fact]
    public void KeyboardHasTwoRowsOfSevenAndHidesKeys()
    {
        Start();
        Keyboard keyboard = Get<Keyboard>("KeysPanel");
        // The indices below follow this array's order: buttons 0-5 are letters and 6 is Open, then
        // 7-12 are letters and 13 is Delete.
        ButtonGeneric[] buttons = Object.FindObjectsOfType<ButtonGeneric>().Where(b => b.transform.parent == keyboard.transform).ToArray();
        Assert.Equal(14, buttons.Length);
        Assert.All(buttons.Take(7), b => Assert.Equal(24f, b.posPercent.y));
        Assert.All(buttons.Skip(7), b => Assert.Equal(76f, b.posPercent.y));
        Assert.Equal(12.5f, buttons[7].posPercent.x);
        Assert.Equal("Open", buttons[6].GetTextureName());
        Assert.Equal("Delete", buttons[13].GetTextureName());
        Assert.Equal("TAREKLEMOSNP", Get<DeleteKeyLetter>("KeysPanel").keys);

        // Letters 3 and 6 are both E: one goes at a time; letter 6 is on button 7.
        keyboard.RemoveKeyLetter("E");
        Assert.False(buttons[3].enabled);
        Assert.True(buttons[7].enabled);
        keyboard.RemoveKeyLetter("E");
        Assert.False(buttons[7].enabled);
        keyboard.ShowBtn(-1, true);
        // ShowBtn takes a letter index: letter 6 is shown on button 7.
        keyboard.ShowBtn(6, true);
        Assert.True(buttons[7].enabled);
    }

    [Fact]
    public void LayoutCentresSquarePicturesCappedAt95PercentOfWidth()
    {
        Start();
        // Default width is 720: the 600-wide pictures sit at (720-600)/2 = 60, and the 660-wide
        // keys at (720-660)/2 = 30.
        Assert.Equal(new Vector2(600f, 600f), Get<BackPanel>("PicsPanel").size);
        Assert.Equal(60f, Get<BackPanel>("PicsPanel").position.x);
        Assert.Equal(60f, Get<BackPanel>("WordPanel").position.x);
        Assert.Equal(660f, Get<BackPanel>("KeysPanel").size.x, 3);
        Assert.Equal(30f, Get<BackPanel>("KeysPanel").position.x, 3);

        Empty();
        Screen.SetResolution(500, 800, false);
        Start();
        // Restoring the width after Start leaves the sizes unchanged, so layout is worked out when
        // the scene starts.
        Screen.SetResolution(720, 1280, false);
        // At width 500 the pictures are capped at 95%, which is 475. They sit at (500-475)/2 =
        // 12.5.
        Assert.Equal(475f, Get<BackPanel>("PicsPanel").size.x, 3);
        Assert.Equal(475f, Get<BackPanel>("PicsPanel").size.y, 3);
        Assert.Equal(475f, Get<BackPanel>("WordPanel").size.x, 3);
        Assert.Equal(12.5f, Get<BackPanel>("PicsPanel").position.x, 3);
    }

    [Fact]
    public void CompletedLabelShowsOnceAndHidesAfterDelay()
    {
        Start();
        GameCompleted gameCompleted = Get<GameCompleted>("GameCompleted");
        DisplayTexture label = Get<DisplayTexture>("GameCompleted");
        Assert.False(label.enabled);
        gameCompleted.ShowLabel();
        Assert.True(label.enabled);
        Engine.RunFrame(1.5f);
        // Ignored while shown: it would hide the next label early.
        gameCompleted.ShowLabel();
        // The label is hidden 2.5 s after it was first shown, because the ignored call did not
        // restart its timer.
        Engine.RunFrame(1f);
        Assert.False(label.enabled);
        gameCompleted.ShowLabel();
        Engine.RunFrame(1.5f);
        Assert.True(label.enabled);
    }
}
