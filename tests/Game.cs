using System;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, as the engine's scripts do.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the game as the start does: its scene builders, run by the engine stand-in.</summary>
public abstract class Game : IDisposable
{
    static Game() => Scenes.Register();

    /// <summary>Builds the scene on fresh PlayerPrefs that hold these keys, and runs its first frames.</summary>
    protected static void Load(string scene, params string[] keys)
    {
        Host.quit = false;
        Time.timeScale = 1;
        PlayerPrefs.DeleteAll();
        foreach (var key in keys)
            PlayerPrefs.SetString(key, key);
        Host.TakeLog();
        Host.Load(scene);
        Program.Run(2);
    }

    protected static void Tap(string name) => Assert.True(Program.Tap(name), "nothing to tap: " + name);

    protected static void Wait(float seconds) => Program.Run((int)Math.Round(seconds * 60));

    protected static bool Shows(string name) => GameObject.Find(name) != null;

    protected static string Art(string name) => GameObject.Find(name).GetComponent<GUITexture>().texture.name;

    protected static Vector3 Position(string name) => GameObject.Find(name).transform.position;

    /// <summary>No script threw.</summary>
    public void Dispose() => Assert.DoesNotContain("Exception", Host.TakeLog());
}
