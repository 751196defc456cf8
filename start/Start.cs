// The start: plays the Unity engine's part on the stand-in engine of stubs/. It holds the two scenes
// and turns typed commands into frames, clicks and world events (see README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Start
{
    // Level 0 is the menu; level 1 the delivery, in Russian when that language is chosen.
    public static void BuildLevel(int level)
    {
        if (level == 0)
        {
            Engine.Add(typeof(MAIN_MENU));
            Engine.Add(typeof(LANGUAGE));
            Engine.Add(typeof(LANGUAGE1));
            Engine.Add(typeof(CONFIG_EXIT));
            return;
        }
        Engine.Add(LANGUAGE.GAME_LANGUAGE == 1 ? typeof(GAME_RUS) : typeof(GAME));
        Engine.Add(typeof(LightButton));
        Engine.Add(typeof(TIME_));
        for (int n = 1; n <= 8; n++)  // the bases lie around the truck's start, each in its own direction
        {
            Engine.Add(typeof(CHECK_FINISH), "BASE" + n + "_TRIGGER");
            Engine.Find("BASE" + n + "_TRIGGER").transform.position = new Vector3(1000 * MathF.Cos(n), 0, 1000 * MathF.Sin(n));
        }
    }

    // A new run of the game: the save of saveFile, the menu loaded and its first frame played.
    public static void Boot(string saveFile)
    {
        Engine.Boot(BuildLevel, saveFile);
        Engine.Frame();
    }

    // Runs one typed command and returns what it prints.
    public static string Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case "click":
                if (!Engine.Objects.TryGetValue(words.ElementAtOrDefault(1) ?? "", out var clicked)) return "no scene object " + words.ElementAtOrDefault(1);
                Engine.Frame(clicked);
                Settle();
                return "";
            case "wait":
                float seconds = float.Parse(words[1], CultureInfo.InvariantCulture);
                for (int i = 0; i < seconds / Engine.FrameTime && !Engine.Quit; i++) Engine.Frame();
                return "";
            case "arrive":
                var destination = Engine.All<CHECK_FINISH>().FirstOrDefault(c => c.gameObject.activeSelf);
                if (destination == null) return "no destination is shown";
                Engine.Send(destination, "OnTriggerEnter", Engine.Find("TRUCK" + MAIN_MENU.CURRENT_CAR).GetComponent<Collider>());
                Settle();
                return "";
            case "set":
                var field = Static(words[1]);
                if (field == null) return "no public static " + words[1];
                field.SetValue(null, Convert.ChangeType(words[2], field.FieldType, CultureInfo.InvariantCulture));
                return "";
            case "get":
                var read = Static(words[1]);
                if (read == null) return "no public static " + words[1];
                return Convert.ToString(read.GetValue(null), CultureInfo.InvariantCulture);
            case "show":
                var shown = new List<string> { "level " + Engine.Level, "shown: " + string.Join(" ", Engine.Objects.Values.Where(o => o.activeSelf).Select(o => o.name)) };
                shown.AddRange(Engine.All<TextMesh>().Where(t => t.text != null).Select(t => t.name + ": " + t.text));
                return string.Join("\n", shown);
            case "quit":
                Engine.Quit = true;
                return "";
            default:
                return "unknown command: " + line;
        }
    }

    // The public static CLASS.FIELD of the game's scripts, or of the stand-ins (Unity's by their own names, such as Time.timeScale).
    static FieldInfo Static(string classField)
    {
        var name = classField.Split('.');
        if (name.Length != 2) return null;
        var type = new[] { typeof(GAME).Assembly, typeof(CarControllerV2).Assembly }
            .Select(a => a.GetType(name[0]) ?? a.GetType("UnityEngine." + name[0])).FirstOrDefault(t => t != null);
        return type?.GetField(name[1], BindingFlags.Public | BindingFlags.Static);
    }

    // Plays frames until one of them leaves the level as it found it, so what a command causes shows.
    static void Settle()
    {
        int level;
        do { level = Engine.Level; Engine.Frame(); } while (level != Engine.Level && !Engine.Quit);
    }

    static void Main()
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        Boot("playerprefs.txt");
        string line;
        while (!Engine.Quit && (line = Console.ReadLine()) != null)
        {
            try
            {
                string output = Run(line);
                if (output != "") Console.WriteLine(output);
            }
            catch (Exception e) { Console.WriteLine("error: " + e.Message); }
        }
    }
}
