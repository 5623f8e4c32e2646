/*
 * Tests the game's scripts on the stub engine: each test builds a scene with Scenes.Start, calls
 * script methods, and reads the results from static state such as PlayerPrefs,
 * AudioListener.volume, Advertisement.shown and Application's fields.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The engine's state is static: one class runs its tests in turn, each from a clean start.
public class Tests {

    /// <summary>
    /// xUnit makes a new instance for each test, so this runs before each one. Deleting the file
    /// makes every GetInt give 0 until a value is set.
    /// </summary>
    public Tests() {
        PlayerPrefs.DeleteAll();
        GameObject.scene.Clear();
        AudioListener.volume = 1;
        Advertisement.shown = 0;
    }

    /// <summary>
    /// The cast holds because Scenes.Start returns the Main component for 0Main.
    /// </summary>
    private static Main StartMain() => (Main)Scenes.Start("0Main");

    private static Levels StartLevels(int levelLock) {
        // The lock is saved before the scene is built so that Levels.Start reads it.
        PlayerPrefs.SetInt("UnicornLock", levelLock);
        return (Levels)Scenes.Start("1Levels");
    }

    [Fact]
    public void MainFirstRunUnlocksLevelOneAndKeepsSavedProgress() {
        // With no saved file, Start is expected to write UnicornLock 1 and create UnicornLast. A
        // second start must keep the values 5 and 4 saved in between.
        StartMain();
        Assert.Equal(1, PlayerPrefs.GetInt("UnicornLock"));
        Assert.True(PlayerPrefs.HasKey("UnicornLast"));
        PlayerPrefs.SetInt("UnicornLock", 5);
        PlayerPrefs.SetInt("UnicornLast", 4);
        StartMain();
        Assert.Equal(5, PlayerPrefs.GetInt("UnicornLock"));
        Assert.Equal(4, PlayerPrefs.GetInt("UnicornLast"));
    }

    [Fact]
    public void MainShowsAnAdOnlyPastLevelOne() {
        // A lock of 1 expects no ad, and a lock of 2 expects exactly one.
        PlayerPrefs.SetInt("UnicornLock", 1);
        StartMain();
        Assert.Equal(0, Advertisement.shown);
        PlayerPrefs.SetInt("UnicornLock", 2);
        StartMain();
        Assert.Equal(1, Advertisement.shown);
    }

    [Fact]
    public void MainChangeSoundMutesUnmutesAndShowsTheIcon() {
        Main main = StartMain();
        main.ChangeSound();
        Assert.Equal(0, AudioListener.volume);
        Assert.True(main.soundX.activeSelf);
        main.ChangeSound();
        Assert.Equal(1, AudioListener.volume);
        Assert.False(main.soundX.activeSelf);
        // A volume between 0 and 1 counts as sound on, so ChangeSound mutes it to 0.
        AudioListener.volume = 0.5f;
        main.ChangeSound();
        Assert.Equal(0, AudioListener.volume);
    }

    [Fact]
    public void MainButtonsLoadLevelsQuitAndOpenTheStore() {
        Main main = StartMain();
        main.GoLevels();
        // plays counts Play calls, so this checks one click sound.
        Assert.Equal(1, main.GetComponent<AudioSource>().plays);
        Assert.Equal("1Levels", Application.loadedLevelName);
        main.MoreGames();
        // Only the URL's scheme is checked.
        Assert.StartsWith("market://", Application.openedURL);
        main.ExitGame();
        Assert.True(Application.quit);
    }

    [Fact]
    public void LevelsStartLocksLevelsAboveTheSavedLock() {
        // Set to 0 first so that the later check proves Levels.Start puts it back to 1.
        Time.timeScale = 0;
        Levels levels = StartLevels(8);
        for (int i = 0; i < 12; i++) {
            // With lock 8, indices 0 to 7 (levels 1 to 8) are expected open with their texts
            // shown, and 8 to 11 locked with their lock icons shown.
            Assert.Equal(i < 8, levels.levelButtons[i].interactable);
            Assert.Equal(i < 8, levels.levelTexts[i].activeSelf);
            Assert.Equal(i >= 8, levels.locks[i].activeSelf);
        }
        Assert.Equal(1, Time.timeScale);
        // Lock 8 expects the second area shown and the border at x 200. Lock 6 below expects the
        // first area and x -200.
        Assert.False(levels.areas[0].activeSelf);
        Assert.True(levels.areas[1].activeSelf);
        Assert.Equal(new Vector2(200, 75), levels.border.anchoredPosition);
        levels = StartLevels(6);
        Assert.True(levels.areas[0].activeSelf);
        Assert.Equal(new Vector2(-200, 75), levels.border.anchoredPosition);
    }

    [Fact]
    public void LevelsSetAreaSwitchesOnlyToAnotherArea() {
        Levels levels = StartLevels(1);
        // With lock 1, area 0 is already shown, so choosing it again should play no sound.
        levels.SetArea(0);
        Assert.Equal(0, levels.GetComponent<AudioSource>().plays);
        levels.SetArea(1);
        Assert.Equal(1, levels.GetComponent<AudioSource>().plays);
        Assert.False(levels.areas[0].activeSelf);
        Assert.True(levels.areas[1].activeSelf);
    }

    [Theory]
    [InlineData(7, "Level1")]
    [InlineData(8, "Level2")]
    [InlineData(12, "Level3")]
    public void LevelsGoLevelSavesAndLoadsItsScene(int level, string scene) {
        // Lock 12 opens every level. Levels 7, 8 and 12 are expected to load Level1, Level2 and
        // Level3 and to save the level as UnicornLast.
        StartLevels(12).GoLevel(level);
        Assert.Equal(level, PlayerPrefs.GetInt("UnicornLast"));
        Assert.Equal(scene, Application.loadedLevelName);
    }

    [Fact]
    public void LevelsEscapeReturnsToTheMenu() {
        Levels levels = StartLevels(1);
        // Set by hand because Scenes.Start never sets the name, which an earlier test may have
        // left as something else.
        Application.loadedLevelName = "1Levels";
        levels.gameObject.SendMessage("Update");
        Assert.Equal("1Levels", Application.loadedLevelName);
        // The key is held for one Update and then cleared, so later tests see no key.
        Input.pressed = KeyCode.Escape;
        levels.gameObject.SendMessage("Update");
        Input.pressed = null;
        Assert.Equal("0Main", Application.loadedLevelName);
    }

    [Fact]
    public void EnableCoinsTurnsOnDifferentCoinsUntilNoneAreLeft() {
        GamePositions positions = (GamePositions)Scenes.Start("Level1");
        GameObject[] coins = positions.coins.ToArray();
        // Three of the five coins should turn on and leave positions.coins, so a second call
        // asking for 3 with only 2 left must throw.
        positions.EnableCoins(3);
        Assert.Equal(3, coins.Count(c => c.activeSelf));
        // Assert.Equal compares sequences in order, so the coins left must keep their original
        // order.
        Assert.Equal(coins.Where(c => !c.activeSelf), positions.coins);
        Assert.Throws<ArgumentOutOfRangeException>(() => positions.EnableCoins(3));
    }

    [Fact]
    public void StartPointsGiveEachIndexItsOwnSpotAndOthersTheDefault() {
        GamePositions p = (GamePositions)Scenes.Start("Level2");
        Func<int, object>[] starts = {
            i => p.DesertPos(i), i => p.DesertDir(i), i => p.RocksPos(i),
            i => p.RocksDir(i), i => p.VillagePos(i), i => p.VillageDir(i)
        };
        foreach (Func<int, object> start in starts) {
            // Indices 0 to 6 should give seven distinct values, compared through record struct
            // value equality, and index 7 should give the same value as index 0.
            Assert.Equal(7, Enumerable.Range(0, 7).Select(start).Distinct().Count());
            Assert.Equal(start(0), start(7));
        }
    }
}
