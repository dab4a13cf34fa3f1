/*
 * Loads each puzzle scene, drives it with mouse, frame and Press commands, and checks colours,
 * sizes, positions and saved keys. Solving a puzzle loads scene 7 and sets its PlayerPrefs key to
 * 1, while losing loads scene 6. Some tests read the puzzle's own fields, such as the Simon
 * flashes or wire ends, so their clicks match whatever layout the scene picked.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PuzzleTests : Play
{
    static readonly Color32 Green = new Color32(0, 255, 0, 255);

    [Fact]
    public void BarsGrowAndShrinkThroughTheirBandsAndAllGreenWins()
    {
        Load(1);
        // Bar1 starts orange, and fifteen grow steps take it to a height of 152.5 and into green.
        Assert.Equal(new Color32(255, 136, 0, 255), Colour("Bar1"));
        Run("mouse Grow1 0 15");
        Assert.Equal(152.5f, Script<RectTransform>("Bar1").sizeDelta.y);
        Assert.Equal(Green, Colour("Bar1"));
        Run("mouse Shrink2 0 15");
        Assert.Equal(Green, Colour("Bar2"));
        // Two green bars are not enough; the win comes only when Bar3 turns green too.
        Assert.Equal(1, Engine.scene);
        Run("mouse Grow3 0 30");
        Assert.Equal(7, Engine.scene);
        Assert.Equal(1, PlayerPrefs.GetInt("BarState"));
    }

    [Fact]
    public void BarsTurnRedOutsideTheirLimitsAndStopGrowingAt400()
    {
        Load(1);
        Assert.Equal(new Color32(255, 0, 0, 255), Colour("Bar3"));
        Run("mouse Grow2 0 20");
        Assert.Equal(new Color32(255, 0, 0, 255), Colour("Bar2"));
        Run("mouse Grow2 0 20");
        // Growth stops only once the height passes 400, so the last step leaves it at 401.5.
        Assert.Equal(401.5f, Script<RectTransform>("Bar2").sizeDelta.y);
    }

    static readonly string[] SimonColours = { "Red", "Blue", "Green", "Yellow" };
    /// <summary>
    /// Dimmed colours shown while a button flashes, in the order of SimonColours, so one flash
    /// index picks both name and colour.
    /// </summary>
    static readonly Color32[] Flashes = { new Color32(100, 0, 0, 255), new Color32(0, 0, 100, 255), new Color32(0, 100, 0, 255), new Color32(100, 100, 0, 255) };

    [Fact]
    public void SimonFlashesThreeColoursAndRepeatingThemWins()
    {
        Load(2);
        var simon = Script<SimonManager>("Canvas");
        Assert.Equal(Flashes[simon.Flash1], Colour(SimonColours[simon.Flash1]));
        // Flashes come 120 frames apart.
        Run("frames 120");
        Assert.Equal(Flashes[simon.Flash2], Colour(SimonColours[simon.Flash2]));
        Run("frames 120");
        Assert.Equal(Flashes[simon.Flash3], Colour(SimonColours[simon.Flash3]));

        Run("mouse " + SimonColours[simon.Flash1] + " 0", "mouse " + SimonColours[simon.Flash2] + " 0");
        Assert.Equal(2, Engine.scene);
        Run("mouse " + SimonColours[simon.Flash3] + " 0");
        Assert.Equal(7, Engine.scene);
        Assert.Equal(1, PlayerPrefs.GetInt("SimonState"));
    }

    [Fact]
    public void SimonLosesOnAWrongThirdClick()
    {
        Load(2);
        var simon = Script<SimonManager>("Canvas");
        // Adding one modulo 4 always names a colour other than the third flash, e.g. Flash3 of 3
        // gives Red.
        Run("mouse " + SimonColours[simon.Flash1] + " 0", "mouse " + SimonColours[simon.Flash2] + " 0", "mouse " + SimonColours[(simon.Flash3 + 1) % 4] + " 0");
        Assert.Equal(6, Engine.scene);
        Assert.Equal(0, PlayerPrefs.GetInt("SimonState"));
    }

    [Fact]
    public void PipesTurnAndTheSolvedLayoutWins()
    {
        Load(3);
        Run("mouse Pipe1 0");
        // A left click turns a pipe 90 degrees about y.
        Assert.Equal(90, Find("Pipe1").transform.eulerAngles.y);
        Press("Pipe", "0", 4, 5);
        Press("Pipe", "1", 10, 2, 3, 6, 7, 8, 9);
        Assert.Equal(3, Engine.scene);
        Run("mouse Pipe11 1");
        Assert.Equal(7, Engine.scene);
        Assert.Equal(1, PlayerPrefs.GetInt("PipeState"));
    }

    [Fact]
    public void PipeStatesWrapAndAPipeThatMustBeInState1RefusesState3()
    {
        Load(3);
        var pipe2 = Script<PipeRotationScript>("Pipe2");
        Run("mouse Pipe2 1", "mouse Pipe2 1");
        // Right clicks step the state down and wrap from 1 to 4; a left click steps up and wraps
        // from 4 to 1.
        Assert.Equal(4, pipe2.rotationState);
        Run("mouse Pipe2 0");
        Assert.Equal(1, pipe2.rotationState);
        Run("mouse Pipe2 0", "mouse Pipe2 0");
        Press("Pipe", "0", 1, 4, 5, 10);
        Press("Pipe", "1", 3, 6, 7, 8, 9, 11);
        // Pipe2 sits at 3 and is refused, so the scene stays; two right clicks take it from 3 to 2
        // to 1 and win.
        Assert.Equal(3, Engine.scene);
        Run("mouse Pipe2 1", "mouse Pipe2 1");
        Assert.Equal(7, Engine.scene);
    }

    [Fact]
    public void GaugeValvesMoveTwoMetersAndTheBandWins()
    {
        Load(4);
        Run("mouse Valve1 0");
        // One press on Valve1 moves Meter1 and Meter2, checked to three decimals.
        Assert.Equal(1.03f, Find("Meter1").transform.position.y, 3);
        Assert.Equal(1.03f, Find("Meter2").transform.position.y, 3);
        Assert.Equal(0.98f, Find("Meter3").transform.position.y, 3);
        Run("mouse Valve1 1");
        Press("Valve", "0", 1, 1, 2, 2, 3);
        Assert.Equal(4, Engine.scene);
        Run("mouse Valve3 0");
        Assert.Equal(7, Engine.scene);
        Assert.Equal(1, PlayerPrefs.GetInt("GaugeState"));
    }

    [Fact]
    public void GaugeMetersStayWithinTheirLimits()
    {
        Load(4);
        Press("Valve", "0", Enumerable.Repeat(1, 20).ToArray());
        // Twenty raising presses end at Meter1's upper limit of 1.73.
        Assert.Equal(1.73f, Find("Meter1").transform.position.y);
        Press("Valve", "1", Enumerable.Repeat(1, 20).ToArray());
        // Twenty lowering presses on the same valve stop Meter2 at 0.83.
        Assert.Equal(0.83f, Find("Meter2").transform.position.y);
    }

    [Fact]
    public void WiresInTheirOwnSocketsTurnThemGreenAndWin()
    {
        Load(5);
        var panel = Script<Power_Panel>("PowerPanel");
        Run("mouse Red 0", "mouse Cell" + panel.redEnd + " 0");
        Assert.Equal(Green, Colour("Cell" + panel.redEnd));
        // Picked up again and pushed out of blue's socket by blue, red no longer counts.
        Run("mouse Red 0", "mouse Cell" + panel.blueEnd + " 0");
        Run("mouse Blue 0", "mouse Cell" + panel.blueEnd + " 0", "mouse Green 0");
        Assert.Equal(5, Engine.scene);
        Run("mouse Cell" + panel.greenEnd + " 0");
        // Green is placed, but red was pushed out earlier, so the puzzle stays unsolved until red
        // returns.
        Assert.Equal(5, Engine.scene);
        Run("mouse Red 0", "mouse Cell" + panel.redEnd + " 0");
        Assert.Equal(7, Engine.scene);
        Assert.Equal(1, PlayerPrefs.GetInt("WireState"));
    }

    [Fact]
    public void WiresLoseOnTheThirdMistake()
    {
        Load(5);
        var panel = Script<Power_Panel>("PowerPanel");
        Run("mouse Red 0", "mouse Blue 0", "mouse Green 0");
        // Three picks with no placing give two mistakes.
        Assert.Equal(2, panel.failCounter);
        Run("mouse Cell" + (panel.redEnd % 3 + 1) + " 0");
        // Clicking a cell other than red's while holding green is the third mistake; a redEnd of 3
        // gives Cell1.
        Assert.Equal(6, Engine.scene);
    }

    [Fact]
    public void TimerCountsUpTurnsRedAndLosesAt60Seconds()
    {
        Load(1);
        var text = Script<UnityEngine.UI.Text>("Timer");
        Run("frames 2990");
        // Load already ran one frame, so 2991 frames have passed when the text reads 49.85.
        Assert.Equal("49.85", text.text);
        Assert.NotEqual(Color.red, text.color);
        Run("frames 20");
        Assert.Equal(Color.red, text.color);
        Run("frames 580");
        // Still in scene 1 after 3591 frames, and in scene 6 after 3611.
        Assert.Equal(1, Engine.scene);
        Run("frames 20");
        Assert.Equal(6, Engine.scene);
    }
}
