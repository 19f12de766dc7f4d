/*
 * Drives a slime-making scene in which six colours (blue, yellow, pink, green, jamn, red) each
 * follow the same three steps. A select call such as blue1 passes a name string to my_manager and
 * bounces that colour's object into view. An action call such as blue_action plays a timed pour
 * with particles and a growing drop, then enables a tk2dButton. A tap handler such as blue_slim
 * moves a per-colour counter through seven mesh stages, and stage seven starts nextt, which raises
 * and enables the "next" button; next then loads the scene at build index 10. Every timed step
 * runs as a coroutine on this component, spaced by WaitForSeconds, and every object is looked up
 * by name with GameObject.Find at the moment it is used.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Apart from the six tap counters, the class keeps no references between calls. Since
/// GameObject.Find returns only active objects, each named object must be active when its step
/// runs, or the chained GetComponent call throws a NullReferenceException.
/// </summary>
public class script_6 : MonoBehaviour
{
   /// <summary>
   /// Tap counts for the colours in the order blue, yellow, pink, green, jamn, red, as the *_slim
   /// handlers use them. Each count only goes up, one per tap, and is never reset here, so a
   /// colour's seven-stage sequence runs once per scene load.
   /// </summary>
   int slim1_counter;
   int slim2_counter;
   int slim3_counter;
   int slim4_counter;
   int slim5_counter;
   int slim6_counter;
	// Use this for initialization
	void Start () 
    {
        // Only the blue tap target starts disabled. blue_actionn turns it on at the end of its
        // 9.2-second sequence, and stage seven of blue_slimm turns it off again.
        GameObject.Find("blue_slim1").GetComponent<tk2dButton>().enabled = false;
	
	}
	
    IEnumerator main()
    {
        yield return new WaitForSeconds(.1f);
    }


    public void blue1()
    {
        // The setslime call runs at once, while the visible drop-in waits 0.1 seconds inside
        // blue11.
        my_manager.setslime("blue_slime1");
        StartCoroutine(blue11());
    }

    /// <summary>
    /// Timeline from the call: at 0.1 s the canvas slide and the 1-second bounce both start, and at
    /// 1.1 s the two components are added.
    /// </summary>
    IEnumerator blue11()
    {
        yield return new WaitForSeconds(.1f);
        // Moves mycanvas to local x 3 over 0.1 s. Only x is given, so y and z stay where they are.
        // All six select coroutines use this same target, so the canvas ends in one place
        // whichever colour is picked.
        iTween.MoveTo(GameObject.Find("mycanvas"), iTween.Hash("x", 3f, "time" ,0.1f , "islocal", true, "easetype", iTween.EaseType.linear));
        // Drops blue1 to world y 0 over 1 s with a bounce. There is no islocal here, unlike the
        // canvas move.
        iTween.MoveTo(GameObject.Find("blue1"), iTween.Hash("y", 0f, "time", 1f,  "easetype", iTween.EaseType.easeOutBounce));
        // This wait matches the 1-second tween, so the components below are attached once the
        // bounce has had its full time.
        yield return new WaitForSeconds(1f);
        // AddComponent adds a new instance on every call, so running blue1 twice leaves two Drag
        // and two ButtonEffect components on blue1.
        GameObject.Find("blue1").AddComponent<Drag>();
        GameObject.Find("blue1").AddComponent<ButtonEffect>();
    }


    public void yellow2()
    {
        // Follows the blue1 flow with yellow names. The setslime string and the object name
        // "yellow2" are typed separately, so a rename has to be made in both places.
        my_manager.setslime("yellow_slime2");
        StartCoroutine(yellow22());
    }

    IEnumerator yellow22()
    {
        yield return new WaitForSeconds(.1f);
        iTween.MoveTo(GameObject.Find("mycanvas"), iTween.Hash("x", 3f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
        // Bounces yellow2 to world y 0 over 1 s; the 1-second wait below lines up with it.
        iTween.MoveTo(GameObject.Find("yellow2"), iTween.Hash("y", 0f, "time", 1f,"easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(1f);
        // Components are attached at 1.1 s after the call, and again on every further call.
        GameObject.Find("yellow2").AddComponent<Drag>();
        GameObject.Find("yellow2").AddComponent<ButtonEffect>();
    }
    public void pink3()
    {
        // The string given to my_manager is "pink_slime3", while the object moved below is
        // "pink3".
        my_manager.setslime("pink_slime3");
        StartCoroutine(pink33());
    }

    IEnumerator pink33()
    {
        yield return new WaitForSeconds(.1f);
        iTween.MoveTo(GameObject.Find("mycanvas"), iTween.Hash("x", 3f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
        // Same 1-second bounce to y 0 as the other colours.
        iTween.MoveTo(GameObject.Find("pink3"), iTween.Hash("y", 0f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(1f);
        GameObject.Find("pink3").AddComponent<Drag>();
            GameObject.Find("pink3").AddComponent<ButtonEffect>();
    }

    public void green4()
    {
        // Starts green44 right after reporting "green_slime4"; the call itself does not wait.
        my_manager.setslime("green_slime4");
        StartCoroutine(green44());
    }
    IEnumerator green44()
    {
        yield return new WaitForSeconds(.1f);
        iTween.MoveTo(GameObject.Find("mycanvas"), iTween.Hash("x", 3f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
        // green4 bounces to y 0 while the canvas is still finishing its 0.1 s slide.
        iTween.MoveTo(GameObject.Find("green4"), iTween.Hash("y", 0f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(1f);
        GameObject.Find("green4").AddComponent<Drag>();
        GameObject.Find("green4").AddComponent<ButtonEffect>();
    }
    public void jamn5()
    {
        // Reports "jamn_slime5" and starts the jamn5 drop-in.
        my_manager.setslime("jamn_slime5");
        StartCoroutine(jamn55());
    }
    IEnumerator jamn55()
    {
        yield return new WaitForSeconds(.1f);
        iTween.MoveTo(GameObject.Find("mycanvas"), iTween.Hash("x", 3f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
        // jamn5 falls to y 0 over 1 s, and the matching wait follows.
        iTween.MoveTo(GameObject.Find("jamn5"), iTween.Hash("y", 0f, "time",1f, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(1f);
        GameObject.Find("jamn5").AddComponent<Drag>();
        GameObject.Find("jamn5").AddComponent<ButtonEffect>();
    }
    public void red6()
    {
        // Reports "red_slime6" and starts the red6 drop-in.
        my_manager.setslime("red_slime6");
        StartCoroutine(red66());
    }
    IEnumerator red66()
    {
        yield return new WaitForSeconds(.1f);
        iTween.MoveTo(GameObject.Find("mycanvas"), iTween.Hash("x", 3f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));

        // red6 bounces to y 0; its drag and button components arrive 1 s later.
        iTween.MoveTo(GameObject.Find("red6"), iTween.Hash("y", 0f,"time", 1f,  "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(1f);
        GameObject.Find("red6").AddComponent<Drag>();
        GameObject.Find("red6").AddComponent<ButtonEffect>();
    }

    public void blue_action()
    {
        // Returns at once. The pour runs as a coroutine, and calling this again starts a second,
        // independent timeline on the same objects.
        StartCoroutine(blue_actionn());
    }
    /// <summary>
    /// Cumulative timeline: slide at 0.1 s, tilt at 0.4 s, particles at 0.9 s, drop grows from 1.2
    /// to 4.2 s, particles stop at 3.2 s, tilt back at 4.2 s, exit with shine and sound at 5.2 s,
    /// text in at 6.2 s, text out and button on at 9.2 s.
    /// </summary>
    IEnumerator blue_actionn()
    {
        yield return new WaitForSeconds(.1f);
        // Slides blue1 to local (4.1, -5.192) over 0.3 s, and the next wait is the same 0.3 s, so
        // the tilt starts after the slide.
        iTween.MoveTo(GameObject.Find("blue1"), iTween.Hash("x", 4.1f, "y", -5.192f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.3f);
        // Tilts to 85 degrees about local z over 0.5 s, matched by the following 0.5 s wait.
        iTween.RotateTo(GameObject.Find("blue1"), iTween.Hash("z", 85f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.5f);
        GameObject.Find("blue_particle").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(.3f);
        // Grows blue_drop to scale 1 on x and y over 3 s, from 1.2 s to 4.2 s, and leaves z scale
        // unchanged.
        iTween.ScaleTo(GameObject.Find("blue_drop"), iTween.Hash("x", 1f,"y", 1f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(2f);
        // Particles stop at 3.2 s, one second before the drop finishes growing.
        GameObject.Find("blue_particle").GetComponent<ParticleSystem>().Stop();
        yield return new WaitForSeconds(1f);
        // Tilts back to 0 over 0.5 s. The wait after it is a full second, so blue1 stays upright
        // for 0.5 s before leaving.
        iTween.RotateTo(GameObject.Find("blue1"), iTween.Hash("z",0f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        // Sends blue1 to local x -10 at the same y. The shine particles and the task1 sound start
        // in the same frame.
        iTween.MoveTo(GameObject.Find("blue1"), iTween.Hash("x",-10f, "y", -5.192f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("shine_particle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("task1").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1f);
        // Bounces the shared "text" object in to y 0.19 over 1 s; time is given as the int 1.
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y",0.19f,"time",1,  "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(3f);
		// After 3 s on screen the text returns to y -5.7. The button is enabled in the same frame,
		// without waiting for this 1-second tween.
		iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y",-5.7f,"time",1, "easetype", iTween.EaseType.easeOutBounce));
        // Enabling this button lets taps on blue_slim1 reach the stage sequence, which disables it
        // again at stage seven.
        GameObject.Find("blue_slim1").GetComponent<tk2dButton>().enabled = true;

        
    }

    public void yellow_action()
    {
        // Runs the yellow pour as a coroutine, and repeat calls overlap.
        StartCoroutine(yellow_actionn());
    }
    /// <summary>
    /// Same 9.2-second timeline as blue_actionn, using yellow2, yellow_particle and yellow_drop.
    /// </summary>
    IEnumerator yellow_actionn()
    {
        yield return new WaitForSeconds(.1f);
        // Every colour slides to the same local point (4.1, -5.192), so only one pour should run
        // at a time to avoid two containers overlapping.
        iTween.MoveTo(GameObject.Find("yellow2"), iTween.Hash("x", 4.1f, "y", -5.192f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.3f);
        iTween.RotateTo(GameObject.Find("yellow2"), iTween.Hash("z", 85f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.5f);
        GameObject.Find("yellow_particle").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(.3f);
        // yellow_drop grows on x and y from 1.2 s to 4.2 s after the call.
        iTween.ScaleTo(GameObject.Find("yellow_drop"), iTween.Hash("x", 1f, "y", 1f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(2f);
        GameObject.Find("yellow_particle").GetComponent<ParticleSystem>().Stop();
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("yellow2"), iTween.Hash("z", 0f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("yellow2"), iTween.Hash("x", -10f, "y", -5.192f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
        // shine_particle, task1 and text are shared by all six colours, so overlapping pours
        // replay them.
        GameObject.Find("shine_particle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("task1").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 0.19f, "time", 1, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", -5.7f, "time", 1, "easetype", iTween.EaseType.easeOutBounce));
        // Turns on yellow_slim1's tk2dButton; Start does not turn this one off.
        GameObject.Find("yellow_slim1").GetComponent<tk2dButton>().enabled = true;
    }
    public void pink_action()
    {
        // Starts the pink pour and returns immediately.
        StartCoroutine(pink_actionn());
    }
    /// <summary>
    /// Same 9.2-second timeline as the other colours, using pink3, pink_particle and pink_drop.
    /// </summary>
    IEnumerator pink_actionn()
    {
        yield return new WaitForSeconds(.1f);
        iTween.MoveTo(GameObject.Find("pink3"), iTween.Hash("x", 4.1f, "y", -5.192f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.3f);
        iTween.RotateTo(GameObject.Find("pink3"), iTween.Hash("z", 85f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.5f);
        GameObject.Find("pink_particle").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(.3f);
        // pink_drop reaches scale 1 at 4.2 s, one second after pink_particle stops.
        iTween.ScaleTo(GameObject.Find("pink_drop"), iTween.Hash("x", 1f, "y", 1f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(2f);
        GameObject.Find("pink_particle").GetComponent<ParticleSystem>().Stop();
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("pink3"), iTween.Hash("z", 0f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("pink3"), iTween.Hash("x", -10f, "y", -5.192f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("shine_particle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("task1").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 0.19f, "time", 1, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", -5.7f, "time", 1, "easetype", iTween.EaseType.easeOutBounce));
        // Turns on pink_slim1's tap target at 9.2 s, the point where pink_slimm begins to matter.
        GameObject.Find("pink_slim1").GetComponent<tk2dButton>().enabled = true;
    }

    public void green_action()
    {
        // Starts the green pour as a coroutine.
        StartCoroutine(green_actionn());
    }
    /// <summary>
    /// The same timing as blue_actionn, applied to green4.
    /// </summary>
    IEnumerator green_actionn()
    {
        yield return new WaitForSeconds(.1f);
        iTween.MoveTo(GameObject.Find("green4"), iTween.Hash("x", 4.1f, "y", -5.192f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.3f);
        iTween.RotateTo(GameObject.Find("green4"), iTween.Hash("z", 85f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.5f);
        // Particles play from 0.9 s to 3.2 s.
        GameObject.Find("green_particle").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(.3f);
        iTween.ScaleTo(GameObject.Find("green_drop"), iTween.Hash("x", 1f, "y", 1f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(2f);
        GameObject.Find("green_particle").GetComponent<ParticleSystem>().Stop();
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("green4"), iTween.Hash("z", 0f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        // green4 leaves to local x -10, and the shine and sound start in the same frame at 5.2 s.
        iTween.MoveTo(GameObject.Find("green4"), iTween.Hash("x", -10f, "y", -5.192f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("shine_particle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("task1").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 0.19f, "time", 1, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", -5.7f, "time", 1, "easetype", iTween.EaseType.easeOutBounce));
        // Enables green_slim1's button; green_slimm stage seven disables it.
        GameObject.Find("green_slim1").GetComponent<tk2dButton>().enabled = true;
    }

    public void jamn_action()
    {
        // Starts the jamn pour and returns.
        StartCoroutine(jamn_actionn());
    }
    /// <summary>
    /// Same 9.2-second timeline as the other colours, using jamn5, jamn_particle and jamn_drop.
    /// </summary>
    IEnumerator jamn_actionn()
    {
        yield return new WaitForSeconds(.1f);
        iTween.MoveTo(GameObject.Find("jamn5"), iTween.Hash("x", 4.1f, "y", -5.192f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.3f);
        iTween.RotateTo(GameObject.Find("jamn5"), iTween.Hash("z", 85f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.5f);
        GameObject.Find("jamn_particle").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(.3f);
        // Grows jamn_drop to scale 1 on x and y over 3 s.
        iTween.ScaleTo(GameObject.Find("jamn_drop"), iTween.Hash("x", 1f, "y", 1f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(2f);
        GameObject.Find("jamn_particle").GetComponent<ParticleSystem>().Stop();
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("jamn5"), iTween.Hash("z", 0f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("jamn5"), iTween.Hash("x", -10f, "y", -5.192f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("shine_particle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("task1").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 0.19f, "time", 1, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", -5.7f, "time", 1, "easetype", iTween.EaseType.easeOutBounce));
        // Enables jamn_slim1's button at the end of the sequence.
        GameObject.Find("jamn_slim1").GetComponent<tk2dButton>().enabled = true;
    }

    public void red_action()
    {
        // Starts the red pour and returns.
        StartCoroutine(red_actionn());
    }
    /// <summary>
    /// Same 9.2-second timeline as the other colours, using red6, red_particle and red_drop.
    /// </summary>
    IEnumerator red_actionn()
    {
        yield return new WaitForSeconds(.1f);
        iTween.MoveTo(GameObject.Find("red6"), iTween.Hash("x", 4.1f, "y", -5.192f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.3f);
        iTween.RotateTo(GameObject.Find("red6"), iTween.Hash("z", 85f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.5f);
        GameObject.Find("red_particle").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(.3f);
        // red_drop scales from 1.2 s to 4.2 s after the call.
        iTween.ScaleTo(GameObject.Find("red_drop"), iTween.Hash("x", 1f, "y", 1f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(2f);
        GameObject.Find("red_particle").GetComponent<ParticleSystem>().Stop();
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("red6"), iTween.Hash("z", 0f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("red6"), iTween.Hash("x", -10f, "y", -5.192f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("shine_particle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("task1").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 0.19f, "time", 1, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", -5.7f, "time", 1, "easetype", iTween.EaseType.easeOutBounce));
        // Enables red_slim1's button, the last step of the red pour.
        GameObject.Find("red_slim1").GetComponent<tk2dButton>().enabled = true;
    }






    /// <summary>
    /// Increments first, so the first tap passes 1. The click sound plays in the same frame, and
    /// the stage change comes 0.1 s later.
    /// </summary>
    void blue_slim()
    {
        slim1_counter++;
        StartCoroutine(blue_slimm(slim1_counter));
        GameObject.Find("click").GetComponent<AudioSource>().Play();

    
    }
    /// <summary>
    /// Seven-stage mix. The count is passed in at the tap, so each tap plays its own stage even when
    /// taps come faster than the 0.1 second wait. Only a count of exactly 1 to 7 changes anything.
    /// Counts of 8 and above fall through every branch and do nothing.
    /// </summary>
    IEnumerator blue_slimm(int slim1_counter)
    {
        yield return new WaitForSeconds(.1f);
        // Stage 1 has no earlier mesh to hide, so it only shows blue_slim1.
        if (slim1_counter == 1)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("blue_slim1").GetComponent<MeshRenderer>().enabled = true;
            // Scales slime_assests to 0 on x and y in 0.01 s at the first tap, which collapses it.
            // No later stage scales it back.
            iTween.ScaleTo(GameObject.Find("slime_assests"), iTween.Hash("x", 0, "y",0, "time", 0.01f, "easetype", iTween.EaseType.linear));
        }


        // Each later stage hides the previous mesh and shows the next one. For example, the third
        // tap passes 3, hiding blue_slim2 and showing blue_slim3, so with taps in order only one
        // stage mesh is visible at a time.
        if (slim1_counter == 2)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
                     GameObject.Find("blue_slim1").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("blue_slim2").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim1_counter == 3)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("blue_slim2").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("blue_slim3").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim1_counter == 4)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("blue_slim3").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("blue_slim4").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim1_counter == 5)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("blue_slim4").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("blue_slim5").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim1_counter == 6)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("blue_slim5").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("blue_slim6").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim1_counter == 7)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("blue_slim6").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("blue_slim7").GetComponent<MeshRenderer>().enabled = true;
            // The button is disabled 0.1 s after the seventh tap, so a tap inside that window
            // still raises the count to 8, and that stage does nothing.
            GameObject.Find("blue_slim1").GetComponent<tk2dButton>().enabled = false;

            Debug.Log("success");
            GameObject.Find("shine_particle").GetComponent<ParticleSystem>().Play();
            // The same shine and task1 sound as the pour's ending mark the finished mix.
            GameObject.Find("task1").GetComponent<AudioSource>().Play();

            // Each colour that reaches stage seven starts its own nextt, so finishing two colours
            // runs it twice on the one next button.
            StartCoroutine(nextt());
        
        }
    }

    void yellow_slim()
    {
        // Uses slim2_counter, the yellow count, the same way blue_slim uses slim1_counter.
        slim2_counter++;
        StartCoroutine(yellow_slimm(slim2_counter));
        GameObject.Find("click").GetComponent<AudioSource>().Play(); 
    }
    /// <summary>
    /// The int parameter hides the field of the same name, so every check reads the value captured
    /// at the tap, not the field as it stands 0.1 s later.
    /// </summary>
    IEnumerator yellow_slimm(int slim2_counter)
    {
        yield return new WaitForSeconds(.1f);
        if (slim2_counter == 1)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("yellow_slim1").GetComponent<MeshRenderer>().enabled = true;
            // The first yellow tap also collapses the shared slime_assests, as the first tap of
            // any colour does.
            iTween.ScaleTo(GameObject.Find("slime_assests"), iTween.Hash("x", 0, "y", 0, "time", 0.01f, "easetype", iTween.EaseType.linear));
        }


        // Second tap: yellow_slim1 hidden, yellow_slim2 shown.
        if (slim2_counter == 2)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("yellow_slim1").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("yellow_slim2").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim2_counter == 3)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("yellow_slim2").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("yellow_slim3").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim2_counter == 4)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("yellow_slim3").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("yellow_slim4").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim2_counter == 5)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("yellow_slim4").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("yellow_slim5").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim2_counter == 6)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("yellow_slim5").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("yellow_slim6").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim2_counter == 7)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("yellow_slim6").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("yellow_slim7").GetComponent<MeshRenderer>().enabled = true;
            // Disables the yellow_slim1 button that yellow_actionn enabled, ending yellow taps.
            GameObject.Find("yellow_slim1").GetComponent<tk2dButton>().enabled = false;

            Debug.Log("success");
            GameObject.Find("shine_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("task1").GetComponent<AudioSource>().Play();
            // Starts nextt for the yellow finish.
            StartCoroutine(nextt());

        }
    }

    void pink_slim()
    {
        // slim3_counter holds the pink count.
        slim3_counter++;
        StartCoroutine(pink_slimm(slim3_counter));
        GameObject.Find("click").GetComponent<AudioSource>().Play(); 
    }
    /// <summary>
    /// The count is captured per tap, as in the other colours. Taps from eight onward match no
    /// branch.
    /// </summary>
    IEnumerator pink_slimm(int slim3_counter)
    {
        yield return new WaitForSeconds(.1f); 
        if (slim3_counter == 1)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("pink_slim1").GetComponent<MeshRenderer>().enabled = true;
            // Stage 1 collapses slime_assests in 0.01 s.
            iTween.ScaleTo(GameObject.Find("slime_assests"), iTween.Hash("x", 0, "y", 0, "time", 0.01f, "easetype", iTween.EaseType.linear));
        }


        if (slim3_counter == 2)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("pink_slim1").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("pink_slim2").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim3_counter == 3)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("pink_slim2").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("pink_slim3").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim3_counter == 4)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("pink_slim3").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("pink_slim4").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim3_counter == 5)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("pink_slim4").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("pink_slim5").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim3_counter == 6)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("pink_slim5").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("pink_slim6").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim3_counter == 7)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("pink_slim6").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("pink_slim7").GetComponent<MeshRenderer>().enabled = true;
            // Disables pink_slim1's button once the seventh pink stage shows.
            GameObject.Find("pink_slim1").GetComponent<tk2dButton>().enabled = false;

            Debug.Log("success");
            GameObject.Find("shine_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("task1").GetComponent<AudioSource>().Play();

            StartCoroutine(nextt());
        
        }
    }

    void green_slim()
    {
        // slim4_counter holds the green count.
        slim4_counter++;
        StartCoroutine(green_slimm(slim4_counter));
        GameObject.Find("click").GetComponent<AudioSource>().Play(); 
    }
    /// <summary>
    /// The parameter shadows slim4_counter; branches 1 through 7 each swap one mesh for the next.
    /// </summary>
    IEnumerator green_slimm(int slim4_counter)
    {
        yield return new WaitForSeconds(.1f);
        if (slim4_counter == 1)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("green_slim1").GetComponent<MeshRenderer>().enabled = true;
            // Any colour's first tap collapses slime_assests. Repeating this for a second colour
            // has no further visible effect on it.
            iTween.ScaleTo(GameObject.Find("slime_assests"), iTween.Hash("x", 0, "y", 0, "time", 0.01f, "easetype", iTween.EaseType.linear));
        }


        if (slim4_counter == 2)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("green_slim1").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("green_slim2").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim4_counter == 3)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("green_slim2").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("green_slim3").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim4_counter == 4)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("green_slim3").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("green_slim4").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim4_counter == 5)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("green_slim4").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("green_slim5").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim4_counter == 6)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("green_slim5").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("green_slim6").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim4_counter == 7)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("green_slim6").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("green_slim7").GetComponent<MeshRenderer>().enabled = true;
            // Disables green_slim1's button, which green_actionn enabled.
            GameObject.Find("green_slim1").GetComponent<tk2dButton>().enabled = false;

            Debug.Log("success");
            GameObject.Find("shine_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("task1").GetComponent<AudioSource>().Play();

            StartCoroutine(nextt());
        
        }
    }

    void jamn_slim()
    {
        // slim5_counter holds the jamn count.
        slim5_counter++;
        StartCoroutine(jamn_slimm(slim5_counter));
        GameObject.Find("click").GetComponent<AudioSource>().Play(); 
    }
    /// <summary>
    /// Runs stages 1 to 7 over the jamn_slim meshes, using the count taken at the tap.
    /// </summary>
    IEnumerator jamn_slimm(int slim5_counter)
    {
        yield return new WaitForSeconds(.1f);
        if (slim5_counter == 1)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("jamn_slim1").GetComponent<MeshRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("slime_assests"), iTween.Hash("x", 0, "y", 0, "time", 0.01f, "easetype", iTween.EaseType.linear));
        }


        if (slim5_counter == 2)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("jamn_slim1").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("jamn_slim2").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim5_counter == 3)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("jamn_slim2").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("jamn_slim3").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim5_counter == 4)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("jamn_slim3").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("jamn_slim4").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim5_counter == 5)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("jamn_slim4").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("jamn_slim5").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim5_counter == 6)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("jamn_slim5").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("jamn_slim6").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim5_counter == 7)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("jamn_slim6").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("jamn_slim7").GetComponent<MeshRenderer>().enabled = true;
            // Disables jamn_slim1's button after the seventh jamn stage.
            GameObject.Find("jamn_slim1").GetComponent<tk2dButton>().enabled = false;

            Debug.Log("success");
            GameObject.Find("shine_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("task1").GetComponent<AudioSource>().Play();

            StartCoroutine(nextt());
        
        }
    }

    void red_slim()
    {
        // slim6_counter holds the red count.
        slim6_counter++;
        StartCoroutine(red_slimm(slim6_counter));
        GameObject.Find("click").GetComponent<AudioSource>().Play(); 
    }
    /// <summary>
    /// Runs stages 1 to 7 over the red_slim meshes, using the count taken at the tap.
    /// </summary>
    IEnumerator red_slimm(int slim6_counter)
    {
        yield return new WaitForSeconds(.1f);
        if (slim6_counter == 1)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("red_slim1").GetComponent<MeshRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("slime_assests"), iTween.Hash("x", 0, "y", 0, "time", 0.01f, "easetype", iTween.EaseType.linear));
        }


        if (slim6_counter == 2)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("red_slim1").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("red_slim2").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim6_counter == 3)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("red_slim2").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("red_slim3").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim6_counter == 4)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("red_slim3").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("red_slim4").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim6_counter == 5)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("red_slim4").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("red_slim5").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim6_counter == 6)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("red_slim5").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("red_slim6").GetComponent<MeshRenderer>().enabled = true;
        }

        if (slim6_counter == 7)
        {
            GameObject.Find("tab_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("red_slim6").GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("red_slim7").GetComponent<MeshRenderer>().enabled = true;
            // Disables red_slim1's button at the red finish.
            GameObject.Find("red_slim1").GetComponent<tk2dButton>().enabled = false;

            Debug.Log("success");
            GameObject.Find("shine_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("task1").GetComponent<AudioSource>().Play();

            StartCoroutine(nextt());
        
        }
    }

    /// <summary>
    /// Timeline from stage seven: at 0.5 s "next" starts a 1-second bounce to y 1.6, and at 1.0 s
    /// its button is enabled, half a second before the bounce ends.
    /// </summary>
    IEnumerator nextt()
    {
			yield return new WaitForSeconds(.5f);
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", 1.6f,"time",1f, "easetype",iTween.EaseType.easeOutBounce));
			yield return new WaitForSeconds(.5f);
		// From this point a tap on next can trigger the scene change while the button is still
		// moving.
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;

    
    }

    void next()
    {
        // Hands off to wait so the scene change can be delayed; next itself returns at once.
        StartCoroutine(wait());
    }
    IEnumerator wait()
    { 
        // TaskParticles and the task1 sound start in the same frame, then 1.5 s pass before the
        // load.
        GameObject.Find("TaskParticles").GetComponent<ParticleSystem>().Play();

        GameObject.Find("task1").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1.5f);
        // Loads the scene at build index 10. A non-additive load replaces the current scene and
        // destroys this component along with it, which ends any coroutines still running here.
        Application.LoadLevel(10);
    }


	// Update is called once per frame
	void Update () 
    {
	
	}
}
