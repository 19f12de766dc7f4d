/*
 * These tests drive the game's non-drag scenes and the level 11 slime through the static Scene
 * helpers and a step-by-step Host. Each test builds the objects a scene script looks up by name,
 * then advances time with Host.Run or Host.Step. It then checks positions, scales, colours,
 * sprites, effects, sounds and Application.loadedLevel. Every Run adds to the time already passed,
 * so each timed check depends on all the earlier Run and Step calls. my_manager's chosen slime is
 * static state and must be set before FinalScene builds the last scene.
 */
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>The scenes outside Drag's levels, and the slime squished in level 11.</summary>
public class SceneTests
{
    /// <summary>
    /// These are the names of the AudioSource objects; Sounds checks them by these exact strings.
    /// </summary>
    static readonly string[] voices = { "hi jon", "hi tania", "how are you jon", "i am fine tania", "come at my home", "waoo_sure", "to make some fun", "what_we_do", "we try to make slime" };

    /// <summary>
    /// Builds level 1 for scene_2. Both speakers start with BlinkEffect turned off, so the tests
    /// can see the script turn it on. Every text sprite starts at zero scale, so a size of 1 proves
    /// the script grew it. scene_2 is added after all the objects it finds by name.
    /// </summary>
    static void Dialogue()
    {
        Enter(1);
        foreach (string speaker in new[] { "glips", "blips" })
        {
            Add<SpriteRenderer>(speaker);
            GameObject.Find(speaker).AddComponent<BlinkEffect>().enabled = false;
        }
        foreach (string text in new[] { "text1", "btext1", "text2", "btext2", "text4", "btext4", "text5", "btext5", "text6" })
            Add<SpriteRenderer>(text).transform.localScale = new Vector3();
        Many<AudioSource>(voices);
        Add<scene_2>("scene_2");
    }

    [Fact]
    public void Dialogue_speakers_take_turns_then_level_2_loads()
    {
        Dialogue();
        // Blinking must not have started within the first 0.1.
        Host.Run(0.1);
        Assert.False(Get<BlinkEffect>("glips").enabled);
        int off = 0, on = 0;
        // Over 70 steps glips must be both shown and hidden, and each count must stay under 50, so
        // the sprite is toggling and not stuck on or off.
        for (int frame = 0; frame < 70; frame++)
        {
            Host.Step();
            if (Shown("glips")) on++;
            else off++;
            // By frame 30 text1 is full size and only the first line has been voiced.
            if (frame == 30)
            {
                Near(1, Size("text1").x);
                Assert.True(Sounds("hi jon"));
                Assert.False(Sounds("hi tania"));
            }
        }
        Assert.True(Get<BlinkEffect>("glips").enabled);
        Assert.False(Get<BlinkEffect>("blips").enabled);
        Assert.True(off > 0 && on > 0 && off < 50 && on < 50);

        // After another 0.7, the turn passes to blips, and text1 shrinks back to zero while btext1
        // grows.
        Host.Run(0.7);
        Assert.True(Get<BlinkEffect>("blips").enabled);
        Assert.False(Get<BlinkEffect>("glips").enabled);
        Near(1, Size("btext1").x);
        Near(0, Size("text1").x);
        Assert.True(Sounds("hi tania"));
        Host.Run(1.6);
        Assert.True(Get<BlinkEffect>("glips").enabled);
        Near(1, Size("text2").x);
        Assert.True(Sounds("how are you jon") && !Sounds("i am fine tania"));
        Host.Run(1.5);
        Near(1, Size("btext2").x);
        Host.Run(1.5);
        Near(0, Size("btext2").x);
        Near(1, Size("text4").x);

        // Level 2 must load 8.2 after this point and not before.
        LoadsAfter(8.2, 2);
    }

    [Fact]
    public void Dialogue_next_loads_level_2_after_a_second_and_a_half()
    {
        Dialogue();
        Host.Step();
        // Sending next skips the dialogue, and level 2 then loads 1.4 later.
        GameObject.Find("scene_2").SendMessage("next");
        LoadsAfter(1.4, 2);
    }

