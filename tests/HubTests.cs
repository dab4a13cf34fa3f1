/*
 * Drives the hub scene, build index 7, through the Play base class's Load, Run, Find and Script
 * helpers, and checks the results the hub must give. The checks cover walking and turning, the E
 * prompt near a tower, E saving x to PlayerPrefs and opening a tower's puzzle, a saved pose and
 * tower angle coming back on reload, the pause panels and time scale, and the beams of solved
 * towers winning at the dish. PlayerPrefs is static, so values set or saved earlier in a test
 * carry over into its later loads, and several checks rely on that.
 */
using UnityEngine;
using Xunit;

public class HubTests : Play
{
    [Fact]
    public void WalkingAndTheEPrompt()
    {
        Load(7);
        var player = Find("Player").transform;
        Run("key W 10");
        // By the expected numbers each W frame moves x by -1, so ten frames take it from -100 to
        // -110, and each S frame moves it back by +1, giving -106 after four.
        Assert.Equal(-110, player.position.x, 3);
        Run("key S 4");
        Assert.Equal(-106, player.position.x, 3);
        Run("key A 3");
        // Three A frames turn z by -1 each, and from 0 that wraps to 357.
        Assert.Equal(357, player.eulerAngles.z, 3);
        Run("key D 5", "key W");
        // Five D frames go from 357 through 360 to 2. The single W frame after them raises y by
        // sin 2°, about 0.035.
        Assert.Equal(2, player.eulerAngles.z, 3);
        Assert.Equal(37.7 + System.Math.Sin(2 * System.Math.PI / 180), player.position.y, 3);

        Run("enter Player BarTower");
        Assert.NotNull(Find("EPrompt"));
        Run("exit Player BarTower");
        Assert.Null(Find("EPrompt"));
    }

    [Theory]
    [InlineData("BarTower", 1)]
    [InlineData("SimonTower", 2)]
    [InlineData("PipesTower", 3)]
    [InlineData("GaugeTower", 4)]
    [InlineData("WireTower", 5)]
    public void EInsideATowerSavesAndOpensItsPuzzle(string tower, int scene)
    {
        Load(7);
        Run("key W 3", "key E");
        // E outside any tower keeps the hub loaded but still saves x, which is -103 after three W
        // frames.
        Assert.Equal(7, Engine.scene);
        Assert.Equal(-103, PlayerPrefs.GetFloat("x"), 3);
        Run("enter Player " + tower, "key W", "key E");
        // Inside the tower one more W frame gives -104, and E both saves that x and loads the
        // tower's build index.
        Assert.Equal(scene, Engine.scene);
        Assert.Equal(-104, PlayerPrefs.GetFloat("x"), 3);
    }

    [Fact]
    public void SavedPoseAndTowerAnglesComeBackWithTheHub()
    {
        Load(7);
        var player = Find("Player").transform;
        Assert.Equal(new Vector3(180, 0, 0), player.eulerAngles);
        Assert.Equal(new Vector3(0, 0, 0), Find("BarTower").transform.eulerAngles);

        PlayerPrefs.SetInt("BarState", 1);
        // With BarState set, twenty frames of button 0 turn the tower from 0 to 340, and Escape
        // saves the pose before the reload.
        Run("key W 4", "key D 10", "mouse BarTower 0 20", "key Escape");
        Load(7);
        player = Find("Player").transform;
        Assert.Equal(-104, player.position.x, 3);
        Assert.Equal(new Vector3(180, 0, 10), player.eulerAngles);
        Assert.Equal(340, Find("BarTower").transform.eulerAngles.z, 3);

        // A save whose x rotation is 0 still brings back the position.
        PlayerPrefs.SetFloat("xRot", 0);
        Load(7);
        Assert.Equal(-104, Find("Player").transform.position.x, 3);
    }

