// Stand-in for 2D Toolkit (tk2d), the sprite plug-in: a button that sends its message on a click,
// a sprite that shows a named frame, and an animator that steps a clip of frame names on game
// time.
using UnityEngine;

/// <summary>A click on it (press, then release over it) while enabled sends messageName to targetObject.</summary>
public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;

    void OnMouseUp()
    {
        if (enabled && Host.PointerOver(gameObject)) targetObject.SendMessage(messageName);
    }
}

public class tk2dSpriteDefinition
{
    public string name;
}

public class tk2dSprite : MonoBehaviour
{
    public tk2dSpriteDefinition CurrentSprite { get; internal set; } = new tk2dSpriteDefinition();
}

/// <summary>Plays its clip once at frameRate frames a second and holds the last frame.</summary>
public class tk2dSpriteAnimator : MonoBehaviour
{
    public string[] clip = new string[0];
    public float frameRate = 10;
    bool playing, paused;
    float clock;

    /// <summary>Starts from the first frame unless it is already playing (paused counts).</summary>
    public void Play()
    {
        if (playing) return;
        playing = true;
        paused = false;
        clock = 0;
        Show(0);
    }

    public void Pause() { paused = true; }
    public void Resume() { paused = false; }
    public void Stop() { playing = false; }

    void Update()
    {
        if (!playing || paused) return;
        clock += Time.deltaTime;
        int frame = (int)(clock * frameRate + 0.0001f);
        if (frame >= clip.Length - 1) playing = false;
        Show(System.Math.Min(frame, clip.Length - 1));
    }

    void Show(int frame)
    {
        tk2dSprite sprite = GetComponent<tk2dSprite>();
        if (sprite != null && clip.Length > 0) sprite.CurrentSprite = new tk2dSpriteDefinition { name = clip[frame] };
    }
}

/// <summary>Named by tk2dRuntime.ISpriteCollectionForceBuild only.</summary>
public class tk2dSpriteCollectionData
{
}