    [Fact]
    public void Flour_and_water_pour_in_turn_and_the_spoon_strokes_fade_the_powder()
    {
        Enter(6);
        Add<SpriteRenderer>("flour_bowl", -3, 5);
        Add<SpriteRenderer>("mix_bowl", 0, 5);
        Add<SpriteRenderer>("glass", 8, 0);
        Add<SpriteRenderer>("spoon", 8, -3);
        Many<ParticleSystem>("flour_particle", "water_particle");
        Many<SpriteRenderer>("flour_powder", "mix_powder", "water_layer", "mix_water");
        // script_4 receives the spoon's transform through obj before any frame runs.
        Add<script_4>("scene").obj = GameObject.Find("spoon").transform;

        // Until 2.1 the flour bowl has no Drag. By 2.3 the bowl has settled at y -1.06 and the
        // glass at x 2.5.
        Host.Run(2.1);
        Assert.Null(Get<Drag>("flour_bowl"));
        Host.Run(0.2);
        Near(-1.06f, Pos("flour_bowl").y);
        Near(2.5f, Pos("glass").x);
        Click("flour_bowl");
        Host.Run(1.1);
        Assert.True(Sparkles("flour_particle"));
        Host.Run(3.5);
        // Pouring empties flour_powder to zero width while mix_powder grows to 1.18 by 1.
        Assert.Equal(0, Size("flour_powder").x);
        Near(1.18f, Size("mix_powder").x);
        Near(1, Size("mix_powder").y);
        // The glass gets Drag only once the flour has finished, within 2 more.
        Assert.Null(Get<Drag>("glass"));
        Host.Run(2);
        Assert.NotNull(Get<Drag>("glass"));

        Click("glass");
        Host.Run(0.8);
        Assert.True(Sparkles("water_particle"));
        Host.Run(3.5);
        Assert.Equal(0, Size("water_layer").y);
        Near(1.15f, Size("mix_water").x);
        Near(1.4f, Size("mix_water").y);
        Host.Run(2.5);
        Near(3.46f, Pos("spoon").x);
        Assert.NotNull(Get<Drag>("spoon"));

        // The first move barely fades the powder, to 0.99, and the second, vertical-only move
        // leaves it there. Ninety moves that swap x between 4 and 3 bring the alpha below 0.1.
        Host.Press(Pos("spoon"));
        Host.Move(new Vector2(3, -3));
        Near(0.99f, Get<SpriteRenderer>("mix_powder").color.a, 0.001f);
        Host.Move(new Vector2(3, -2));
        Near(0.99f, Get<SpriteRenderer>("mix_powder").color.a, 0.001f);
        for (int stroke = 0; stroke < 90; stroke++) Host.Move(new Vector2(stroke % 2 == 0 ? 4 : 3, -2));
        Assert.True(Get<SpriteRenderer>("mix_powder").color.a < 0.1f);
        Host.Release();
        Host.Run(0.3);
        // On release the spoon slides out to x 10, and level 4 loads 0.6 later.
        Near(10, Pos("spoon").x);
        LoadsAfter(0.6, 4);
    }

    /// <summary>
    /// Reports which 2dxFX component is on the blob, checking Liquid, then Heat, then Jelly, or
    /// "none". It then destroys all three, so the next round's check sees only effects added by
    /// that round's tap.
    /// </summary>
    static string Effect(string blob)
    {
        string found = Get<_2dxFX_Liquid>(blob) != null ? "Liquid" : Get<_2dxFX_Heat>(blob) != null ? "Heat" : Get<_2dxFX_Jelly>(blob) != null ? "Jelly" : "none";
        Object.Destroy(Get<_2dxFX_Liquid>(blob));
        Object.Destroy(Get<_2dxFX_Heat>(blob));
        Object.Destroy(Get<_2dxFX_Jelly>(blob));
        return found;
    }

