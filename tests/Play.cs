using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine stand-in is static, as Unity is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as the example starts, with nothing saved, and drives it with the example's commands.
/// </summary>
public abstract class Play
{
    protected readonly List<int> loads = new List<int>();

    protected Play()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Engine.quit = false;
        Program.Start();
        Engine.sceneLoaded = loads.Add;
    }

    protected static void Run(params string[] commands)
    {
        foreach (var command in commands)
        {
            Program.Run(command);
        }
    }

    /// <summary>One press of a mouse button on each numbered object in turn, such as Pipe3.</summary>
    protected static void Press(string name, string button, params int[] numbers)
    {
        foreach (var number in numbers)
        {
            Run("mouse " + name + number + " " + button);
        }
    }

    /// <summary>Loads a scene that the example builds and runs its first frame.</summary>
    protected static void Load(int scene)
    {
        Engine.Load(scene);
        Run("frames 1");
    }

    protected static GameObject Find(string name) => GameObject.Find(name);

    protected static T Script<T>(string name) => GameObject.Find(name).GetComponent<T>();

    protected static Color32 Colour(string name) => Script<UnityEngine.UI.Graphic>(name).color;
}
