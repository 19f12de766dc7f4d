/*
 * Plays levels 2 to 5 by building each scene's objects, advancing Host by set spans of game time
 * and pressing, moving and releasing the pointer. Each test follows one level from its opening
 * animation through the drops or taps it asks for to the next button and the level load. Expected
 * positions, scales, sounds and particles are checked at fixed times, so changing a level script's
 * timing or targets means retuning these spans and numbers.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>Levels 2 to 5, played through Drag and the level scripts.</summary>
public class LevelTests
{
    /// <summary>
    /// Level 2's six items, in the order they are laid out left to right and dragged.
    /// </summary>
    static readonly string[] ingredients = { "glue", "salt", "brox_powder", "baking_soda", "tooth_paste", "shaving" };

    /// <summary>
    /// A named object with a SpriteRenderer at the point, as each draggable item needs.
    /// </summary>
    static GameObject Item(string name, float x, float y)
    {
        GameObject go = Make(name, x, y);
        go.AddComponent<SpriteRenderer>();
        return go;
    }

    static void Bowl(float x, float y)
    {
        // The drop target: rect1 widened to 3 by 1.5, so drops near its centre land inside it.
        Item("rect1", x, y).transform.localScale = new Vector3(3, 1.5f, 1);
    }

    /// <summary>
    /// Hidden indicators indication_1 up to indication_count, each expected to show only while its
    /// item is held.
    /// </summary>
    static void Indicators<T>(int count) where T : Renderer
    {
        for (int i = 1; i <= count; i++) Add<T>("indication_" + i).enabled = false;
    }

    static void IngredientScene()
    {
        Enter(2);
        GameObject scene = Make("scene_3");
        scene.AddComponent<script_3>();
        // Items sit 1.2 apart at y 2: x = -3, -1.8, -0.6, 0.6, 1.8, 3.
        for (int i = 0; i < ingredients.Length; i++) Item(ingredients[i], -3 + 1.2f * i, 2);
        Indicators<SpriteRenderer>(6);
        Bowl(0, -1);
        Many<AudioSource>("click", "task1");
        Many<ParticleSystem>("shine_particle", "TaskParticles", "p_btn_1");
        // Next starts disabled; the level script is expected to enable it and move it into view.
        Button("next", 0, 5, scene, "next", false);
    }

    [Fact]
    public void Level2_items_dropped_in_the_bowl_bring_next_which_loads_level_3()
    {
        IngredientScene();
        // Items get no Drag at 0.9 s but all have one by 1.3 s; glue's scale above 1.02 shows its
        // pulse running.
        Host.Run(0.9);
        Assert.Null(Get<Drag>("glue"));
        Host.Run(0.4);
        Assert.All(ingredients, name => Assert.NotNull(Get<Drag>(name)));
        Assert.True(Size("glue").x > 1.02f);

        // Pressing an item plays the click, shows its indicator and raises its sorting order to 5.
        Host.Press(Pos("glue"));
        Assert.True(Sounds("click"));
        Assert.True(Shown("indication_1"));
        Assert.Equal(5, Get<Renderer>("glue").sortingOrder);
        // Reaching the bowl while still held already plays task1 and hides the indicator.
        Host.Move(Pos("rect1"));
        Assert.True(Sounds("task1"));
        Assert.False(Shown("indication_1"));
        Host.Release();
        // A drop in the bowl removes Drag and settles glue at (-0.36, -1.09), with shine_particle
        // playing.
        Host.Run(0.3);
        Assert.Null(Get<Drag>("glue"));
        Near(-0.36f, Pos("glue").x);
        Near(-1.09f, Pos("glue").y);
        Assert.True(Sparkles("shine_particle"));

        Host.Press(Pos("salt"));
        // Salt, pressed later, is expected at sorting order 12 rather than 5.
        Assert.Equal(12, Get<Renderer>("salt").sortingOrder);
        Host.Run(0.3);
        // Held for 0.3 s without moving, salt's scale stays 1, so the pulse does not run while the
        // item is held.
        Assert.Equal(1, Size("salt").x);
        Host.Release();
        // The rest are dropped 0.3 s apart, each given time to settle before the next press.
        foreach (string name in ingredients.Skip(1))
        {
            Drag(name, 0, -1);
            Host.Run(0.3);
        }
        // 1.6 s after the last drop, next is expected at y 1.8, enabled, with TaskParticles
        // playing.
        Host.Run(1.6);
        Near(1.8f, Pos("next").y);
        Assert.True(Clickable("next"));
        Assert.True(Sparkles("TaskParticles"));

        Click("next");
        Assert.True(Sparkles("p_btn_1"));
        // The load of level 3 falls between 1.4 and 1.6 s after the click, and the console shows
        // the interstitial line.
        LoadsAfter(1.4, 3);
        Assert.Contains("Interstitial: ads", Console.ToString());
    }

    [Fact]
    public void Level2_item_released_outside_the_bowl_goes_back_and_stays_draggable()
    {
        IngredientScene();
        Host.Run(1.1);
        // baking_soda is the fourth item, at (0.6, 2).
        Vector3 start = Pos("baking_soda");
        Host.Press(start);
        Host.Move(new Vector2(3, -3));
        // While held, the item follows the pointer to x 3.
        Near(3, Pos("baking_soda").x);
        Host.Release();

        // Released away from the bowl, it returns exactly to where it started and keeps its Drag
        // so it can be tried again.
        Assert.Equal(start.x, Pos("baking_soda").x);
        Assert.Equal(start.y, Pos("baking_soda").y);
        // Here baking_soda's indicator is indication_6, expected hidden after the release.
        Assert.False(Shown("indication_6"));
        Assert.NotNull(Get<Drag>("baking_soda"));
        Assert.False(Sounds("task1"));
    }

    [Fact]
    public void Level3_borax_pours_into_the_bowl_and_next_loads_level_4()
    {
        Enter(3);
        GameObject scene = Make("scene_4");
        scene.AddComponent<scene_4>();
        Item("cup_back", -5, 0);
        Item("borax", 2, 4);
        Indicators<SpriteRenderer>(1);
        Bowl(-2, 1);
        Many<AudioSource>("click", "task1", "borax_sound");
        Many<ParticleSystem>("borax_particle", "shine_particle", "TaskParticles", "next_particle");
        Button("next", 0, 5, scene, "next", false);

        // Borax has no Drag at 2.9 s; by 3.1 s it has come down to y -0.41 and pulses.
        Host.Run(2.9);
        Assert.Null(Get<Drag>("borax"));
        Host.Run(0.2);
        Near(-0.41f, Pos("borax").y);
        Assert.NotNull(Get<ScaleBtnEffect>("borax"));
        // Dropped on the bowl at (-2, 1), borax is expected to move to (0.4, 1.8) within 0.7 s.
        Drag("borax", -2, 1);
        Host.Run(0.7);
        Near(0.4f, Pos("borax").x);
        Near(1.8f, Pos("borax").y);
        // Next it tilts to 50 degrees, then pours with borax_particle and borax_sound, and 3 s
        // later the particles stop.
        Host.Run(0.5);
        Near(50, GameObject.Find("borax").transform.eulerAngles.z);
        Host.Run(0.5);
        Assert.True(Sparkles("borax_particle") && Sounds("borax_sound"));
        Host.Run(3);
        Assert.False(Sparkles("borax_particle"));
        // It turns back to 0, then moves off to x -10 as the task ends with shine_particle and
        // task1.
        Host.Run(1.5);
        Near(0, GameObject.Find("borax").transform.eulerAngles.z);
        Host.Run(1);
        Near(-10, Pos("borax").x);
        Assert.True(Sparkles("shine_particle") && Sounds("task1"));
        Host.Run(1.6);
        Near(1.8f, Pos("next").y);
        Assert.True(Clickable("next") && Sparkles("TaskParticles"));

        Click("next");
        Assert.True(Sparkles("next_particle"));
        LoadsAfter(1.4, 4);
    }

    /// <summary>
    /// Level 4 needs glue, shaving and tooth_paste dropped into the bowl in a fixed order, then the
    /// spoon stirred.
    /// </summary>
    static void MixingScene()
    {
        Enter(4);
        GameObject scene = Make("scene_5");
        scene.AddComponent<script_5>();
        Item("glue", -3, 5);
        Item("shaving", -1.5f, 5);
        Item("tooth_paste", 3, 5);
        Item("bowl", 5, -2);
        Indicators<SpriteRenderer>(3);
        Bowl(0, -2.5f);
        Many<AudioSource>("click", "task1", "spray_sound", "drop_sound", "paint");
        Many<ParticleSystem>("shaving_particle", "paste_particle", "glue_particle", "shine_particle", "btn_particle", "TaskParticles");
        // Both layers start at zero scale and are expected to grow to full size as their items
        // pour.
        Item("shaving_layer", 0, -2.5f).transform.localScale = new Vector3();
        Item("paste_layer", 0, -2.5f).transform.localScale = new Vector3();
        // Unlike the items, the spoon has Drag from the start and waits off screen at x 12.
        Item("mixer_spoon", 12, 0).AddComponent<Drag>();
        GameObject anim = Make("mixig_anim", 0, -2.5f);
        // The mixing animation starts hidden; its six-frame clip is expected to play while the
        // spoon is stirred.
        anim.AddComponent<MeshRenderer>().enabled = false;
        anim.AddComponent<tk2dSprite>();
        anim.AddComponent<tk2dSpriteAnimator>().clip = new[] { "mix-1", "mix-2", "mix-3", "mix-4", "mix-5", "mix-6" };
        // This next button starts enabled and at (6, 6).
        Button("next", 6, 6, scene, "next");
    }

    [Fact]
    public void Level4_pours_in_order_then_the_spoon_mixes_and_next_loads_level_7()
    {
        MixingScene();
        // By 1.8 s only shaving is draggable and pulsing; the other two wait their turn.
        Host.Run(1.8);
        Assert.NotNull(Get<Drag>("shaving"));
        Assert.NotNull(Get<ButtonEffect>("shaving"));
        Assert.Null(Get<Drag>("tooth_paste"));
        Assert.Null(Get<Drag>("glue"));

        Drag("shaving", 0, -2.5f);
        Host.Run(1.7);
        Assert.True(Sparkles("shaving_particle") && Sounds("spray_sound"));
        // 6.2 s after the drop the shaving layer is at full width and tooth_paste becomes
        // draggable, glue still not.
        Host.Run(4.5);
        Assert.Equal(1, Size("shaving_layer").x);
        Assert.NotNull(Get<Drag>("tooth_paste"));
        Assert.Null(Get<Drag>("glue"));

        Drag("tooth_paste", 0, -2.5f);
        Host.Run(7.2);
        Assert.Equal(1, Size("paste_layer").y);
        Assert.NotNull(Get<Drag>("glue"));

        Drag("glue", 0, -2.5f);
        Host.Run(1.7);
        Assert.True(Sparkles("glue_particle"));
        // After glue pours, the spoon is expected to have come in to (2.25, 0).
        Host.Run(7);
        Near(2.25f, Pos("mixer_spoon").x);
        Near(0, Pos("mixer_spoon").y);

        Host.Press(Pos("mixer_spoon"));
        // The pointer moves by (-1.25, 3) but the spoon ends at (-0.09, 1.91), not under it, while
        // paint plays and the animation shows.
        Host.Move(new Vector2(1, 3));
        Near(-0.09f, Pos("mixer_spoon").x);
        Near(1.91f, Pos("mixer_spoon").y);
        Assert.True(Sounds("paint") && Shown("mixig_anim"));
        Host.Run(0.2);
        // Releasing stops paint and pauses the animation, so its frame stays the same 0.5 s later.
        Host.Release();
        string held = Get<tk2dSprite>("mixig_anim").CurrentSprite.name;
        Assert.False(Sounds("paint"));
        Host.Run(0.5);
        Assert.Equal(held, Get<tk2dSprite>("mixig_anim").CurrentSprite.name);

        // Play returns early while the animator is playing, paused or not, so stirring again
        // resumes rather than restarting at mix-1.
        Host.Press(Pos("mixer_spoon"));
        Host.Move(new Vector2(-3, -1));
        Near(-2.46f, Pos("mixer_spoon").x);
        Near(-0.2f, Pos("mixer_spoon").y);
        Assert.NotEqual("mix-1", Get<tk2dSprite>("mixig_anim").CurrentSprite.name);
        // 0.5 s into the second stir the spoon loses Drag and the task ends with shine and task1,
        // and paint stops though the pointer is still down.
        Host.Run(0.5);
        Assert.Null(Get<Drag>("mixer_spoon"));
        Assert.True(Sparkles("shine_particle") && Sounds("task1"));
        Assert.False(Sounds("paint"));
        Host.Release();
        // The spoon moves off to x 8 and next to (3.29, 0.39).
        Host.Run(2.6);
        Near(8, Pos("mixer_spoon").x);
        Near(3.29f, Pos("next").x);
        Near(0.39f, Pos("next").y);

        Click("next");
        Assert.True(Sparkles("btn_particle"));
        // TaskParticles and task1 follow 0.6 s after the click, and level 7 is loaded 2.1 s after
        // it.
        Host.Run(0.6);
        Assert.True(Sparkles("TaskParticles") && Sounds("task1"));
        Host.Run(1.5);
        Assert.Equal(7, Application.loadedLevel);
        Assert.Contains("Interstitial: ads", Console.ToString());
    }

    [Fact]
    public void Level5_a_colour_is_chosen_poured_and_tapped_seven_times_then_next_loads_level_10()
    {
        // Level 5: a colour button sets the chosen slime and brings its bottle in, which is poured
        // into the bowl and then tapped through seven stages.
        Enter(5);
        GameObject scene = Make("scene_6");
        scene.AddComponent<script_6>();
        Item("blue1", -2, 5);
        Make("mycanvas");
        Add<MeshRenderer>("indication_1").enabled = false;
        Bowl(2, 1);
        Many<AudioSource>("por", "task1", "click");
        Many<ParticleSystem>("blue_particle", "shine_particle", "tab_particle", "TaskParticles");
        Item("blue_drop", 2, 1).transform.localScale = new Vector3();
        Item("text", 0, -5.7f);
        Item("slime_assests", 0, 0);
        Button("blue_btn", -4, 3, scene, "blue1");
        // blue_slim1 is both the tap button and the first stage; stages 2 to 7 share its point,
        // and all start hidden.
        Button("blue_slim1", 3, -3, scene, "blue_slim").AddComponent<MeshRenderer>().enabled = false;
        for (int i = 2; i <= 7; i++) Add<MeshRenderer>("blue_slim" + i, 3, -3).enabled = false;
        Button("next", 0, 5, scene, "next", false);

        Host.Step();
        // Tapping is disabled until the pour and the text are done.
        Assert.False(Clickable("blue_slim1"));
        Click("blue_btn");
        Assert.Equal("blue_slime1", my_manager.getslime());
        // 1.2 s after the choice, mycanvas has moved to x 3 and the bottle to y 0, with Drag and a
        // pulse.
        Host.Run(1.2);
        Near(3, GameObject.Find("mycanvas").transform.localPosition.x);
        Near(0, Pos("blue1").y);
        Assert.NotNull(Get<Drag>("blue1"));
        Assert.NotNull(Get<ButtonEffect>("blue1"));

        Host.Press(Pos("blue1"));
        Assert.True(Shown("indication_1"));
        Host.Move(new Vector2(2, 1));
        // Release in the bowl hides the indicator, and the pour sound waits: por starts only about
        // 1.1 s later.
        Host.Release();
        Assert.False(Shown("indication_1"));
        Assert.False(Sounds("por"));
        Host.Run(1.1);
        Assert.True(Sounds("por") && Sparkles("blue_particle"));
        Host.Run(2.2);
        Assert.False(Sparkles("blue_particle"));
        Host.Run(1);
        Near(1, Size("blue_drop").x);
        // After the drop grows to full width, the bottle moves off to x -10 as the task ends.
        Host.Run(1.3);
        Near(-10, GameObject.Find("blue1").transform.localPosition.x);
        Assert.True(Sparkles("shine_particle") && Sounds("task1"));
        // The text rises to y 0.19 and goes back to -5.7; tapping unlocks only once it is back.
        Host.Run(2);
        Near(0.19f, Pos("text").y);
        Assert.False(Clickable("blue_slim1"));
        Host.Run(2.7);
        Near(-5.7f, Pos("text").y);
        Assert.True(Clickable("blue_slim1"));

        // Each tap shows only its own stage, the one equal to the tap count.
        for (int tap = 1; tap <= 7; tap++)
        {
            Click("blue_slim1");
            // A second click on the seventh tap checks that stage 7 is the last: it stays the only
            // one shown.
            if (tap == 7) Click("blue_slim1");
            Host.Run(0.2);
            for (int i = 1; i <= 7; i++) Assert.Equal(i == tap, Shown("blue_slim" + i));
        }
        // After the last stage the slime assets shrink to zero width and tapping is disabled.
        Assert.Equal(0, Size("slime_assests").x);
        Assert.False(Clickable("blue_slim1"));
        // The click sound is stopped so the next check shows that a click after the last stage
        // plays nothing.
        Get<AudioSource>("click").Stop();
        Click("blue_slim1");
        Host.Run(0.2);
        Assert.True(Shown("blue_slim7"));
        Assert.False(Sounds("click"));
        // 1.3 s later next is at y 1.6 and enabled; its click is expected to load level 10 between
        // 1.4 and 1.6 s later.
        Host.Run(1.3);
        Near(1.6f, Pos("next").y);
        Assert.True(Clickable("next"));

        Click("next");
        Assert.True(Sparkles("TaskParticles") && Sounds("task1"));
        LoadsAfter(1.4, 10);
    }
}