    [Fact]
    public void Blob_taps_give_a_random_sprite_and_effects_by_count_and_next_loads_level_11()
    {
        Enter(10);
        GameObject scene = Make("scene_12");
        Sprite[] sprites = { new Sprite { name = "blob_a" }, new Sprite { name = "blob_b" } };
        scene.AddComponent<script_12>().sprites = sprites;
        Add<SpriteRenderer>("text", 0, 8);
        Button("next", 0, 8, scene, "next");
        string[] blobs = { "blue", "yellow", "green", "jamn" };
        // The blobs sit at x -3, -1, 1 and 3, and each one sends its own name to the scene.
        for (int i = 0; i < blobs.Length; i++) Button(blobs[i], -3 + 2 * i, -2, scene, blobs[i]).AddComponent<SpriteRenderer>();
        // Row i is blob i and column t is tap round t; for example, green in round 2 must show
        // Liquid.
        string[][] effects =
        {
            new[] { "Liquid", "Heat", "Jelly", "Liquid" },
            new[] { "Jelly", "Liquid", "Heat", "Jelly" },
            new[] { "Jelly", "Heat", "Liquid", "Jelly" },
            new[] { "Jelly", "Heat", "Liquid", "Jelly" },
        };

        Host.Run(1.1);
        Near(-0.03f, Pos("text").y);
        for (int tap = 0; tap < 4; tap++)
        {
            foreach (string blob in blobs)
            {
                Click(blob);
                // In round 2 each blob is clicked twice, and the table still expects a single
                // effect, so the extra click must change nothing.
                if (tap == 2) Click(blob);
            }
            Host.Run(0.2);
            for (int i = 0; i < blobs.Length; i++)
            {
                // Just after a tap, every blob stays unclickable and shows one of the two given
                // sprites. After 3 more they all take clicks again.
                Assert.False(Clickable(blobs[i]));
                Assert.Contains(Get<SpriteRenderer>(blobs[i]).sprite, sprites);
                Assert.Equal(effects[i][tap], Effect(blobs[i]));
            }
            Host.Run(3);
            Assert.All(blobs, blob => Assert.True(Clickable(blob)));
        }
        // After four rounds the text has dropped to -9.03 and next has risen to 2.3.
        Near(-9.03f, Pos("text").y);
        Near(2.3f, Pos("next").y);
        Click("next");
        Assert.Equal(11, Application.loadedLevel);
    }

    [Fact]
    public void Next_scene_text_comes_and_goes_then_next_loads_level_6()
    {
        // In level 9 the text drops to 1.34 by 1.1 and reaches -10.34 only between 4.3 and 5.3.
        // The next button stays at -6 until about 13.9 and is at 2 a second later.
        Enter(9);
        GameObject scene = Make("scene_13");
        scene.AddComponent<script_13>();
        Add<SpriteRenderer>("text", 0, 8);
        Button("next", 3, -6, scene, "next");

        Host.Run(1.1);
        Near(1.34f, Pos("text").y);
        Host.Run(3.1);
        Assert.True(Pos("text").y > -10.34f);
        Host.Run(1);
        Near(-10.34f, Pos("text").y);
        Host.Run(8.6);
        Near(-6, Pos("next").y);
        Host.Run(1);
        Near(2, Pos("next").y);
        Click("next");
        Assert.Equal(6, Application.loadedLevel);
    }

    [Fact]
    public void Slime_stretches_and_fades_while_pressed_and_comes_back_on_release()
    {
        Enter(11);
        GameObject slime = Make("slime");
        slime.transform.localScale = new Vector3(0.4f, 0.4f, 1);
        Sprite[] spriters = { new Sprite { name = "squish_a" }, new Sprite { name = "squish_b" } };
        slime.AddComponent<SpriteRenderer>();
        // Drag picks its pressed sprite from spriters.
        slime.AddComponent<Drag>().spriters = spriters;
        SpriteRenderer look = slime.GetComponent<SpriteRenderer>();
        Host.Step();

        // A press swaps in one of the spriters and adds speedrotation. After 2.5 the x scale has
        // gone from 0.4 to about 0.575, and alpha and red have faded to about 0.65.
        Host.Press(Pos("slime"));
        Assert.Contains(look.sprite, spriters);
        Assert.NotNull(slime.GetComponent<speedrotation>());
        Host.Run(2.5);
        Near(0.575f, slime.transform.localScale.x, 0.02f);
        Near(0.4f, slime.transform.localScale.y);
        Near(0.65f, look.color.a, 0.02f);
        Near(0.65f, look.color.r, 0.02f);
        Assert.NotEqual(0, slime.transform.eulerAngles.z);

        // Release restores the scale and full colour within 0.1, and from 0.4 on the rotation
        // stays still.
        Host.Release();
        Host.Run(0.1);
        Near(0.4f, slime.transform.localScale.x);
        Assert.Equal(1, look.color.a);
        Assert.Equal(1, look.color.r);
        Host.Run(0.3);
        float angle = slime.transform.eulerAngles.z;
        Host.Run(1);
        Assert.Equal(angle, slime.transform.eulerAngles.z);

        // The second press stretches y to about 1.3 instead of x, and turns the slime again.
        Host.Press(Pos("slime"));
        Host.Run(2.5);
        Near(0.4f, slime.transform.localScale.x);
        Near(1.3f, slime.transform.localScale.y, 0.02f);
        Assert.NotEqual(angle, slime.transform.eulerAngles.z);
    }

