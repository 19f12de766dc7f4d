/*
 * Tests of the level 7 catching minigame, the wall bump sound and the two end screens. Minigame
 * builds the scene: two targets and two falling-stone prefabs sharing sprites a and b, ten hidden
 * score markers, a clock pin, a text sprite and a draggable trigger collector near the bottom.
 * Catch replaces physics by moving a spawned clone onto the collector and stepping, and Target
 * reads the sprite the game wants, so tests loop catching the target or the other sprite until a
 * level change. Results come from loadedLevel, active flags, sounds and console text.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>The catching minigame, bumping, and its end screens.</summary>
public class MinigameTests
{
    static GameObject Stone(string name, string sprite, bool active)
    {
        // Stones start at (20, 20), far from the collector at (0, -1.9), so a stone touches it
        // only when Catch moves one there.
        GameObject go = Make(name, 20, 20);
        go.AddComponent<SpriteRenderer>().sprite = new Sprite { name = sprite };
        go.AddComponent<BoxCollider2D>();
        go.SetActive(active);
        return go;
    }

    static scene_minigame Minigame()
    {
        Enter(7);
        scene_minigame game = Add<scene_minigame>("scene_minigame");
        // Each target has a prefab with the same sprite name, so every target can be matched by
        // some falling stone.
        game.collectorstones = new[] { Stone("target_a", "a", false), Stone("target_b", "b", false) };
        game.prefab = new[] { Stone("stone_a", "a", false).transform, Stone("stone_b", "b", false).transform };
        // There are ten markers, score0 to score9, all hidden; after n catches the tests expect
        // marker n shown and marker n-1 hidden.
        game.player_score = Enumerable.Range(0, 10).Select(i => Make("score" + i)).ToArray();
        foreach (GameObject score in game.player_score) score.SetActive(false);
        Make("pin1");
        // The text starts at zero scale, and the first test expects width 1 at 1 s and width 0
        // again by 5.5 s.
        Add<SpriteRenderer>("text", 0, 0).transform.localScale = new Vector3();
        Many<AudioSource>("accept_sound");
        GameObject collector = Make("collector", 0, -1.9f);
        collector.AddComponent<Drag>();
        collector.GetComponent<BoxCollider2D>().isTrigger = true;
        collector.AddComponent<trigdetect>();
        return game;
    }

    /// <summary>Moves a falling stone with that sprite onto the collector, as the physics would.</summary>
    static bool Catch(string sprite)
    {
        // A spawned stone is named after its prefab plus (Clone); false means no stone with that
        // sprite is falling yet.
        GameObject stone = GameObject.Find("stone_" + sprite + "(Clone)");
        if (stone == null) return false;
        stone.transform.position = Pos("collector");
        // Two frames are stepped after the move so the overlap is handled before the caller checks
        // results.
        Host.Step();
        Host.Step();
        return true;
    }

    static string Target(scene_minigame game)
    {
        // game.current is the target being shown, and its sprite name is a or b.
        return game.current.GetComponent<SpriteRenderer>().sprite.name;
    }

    [Fact]
    public void Minigame_catches_of_the_target_score_and_the_ninth_loads_level_9()
    {
        scene_minigame game = Minigame();
        Host.Step();
        Assert.Equal(1, game.collectorstones.Count(stone => stone.activeSelf));
        Assert.True(game.current.activeSelf);
        Host.Run(1);
        Near(1, Size("text").x);
        // The pin turns -8 degrees per second: -8 after 1 s and -720, two full turns, by the 90 s
        // limit in the timeout test.
        Near(-8, GameObject.Find("pin1").transform.eulerAngles.z, 0.1f);
        Host.Run(4.5);
        Near(0, Size("text").x);
        // No stone exists at 5.5 s; the first appears by 6 s at (-0.2, 5.77).
        Assert.Null(GameObject.Find("stone_a(Clone)") ?? GameObject.Find("stone_b(Clone)"));
        Host.Run(0.5);
        GameObject first = GameObject.Find("stone_a(Clone)") ?? GameObject.Find("stone_b(Clone)");
        Near(-0.2f, first.transform.position.x);
        Near(5.77f, first.transform.position.y);

        Host.Press(Pos("collector"));
        // The drag follows the pointer only in x: the collector reaches x 2, but its local y stays
        // -1.9.
        Host.Move(new Vector2(2, 1));
        Near(2, Pos("collector").x);
        Near(-1.9f, GameObject.Find("collector").transform.localPosition.y);
        Host.Release();

        while (!Catch(Target(game))) Host.Run(0.5);
        Assert.True(Sounds("accept_sound"));
        Assert.True(game.player_score[1].activeSelf);
        Host.Run(0.2);
        // 0.2 s after a catch, exactly one target is shown again.
        Assert.Equal(1, game.collectorstones.Count(stone => stone.activeSelf));

        int catches = 1;
        // The loop ends on a level change or at 80 s; the ninth catch skips the marker checks
        // because it loads level 9.
        while (Application.loadedLevel == 7 && Host.time < 80)
        {
            if (Catch(Target(game)))
            {
                catches++;
                if (catches < 9)
                {
                    Assert.True(game.player_score[catches].activeSelf);
                    Assert.False(game.player_score[catches - 1].activeSelf);
                }
                Host.Run(0.2);
            }
            else Host.Run(0.5);
        }
        Assert.Equal(9, catches);
        Assert.Equal(9, Application.loadedLevel);
    }

    [Fact]
    public void Minigame_a_stone_that_differs_from_the_target_loads_level_8()
    {
        scene_minigame game = Minigame();
        Host.Run(6);
        // The other sprite is whichever of a and b is not the current target.
        string other = Target(game) == "a" ? "b" : "a";
        AudioSource accept = Get<AudioSource>("accept_sound");
        while (!Catch(other)) Host.Run(0.5);
        Assert.Equal(8, Application.loadedLevel);
        // A wrong catch loads level 8 without playing the accept sound.
        Assert.False(accept.isPlaying);
    }

    [Fact]
    public void Minigame_loads_level_8_when_the_90_seconds_run_out()
    {
        Minigame();
        // The level is still 7 at 89.9 s and has become 8 by 90.1 s, with time up written.
        Host.Run(89.9);
        Near(-720, GameObject.Find("pin1").transform.eulerAngles.z, 1);
        Assert.Equal(7, Application.loadedLevel);
        Host.Run(0.2);
        Assert.Equal(8, Application.loadedLevel);
        Assert.Contains("time up", Console.ToString());
    }

    [Fact]
    public void Bumping_plays_the_collision_sound()
    {
        Enter(7);
        Many<AudioSource>("collision_sound");
        GameObject wall = Make("side", 3, 0);
        wall.AddComponent<BoxCollider2D>();
        wall.AddComponent<side_collide>();
        GameObject stone = Make("stone", 0, 0);
        stone.AddComponent<BoxCollider2D>();
        Host.Step();
        Assert.False(Sounds("collision_sound"));
        // The stone moves from (0, 0) to overlap the wall at (3, 0), and the sound plays on the
        // next step only.
        stone.transform.position = new Vector3(2.5f, 0.2f, 0);
        Host.Step();
        Assert.True(Sounds("collision_sound"));
    }

    /// <summary>
    /// Level 8 is entered, the screen starts, then next or replay is sent and one frame stepped;
    /// every call expects an interstitial line and returns the level loaded.
    /// </summary>
    static int EndScreen<T>(string message) where T : MonoBehaviour
    {
        Enter(8);
        Many<AudioSource>("gameover");
        GameObject screen = Make("end");
        screen.AddComponent<T>();
        Host.Step();
        screen.SendMessage(message);
        Host.Step();
        Assert.Contains("Interstitial: ads", Console.ToString());
        return Application.loadedLevel;
    }

    [Fact]
    public void End_screens_next_loads_level_5_and_replay_level_7()
    {
        // Both screen types behave alike: next loads level 5 and replay reloads level 7.
        Assert.Equal(5, EndScreen<scene_minigame2>("next"));
        Assert.Equal(7, EndScreen<scene_minigame2>("replay"));
        Assert.Equal(5, EndScreen<script_minigame3>("next"));
        Assert.Equal(7, EndScreen<script_minigame3>("replay"));
    }

    [Fact]
    public void Game_over_screen_plays_gameover_at_start()
    {
        Enter(8);
        Many<AudioSource>("gameover");
        Add<scene_minigame2>("end");
        Host.Step();
        // The start-up step alone plays gameover on scene_minigame2, with no message sent.
        Assert.True(Sounds("gameover"));
    }
}
