// The host's part of the scenes: builds in code the objects each scene's scripts use and sets the
// fields that Unity's Inspector would hold.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Each builder is stored under its build index, the number that SceneManager.LoadScene and
    /// Engine.Load take. Registering the same index again replaces the earlier builder, and loading
    /// an index that was never registered throws KeyNotFoundException.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene(0, Menu);
        Engine.RegisterScene(1, Bars);
        Engine.RegisterScene(2, Simon);
        Engine.RegisterScene(3, Pipes);
        Engine.RegisterScene(4, Gauge);
        Engine.RegisterScene(5, Wires);
        Engine.RegisterScene(6, Lose);
        Engine.RegisterScene(7, Hub);
        Engine.RegisterScene(8, WinScene);
        Engine.RegisterScene(9, Credits);
    }

    static void Menu()
    {
        var canvas = new GameObject("Canvas");
        // Every field a builder sets is in place before any script's Awake, because Engine.Load
        // sends Awake only after the whole builder has returned.
        var menu = canvas.AddComponent<MenuManagerScript>();
        menu.SplashScreen = new GameObject("SplashScreen");
        menu.SplashScreen.AddComponent<RawImage>();
        menu.Instructions = Inactive("Instructions");
        var manager = canvas.AddComponent<CanvasManager>();
        manager.startButton = Button("startButton");
        manager.optionButton = Button("optionButton");
        manager.creditButton = Button("creditButton");
        manager.exitButton = Button("exitButton");
        manager.menuButton = Button("menuButton");
        // These buttons have no Collider, so they get no OnMouseOver; they respond only when the
        // engine left-clicks the Button under the pointer.
        Button("NewGame").onClick.AddListener(menu.NewGame);
        Button("LoadGame").onClick.AddListener(menu.LoadGame);
        Button("Credits").onClick.AddListener(menu.Credits);
        Button("Quit").onClick.AddListener(menu.Quit);
    }

    static void Bars()
    {
        float[] heights = { 100, 300, 50 };
        var bars = new RectTransform[3];
        for (int i = 0; i < 3; i++)
        {
            // AddComponent<RectTransform> replaces the object's plain Transform, so bars[i] is
            // also that object's transform.
            bars[i] = new GameObject("Bar" + (i + 1)).AddComponent<RectTransform>();
            bars[i].gameObject.AddComponent<Image>();
            bars[i].sizeDelta = new Vector2(50, heights[i]);
            // Grow and Shrink with the same number share one RectTransform: Grow2 and Shrink2 both
            // act on Bar2.
            Clickable("Grow" + (i + 1)).AddComponent<GreenOnClick>().Bar = bars[i];
            Clickable("Shrink" + (i + 1)).AddComponent<RedOnClick>().Bar = bars[i];
        }
        var win = new GameObject("Win").AddComponent<Win>();
        for (int i = 0; i < 3; i++)
        {
            // Win's fields are named Bar1 to Bar3, so they are filled by name through Set inside
            // the loop.
            Set(win, "Bar" + (i + 1), bars[i]);
        }
        AddTimer();
    }

    static void Simon()
    {
        var manager = new GameObject("Canvas").AddComponent<SimonManager>();
        manager.Red = SimonButton("Red", new Color32(255, 0, 0, 255));
        manager.Blue = SimonButton("Blue", new Color32(0, 0, 255, 255));
        manager.Green = SimonButton("Green", new Color32(0, 255, 0, 255));
        manager.Yellow = SimonButton("Yellow", new Color32(255, 255, 0, 255));
        AddTimer();
    }

    static void Pipes()
    {
        var pipes = new PipeRotationScript[11];
        for (int i = 0; i < 11; i++)
        {
            pipes[i] = Clickable("Pipe" + (i + 1)).AddComponent<PipeRotationScript>();
            // All eleven pipes start at rotationState 2, and the value is set before Awake and
            // Start run.
            pipes[i].rotationState = 2;
        }
        var manager = new GameObject("PipeManager").AddComponent<PipeManagerScript>();
        for (int i = 0; i < 11; i++)
        {
            Set(manager, "pipe" + (i + 1), pipes[i]);
        }
        AddTimer();
    }

    static void Gauge()
    {
        var meters = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            meters[i] = new GameObject("Meter" + (i + 1)).transform;
            // The meters stand side by side at x 0, 1 and 2, all at height 0.98.
            meters[i].position = new Vector3(i, 0.98f, 0);
        }
        // Each valve moves its own meter and the next one.
        for (int i = 0; i < 3; i++)
        {
            var valve = Clickable("Valve" + (i + 1)).AddComponent<ValveRotationScript>();
            valve.primaryMeter = meters[i];
            // The % 3 wraps the last valve round: Valve1 moves Meter1 and Meter2, Valve2 moves
            // Meter2 and Meter3, and Valve3 moves Meter3 and Meter1.
            valve.secondaryMeter = meters[(i + 1) % 3];
        }
        var sweetSpot = new GameObject("SweetSpot").AddComponent<SweetSpotScript>();
        for (int i = 0; i < 3; i++)
        {
            Set(sweetSpot, "meter" + (i + 1), meters[i]);
        }
        AddTimer();
    }

    static void Wires()
    {
        var panel = new GameObject("PowerPanel").AddComponent<Power_Panel>();
        foreach (var wire in new[] { "redWireUp", "redWireOne", "redWireTwo", "blueWireUp", "blueWireLeft", "blueWireRight", "greenWireUp", "greenWireOne", "greenWireTwo" })
        {
            // The nine wire objects go into panel fields of the same names. They have no Collider,
            // so they cannot be clicked.
            Set(panel, wire, new GameObject(wire));
        }
        foreach (var name in new[] { "Red", "Blue", "Green", "Cell1", "Cell2", "Cell3" })
        {
            // Each of the six clickables is tagged with its own name and points back to the panel
            // object.
            var wireControl = Clickable(name, name).AddComponent<Wire_Control>();
            wireControl.powerPanel = panel.gameObject;
            if (name.StartsWith("Cell"))
            {
                wireControl.gameObject.AddComponent<Image>();
                // For Cell1 to Cell3 only, the RectTransform replaces the Transform and fills the
                // lower-case field, so Cell2 fills cell2.
                Set(panel, name.ToLower(), wireControl.gameObject.AddComponent<RectTransform>());
            }
        }
        AddTimer();
    }

    static void Lose()
    {
        var lose = new GameObject("Canvas").AddComponent<LoseManagerScript>();
        Button("MainMenu").onClick.AddListener(lose.MainMenu);
        Button("Continue").onClick.AddListener(lose.Continue);
    }

    /// <summary>
    /// The towers come first: three of them look up their beam in Start, before Player hides the beams.
    /// </summary>
    static void Hub()
    {
        Clickable("BarTower", "Bar").AddComponent<LoadSceneBars>();
        Clickable("SimonTower", "Simon").AddComponent<LoadSceneSimon>();
        Clickable("PipesTower", "Pipes").AddComponent<LoadScenePipes>();
        Clickable("GaugeTower", "Gauge").AddComponent<LoadSceneGauge>();
        Clickable("WireTower", "Wires").AddComponent<LoadSceneWires>();
        foreach (var beam in new[] { "BarParticle", "SimonParticle", "PParticle", "GaugeParticle", "WireParticle" })
        {
            Clickable(beam, "Particle").AddComponent<ParticleSystem>();
        }
        Clickable("Dish").AddComponent<BigDish>();
        // Player needs a Collider because Engine.Touch drops any contact unless both objects have
        // one.
        var player = Clickable("Player");
        player.transform.position = new Vector3(-100, 37.7f, -110);
        player.AddComponent<Player>().ePrompt = Inactive("EPrompt");

        var manager = new GameObject("Pause Manager");
        var pause = manager.AddComponent<PauseGame>();
        var save = manager.AddComponent<SaveGame>();
        save.player = player.transform;
        // PauseCanvas starts inactive, and both panels are its children, so no panel and no button
        // under a panel is active in hierarchy until the canvas is shown. PauseMenu is itself
        // active and OptionsMenu is not, so showing the canvas shows the pause panel first.
        pause.canvas = Inactive("PauseCanvas").transform;
        pause.pauseMenu = new GameObject("PauseMenu").transform;
        pause.pauseMenu.parent = pause.canvas;
        pause.optionsMenu = Inactive("OptionsMenu").transform;
        pause.optionsMenu.parent = pause.canvas;
        // Parenting each button to its panel means GameObject.Find and the engine's click reach it
        // only while that panel is shown.
        Button("Resume", pause.pauseMenu).onClick.AddListener(pause.Pause);
        // Options and GameSave take a bool, so they are wrapped in lambdas to fit UnityAction.
        Button("Options", pause.pauseMenu).onClick.AddListener(() => pause.Options(true));
        Button("SaveQuit", pause.pauseMenu).onClick.AddListener(() => save.GameSave(true));
        Button("MainMenu", pause.pauseMenu).onClick.AddListener(pause.MenuReturn);
        Button("Back", pause.optionsMenu).onClick.AddListener(() => pause.Options(false));
        new GameObject("AudioHolder").AddComponent<NoDestroy>();
    }

    static void WinScene()
    {
        Button("MainMenu").onClick.AddListener(new GameObject("Canvas").AddComponent<WinManagerScript>().MainMenu);
    }

    static void Credits()
    {
        Button("Back").onClick.AddListener(new GameObject("Canvas").AddComponent<CreditsManagerScript>().Back);
    }

    static void AddTimer()
    {
        // Each of the five puzzle builders ends with this call, so each puzzle scene gets one
        // Timer whose Text sits on the same object.
        var timer = new GameObject("Timer");
        timer.AddComponent<Timer>().timeText = timer.AddComponent<Text>();
    }

    static Image SimonButton(string colour, Color32 shade)
    {
        var button = Clickable(colour, colour);
        button.AddComponent<SimonSays>();
        var image = button.AddComponent<Image>();
        image.color = shade;
        return image;
    }

    static GameObject Clickable(string name, string tag = "Untagged")
    {
        // The tag defaults to Untagged, the same as a new GameObject. The Collider is what lets
        // the object receive OnMouseOver and trigger messages.
        var obj = new GameObject(name) { tag = tag };
        obj.AddComponent<Collider>();
        return obj;
    }

    static GameObject Inactive(string name)
    {
        // An inactive object stays in the scene's list but gets no Start or Update.
        // GameObject.Find and the tag searches skip it until it is activated.
        var obj = new GameObject(name);
        obj.SetActive(false);
        return obj;
    }

    static Button Button(string name, Transform parent = null)
    {
        var button = new GameObject(name).AddComponent<Button>();
        // A null parent leaves the button at the root.
        button.transform.parent = parent;
        return button;
    }

    /// <summary>Sets a field by its name, as the Inspector does, for numbered fields.</summary>
    static void Set(object script, string field, object value)
    {
        // GetField with only a name finds public fields only. A misspelled or non-public name
        // gives null there, and the call then throws NullReferenceException. A value of the wrong
        // type makes SetValue throw ArgumentException.
        script.GetType().GetField(field).SetValue(script, value);
    }
}