    /// <summary>
    /// Builds level 12: all six slimes are hidden meshes, and the rate_us button sends rate, not
    /// its own name.
    /// </summary>
    static void FinalScene()
    {
        Enter(12);
        GameObject scene = Make("scene_last");
        scene.AddComponent<script_last>();
        Add<SpriteRenderer>("text", 0, 8);
        string[] slimes = { "blue_slime1", "yellow_slime2", "pink_slime3", "green_slime4", "jamn_slime5", "red_slime6" };
        foreach (string name in slimes) Add<MeshRenderer>(name, 0, 6).enabled = false;
        Button("home", 8, 1, scene, "home");
        Button("replay", 8, 0, scene, "replay");
        Button("rate_us", 8, -1, scene, "rate");
        Make("BG");
        Many<ParticleSystem>("TaskParticles");
    }

    [Fact]
    public void Final_scene_shows_the_chosen_slime_then_the_end_buttons_and_home_loads_level_0()
    {
        // The chosen slime is set before the scene exists, so script_last sees it from its first
        // frame.
        my_manager.setslime("pink_slime3");
        FinalScene();
        Host.Run(1.1);
        Near(1.3f, Pos("text").y);
        Host.Run(3.1);
        Assert.True(Shown("pink_slime3"));
        Assert.False(Shown("blue_slime1"));
        Host.Run(1);
        Near(-8.3f, Pos("text").y);
        Near(-0.55f, Pos("pink_slime3").y);
        // The other slimes still exist at 14.3 and are destroyed by 14.5, while the chosen one
        // remains.
        Host.Run(8.8);
        Assert.NotNull(GameObject.Find("red_slime6"));
        Host.Run(0.2);
        Assert.Null(GameObject.Find("red_slime6"));
        Assert.Null(GameObject.Find("blue_slime1"));
        Assert.NotNull(GameObject.Find("pink_slime3"));
        Host.Run(11.2);
        // home starts moving first, while replay and rate_us still sit at 8. After 1.4 more all
        // three reach -3.91.
        Assert.True(Pos("home").x < 8 && Pos("replay").x == 8 && Pos("rate_us").x == 8);
        Host.Run(1.4);
        Near(-3.91f, Pos("home").x);
        Near(-3.91f, Pos("replay").x);
        Near(-3.91f, Pos("rate_us").x);

        // The particle system is taken before the click; it must be playing after the level
        // change, and an interstitial line must be logged.
        ParticleSystem particles = Get<ParticleSystem>("TaskParticles");
        Click("home");
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(particles.isPlaying);
        Assert.Contains("Interstitial: ads", Console.ToString());
    }

    [Fact]
    public void Final_scene_replay_loads_level_1_and_rate_opens_the_store()
    {
        my_manager.setslime("blue_slime1");
        FinalScene();
        GameObject scene = GameObject.Find("scene_last");
        // rate writes the store page address to the console.
        scene.SendMessage("rate");
        Assert.Contains("https://play.google.com/store/apps/details?id=com.telvolio.crazy.slime.maker", Console.ToString());
        ParticleSystem particles = Get<ParticleSystem>("TaskParticles");
        scene.SendMessage("replay");
        // One Step is needed after replay before level 1 counts as loaded.
        Host.Step();
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(particles.isPlaying);
        Assert.Contains("Interstitial: ads", Console.ToString());
    }
}
