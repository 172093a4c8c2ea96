// Plays the engine's part for the scene "Go for win": builds its objects with blank placeholder art,
// wires the scripts' fields as the inspector would, and runs frames from typed commands.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host
{
    /// <summary>
    /// Set true by Application.quitting. Main's read loop and Play's frame loop both stop on it,
    /// and Load resets it.
    /// </summary>
    public static bool quit;
    /// <summary>
    /// Holds each object's last reported State line, so Play prints only what is new, changed or
    /// gone since the previous call.
    /// </summary>
    static Dictionary<GameObject, string> seen = new();

    /// <summary>
    /// Runs once, before Host is first used, so the scene builder is registered before Load asks
    /// SceneManager for it.
    /// </summary>
    static Host()
    {
        SceneManager.AddScene("Go for win", Build);
        Application.quitting += () => quit = true;
    }

    public static void Main()
    {
        Console.Write(Load());
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            Console.Write(Play(line));
        }
        if (quit)
        {
            Console.WriteLine("the game quit");
        }
    }

    public static string Load()
    {
        // Clearing seen makes the opening frame report every object. Resetting quit lets a scene
        // loaded after quitting run again.
        quit = false;
        seen.Clear();
        SceneManager.LoadScene("Go for win");
        // Runs one frame with no keys held, so each script's Start and first Update run before the
        // first command.
        return Play("hold 1");
    }

    public static string Play(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Takes everything after the command word, so names with spaces still resolve. target is
        // null when no object has that name.
        var name = string.Join(" ", words.Skip(1));
        var target = GameObject.Find(name);
        var keys = new List<KeyCode>();
        var frames = 1;
        switch (words.FirstOrDefault())
        {
            case "hold":
                foreach (var word in words.Skip(1))
                {
                    // A number among the words sets the frame count, and the last one wins. "hold
                    // W 10" holds W for ten frames, and "hold T" holds T for one.
                    if (int.TryParse(word, out var count))
                    {
                        frames = count;
                    }
                    else if (Enum.TryParse(word, true, out KeyCode key))
                    {
                        keys.Add(key);
                    }
                    else
                    {
                        return $"there is no key {word}\n";
                    }
                }
                break;
            // At 60 frames a second, "wait 0.95" runs 57 frames. A wait whose argument is not a
            // number falls through to the help text.
            case "wait" when double.TryParse(name, out var seconds):
                frames = (int)Math.Round(seconds * 60);
                break;
            // The guard covers all three words, so the cases below run only with an existing
            // target.
            case "click" or "hit" or "enter" when target == null:
                return $"there is no object {name}\n";
            case "click":
                target.SendMessage("OnMouseDown");
                break;
            case "hit":
                target.SendMessage("OnCollisionEnter", new Collision());
                break;
            case "enter":
                target.SendMessage("OnTriggerEnter", GameObject.Find("Main Camera").GetComponent<Collider>());
                break;
            default:
                return "commands: hold, wait, click, hit, enter\n";
        }
        for (var i = 0; i < frames && !quit; i++)
        {
            Application.RunFrame(keys.ToArray());
        }
        var now = GameObject.FindObjectsOfType<GameObject>().ToDictionary(g => g, State);
        // New or changed objects come first, in scene order. Then each object from the last
        // snapshot that is no longer in the scene is listed as "name is gone".
        var changes = string.Concat(now.Where(p => !seen.TryGetValue(p.Key, out var state) || state != p.Value).Select(p => p.Value + "\n")
            .Concat(seen.Keys.Where(g => !now.ContainsKey(g)).Select(g => g.name + " is gone\n")));
        seen = now;
        return changes;
    }

    static string State(GameObject gameObject)
    {
        // Colour appears only for objects with a Renderer, and music only while an AudioSource
        // plays. A line therefore changes when position, colour or playback does.
        var renderer = gameObject.GetComponent<Renderer>();
        var music = gameObject.GetComponent<AudioSource>();
        return $"{gameObject.name} at {gameObject.transform.position}"
            + (renderer == null ? "" : $" colour {renderer.material.color}")
            + (music != null && music.isPlaying ? " music playing" : "");
    }

    /// <summary>
    /// Every made object has a Renderer and a Collider, so it has a colour to report and can take
    /// clicks, hits and triggers.
    /// </summary>
    static GameObject Make(string name, float x, float y, float z)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.position = new Vector3(x, y, z);
        gameObject.AddComponent<Renderer>();
        gameObject.AddComponent<Collider>();
        return gameObject;
    }

    static void Build()
    {
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 2, -30);
        camera.AddComponent<Collider>();
        camera.AddComponent<Cam_moov>().cam = camera;

        var game = new GameObject("game");
        var start = game.AddComponent<startgame>();
        start.startcase = Make("startcase", 0, 1, -27);
        start.startwall = Make("startwall", 0, 2, -25);
        start.help_2 = Make("help_2", 3, 2, -27);
        var box = Make("box", 0, 0, 0);
        // Destroy takes the box out of the live list, so Find, frames and reports skip it, while
        // Anarch still holds it.
        GameObject.Destroy(box); // a prefab: an asset, not a scene object
        game.AddComponent<Anarch>().obj_1 = box;
        game.AddComponent<Sound>().music = game.AddComponent<AudioSource>();
        game.AddComponent<Restart>();
        Make("exit", 0, 1, 40).AddComponent<finish_scr>();

        var case_1 = Make("case_1", -6, 0, 0);
        case_1.AddComponent<case_1n>().c1 = case_1;
        var case_2 = Make("case_2", 0, 0, 0);
        case_2.AddComponent<case_2n>().c2 = case_2;
        var case_3 = Make("case_3", 6, 0, 0);
        case_3.AddComponent<case_3n>().c3 = case_3;
        var pad = Make("pad", 0, 2, 10);
        pad.AddComponent<Code_door>().Pad = pad;

        var door = game.AddComponent<door_color>();
        for (var i = 1; i <= 10; i++)
        {
            // Reflection fills the public fields d1 to d10 by name. door_i sits at x = i − 5.5, so
            // door_1 is at -4.5 and door_10 at 4.5. If a field is missing from door_color,
            // GetField gives null and SetValue throws.
            typeof(door_color).GetField("d" + i).SetValue(door, Make("door_" + i, i - 5.5f, 1, 12));
        }
        var fake = Make("fake_door", -10, 1, 12);
        fake.AddComponent<Fake_door>().a = fake;

        var platform = Make("platform", 20, 0, 20);
        var lift_1 = Make("lift_1", 15, 0, 20);
        var lift_2 = Make("lift_2", 25, 0, 20);
        foreach (var lift in new[] { lift_1, lift_2 })
        {
            var moov = lift.AddComponent<moov_lift>();
            moov.lift = lift;
            moov.platf = platform;
        }
        var platf = platform.AddComponent<moov_platf>();
        platf.platf = platform;
        platf.lift_1 = lift_1;
        platf.lift_2 = lift_2;
    }
}
