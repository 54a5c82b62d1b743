using System;
using System.IO;
using System.Linq;
using ControlFreak2;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a PlayerPrefs file of its own, emptied, and drives the example's scenes
/// with frames and the host's commands.
/// </summary>
public abstract class GameTest
{
    static GameTest()
    {
        Scenes.Register();
    }

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS", Path.Combine(Path.GetTempPath(), "prefs-" + GetType().Name + ".txt"));
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        CF2Input.touches.Clear();
        CF2Input.buttonsHeld.Clear();
    }

    // Loads a scene and runs its first frame, as the host does at its start.
    protected static void Load(int scene)
    {
        Engine.LoadScene(scene);
        Engine.Frame(Host.FrameTime);
    }

    protected static void Do(params string[] commands)
    {
        foreach (var command in commands)
            Host.Do(command);
    }

    protected static T Find<T>()
    {
        return Host.Find<T>();
    }

    protected static GameObject Named(string name)
    {
        return Engine.Objects.First(o => o.name == name);
    }

    // What was written to standard error, where the ad stand-ins say what they show.
    protected static string Logged(Action action)
    {
        var error = Console.Error;
        var log = new StringWriter();
        Console.SetError(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetError(error);
        }
        return log.ToString();
    }

    // Plays a level from its tap-to-play, with the statics that the level select leaves.
    protected static GUIController PlayLevel(int level, int scene = 4)
    {
        LevelManager.sceneNumber = level;
        Loading.leveltoload = scene;
        Load(scene);
        Do("tap GUIController.OnTaptoPlay");
        return Find<GUIController>();
    }
}