    [Fact]
    public void PauseSavesFreezesTimeAndSwapsPanels()
    {
        Load(7);
        Run("key W 2", "key Escape");
        Assert.NotNull(Find("PauseMenu"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(-102, PlayerPrefs.GetFloat("x"), 3);
        Run("key Escape");
        Assert.Null(Find("PauseCanvas"));
        Assert.Equal(1, Time.timeScale);

        Run("key Escape", "click Options");
        Assert.Null(Find("PauseMenu"));
        Assert.NotNull(Find("OptionsMenu"));
        Run("click Back");
        Assert.NotNull(Find("PauseMenu"));
        Assert.Null(Find("OptionsMenu"));
        // Closed on the options panel, the pause menu opens again on the pause menu.
        Run("click Options", "key Escape", "key Escape");
        Assert.NotNull(Find("PauseMenu"));
        Run("click MainMenu");
        Assert.Equal(0, Engine.scene);
        Assert.Equal(1, Time.timeScale);

        Load(7);
        Run("key Escape", "key W 3", "click SaveQuit");
        Assert.Equal(0, Engine.scene);
        Assert.Equal(1, Time.timeScale);
        // The -105 is three W frames past the -102 saved by the earlier pause, which the reload
        // brought back.
        Assert.Equal(-105, PlayerPrefs.GetFloat("x"), 3);
    }

    [Theory]
    [InlineData("BarTower", "BarParticle", "BarState")]
    [InlineData("SimonTower", "SimonParticle", "SimonState")]
    [InlineData("PipesTower", "PParticle", "PipeState")]
    [InlineData("GaugeTower", "GaugeParticle", "GaugeState")]
    [InlineData("WireTower", "WireParticle", "WireState")]
    public void ASolvedTowerShowsItsBeamAndTurns(string tower, string beam, string state)
    {
        Load(7);
        var angles = Find(tower).transform;
        Run("mouse " + tower + " 0 10");
        // Before the tower is solved, button 0 does not turn it and its beam stays hidden.
        Assert.Equal(0, angles.eulerAngles.z);
        Assert.Null(Find(beam));

        PlayerPrefs.SetInt(state, 1);
        Run("frames 1", "mouse " + tower + " -");
        Assert.NotNull(Find(beam));
        Run("mouse " + tower + " 0 10");
        // Once the tower is solved, ten frames of button 0 turn z by -1 each, wrapping from 0 to
        // 350. Four frames of button 1 turn it back by +1 each, to 354.
        Assert.Equal(350, angles.eulerAngles.z, 3);
        Run("mouse " + tower + " 1 4");
        Assert.Equal(354, angles.eulerAngles.z, 3);
    }

    [Fact]
    public void FiveBeamsInTheDishWin()
    {
        var towers = new[] { "BarTower", "SimonTower", "PipesTower", "GaugeTower", "WireTower" };
        foreach (var state in new[] { "BarState", "SimonState", "PipeState", "GaugeState", "WireState" })
        {
            PlayerPrefs.SetInt(state, 1);
        }
        Load(7);
        foreach (var tower in towers)
        {
            Run("mouse " + tower + " -");
        }
        var player = Script<Player>("Player");
        Run("enter BarParticle Dish");
        Assert.Equal(Color.green, Script<ParticleSystem>("BarParticle").main.startColor);
        // A beam entering the dish turns green and counts one in winCounter; leaving turns it red
        // and takes the count back to 0.
        Assert.Equal(1, player.winCounter);
        Run("exit BarParticle Dish");
        Assert.Equal(Color.red, Script<ParticleSystem>("BarParticle").main.startColor);
        Assert.Equal(0, player.winCounter);

        Run("enter BarParticle Dish", "enter SimonParticle Dish", "enter PParticle Dish", "enter GaugeParticle Dish");
        // Four beams keep the hub loaded; the fifth loads build index 8, and BarState reads 0
        // afterward.
        Assert.Equal(7, Engine.scene);
        Run("enter WireParticle Dish");
        Assert.Equal(8, Engine.scene);
        Assert.Equal(0, PlayerPrefs.GetInt("BarState"));
    }
}
