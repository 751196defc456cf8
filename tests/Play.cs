// Plays the game through the start's own code (Start.Boot, Start.Run): each test is a new run on a clean save.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    /// <summary>
    /// One save file shared by every test, so tests must not run in parallel; the assembly
    /// attribute above turns that off.
    /// </summary>
    static readonly string SaveFile = Path.Combine(Path.GetTempPath(), "truck-delivery-tests.txt");

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with the save file deleted.
    /// </summary>
    protected Play() => File.Delete(SaveFile);

    // A new run of the program on the save, every static as a new process has it.
    protected static void Boot()
    {
        // Every writable static of the game's types and of CarControllerV2 goes back to its type's
        // default (0, false, null); const and readonly fields are skipped because setting them
        // throws.
        foreach (var type in typeof(GAME).Assembly.GetTypes().Append(typeof(CarControllerV2)))
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        Start.Boot(SaveFile);
    }

    // A new career, its first letter read; then, with these values saved, the game started again and the career continued.
    protected static void Career(params (string key, int value)[] saved)
    {
        Boot();
        // The daily bonus shows on the first start of a day, so a card is taken before the career
        // button can be reached.
        Do("click DAYLY_1", "click DAILY_BONUS_BACk", "click CARRER_BUTTOn", "click NEW_CARRER_OK", "click STORY_MESSAGE1_OK");
        // These are written after the new career has saved its own values, so they override them;
        // the next Boot loads them.
        foreach (var (key, value) in saved) PlayerPrefs.SetInt(key, value);
        Boot();
        Do("click CONTINUE_BUTTOn");
        ReadLetters();
    }

    protected static void ReadLetters()
    {
        // Letters are closed one at a time, lowest number first, until none of 1 to 20 is shown.
        string letter;
        while ((letter = Enumerable.Range(1, 20).Select(n => "STORY_MESSAGE" + n).FirstOrDefault(Shown)) != null) Do("click " + letter + "_OK");
    }

    // From the career window, its letters read and energy refilled: the delivery scene, the express offer not yet answered.
    protected static void LoadDelivery()
    {
        ReadLetters();
        // Energy is refilled first, because low energy keeps the delivery from starting.
        Do("set MAIN_MENU.ENERGY_PLAYER 100", "click CARRER_START_GAME");
    }

    // The delivery scene, the express offer declined if it comes.
    protected static void StartDelivery()
    {
        LoadDelivery();
        if (Shown("NEED_FASTER_IMG")) Do("click NEED_FASTER_NO");
    }

    // Deliveries are played until one comes with the express offer.
    protected static void StartExpressDelivery()
    {
        // The express offer comes only sometimes; each delivery without it is finished and closed
        // so the career is back in the menu for the next try.
        for (int tries = 0; tries < 50; tries++)
        {
            LoadDelivery();
            if (Shown("NEED_FASTER_IMG")) return;
            Do("arrive", "click FINISH_BUTTOn", "click DOSTAVKA_BACK");
        }
        throw new Exception("no express offer came");
    }

    // A delivery driven for that many seconds to the base and finished: the report shows in the menu.
    protected static void Deliver(float seconds = 0)
    {
        StartDelivery();
        Do("wait " + seconds, "arrive", "click FINISH_BUTTOn");
    }

    protected static void Do(params string[] commands)
    {
        // Each command must give an empty string; anything else is its error, such as "no
        // destination is shown".
        foreach (var command in commands) Assert.Equal("", Start.Run(command));
    }

    protected static GameObject Scene(string name) => Engine.Objects[name];
    protected static bool Shown(string name) => Scene(name).activeSelf;
    protected static string Text(string name) => Scene(name).GetComponent<TextMesh>().text;
}
