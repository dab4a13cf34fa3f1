// The host's part: registers the scenes, loads the menu and plays frames from commands typed on
// standard input, one a line.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    const string PrefsFile = "PlayerPrefs.txt";

    static void Main()
    {
        // Prefs are read before scene 0 is built, so its scripts can see saved values, and written
        // only once the command loop ends, whether by quit or by the end of input.
        PlayerPrefs.Load(PrefsFile);
        Start();
        string line;
        // Engine.quit is tested before each read, so a quit set during a command ends the loop
        // without waiting for another line.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
        PlayerPrefs.Save(PrefsFile);
    }

    public static void Start()
    {
        Scenes.Register();
        // The handler is set before Load(0) because Engine.Load calls sceneLoaded last, so the
        // first scene's load is printed too.
        Engine.sceneLoaded = index => Console.WriteLine("scene " + index);
        Engine.Load(0);
    }

    /// <summary>
    /// Runs one command, or prints a line saying why it can't.
    /// </summary>
    public static void Run(string line)
    {
        // Repeated spaces are dropped, and name rejoins every word after the command, so "click
        // Play Button" targets an object named "Play Button".
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var name = string.Join(" ", words.Skip(1));
        switch (words.FirstOrDefault())
        {
            // Count needs an exact word count: "frames" runs 1 frame, "frames 5" runs 5, and
            // "frames 5 x" falls through to the unknown-command line.
            case "frames" when Count(words, 1, out int count):
                Frames(count);
                return;
            case "key" when Count(words, 2, out int count) && Enum.TryParse(words[1], out KeyCode key):
                Input.Press(key);
                Frames(count);
                Input.ReleaseAll();
                return;
            // Unlike click, mouse takes a one-word name; "mouse Pipe3 0 2" holds button 0 over
            // Pipe3 for 2 frames.
            case "mouse" when Count(words, 3, out int count) && words[2] is "-" or "0" or "1":
                Point(words[1], words[2], count);
                return;
            case "click":
                Point(name, "0", 1);
                return;
            // Active prints a message for each missing object; then no contact is queued and no
            // frame runs, and the frame that does run delivers the queued trigger message.
            case "enter" or "exit" when words.Length == 3:
                if (Active(words[1]) is GameObject a && Active(words[2]) is GameObject b)
                {
                    Engine.Touch(a, b, words[0] == "enter");
                    Frames(1);
                }
                return;
            case "show":
                Show(name);
                return;
        }
        Console.WriteLine("unknown command: " + line);
    }

    /// <summary>
    /// The count of frames after the first words, 1 when left out.
    /// </summary>
    static bool Count(string[] words, int at, out int count)
    {
        count = 1;
        // && binds tighter than ||, so count stays 1 when the count word is left out; a count of 0
        // or less parses and then runs no frames.
        return words.Length == at || words.Length == at + 1 && int.TryParse(words[at], out count);
    }

    /// <summary>
    /// The pointer over an object with a mouse button held, or none ("-"), for count frames.
    /// </summary>
    static void Point(string name, string button, int count)
    {
        if (Active(name) is GameObject target)
        {
            Engine.pointer = target;
            if (button != "-")
            {
                // Engine.Frame clicks a UI button only when button 0 goes down.
                Input.Press(int.Parse(button));
            }
            Frames(count);
            // Buttons and pointer are cleared so the next command starts with nothing held.
            Input.ReleaseAll();
            Engine.pointer = null;
        }
    }

    static void Frames(int count)
    {
        // Stops early once a frame sets quit.
        for (int i = 0; i < count && !Engine.quit; i++)
        {
            Engine.Frame();
        }
    }

    static GameObject Active(string name)
    {
        var obj = GameObject.Find(name);
        if (obj == null)
        {
            Console.WriteLine("no active object " + name);
        }
        return obj;
    }

    /// <summary>
    /// Prints what the screen would show of an object, active or not.
    /// </summary>
    static void Show(string name)
    {
        // Searches every loaded object, inactive ones too, and takes the first match in load
        // order.
        var obj = Engine.all.FirstOrDefault(o => o.name == name);
        if (obj == null)
        {
            Console.WriteLine("no object " + name);
            return;
        }
        var shown = name + (obj.activeInHierarchy ? " active" : " inactive") + " position " + obj.transform.position + " eulerAngles " + obj.transform.eulerAngles;
        if (obj.transform is RectTransform rect)
        {
            shown += " sizeDelta " + rect.sizeDelta;
        }
        if (obj.GetComponent<UnityEngine.UI.Graphic>() is UnityEngine.UI.Graphic graphic)
        {
            var color = graphic.color;
            // The fade alpha scales the colour's alpha: a fade from 1 to 0 over 2 seconds, 1
            // second in, prints alpha 0.5.
            color.a *= graphic.GetAlpha();
            shown += " colour " + color;
        }
        if (obj.GetComponent<ParticleSystem>() is ParticleSystem particle)
        {
            shown += " colour " + particle.main.startColor;
        }
        if (obj.GetComponent<UnityEngine.UI.Text>() is UnityEngine.UI.Text text)
        {
            shown += " text " + text.text;
        }
        Console.WriteLine(shown);
    }
}
