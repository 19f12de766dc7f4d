// Stand-in for iTween, the tweening plug-in: each tween is an iTween component that takes
// position, scale, angles or the SpriteRenderer's colour from where it is to the target of the
// keys given, frame by frame on game time.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBounce, easeInElastic, easeOutElastic, easeOutSine }

    public enum LoopType { pingPong }

    string kind;
    bool local, pingPong;
    float[] from, to;
    float time, elapsed;
    EaseType? ease;

    /// <summary>Pairs keys and values; keys match whatever their case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move", "position"); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale", "scale"); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotate", "rotation"); }
    public static void ColorTo(GameObject target, Hashtable args) { Launch(target, args, "color", "color"); }

    public static void Pause(GameObject target) { foreach (iTween t in Tweens(target)) t.enabled = false; }
    public static void Resume(GameObject target) { foreach (iTween t in Tweens(target)) t.enabled = true; }
    public static void Stop(GameObject target) { foreach (iTween t in Tweens(target)) Destroy(t); }

    static iTween[] Tweens(GameObject target)
    {
        return target.components.OfType<iTween>().Where(t => !t.destroyed).ToArray();
    }

    /// <summary>
    /// Keys not read below, such as delay or oncomplete, are ignored in this stub; iTween waits for
    /// delay and calls the oncomplete method.
    /// </summary>
    static void Launch(GameObject target, Hashtable args, string kind, string whole)
    {
        foreach (iTween old in Tweens(target).Where(t => t.kind == kind)) Destroy(old);
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.local = args["islocal"] is bool b && b;
        tween.from = tween.Read();
        tween.to = (float[])tween.from.Clone();
        string[] keys = kind == "color" ? new[] { "r", "g", "b", "a" } : new[] { "x", "y", "z" };
        if (args[whole] is Vector3 v) tween.to = new[] { v.x, v.y, v.z };
        for (int i = 0; i < keys.Length; i++)
            if (args.ContainsKey(keys[i])) tween.to[i] = Convert.ToSingle(args[keys[i]]);
        float distance = (float)Math.Sqrt(tween.from.Zip(tween.to, (p, q) => (q - p) * (q - p)).Sum());
        tween.time = args.ContainsKey("speed") ? distance / Convert.ToSingle(args["speed"]) : args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        tween.ease = args["easetype"] as EaseType?;
        object loop = args["looptype"];
        tween.pingPong = loop is LoopType l ? l == LoopType.pingPong : string.Equals(loop as string, "pingpong", StringComparison.OrdinalIgnoreCase);
    }

    float[] Read()
    {
        Vector3 v = kind == "move" ? (local ? transform.localPosition : transform.position) : kind == "scale" ? transform.localScale : transform.eulerAngles;
        if (kind != "color") return new[] { v.x, v.y, v.z };
        Color c = GetComponent<SpriteRenderer>().color;
        return new[] { c.r, c.g, c.b, c.a };
    }

    void Write(float[] f)
    {
        Vector3 v = new Vector3(f[0], f[1], f[2]);
        if (kind == "move" && local) transform.localPosition = v;
        else if (kind == "move") transform.position = v;
        else if (kind == "scale") transform.localScale = v;
        else if (kind == "rotate") transform.eulerAngles = v;
        else GetComponent<SpriteRenderer>().color = new Color(f[0], f[1], f[2], f[3]);
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = time > 0 ? elapsed / time : 1;
        if (pingPong)
        {
            int leg = (int)t;
            t = leg % 2 == 0 ? t - leg : 1 - (t - leg);
        }
        else if (t >= 0.9999f)
        {
            Write(to);
            Destroy(this);
            return;
        }
        float k = Shape(t);
        Write(from.Zip(to, (p, q) => p + (q - p) * k).ToArray());
    }

    float Shape(float t)
    {
        const double turn = 2 * Math.PI / 3;
        switch (ease)
        {
            case EaseType.linear: return t;
            case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
            case EaseType.easeInElastic:
                return t <= 0 || t >= 1 ? t : (float)(-Math.Pow(2, 10 * t - 10) * Math.Sin((t * 10 - 10.75) * turn));
            case EaseType.easeOutElastic:
                return t <= 0 || t >= 1 ? t : (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * turn) + 1);
            case EaseType.easeOutBounce:
                if (t < 1 / 2.75f) return 7.5625f * t * t;
                if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
                if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
                t -= 2.625f / 2.75f;
                return 7.5625f * t * t + 0.984375f;
            // An ease left out, or given as a string, falls to this smoothstep, t*t*(3-2t); iTween
            // defaults to easeOutExpo and also reads ease names given as strings.
            default: return t * t * (3 - 2 * t);
        }
    }
}
