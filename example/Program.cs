// The start: builds the level 2 ingredient scene that the editor would hold, then plays it on the
// stand-in engine as a player would: each item is dragged into the bowl, next is clicked, and the
// game runs until level 3 is loaded. What happens is written to the console.
using System;
using UnityEngine;

/// <summary>
/// Each object is created under the name that code elsewhere finds it by, with positions in world
/// units and everything at z 0. Main loads level 2 and steps once before building anything, so the
/// objects belong to level 2 and the last loop can spot the change to level 3 through loadedLevel.
/// Input then goes only through Host: a press, move and release per item, then one click on next,
/// each followed by frames so the scene can react before the next read.
/// </summary>
static class Program
{
    /// <summary>
    /// Item names are also GameObject names, found again by GameObject.Find when each drag starts.
    /// </summary>
    static readonly string[] items = { "glue", "salt", "brox_powder", "baking_soda", "tooth_paste", "shaving" };

    /// <summary>
    /// Only position is set, so rotation and scale keep their defaults until a caller changes them.
    /// </summary>
    static GameObject Make(string name, float x, float y)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    static void Main()
    {
        Host.Reset();
        Application.LoadLevel(2);
        Host.Step();

        Make("Main Camera", 0, 0).AddComponent<Camera>();
        GameObject scene = Make("scene_3", 0, 0);
        scene.AddComponent<script_3>();
        // Items sit in a row at y 2, 1.2 apart: x runs -3, -1.8, -0.6, 0.6, 1.8 and 3.0.
        for (int i = 0; i < items.Length; i++) Make(items[i], -3 + 1.2f * i, 2).AddComponent<SpriteRenderer>();
        // indication_1 to indication_6 are stacked at (0, 3.5) with their renderers switched off.
        for (int i = 1; i <= 6; i++) Make("indication_" + i, 0, 3.5f).AddComponent<SpriteRenderer>().enabled = false;
        GameObject rect1 = Make("rect1", 0, -1);
        rect1.AddComponent<SpriteRenderer>();
        // rect1 covers 3 by 1.5 around (0, -1), and every drag ends at its centre.
        rect1.transform.localScale = new Vector3(3, 1.5f, 1);
        foreach (string name in new[] { "click", "task1" }) Make(name, 0, 0).AddComponent<AudioSource>();
        foreach (string name in new[] { "shine_particle", "TaskParticles", "p_btn_1" }) Make(name, 0, 0).AddComponent<ParticleSystem>();
        GameObject next = Make("next", 0, 5);
        next.AddComponent<BoxCollider2D>();
        tk2dButton button = next.AddComponent<tk2dButton>();
        button.targetObject = scene;
        button.messageName = "next";
        // The button starts disabled, and once enabled a click sends the message next to scene_3.
        button.enabled = false;

        Console.WriteLine("Level " + Application.loadedLevel + ": the ingredient bowl");
        Host.Run(1.1);
        foreach (string item in items)
        {
            GameObject go = GameObject.Find(item);
            Console.WriteLine("Dragging " + item + " from " + go.transform.position);
            // Each item is pressed, moved to the bowl centre and released, then given 0.3 s before
            // its position and any remaining Drag component are read.
            Host.Press(go.transform.position);
            Host.Move(rect1.transform.position);
            Host.Release();
            Host.Run(0.3);
            Console.WriteLine(item + " reached the bowl at " + go.transform.position
                + (go.GetComponent<Drag>() == null ? ", no longer draggable" : ", still draggable"));
        }
        Host.Run(1.5);
        Console.WriteLine("next is at " + next.transform.position + (button.enabled ? ", enabled" : ", disabled"));
        Console.WriteLine("Clicking next");
        Host.Press(next.transform.position);
        Host.Release();
        // The 500-frame cap ends the loop even if the click never changes the level.
        for (int frames = 0; Application.loadedLevel == 2 && frames < 500; frames++) Host.Step();
        Console.WriteLine("Level " + Application.loadedLevel + " loaded after " + Host.time.ToString("F2") + " s");
    }
}
