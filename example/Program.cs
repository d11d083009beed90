// The start: does the host's part of the game. It gives the engine a builder for each scene
// (Scenes), loads level_Menu, and plays from typed commands, printing what each frame drew.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    const string Help = "commands: run N | click X Y | click NAME | key NAME | hold NAME | release NAME | axis NAME VALUE | mouse X Y | objects | quit";

    /// <summary>Options: --seed N seeds Random; --unlock N puts testingLevels into levelSelection.</summary>
    public static int Main(string[] args)
    {
        int unlock = 0;
        // Stops one short of the end so each option has a value; a trailing flag alone is ignored,
        // and a non-integer value makes int.Parse throw.
        for (int a = 0; a + 1 < args.Length; a++)
        {
            // Seeding before Register and Load makes the random draws of a run repeat for the same
            // seed and the same commands.
            if (args[a] == "--seed") UnityEngine.Random.InitState(int.Parse(args[a + 1]));
            if (args[a] == "--unlock") unlock = int.Parse(args[a + 1]);
        }
        Scenes.Register(unlock);
        Engine.Load("level_Menu");
        Console.WriteLine(Help);
        Print();
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            if (line.Trim().Length == 0) continue;
            if (Execute(line)) Print();
            else Console.WriteLine(Help);
        }
        if (Engine.QuitRequested) Console.WriteLine("Application.Quit: the game ends.");
        return 0;
    }

    /// <summary>Runs one typed command; false when it is not one.</summary>
    public static bool Execute(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Parses with the invariant culture, so 0.5 is read the same on every system; a word that
        // is not a number throws FormatException out of Execute.
        float Number(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
        switch (w.Length > 0 ? w[0] : "")
        {
            case "run" when w.Length == 2:
                // N is truncated, so run 2.7 steps two frames; the loop stops early once a script
                // asks to quit.
                for (int n = (int)Number(1); n > 0 && !Engine.QuitRequested; n--) Engine.Step();
                return true;
            case "click" when w.Length == 3:
                Engine.Click(Number(1), Number(2));
                Engine.Step();
                return true;
            case "click" when w.Length == 2:
                // Looks in what the last frame drew, takes the last button with that name, and
                // clicks its centre: a Rect at x 10, width 100, y 20, height 30 is clicked at (60,
                // 35).
                Drawn button = Engine.Drawn.LastOrDefault(d => d.Kind == "button" && d.Name == w[1]);
                if (button == null) return false;
                Engine.Click(button.Rect.x + button.Rect.width / 2, button.Rect.y + button.Rect.height / 2);
                Engine.Step();
                return true;
            case "key" when w.Length == 2 && Enum.TryParse(w[1], out KeyCode key):
                Engine.Press(key);
                Engine.Step();
                return true;
            // hold, release, axis and mouse change input state without stepping; the state lasts
            // until changed, and the next run or click sees it.
            case "hold" when w.Length == 2:
            case "release" when w.Length == 2:
                Engine.Hold(w[1], w[0] == "hold");
                return true;
            case "axis" when w.Length == 3:
                Engine.SetAxis(w[1], Number(2));
                return true;
            case "mouse" when w.Length == 3:
                Engine.MoveMouse(Number(1), Number(2));
                return true;
            case "objects":
                foreach (GameObject g in Engine.Live())
                    Console.WriteLine($"  {g.name} [{g.tag}] {g.transform.position}");
                return true;
        }
        return false;
    }

    static void Print()
    {
        Console.WriteLine($"== {Application.loadedLevelName}, time {Time.time:0.00}");
        foreach (Drawn d in Engine.Drawn) Console.WriteLine("  " + d);
    }
}
