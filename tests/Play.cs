// Drives the example as a user would: a new start of the program, clicks on drawn controls, keys, touches
// and frames, and what the game draws, logs and saves.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    public static readonly List<string> Log = new List<string>();
    private static string folder;

    private static readonly Dictionary<FieldInfo, object> InitialStatics = typeof(Horse).Assembly.GetTypes()
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(field => !field.IsLiteral && !field.IsInitOnly)
        .ToDictionary(field => field, field => field.GetValue(null));

    /// <summary>Starts the program anew in an empty working folder, or in the last one to keep its saves.</summary>
    public static void Start(bool keepSaves = false, string saves = null)
    {
        if (!keepSaves)
        {
            string before = folder;
            folder = Directory.CreateTempSubdirectory("platformer").FullName;
            Directory.SetCurrentDirectory(folder);
            if (before != null) Directory.Delete(before, true);
        }
        if (saves != null)
            File.WriteAllText("playerprefs.txt", saves);
        Engine.Reset();
        // The game's static fields start again from their initial values, as in a new process.
        foreach (var initial in InitialStatics) initial.Key.SetValue(null, initial.Value);
        Log.Clear();
        Engine.log = Log.Add;
        Scenes.Start();
    }

    /// <summary>Saved progress with the given levels unlocked (world, level), each with no horseshoes.</summary>
    public static string Unlocked(params int[] worldLevels)
    {
        char[] levels = new string('0', 40).ToCharArray();
        for (int i = 0; i < worldLevels.Length; i += 2)
            levels[(worldLevels[i] - 1) * 8 + worldLevels[i + 1] - 1] = '1';
        return "TWLevels=" + new string(levels) + "\nTWHorseshoes=" + new string('0', 40) + "\n";
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame();
            Assert.DoesNotContain(Log, line => line.StartsWith("Error"));
        }
    }

    public static DrawnControl Control(string style)
    {
        return Engine.controls.FirstOrDefault(c => c.style == style);
    }

    public static bool Drawn(string style) { return Control(style) != null; }

    /// <summary>Clicks the middle of a control drawn in the last frame, then runs that frame and one more.</summary>
    public static void Click(string style)
    {
        Rect r = Control(style).rect;
        Engine.Click(r.x + r.width / 2, r.y + r.height / 2);
        Frames(2);
    }

    /// <summary>From the title screen through the world menus into a level, which must be unlocked.</summary>
    public static void EnterLevel(int world, int level)
    {
        Click("btnPlay");
        for (int w = 1; w < world; w++) Click("btnNext");
        Click("btnLevel" + level + "x" + Data.GetHorseshoes(world, level));
        if (Engine.sceneName == "Story01") Click("btnNext");
        Assert.Equal(Scenes.Worlds[world - 1] + level.ToString("00"), Engine.sceneName);
    }

    public static GameObject Find(string name) { return GameObject.Find(name); }

    public static Vector3 Position(string name) { return Find(name).transform.position; }

    public static void Hold(KeyCode key, int frames)
    {
        Engine.Hold(key);
        Frames(frames);
        Engine.Release(key);
        Frames(1);
    }

    /// <summary>Runs right until the horse passes x, or the frames run out.</summary>
    public static void RunTo(float x, int most = 600)
    {
        Engine.Hold(KeyCode.RightArrow);
        for (int i = 0; i < most && Position("Horse").x < x; i++) Frames(1);
        Engine.Release(KeyCode.RightArrow);
    }

    /// <summary>The text of the HUD's white coin or ammo count, drawn last of its outline.</summary>
    public static string Count(float x)
    {
        return Engine.controls.Last(c => c.kind == "Box" && Math.Abs(c.rect.x - Screen.width * x) < 1).text;
    }
}
