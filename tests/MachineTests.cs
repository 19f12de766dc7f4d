/*
 * Plays the machine scenes, levels 12 to 15, by building each scene's objects and sending clicks
 * through tk2dButtons as a player would. A shared helper sets up the machine object and its two
 * particle systems, and the scene helpers add the bowl, colour buttons, mixture animation or
 * slime. The tests advance Host by fixed spans and check positions, angles, scales, particles and
 * enabled buttons at those times, then the level each next button loads. selection_scripts and
 * GetName keep static state, so each test sets the value it relies on.
 */
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>The machine scenes, with their clicks sent through the buttons.</summary>
public class MachineTests
{
    /// <summary>
    /// Enters the level and adds the machine holding the scene script T, which the buttons target.
    /// </summary>
    static GameObject Machine<T>(int level) where T : MonoBehaviour
    {
        Enter(level);
        GameObject machine = Make("machine");
        machine.AddComponent<T>();
        Many<ParticleSystem>("Mixture_Particle", "Rainbow_Particle");
        return machine;
    }

    /// <summary>
    /// The machine button carries a disabled Rotstion with rotationvalue 10, which the scene script
    /// is expected to enable when the machine runs.
    /// </summary>
    static void MachineButton(GameObject machine, string message, bool enabled)
    {
        GameObject button = Button("Machine_Button1", 0, 0, machine, message, enabled);
        Rotstion rocking = button.AddComponent<Rotstion>();
        rocking.rotationvalue = 10;
        rocking.enabled = false;
    }

    static float Angle(string name) { return GameObject.Find(name).transform.eulerAngles.z; }

    /// <summary>Machine_Button1 rocks now, and has stopped once that much more time has passed.</summary>
    static void RocksThenStops(double stopsWithin)
    {
        // A change between two steps shows it is rocking now.
        float rocking = Angle("Machine_Button1");
        Host.Step();
        Assert.NotEqual(rocking, Angle("Machine_Button1"));
        // After stopsWithin, an angle unchanged over 0.3 s shows the rocking has stopped.
        Host.Run(stopsWithin);
        float still = Angle("Machine_Button1");
        Host.Run(0.3);
        Assert.Equal(still, Angle("Machine_Button1"));
    }

    static void Bowl()
    {
        // Level 12: a bowl poured into the machine; rect1, scaled 2 by 2 at (0, 2), is the drop
        // area.
        GameObject machine = Machine<Machine_Scene1>(12);
        Add<SpriteRenderer>("Bowl1", -6, -3);
        Add<SpriteRenderer>("rect1", 0, 2).transform.localScale = new Vector3(2, 2, 1);
        Add<SpriteRenderer>("Mixture", 0, 2);
        Button("Next_Button", 8, 5, machine, "next");
    }

    [Fact]
    public void Bowl_dragged_into_the_machine_pours_and_brings_next()
    {
        Bowl();
        // The selection type picks which level next loads; type 2 is expected to lead to level 8.
        selection_scripts.settype1("2");
        // The bowl is still at x -6 at 0.5 s and has slid in to (-2.624, -0.894) by 1.6 s, with
        // MachineDrag and a pulse.
        Host.Run(0.5);
        Assert.Equal(-6, Pos("Bowl1").x);
        Host.Run(1.1);
        Near(-2.624f, Pos("Bowl1").x);
        Near(-0.894f, Pos("Bowl1").y);
        Assert.NotNull(Get<ScaleBtnEffect>("Bowl1"));
        Assert.NotNull(Get<MachineDrag>("Bowl1"));

        Host.Press(Pos("Bowl1"));
        // A drop outside rect1 sends the bowl back to its resting point and keeps MachineDrag.
        Host.Move(new Vector2(3, -3));
        Near(3, Pos("Bowl1").x);
        Host.Release();
        Near(-2.624f, Pos("Bowl1").x);
        Near(-0.894f, Pos("Bowl1").y);
        Assert.NotNull(Get<MachineDrag>("Bowl1"));

        Host.Press(Pos("Bowl1"));
        // A drop at (0, 2) is inside rect1, so both MachineDrag and the pulse are removed at once.
        Host.Move(new Vector2(0, 2));
        Host.Release();
        Assert.Null(Get<MachineDrag>("Bowl1"));
        Assert.Null(Get<ScaleBtnEffect>("Bowl1"));
        // The pour: Mixture_Particle at 0.6 s, the bowl tilted to -54.25 degrees at (-0.449,
        // 2.149) at 1.1 s, its pulse scale back to 1.
        Host.Run(0.6);
        Assert.True(Sparkles("Mixture_Particle"));
        Host.Run(0.5);
        Near(-0.449f, Pos("Bowl1").x);
        Near(2.149f, Pos("Bowl1").y);
        Near(-54.25f, Angle("Bowl1"));
        Near(1, Size("Bowl1").x);
        // 2.5 s on, the particles stop and Mixture has shrunk to zero width; later the bowl turns
        // back upright and leaves to x -10.
        Host.Run(2.5);
        Assert.False(Sparkles("Mixture_Particle"));
        Assert.Equal(0, Size("Mixture").x);
        Host.Run(1.9);
        Near(0, Angle("Bowl1"));
        Near(-10, Pos("Bowl1").x);
        Host.Run(0.6);
        Near(4.23f, Pos("Next_Button").x);
        Near(1.95f, Pos("Next_Button").y);

        Click("Next_Button");
        // The load follows the click within 0.2 to 0.4 s.
        LoadsAfter(0.2, 8);
    }

