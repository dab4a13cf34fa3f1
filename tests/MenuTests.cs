/*
 * Drives the splash, menu, lose and win screens and the hub through Play's text commands, then
 * checks which scenes load and what PlayerPrefs keep. Each test starts with nothing saved and sets
 * the keys it needs before acting.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void SplashFadesAndNewGameWipesProgressIntoTheHub()
    {
        var splash = Script<RawImage>("SplashScreen");
        // The splash holds full alpha through 299 frames, is part faded 60 frames later and is
        // gone 130 frames after that.
        Run("frames 299");
        Assert.Equal(1, splash.GetAlpha());
        Run("frames 60");
        Assert.InRange(splash.GetAlpha(), 0.01f, 0.99f);
        Run("frames 130");
        Assert.Null(Find("SplashScreen"));

        PlayerPrefs.SetInt("BarState", 1);
        Run("click NewGame");
        Assert.NotNull(Find("Instructions"));
        // After 470 frames nothing has loaded and the saved bar progress is still there, so the
        // wipe comes with the load of scene 7 twenty frames later.
        Run("frames 470");
        Assert.Empty(loads);
        Assert.Equal(1, PlayerPrefs.GetInt("BarState"));
        Run("frames 20");
        Assert.Equal(new[] { 7 }, loads);
        Assert.Equal(0, PlayerPrefs.GetInt("BarState"));
    }

    [Fact]
    public void LoadGameCreditsAndQuit()
    {
        PlayerPrefs.SetInt("PipeState", 1);
        // A saved PipeState of 1 reaches the hub's Player within one frame.
        Run("click LoadGame", "frames 1");
        Assert.Equal(7, Engine.scene);
        Assert.True(Script<Player>("Player").pipesRotatable);

        Engine.Load(0);
        Run("click Credits");
        Assert.Equal(9, Engine.scene);
        Run("click Back");
        Assert.Equal(0, Engine.scene);
        Run("click Quit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void CanvasManagerButtonsLoadTheirScenesAndExitQuits()
    {
        foreach (var (button, scene) in new[] { ("startButton", 1), ("optionButton", 2), ("creditButton", 3), ("menuButton", 0) })
        {
            Engine.Load(0);
            // Clearing after the reset load leaves only the load the click causes for the
            // assertion.
            loads.Clear();
            Run("click " + button);
            Assert.Equal(new[] { scene }, loads);
        }
        Run("click exitButton");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void LoseAndWinButtons()
    {
        PlayerPrefs.SetInt("BarState", 1);
        Load(6);
        Run("click MainMenu");
        Assert.Equal(0, Engine.scene);
        Load(6);
        Run("click Continue");
        Assert.Equal(7, Engine.scene);
        // Unlike New Game, Continue keeps the saved bar progress.
        Assert.Equal(1, PlayerPrefs.GetInt("BarState"));
        Load(8);
        Run("click MainMenu");
        Assert.Equal(0, Engine.scene);
    }

    [Fact]
    public void AudioHolderSurvivesSceneLoadsUntilTheMenu()
    {
        Load(7);
        // AudioHolder outlives the hub's move to scene 1 but is gone once the menu loads.
        Run("enter Player BarTower", "key E");
        Assert.Equal(1, Engine.scene);
        Assert.NotNull(Find("AudioHolder"));
        Load(0);
        Assert.Null(Find("AudioHolder"));
    }
}
