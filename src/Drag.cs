/*
 * Lets the player drag a sprite with the mouse or a single touch and, depending on the loaded
 * scene's build index and the object's name, runs that scene's ingredient, mixing and slime
 * interactions. OnMouseDown records the grab offset and the start position, pauses the object's
 * iTween motion and shows a matching indicator. OnMouseDrag moves the object, clamps some objects,
 * and as soon as a listed object's pivot enters the "rect1" renderer bounds, hands it to that
 * scene's controller and removes this component. OnMouseUp snaps anything still draggable back to
 * its start position and undoes the press changes. Scene objects are looked up by name with
 * GameObject.Find on each use, so each named object must exist and be active, and the static
 * setPosOnUP is shared by every Drag instance.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Unity sends the OnMouse callbacks only to an object whose collider is under the pointer, so this
/// attribute makes the editor add a BoxCollider2D; its size decides where a press can start a drag.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag : MonoBehaviour
{
    /// <summary>
    /// The three events take no arguments and are raised at the end of their handlers, so
    /// subscribers run after the per-object handling below has already changed positions, tweens
    /// and indicators.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    /// <summary>
    /// Pool of sprites for the slime; each press on it picks one at random, so the array needs at
    /// least one entry or the indexing in OnMouseDown throws.
    /// </summary>
    public Sprite[] spriters;
    /// <summary>
    /// Starts false and flips on each slime release, so it alternates which axis the slime
    /// stretches along on the next press.
    /// </summary>
    bool scene13_flag;

    void Start()
    {
        // This is a global input setting rather than a per-object one, so every Drag instance sets
        // the same value; with it off, only one touch is tracked, which keeps a single grab offset
        // and one shared start position consistent.
        Input.multiTouchEnabled = false;
    }

    /// <summary>
    /// Flips scene13_flag the same way the slime release in OnMouseUp does, so any call to it
    /// shifts which axis the next slime press stretches.
    /// </summary>
    void oncomplete()
    {
        if (!scene13_flag)
        {
            scene13_flag = true;
        }

        else if (scene13_flag)
        {
            scene13_flag = false;
        }
    }

    // Событие нажатия - подсвечиваем работающий объект и приостанавливаем tweening
    void OnMouseDown()
    {
        // Stores how far the object's pivot sits from the pointer's world point, so the object
        // keeps that gap while dragged instead of jumping its pivot under the pointer. Example:
        // pivot at (2, 1), pointer at (1.5, 0.5) gives an offset of (0.5, 0.5), and a later
        // pointer at (3, 0) puts the pivot at (3.5, 0.5).
        offset = transform.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // The press position is what OnMouseUp restores, so an object that is not consumed by a
        // drop zone returns to where the press began.
        setPosOnUP = transform.gameObject.transform.position;

        // Slime interaction on build index 11; each press starts slow five-second tweens, and the
        // next release replaces them with a quick snap back in scale_control.
        if (Application.loadedLevel == 11 && transform.name == "slime")
        {
            // Resume undoes the Pause that scale_control left on this object. Without it the new
            // tweens would stay frozen. A scale_control still waiting is stopped so its Pause
            // cannot freeze them either.
            StopAllCoroutines();
            iTween.Resume(gameObject);

            // With the flag false (the first press), the slime stretches along x toward 0.75;
            // after one release flips it, the next press stretches y toward 2.2 instead, and so on
            // alternately.
            if (!scene13_flag)
            {

                iTween.ScaleTo(GameObject.Find("slime"), iTween.Hash("x", 0.75f, "time", 5f, "easetype", iTween.EaseType.linear));
                iTween.ColorTo(GameObject.Find("slime"), iTween.Hash("a", 0.3f, "time", 5f, "easetype", iTween.EaseType.linear));
                // Random.Range with int arguments excludes the upper bound, so with three sprites
                // the index is 0, 1 or 2.
                GameObject.Find("slime").GetComponent<SpriteRenderer>().sprite = spriters[Random.Range(0, spriters.Length)];
            }
            else if (scene13_flag)
            {
                iTween.ScaleTo(GameObject.Find("slime"), iTween.Hash("y", 2.2f, "time", 5f, "easetype", iTween.EaseType.linear));
                iTween.ColorTo(GameObject.Find("slime"), iTween.Hash("a", 0.3f, "time", 5f, "easetype", iTween.EaseType.linear));
                GameObject.Find("slime").GetComponent<SpriteRenderer>().sprite = spriters[Random.Range(0, spriters.Length)];
            }

            // This runs for both branches, after the alpha-only tween above, and adds a
            // red-channel change toward 0.3 over the same five seconds.
            iTween.ColorTo(GameObject.Find("slime"), iTween.Hash("a", 0.3f, "r", 0.3f, "time", 5f, "easetype", iTween.EaseType.linear));
            // A new speedrotation component is added on each press, so repeated presses leave
            // several of them on the slime.
            GameObject.Find("slime").AddComponent<speedrotation>();
        }

        // On build index 5, pressing one of the six coloured objects freezes its iTween motion,
        // draws it above others at order 12, resets its scale to 1 so it is not grabbed mid-tween
        // at another size, and shows its numbered indicator; these indicators must carry a
        // MeshRenderer.
        if (Application.loadedLevel == 5)
            if (transform.name == "blue1")
            {
                iTween.Pause(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = true;
            }
        if (Application.loadedLevel == 5)
            if (transform.name == "yellow2")
            {
                iTween.Pause(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_2").GetComponent<MeshRenderer>().enabled = true;
            }

        if (Application.loadedLevel == 5)
            if (transform.name == "pink3")
            {
                iTween.Pause(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_3").GetComponent<MeshRenderer>().enabled = true;
            }

        if (Application.loadedLevel == 5)
            if (transform.name == "green4")
            {
                iTween.Pause(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_4").GetComponent<MeshRenderer>().enabled = true;
            }
        if (Application.loadedLevel == 5)
            if (transform.name == "jamn5")
            {
                iTween.Pause(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_5").GetComponent<MeshRenderer>().enabled = true;
            }
        if (Application.loadedLevel == 5)
            if (transform.name == "red6")
            {
                iTween.Pause(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_6").GetComponent<MeshRenderer>().enabled = true;
            }
        // Build index 4 follows the same press pattern for three objects but also plays the
        // "click" sound, and its indicators must carry a SpriteRenderer rather than a
        // MeshRenderer.
        if (Application.loadedLevel == 4)
            if (transform.name == "glue")
            {
                iTween.Pause(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("click").GetComponent<AudioSource>().Play();
                GameObject.Find("indication_1").GetComponent<SpriteRenderer>().enabled = true;
            }
        if (Application.loadedLevel == 4)
            if (transform.name == "tooth_paste")
            {
                iTween.Pause(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("click").GetComponent<AudioSource>().Play();
                GameObject.Find("indication_2").GetComponent<SpriteRenderer>().enabled = true;
            }
        if (Application.loadedLevel == 4)
            if (transform.name == "shaving")
            {
                iTween.Pause(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("click").GetComponent<AudioSource>().Play();
                GameObject.Find("indication_3").GetComponent<SpriteRenderer>().enabled = true;
            }

        // On build index 3, only "borax" reacts to a press, with the same pause, order 12, scale
        // reset, click and indicator steps.
        if (Application.loadedLevel == 3)
            if (transform.name == "borax")
            {
                iTween.Pause(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("click").GetComponent<AudioSource>().Play();
                GameObject.Find("indication_1").GetComponent<SpriteRenderer>().enabled = true;
            }
        // On build index 2, glue, tooth_paste and brox_powder are raised only to sorting order 5
        // while the other three use 12; OnMouseUp sets all six back to 12.
        if (Application.loadedLevel == 2)
            if (transform.name == "glue")
            {
                iTween.Pause(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 5;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("click").GetComponent<AudioSource>().Play();
                GameObject.Find("indication_1").GetComponent<SpriteRenderer>().enabled = true;
            }
        if (Application.loadedLevel == 2)
            if (transform.name == "tooth_paste")
            {
                iTween.Pause(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 5;
                GameObject.Find("click").GetComponent<AudioSource>().Play();
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_2").GetComponent<SpriteRenderer>().enabled = true;
            }
        if (Application.loadedLevel == 2)
            if (transform.name == "shaving")
            {
                iTween.Pause(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_4").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("click").GetComponent<AudioSource>().Play();
            }
        if (Application.loadedLevel == 2)
            if (transform.name == "brox_powder")
            {
                iTween.Pause(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 5;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_3").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("click").GetComponent<AudioSource>().Play();
            }
        if (Application.loadedLevel == 2)
            if (transform.name == "salt")
            {
                iTween.Pause(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_5").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("click").GetComponent<AudioSource>().Play();
            }

        if (Application.loadedLevel == 2)
            if (transform.name == "baking_soda")
            {
                iTween.Pause(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_6").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("click").GetComponent<AudioSource>().Play();
            }

        // Raised after the per-object handling above, and only when something has subscribed,
        // because invoking a null delegate throws.
        if (ActionDownEvent != null)
            ActionDownEvent();
    }


    /// <summary>
    /// Nothing in this class assigns screenPoint, so its z stays at the default zero and every
    /// ScreenToWorldPoint call here converts the pointer at that same depth; the offset taken at
    /// press time carries the object's own z.
    /// </summary>
    private Vector3 screenPoint;

    /// <summary>
    /// Set on each press and reused on every drag frame; it belongs to this instance, unlike
    /// setPosOnUP.
    /// </summary>
    private Vector3 offset;
    public GameObject Rect1;

    /// <summary>
    /// Static, so one value is shared by all Drag instances; a press on any object overwrites it,
    /// and release restores whichever object is released to the last press position.
    /// </summary>
    public static Vector2 setPosOnUP;

    /// <summary>
    /// Runs every frame while the pointer is held after a press on this collider; besides moving
    /// the object, it performs the drop checks, so a drop fires the moment the pivot enters the
    /// zone, without waiting for release.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // The result is the pointer's world point plus the press offset, which is where the pivot
        // must go to keep the grab point under the pointer.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.gameObject.transform.position = curPosition;

        // Both checks together pin the collector's local y at -1.9, so it slides only
        // horizontally. Example: a drag to local y -0.5 is reset to -1.9 while x follows the
        // pointer.
        if (transform.name == "collector")
        {
            if (transform.gameObject.transform.localPosition.y > -1.9f)
                transform.gameObject.transform.localPosition = new Vector2(transform.gameObject.transform.localPosition.x, -1.9f);
            if (transform.gameObject.transform.localPosition.y < -1.9f)
                transform.gameObject.transform.localPosition = new Vector2(transform.gameObject.transform.localPosition.x, -1.9f);
        }

        // The mixer spoon is confined to a box and drives the mixing animation, which advances
        // only while the spoon is being dragged.
        if (transform.name == "mixer_spoon")
        {
            // Example: a pointer-derived position of (1.0, 2.5) becomes (-0.09, 1.91); writing the
            // clamped value overrides the unclamped position set above.
            curPosition.x = Mathf.Clamp(curPosition.x, -2.46f, -0.09f);
            curPosition.y = Mathf.Clamp(curPosition.y, -0.2f, 1.91f);
            transform.position = curPosition;

            // The isPlaying check keeps the sound from restarting on every drag frame; OnMouseUp
            // stops it.
            if (!GameObject.Find("paint").GetComponent<AudioSource>().isPlaying)
                GameObject.Find("paint").GetComponent<AudioSource>().Play();

            // Completion is detected by the animation having reached the sprite named "mix-6", and
            // it is checked only during drag frames, so reaching that frame finishes mixing on the
            // next drag frame.
            if (GameObject.Find("mixig_anim").GetComponent<tk2dSprite>().CurrentSprite.name == "mix-6")
            {
                GameObject.Find("mixig_anim").GetComponent<tk2dSpriteAnimator>().Stop();

                // Removing this component means OnMouseUp will not run for the spoon, so it is not
                // snapped back to its press position and can tween off toward x = 8 over 1.5
                // seconds instead.
                Destroy(GameObject.Find("mixer_spoon").GetComponent<Drag>());
                GameObject.Find("mixer_spoon").transform.DOMoveX(8f, 1.5f);
                GameObject.Find("shine_particle").GetComponent<ParticleSystem>().Play();
                GameObject.Find("task1").GetComponent<AudioSource>().Play();
                // The "next" object slides to local (3.29, 0.39) over 1.5 seconds, starting after
                // a 1-second delay.
                GameObject.Find("next").transform.DOLocalMove(new Vector2(3.29f, 0.39f), 1.5f).SetDelay(1f);
                GameObject.Find("paint").GetComponent<AudioSource>().Stop();
            }
            else
            {
                // Play and Resume together restart the animator after the Pause issued in
                // OnMouseUp, which is how the animation moves forward only during dragging.
                GameObject.Find("mixig_anim").GetComponent<MeshRenderer>().enabled = true;
                GameObject.Find("mixig_anim").GetComponent<tk2dSpriteAnimator>().Play();
                GameObject.Find("mixig_anim").GetComponent<tk2dSpriteAnimator>().Resume();
            }
            // Reads back the clamped spoon position so the drop-zone tests below use where the
            // spoon actually is.
            curPosition = transform.position;
        }

        // The drop test compares the object's pivot, not the pointer, with the renderer bounds of
        // "rect1", using strict inequalities. Example: with bounds x from -1 to 1, a pivot at x =
        // 1 exactly does not count.
        if (Application.loadedLevel == 2)
        {
            if (curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
                if (curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
                        if (curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
                        {
                            // Each drop sets a lower sorting order, plays the task sound, removes
                            // all iTween motion so nothing moves the object afterwards, hides its
                            // indicator, and destroys this Drag. Destroy is deferred to the end of
                            // the frame, so the scene controller call below still runs, and later
                            // OnMouseUp snap-back never happens for the dropped object.
                            if (transform.name == "glue")
                            {
                                transform.GetComponent<Renderer>().sortingOrder = 3;
                                GameObject.Find("task1").GetComponent<AudioSource>().Play();
                                iTween.Stop(GameObject.Find("glue"));
                                GameObject.Find("indication_1").GetComponent<SpriteRenderer>().enabled = false;
                                Destroy(GameObject.Find("glue").GetComponent<Drag>());
                                GameObject.Find("scene_3").GetComponent<script_3>().glue();
                            }

                            if (transform.name == "brox_powder")
                            {
                                transform.GetComponent<Renderer>().sortingOrder = 3;
                                GameObject.Find("task1").GetComponent<AudioSource>().Play();
                                iTween.Stop(GameObject.Find("brox_powder"));
                                GameObject.Find("indication_3").GetComponent<SpriteRenderer>().enabled = false;
                                Destroy(GameObject.Find("brox_powder").GetComponent<Drag>());
                                GameObject.Find("scene_3").GetComponent<script_3>().brox_powder();
                            }


                            if (transform.name == "salt")
                            {
                                transform.GetComponent<Renderer>().sortingOrder = 3;
                                GameObject.Find("task1").GetComponent<AudioSource>().Play();
                                iTween.Stop(GameObject.Find("salt"));
                                GameObject.Find("indication_5").GetComponent<SpriteRenderer>().enabled = false;
                                Destroy(GameObject.Find("salt").GetComponent<Drag>());
                                GameObject.Find("scene_3").GetComponent<script_3>().salt();
                            }

                            if (transform.name == "shaving")
                            {
                                transform.GetComponent<Renderer>().sortingOrder = 3;
                                GameObject.Find("task1").GetComponent<AudioSource>().Play();
                                iTween.Stop(GameObject.Find("shaving"));
                                GameObject.Find("indication_4").GetComponent<SpriteRenderer>().enabled = false;
                                Destroy(GameObject.Find("shaving").GetComponent<Drag>());
                                GameObject.Find("scene_3").GetComponent<script_3>().shaving();
                            }

                            if (transform.name == "tooth_paste")
                            {
                                transform.GetComponent<Renderer>().sortingOrder = 3;
                                GameObject.Find("task1").GetComponent<AudioSource>().Play();
                                iTween.Stop(GameObject.Find("tooth_paste"));
                                GameObject.Find("indication_2").GetComponent<SpriteRenderer>().enabled = false;
                                Destroy(GameObject.Find("tooth_paste").GetComponent<Drag>());
                                GameObject.Find("scene_3").GetComponent<script_3>().tooth_paste();
                            }

                            if (transform.name == "baking_soda")
                            {
                                transform.GetComponent<Renderer>().sortingOrder = 3;
                                GameObject.Find("task1").GetComponent<AudioSource>().Play();
                                iTween.Stop(GameObject.Find("baking_soda"));
                                GameObject.Find("indication_6").GetComponent<SpriteRenderer>().enabled = false;
                                Destroy(GameObject.Find("baking_soda").GetComponent<Drag>());
                                GameObject.Find("scene_3").GetComponent<script_3>().baking_soda();
                            }





                        }
                }
        }

        // On build index 3, only "borax" can be dropped, and it notifies the scene_4 component on
        // the "scene_4" object instead of script_3; no task sound is played here.
        if (Application.loadedLevel == 3)
        {
            if (curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
                if (curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
                        if (curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
                        {
                            if (transform.name == "borax")
                            {
                                transform.GetComponent<Renderer>().sortingOrder = 3;
                                iTween.Stop(GameObject.Find("borax"));
                                GameObject.Find("indication_1").GetComponent<SpriteRenderer>().enabled = false;
                                Destroy(GameObject.Find("borax").GetComponent<Drag>());
                                GameObject.Find("scene_4").GetComponent<scene_4>().borax();
                            }
                        }
                }
        }

        // On build index 4, three objects can be dropped at sorting order 4, each calling its
        // matching method on script_5; this level plays no sound on drop.
        if (Application.loadedLevel == 4)
        {
            if (curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
                if (curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
                        if (curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
                        {
                            if (transform.name == "shaving")
                            {
                                transform.GetComponent<Renderer>().sortingOrder = 4;
                                iTween.Stop(GameObject.Find("shaving"));
                                GameObject.Find("indication_3").GetComponent<SpriteRenderer>().enabled = false;
                                Destroy(GameObject.Find("shaving").GetComponent<Drag>());
                                GameObject.Find("scene_5").GetComponent<script_5>().shaving();
                            }
                            if (transform.name == "tooth_paste")
                            {
                                transform.GetComponent<Renderer>().sortingOrder = 4;
                                iTween.Stop(GameObject.Find("tooth_paste"));
                                GameObject.Find("indication_2").GetComponent<SpriteRenderer>().enabled = false;
                                Destroy(GameObject.Find("tooth_paste").GetComponent<Drag>());
                                GameObject.Find("scene_5").GetComponent<script_5>().tooth_paste();

                            }
                            if (transform.name == "glue")
                            {
                                transform.GetComponent<Renderer>().sortingOrder = 4;
                                iTween.Stop(GameObject.Find("glue"));
                                GameObject.Find("indication_1").GetComponent<SpriteRenderer>().enabled = false;
                                Destroy(GameObject.Find("glue").GetComponent<Drag>());
                                GameObject.Find("scene_5").GetComponent<script_5>().glue();
                            }
                        }
                }
        }

        // On build index 5, each of the six coloured objects, when dropped, calls its own action
        // on script_6, and its indicators are MeshRenderers like those shown on press.
        if (Application.loadedLevel == 5)
        {
            if (curPosition.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x)
                if (curPosition.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y)
                        if (curPosition.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)
                        {
                            if (transform.name == "blue1")
                            {
                                transform.GetComponent<Renderer>().sortingOrder = 4;
                                // PlayDelayed starts the "por" sound one second after the drop,
                                // not at once.
                                GameObject.Find("por").GetComponent<AudioSource>().PlayDelayed(1f);
                                iTween.Stop(GameObject.Find("blue1"));
                                GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = false;
                                Destroy(GameObject.Find("blue1").GetComponent<Drag>());
                                GameObject.Find("scene_6").GetComponent<script_6>().blue_action();
                            }
                            if (transform.name == "yellow2")
                            {
                                transform.GetComponent<Renderer>().sortingOrder = 4;
                                GameObject.Find("por").GetComponent<AudioSource>().PlayDelayed(1f);
                                iTween.Stop(GameObject.Find("yellow2"));
                                GameObject.Find("indication_2").GetComponent<MeshRenderer>().enabled = false;
                                Destroy(GameObject.Find("yellow2").GetComponent<Drag>());
                                GameObject.Find("scene_6").GetComponent<script_6>().yellow_action();
                            }
                            if (transform.name == "pink3")
                            {
                                transform.GetComponent<Renderer>().sortingOrder = 4;
                                GameObject.Find("por").GetComponent<AudioSource>().PlayDelayed(1f);
                                iTween.Stop(GameObject.Find("pink3"));
                                GameObject.Find("indication_3").GetComponent<MeshRenderer>().enabled = false;
                                Destroy(GameObject.Find("pink3").GetComponent<Drag>());
                                GameObject.Find("scene_6").GetComponent<script_6>().pink_action();
                            }

                            if (transform.name == "green4")
                            {
                                transform.GetComponent<Renderer>().sortingOrder = 4;
                                GameObject.Find("por").GetComponent<AudioSource>().PlayDelayed(1f);
                                iTween.Stop(GameObject.Find("green4"));
                                GameObject.Find("indication_4").GetComponent<MeshRenderer>().enabled = false;
                                Destroy(GameObject.Find("green4").GetComponent<Drag>());
                                GameObject.Find("scene_6").GetComponent<script_6>().green_action();
                            }

                            if (transform.name == "jamn5")
                            {
                                transform.GetComponent<Renderer>().sortingOrder = 4;
                                GameObject.Find("por").GetComponent<AudioSource>().PlayDelayed(1f);
                                iTween.Stop(GameObject.Find("jamn5"));
                                GameObject.Find("indication_5").GetComponent<MeshRenderer>().enabled = false;
                                Destroy(GameObject.Find("jamn5").GetComponent<Drag>());
                                GameObject.Find("scene_6").GetComponent<script_6>().jamn_action();
                            }
                            if (transform.name == "red6")
                            {
                                transform.GetComponent<Renderer>().sortingOrder = 4;
                                GameObject.Find("por").GetComponent<AudioSource>().PlayDelayed(1f);
                                iTween.Stop(GameObject.Find("red6"));
                                GameObject.Find("indication_6").GetComponent<MeshRenderer>().enabled = false;
                                Destroy(GameObject.Find("red6").GetComponent<Drag>());
                                GameObject.Find("scene_6").GetComponent<script_6>().red_action();
                            }

                        }
                }
        }


        // Raised on every drag frame, including the frame in which a drop destroyed this
        // component, because the destruction takes effect only after this call returns.
        if (ActionMoveEvent != null)
            ActionMoveEvent();
    }

    /// <summary>
    /// Runs only if this component still exists, so objects consumed by a drop zone skip everything
    /// here.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;
        // Every release returns the object to the static press position, whether or not it had
        // moved.
        transform.gameObject.transform.position = setPosOnUP;

        // Pausing the animator and stopping the sound here pairs with the Resume and isPlaying
        // check in OnMouseDrag, so mixing halts whenever the spoon is let go.
        if (transform.name == "mixer_spoon")
        {
            GameObject.Find("mixig_anim").GetComponent<tk2dSpriteAnimator>().Pause();
            GameObject.Find("paint").GetComponent<AudioSource>().Stop();
        }

        // Release on build index 5 reverses the press: it resumes the paused iTween motion, keeps
        // order 12, resets scale and hides the indicator.
        if (Application.loadedLevel == 5)
        {
            if (transform.name == "blue1")
            {
                iTween.Resume(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_1").GetComponent<MeshRenderer>().enabled = false;
            }
        }

        if (Application.loadedLevel == 5)
        {
            if (transform.name == "yellow2")
            {
                iTween.Resume(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_2").GetComponent<MeshRenderer>().enabled = false;
            }
        }

        if (Application.loadedLevel == 5)
        {
            if (transform.name == "pink3")
            {
                iTween.Resume(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_3").GetComponent<MeshRenderer>().enabled = false;
            }
        }


        if (Application.loadedLevel == 5)
        {
            if (transform.name == "green4")
            {
                iTween.Resume(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_4").GetComponent<MeshRenderer>().enabled = false;
            }
        }

        if (Application.loadedLevel == 5)
        {
            if (transform.name == "jamn5")
            {
                iTween.Resume(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_5").GetComponent<MeshRenderer>().enabled = false;
            }
        }

        if (Application.loadedLevel == 5)
        {
            if (transform.name == "red6")
            {
                iTween.Resume(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_6").GetComponent<MeshRenderer>().enabled = false;
            }
        }

        // On build index 4, only shaving, glue and tooth_paste have release handling, mirroring
        // their press handling.
        if (Application.loadedLevel == 4)
        {
            if (transform.name == "shaving")
            {
                iTween.Resume(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_3").GetComponent<SpriteRenderer>().enabled = false;
            }
        }

        if (Application.loadedLevel == 4)
        {
            if (transform.name == "glue")
            {
                iTween.Resume(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_1").GetComponent<SpriteRenderer>().enabled = false;
            }
        }

        if (Application.loadedLevel == 4)
        {
            if (transform.name == "tooth_paste")
            {
                iTween.Resume(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_2").GetComponent<SpriteRenderer>().enabled = false;
            }
        }



        // The inner build-index checks repeat the outer one, so each of the six objects is handled
        // once when released on index 2.
        if (Application.loadedLevel == 2)
        {
            if (Application.loadedLevel == 2)
                if (transform.name == "glue")
                {
                    iTween.Resume(gameObject);
                    transform.GetComponent<Renderer>().sortingOrder = 12;
                    transform.gameObject.transform.localScale = new Vector2(1, 1);
                    GameObject.Find("indication_1").GetComponent<SpriteRenderer>().enabled = false;
                }

            if (Application.loadedLevel == 2)
                if (transform.name == "baking_soda")
                {
                    iTween.Resume(gameObject);
                    transform.GetComponent<Renderer>().sortingOrder = 12;
                    transform.gameObject.transform.localScale = new Vector2(1, 1);
                    GameObject.Find("indication_6").GetComponent<SpriteRenderer>().enabled = false;
                }

            if (Application.loadedLevel == 2)
                if (transform.name == "salt")
                {
                    iTween.Resume(gameObject);
                    transform.GetComponent<Renderer>().sortingOrder = 12;
                    transform.gameObject.transform.localScale = new Vector2(1, 1);
                    GameObject.Find("indication_5").GetComponent<SpriteRenderer>().enabled = false;
                }

            if (Application.loadedLevel == 2)
                if (transform.name == "tooth_paste")
                {
                    iTween.Resume(gameObject);
                    transform.GetComponent<Renderer>().sortingOrder = 12;
                    transform.gameObject.transform.localScale = new Vector2(1, 1);
                    GameObject.Find("indication_2").GetComponent<SpriteRenderer>().enabled = false;
                }

            if (Application.loadedLevel == 2)
                if (transform.name == "brox_powder")
                {
                    iTween.Resume(gameObject);
                    transform.GetComponent<Renderer>().sortingOrder = 12;
                    transform.gameObject.transform.localScale = new Vector2(1, 1);
                    GameObject.Find("indication_3").GetComponent<SpriteRenderer>().enabled = false;
                }

            if (Application.loadedLevel == 2)
                if (transform.name == "shaving")
                {
                    iTween.Resume(gameObject);
                    transform.GetComponent<Renderer>().sortingOrder = 12;
                    transform.gameObject.transform.localScale = new Vector2(1, 1);
                    GameObject.Find("indication_4").GetComponent<SpriteRenderer>().enabled = false;
                }
        }
        // Release for "borax" on build index 3 mirrors its press: resume motion, order 12, scale 1
        // and indicator hidden.
        if (Application.loadedLevel == 3)
            if (transform.name == "borax")
            {
                iTween.Resume(gameObject);
                transform.GetComponent<Renderer>().sortingOrder = 12;
                transform.gameObject.transform.localScale = new Vector2(1, 1);
                GameObject.Find("indication_1").GetComponent<SpriteRenderer>().enabled = false;
            }



        //scene 13
        if (Application.loadedLevel == 11 && transform.name == "slime")
        {
            // Flipping the flag on release decides the axis of the next press. Example: press
            // (flag false, stretch x), release (flag true), press (stretch y), release (flag
            // false).
            if (!scene13_flag)
            {
                scene13_flag = true;
            }

            else if (scene13_flag)
            {
                scene13_flag = false;
            }

            // This starts a new coroutine on every release; the next press stops it.
            StartCoroutine(scale_control());

        }

        // Raised last, after the snap-back and any slime coroutine start, and only when something
        // has subscribed.
        if (ActionUpEvent != null)
            ActionUpEvent();
    }

    /// <summary>
    /// Over 0.1 seconds, it snaps the slime back to scale 0.4 on both axes with full alpha and red,
    /// then waits 0.3 seconds so those short tweens can finish before freezing.
    /// </summary>
    IEnumerator scale_control()
    {
        iTween.ScaleTo(GameObject.Find("slime"), iTween.Hash("x", 0.4f, "y", 0.4f, "time", 0.1f, "easetype", iTween.EaseType.linear));
        iTween.ColorTo(GameObject.Find("slime"), iTween.Hash("a", 1f, "r", 1f, "time", 0.1f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.3f);
        // The pause applies to all iTween motion on this object; the next slime press stops a
        // waiting coroutine and resumes the tweens before starting new ones.
        iTween.Pause(gameObject);
    }
}
