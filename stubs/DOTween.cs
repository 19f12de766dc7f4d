// Stand-in for DOTween, the tweening plug-in (namespace DG.Tweening): each tween is a Tweener
// component that moves the transform, in a straight line, over its duration of game time after
// its delay.
using System;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Each tween is a component on the moved object, run by its Update; DOTween's tweens are not
    /// components.
    /// </summary>
    public class Tweener : MonoBehaviour
    {
        internal bool local;
        internal bool[] axes;
        internal Vector3 target;
        internal float duration;
        float delay, elapsed;
        Vector3? from;

        public Tweener SetDelay(float delay)
        {
            this.delay = delay;
            return this;
        }

        void Update()
        {
            elapsed += Time.deltaTime;
            if (elapsed < delay - 0.0001f) return;
            if (from == null) from = local ? transform.localPosition : transform.position;
            float t = duration > 0 ? Math.Min(1, (elapsed - delay) / duration) : 1;
            if (t >= 0.9999f) t = 1;
            // The move is linear here, while DOTween's default ease is OutQuad.
            Vector3 way = from.Value + (target - from.Value) * t;
            Vector3 now = local ? transform.localPosition : transform.position;
            Vector3 next = new Vector3(axes[0] ? way.x : now.x, axes[1] ? way.y : now.y, axes[2] ? way.z : now.z);
            if (local) transform.localPosition = next;
            else transform.position = next;
            if (t == 1) Destroy(this);
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// snapping is ignored in this stub; DOTween rounds the values to whole numbers when it is
        /// true.
        /// </summary>
        public static Tweener DOMove(this Transform transform, Vector3 endValue, float duration, bool snapping = false)
        {
            return Begin(transform, false, endValue, duration, true, true, true);
        }

        public static Tweener DOMoveX(this Transform transform, float endValue, float duration, bool snapping = false)
        {
            return Begin(transform, false, new Vector3(endValue, 0, 0), duration, true, false, false);
        }

        public static Tweener DOLocalMove(this Transform transform, Vector3 endValue, float duration, bool snapping = false)
        {
            return Begin(transform, true, endValue, duration, true, true, true);
        }

        public static Tweener DOLocalMoveX(this Transform transform, float endValue, float duration, bool snapping = false)
        {
            return Begin(transform, true, new Vector3(endValue, 0, 0), duration, true, false, false);
        }

        public static Tweener DOLocalMoveY(this Transform transform, float endValue, float duration, bool snapping = false)
        {
            return Begin(transform, true, new Vector3(0, endValue, 0), duration, false, true, false);
        }

        static Tweener Begin(Transform transform, bool local, Vector3 target, float duration, params bool[] axes)
        {
            Tweener tween = transform.gameObject.AddComponent<Tweener>();
            tween.local = local;
            tween.target = target;
            tween.duration = duration;
            tween.axes = axes;
            return tween;
        }
    }
}