    [Theory]
    [InlineData("4", 9)]
    [InlineData("5", 12)]
    public void Bowl_scene_next_follows_the_selection_type(string type, int level)
    {
        Bowl();
        selection_scripts.settype1(type);
        // next is sent straight to the machine, so the timing of the pour plays no part.
        GameObject.Find("machine").SendMessage("next");
        Host.Run(0.5);
        Assert.Equal(level, Application.loadedLevel);
    }

    static void Mixing(GameObject machine)
    {
        // Mixture starts at zero scale; the hidden animation has a three-frame clip at the
        // animator's default 10 frames a second.
        Add<MeshRenderer>("Mixture", 0, 3).transform.localScale = new Vector3();
        GameObject animation = Add<MeshRenderer>("Mixture_Animation", 0, 3).gameObject;
        animation.GetComponent<MeshRenderer>().enabled = false;
        animation.AddComponent<tk2dSprite>();
        animation.AddComponent<tk2dSpriteAnimator>().clip = new[] { "mixture-1", "mixture-2", "mixture-3" };
        Button("next", 8, 5, machine, "next");
    }

    [Fact]
    public void One_colour_puffs_then_the_machine_button_rocks_and_mixes()
    {
        // Level 13: every colour button sends color_btn and GetName records which one was clicked.
        GameObject machine = Machine<Machine_Scene_2>(13);
        Add<SpriteRenderer>("Color_Bar", -0.3f, 8);
        for (int i = 1; i <= 5; i++)
        {
            Button("Color" + i, -6 + 2 * i, -3, machine, "color_btn").AddComponent<GetName>();
            Many<ParticleSystem>("Color" + i + "_Particle");
        }
        MachineButton(machine, "machine_bn1", false);
        Mixing(machine);

        // The colour bar is expected to drop to y 2.502 by 1.6 s.
        Host.Run(1.6);
        Near(2.502f, Pos("Color_Bar").y);
        Click("Color3");
        Assert.Equal("Color3", GetName.clickedCardName);
        Host.Run(0.4);
        // One choice disables all five colour buttons, and only the chosen colour's particles
        // play.
        for (int i = 1; i <= 5; i++)
        {
            Assert.False(Clickable("Color" + i));
            Assert.Equal(i == 3, Sparkles("Color" + i + "_Particle"));
        }
        // The machine button stays disabled after the puff ends and is enabled, pulsing, 0.5 s
        // later.
        Host.Run(1.5);
        Assert.False(Sparkles("Color3_Particle"));
        Assert.False(Clickable("Machine_Button1"));
        Host.Run(0.5);
        Assert.True(Clickable("Machine_Button1"));
        Assert.NotNull(Get<ScaleBtnEffect>("Machine_Button1"));

        // The click disables the button at once, and rocking starts within 0.5 s.
        Click("Machine_Button1");
        Assert.False(Clickable("Machine_Button1"));
        Host.Run(0.5);
        Assert.True(Get<Rotstion>("Machine_Button1").enabled);
        RocksThenStops(1.4);
        Host.Run(2.3);
        Near(1, Size("Mixture").x);
        Host.Run(0.2);
        // At 10 frames a second the clip's third frame comes 0.2 s after Play, and the animator
        // then holds mixture-3.
        Assert.True(Shown("Mixture_Animation"));
        Assert.False(Shown("Mixture"));
        Assert.Equal("mixture-3", Get<tk2dSprite>("Mixture_Animation").CurrentSprite.name);
        // Afterwards the animation is hidden again and Mixture shown in its place.
        Host.Run(3.5);
        Assert.False(Shown("Mixture_Animation"));
        Assert.True(Shown("Mixture"));

        Click("next");
        Host.Run(0.1);
        Assert.Equal(10, Application.loadedLevel);
    }

