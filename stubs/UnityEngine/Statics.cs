// Stand-in for the Unity engine's static services: Application, Time, Input, Cursor and Debug.
// Time is game time only, a fixed step a frame; the console is the process's standard output.
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>Takes effect at the end of the frame; the last call in a frame wins.</summary>
        public static void LoadLevel(int index) { Host.levelToLoad = index; }

        public static void OpenURL(string url) { Console.WriteLine(url); }
    }

    public static class Time
    {
        public static float deltaTime { get { return (float)Host.FrameTime; } }
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
        public static bool multiTouchEnabled { get; set; } = true;
        public static int touchCount { get { return Host.Touches.Length; } }
        public static Touch GetTouch(int index) { return Host.Touches[index]; }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }
}
