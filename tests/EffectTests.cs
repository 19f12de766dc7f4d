/*
 * Builds scenes of idle effects and zoomable cameras, steps them through Host and checks
 * transforms and camera values against expected numbers. The first test samples every effect at
 * steps 25 and 50 after a first step, where each oscillation is expected at its peak and then back
 * at its start. The second feeds hand-made touches to camera_zoom on an orthographic and then a
 * perspective camera.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>The idle effects that draw the eye, and the pinch zoom.</summary>
public class EffectTests
{
    [Fact]
    public void Idle_effects_move_pulse_rock_and_turn_on_game_time()
    {
        Enter(0);
        Add<LeftArrowEffect>("arrow", 1, 1);
        Add<MyButtonEffect>("button");
        Add<PlayButtonTween>("play");
        Add<Rotation>("rotation");
        Add<myrotation>("myrotation");
        Add<speedrotation>("speedrotation");
        Rotstion rocking = Add<Rotstion>("rocking");
        rocking.rotationvalue = 20;
        Add<ScaleBtnEffect>("pulse").transform.localScale = new Vector3(2, 2, 1);
        Add<ButtonEffect>("button_effect");
        Host.Step();
        // After one step the rocking object already sits at minus its rotationvalue of 20, and the
        // button at 5 degrees.
        Assert.Equal(-20, rocking.transform.eulerAngles.z);
        Assert.Equal(5, GameObject.Find("button").transform.eulerAngles.z);

        List<float> rock = new List<float>();
        for (int frame = 1; frame <= 50; frame++)
        {
            Host.Step();
            rock.Add(GameObject.Find("button").transform.eulerAngles.z);
            // Only frames 25 and 50 are checked: 25 is expected to be each oscillation's peak and
            // 50 its return to the start value.
            if (frame % 25 != 0) continue;
            bool peak = frame == 25;
            Near(peak ? 1.2f : 1, Pos("arrow").x);
            Near(peak ? 1.06f : 1, Size("play").y);
            Near(peak ? 20 : -20, rocking.transform.eulerAngles.z);
            Near(peak ? 2.1f : 2, Size("pulse").x);
            Near(peak ? 1.1f : 1, Size("button_effect").y);
        }
        // The button's angle is recorded every step, so these ranges bound its lowest and highest
        // angle over all 50 steps, not at one frame.
        Assert.InRange(rock.Min(), -15, -11.5f);
        Assert.InRange(rock.Max(), 1.5f, 5);
        Near(-35, GameObject.Find("rotation").transform.eulerAngles.z, 0.5f);
        Near(65, GameObject.Find("myrotation").transform.eulerAngles.z, 0.5f);
        Near(-95, GameObject.Find("speedrotation").transform.eulerAngles.z, 0.5f);
    }

    /// <summary>
    /// A touch's previous position is position minus deltaPosition, so Finger(0, -1) and Finger(10,
    /// 1) were at 1 and 9 and have moved apart from 8 to 10 units.
    /// </summary>
    static Touch Finger(float x, float dx)
    {
        return new Touch { position = new Vector2(x, 0), deltaPosition = new Vector2(dx, 0) };
    }

    [Fact]
    public void Pinch_zoom_changes_the_camera_by_the_change_in_finger_distance()
    {
        Enter(0);
        Camera orthographic = Add<Camera>("zoom");
        orthographic.orthographic = true;
        orthographic.gameObject.AddComponent<camera_zoom>();
        Host.Step();
        Host.Touches = new[] { Finger(0, -1), Finger(10, 1) };
        Host.Step();
        Near(4, orthographic.orthographicSize);
        // With a single touch there is no pinch, so the size must stay at 4.
        Host.Touches = new[] { Finger(0, -50) };
        Host.Step();
        Near(4, orthographic.orthographicSize);
        // Previous positions 50 and 50 are 0 apart and now 100 apart, enough to drive the size
        // below its floor of 0.1.
        Host.Touches = new[] { Finger(0, -50), Finger(100, 50) };
        Host.Step();
        Near(0.1f, orthographic.orthographicSize);

        Host.Touches = new Touch[0];
        Camera perspective = Add<Camera>("perspective");
        perspective.gameObject.AddComponent<camera_zoom>();
        Host.Step();
        // Previous positions 5 and 15 become 0 and 20, a distance growing from 10 to 20, and the
        // field of view is expected to read 55.
        Host.Touches = new[] { Finger(0, -5), Finger(20, 5) };
        Host.Step();
        Near(55, perspective.fieldOfView);
        // Previous positions -300 and 320 are 620 apart and now 20, which widens the view to its
        // 179.9 ceiling; the next pair grows from 400 to 1000 and hits the 0.1 floor.
        Host.Touches = new[] { Finger(0, 300), Finger(20, -300) };
        Host.Step();
        Near(179.9f, perspective.fieldOfView);
        Host.Touches = new[] { Finger(0, -300), Finger(1000, 300) };
        Host.Step();
        Near(0.1f, perspective.fieldOfView);
    }
}