    [Fact]
    public void Every_colour_must_finish_before_the_machine_button_unlocks_once()
    {
        // Level 14: each colour has its own message, and the machine button waits for all five.
        GameObject machine = Machine<Machine_Scene_2_1>(14);
        Add<SpriteRenderer>("Color_Bar", -0.3f, 8);
        for (int i = 1; i <= 5; i++)
        {
            Button("Color" + i, -6 + 2 * i, -3, machine, "color_btn" + i);
            Many<ParticleSystem>("Color" + i + "_Particle");
        }
        MachineButton(machine, "machine_bn1", false);
        Mixing(machine);

        Host.Run(0.1);
        Click("Color1");
        // Color1 is clicked twice and Colors 2 to 4 in the same frame; 0.4 s later Color4 is
        // puffing and Color5 is still clickable.
        for (int i = 1; i <= 4; i++) Click("Color" + i);
        Host.Run(0.4);
        Assert.False(Clickable("Color1"));
        Assert.True(Sparkles("Color4_Particle") && Clickable("Color5"));
        Host.Run(2);
        Assert.False(Sparkles("Color4_Particle"));
        // With Color5 not yet used, the machine button stays disabled after Color4 finishes.
        Assert.False(Clickable("Machine_Button1"));
        Click("Color5");
        Host.Run(1.7);
        // The unlock comes between 1.7 and 1.9 s after Color5's click.
        Assert.False(Clickable("Machine_Button1"));
        Host.Run(0.2);
        Assert.True(Clickable("Machine_Button1"));
        float largest = 0;
        // The pulse is sampled for 60 steps; its largest scale must lie between 1.05 and 1.15.
        for (int frame = 0; frame < 60; frame++)
        {
            Host.Step();
            largest = Mathf.Max(largest, Size("Machine_Button1").x);
        }
        Assert.InRange(largest, 1.05f, 1.15f);

        Click("Machine_Button1");
        // 9.4 s after the machine starts, Mixture is back on screen and next is at (4.39, 2.54).
        Host.Run(9.4);
        Assert.True(Shown("Mixture"));
        Near(4.39f, Pos("next").x);
        Near(2.54f, Pos("next").y);
        Click("next");
        Host.Run(0.3);
        Assert.Equal(10, Application.loadedLevel);
    }

    /// <summary>
    /// Level 15: the machine button starts enabled with a pulse, sending the given message; Slime
    /// starts at zero scale over the Mixture.
    /// </summary>
    static void SlimeMachine(string message)
    {
        GameObject machine = Machine<Machine_Scene3>(15);
        MachineButton(machine, message, true);
        GameObject.Find("Machine_Button1").AddComponent<ScaleBtnEffect>();
        Add<SpriteRenderer>("Slime", 0, 3).transform.localScale = new Vector3();
        Add<SpriteRenderer>("Mixture", 0, 3);
        Button("Next_Button", 8, 5, machine, "next_btn");
        // 0.3 s of pulsing leaves the button's scale away from 1 before the tests click it.
        Host.Run(0.3);
    }

    [Fact]
    public void Slime_machine_rocks_turns_the_mixture_into_slime_and_next_loads_the_next_level()
    {
        SlimeMachine("machine_bn1");
        Assert.NotEqual(1, Size("Machine_Button1").x);
        Click("Machine_Button1");
        // The click removes the pulse but leaves the button enabled, and rocking starts at once.
        Assert.Null(Get<ScaleBtnEffect>("Machine_Button1"));
        Assert.True(Clickable("Machine_Button1") && Get<Rotstion>("Machine_Button1").enabled);
        Host.Run(1.1);
        // 1.1 s later the button's scale is back at exactly 1.
        Assert.Equal(1, Size("Machine_Button1").x);
        RocksThenStops(0.5);
        // The slime grows to full size while the mixture shrinks to nothing, without the rainbow.
        Host.Run(2.2);
        Near(1, Size("Slime").x);
        Near(0, Size("Mixture").x);
        Assert.False(Sparkles("Rainbow_Particle"));
        Host.Run(1.5);
        Near(4.3f, Pos("Next_Button").x);
        Near(2.54f, Pos("Next_Button").y);

        Click("Next_Button");
        // The load of level 16 is expected within 0.4 s of the click.
        Host.Run(0.4);
        Assert.Equal(16, Application.loadedLevel);
    }

    [Fact]
    public void Slime_machine_second_button_adds_the_rainbow_while_the_slime_grows()
    {
        // machine_btn2 also plays Rainbow_Particle, which stops by the time the slime is full
        // grown.
        SlimeMachine("machine_btn2");
        Click("Machine_Button1");
        Host.Run(1.6);
        Assert.True(Sparkles("Rainbow_Particle"));
        Host.Run(2.5);
        Assert.False(Sparkles("Rainbow_Particle"));
        Near(1, Size("Slime").y);
        Near(0, Size("Mixture").y);
    }
}
