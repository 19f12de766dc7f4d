using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the objects a scene holds, as the editor would, plays it through Host and reads what the
/// player sees and hears.
/// </summary>
static class Scene
{
    public static StringWriter Console;

    /// <summary>Enters the level with an empty scene and a camera, and catches the console.</summary>
    public static void Enter(int level)
    {
        Host.Reset();
        Application.LoadLevel(level);
        Host.Step();
        Make("Main Camera", 0, 0, -10).AddComponent<Camera>();
        Console = new StringWriter();
        System.Console.SetOut(Console);
    }

    public static GameObject Make(string name, float x = 0, float y = 0, float z = 0)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    public static T Add<T>(string name, float x = 0, float y = 0) where T : Component
    {
        return Make(name, x, y).AddComponent<T>();
    }

    /// <summary>One object with a component of type T for each name.</summary>
    public static void Many<T>(params string[] names) where T : Component
    {
        foreach (string name in names) Add<T>(name);
    }

    public static GameObject Button(string name, float x, float y, GameObject target, string message, bool enabled = true)
    {
        GameObject go = Make(name, x, y);
        go.AddComponent<BoxCollider2D>();
        tk2dButton button = go.AddComponent<tk2dButton>();
        button.targetObject = target;
        button.messageName = message;
        button.enabled = enabled;
        return go;
    }

    public static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
    public static Vector3 Pos(string name) { return GameObject.Find(name).transform.position; }
    public static Vector3 Size(string name) { return GameObject.Find(name).transform.localScale; }
    public static bool Shown(string name) { return Get<Renderer>(name).enabled; }
    public static bool Sounds(string name) { return Get<AudioSource>(name).isPlaying; }
    public static bool Sparkles(string name) { return Get<ParticleSystem>(name).isPlaying; }
    public static bool Clickable(string name) { return Get<tk2dButton>(name).enabled; }

    public static void Click(string name)
    {
        Host.Press(Pos(name));
        Host.Release();
    }

    /// <summary>Presses on the object, moves the pointer to the point and lets go.</summary>
    public static void Drag(string name, float x, float y)
    {
        Host.Press(Pos(name));
        Host.Move(new Vector2(x, y));
        Host.Release();
    }

    /// <summary>Runs that long with the level unchanged, then sees the level load within 0.2 s.</summary>
    public static void LoadsAfter(double seconds, int level)
    {
        int before = Application.loadedLevel;
        Host.Run(seconds);
        Assert.Equal(before, Application.loadedLevel);
        Host.Run(0.2);
        Assert.Equal(level, Application.loadedLevel);
    }

    public static void Near(float expected, float actual, float within = 0.01f)
    {
        Assert.True(Math.Abs(expected - actual) <= within, "expected " + expected + ", got " + actual);
    }
}
