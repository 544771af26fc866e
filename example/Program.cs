// The start: it plays the engine's part for the level script. It loads the gameplay scene, runs
// its frames and coroutines, and takes the level's buttons as typed commands, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

if (args.Length != 3)
{
    Console.WriteLine("usage: dotnet run --project example -- LEVEL CAR CONTROL   (e.g. -- 3 2 Tilt)");
    return 1;
}
Level.Play(int.Parse(args[0]), int.Parse(args[1]), args[2]);
string line;
while ((line = Console.ReadLine()) != null && Level.Run(line.Trim()))
{
}
return 0;

public static class Level
{
    public const int GameplayScene = 2;
    public const float FrameTime = 0.1f;

    public static GameMaincheckpoint script;

    /// <summary>
    /// Sets what the menu, car-selection and settings screens set, then loads the gameplay scene.
    /// </summary>
    public static void Play(int level, int car, string control)
    {
        MainMenu.i = level;
        carSelectionnew.counter = car;
        PlayerPrefs.SetString("Control", control);
        Load();
    }

    /// <summary>
    /// A fresh gameplay scene: one GameObject holding the script, whose every public GameObject,
    /// Material and Text field holds a blank placeholder named after the field, GameObjects hidden.
    /// Then Start runs.
    /// </summary>
    public static void Load()
    {
        Engine.OpenScene(GameplayScene);
        script = new GameObject("GameMaincheckpoint").AddComponent<GameMaincheckpoint>();
        foreach (FieldInfo field in typeof(GameMaincheckpoint).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(GameObject))
            {
                GameObject placeholder = new GameObject(field.Name);
                placeholder.SetActive(false);
                field.SetValue(script, placeholder);
            }
            if (field.FieldType == typeof(Material))
            {
                field.SetValue(script, new Material { name = field.Name });
            }
            if (field.FieldType == typeof(Text))
            {
                field.SetValue(script, new Text());
            }
        }
        script.SendMessage("Start");
        Console.WriteLine(Status());
    }

    /// <summary>
    /// Runs one command, then the scene load that it asked for. False when the game has left for
    /// a scene outside this project.
    /// </summary>
    public static bool Run(string command)
    {
        string[] words = command.Split(' ');
        double seconds = 0;
        MethodInfo button = typeof(GameMaincheckpoint).GetMethod(command, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
        if (words.Length == 2 && words[0] == "wait" && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            for (int frame = 0; frame < Math.Round(seconds / FrameTime) && Engine.requestedScene == null; frame++)
            {
                Engine.Frame(FrameTime);
            }
        }
        else if (command == "Completecheck")
        {
            GameMaincheckpoint.Completecheck = true;
        }
        else if (command == "Failed")
        {
            GameMaincheckpoint.Failed = true;
        }
        else if (button != null)
        {
            button.Invoke(script, null);
        }
        else
        {
            Console.WriteLine("unknown command: " + command);
        }

        if (Engine.requestedScene == GameplayScene.ToString())
        {
            Load();
            return true;
        }
        if (Engine.requestedScene != null)
        {
            Console.WriteLine("scene loaded: " + Engine.requestedScene);
            return false;
        }
        Console.WriteLine(Status());
        return true;
    }

    /// <summary>
    /// What the player would see and what the game keeps, in one line.
    /// </summary>
    public static string Status()
    {
        List<string> shown = new List<string>();
        foreach (FieldInfo field in typeof(GameMaincheckpoint).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            GameObject placeholder = field.GetValue(script) as GameObject;
            if (placeholder != null && placeholder.activeSelf)
            {
                shown.Add(placeholder.name);
            }
        }
        List<string> saved = new List<string>();
        for (int slot = 1; slot <= 20; slot++)
        {
            if (PlayerPrefs.GetInt("S" + slot) != 0)
            {
                saved.Add("S" + slot + "=" + PlayerPrefs.GetInt("S" + slot));
            }
        }
        return "timer " + script.TimeDisplay.text
            + " | time scale " + Time.timeScale.ToString(CultureInfo.InvariantCulture)
            + " | sky " + (RenderSettings.skybox == null ? "none" : RenderSettings.skybox.name)
            + " | steering accelerometer " + RCC_Settings.Instance.useAccelerometerForSteering
            + " wheel " + RCC_Settings.Instance.useSteeringWheelForSteering
            + " | shown: " + string.Join(" ", shown)
            + " | saved: " + string.Join(" ", saved);
    }
}
