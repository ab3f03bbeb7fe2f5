// The start: plays Unity's part for the game's scripts. It loads scene 0, runs one frame, then reads
// commands, one a line, until standard input ends, printing each scene that loads and each log line.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Scenes.Start();
        string line;
        while ((line = Console.ReadLine()) != null)
            Console.Write(Run(line));
    }

    /// <summary>Carries out one typed command and returns what it prints.</summary>
    public static string Run(string line)
    {
        string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        try
        {
            switch (words[0])
            {
                case "frames":
                    int count = words.Length > 1 ? int.Parse(words[1]) : 1;
                    for (int i = 0; i < count; i++) Engine.Frame();
                    return "";
                case "hold":
                    Engine.Hold((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
                    return "";
                case "release":
                    Engine.Release((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
                    return "";
                case "click":
                    Engine.Click(Number(words[1]), Number(words[2]));
                    return "";
                case "touch":
                    Engine.Touch(Number(words[1]), Number(words[2]), (TouchPhase)Enum.Parse(typeof(TouchPhase), words[3]));
                    return "";
                case "look":
                    return Look();
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
        {
            return "cannot read: " + line + "\n";
        }
        return "unknown command: " + words[0] + " (frames, hold, release, click, touch, look)\n";
    }

    private static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    /// <summary>The scene's name, the controls drawn in the last frame and the scene's objects.</summary>
    private static string Look()
    {
        StringBuilder text = new StringBuilder("scene " + Engine.sceneName + "\n");
        foreach (DrawnControl control in Engine.controls)
            text.Append("  " + control + "\n");
        foreach (GameObject o in Engine.objects)
        {
            AudioSource audio = o.GetComponent<AudioSource>();
            text.Append("  object " + o.name + " [" + o.tag + "] " + o.transform.position
                + (audio != null && audio.isPlaying ? " playing" : "") + "\n");
        }
        return text.ToString();
    }
}
