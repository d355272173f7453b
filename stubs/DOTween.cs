// Stand-in for DOTween (namespace DG.Tweening): the DOTweenAnimation component the game configures
// in the inspector and the shortcut tweens it calls. Tweens are linear and advance with the
// engine stand-in's frame time.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public class Tweener
    {
        internal Action<float> apply;
        internal Func<bool> targetGone;
        internal float duration, elapsed;
        internal bool playing = true, autoKill = true;
        public bool IsComplete() { return elapsed >= duration; }
    }

    internal static class TweenEngine
    {
        internal static readonly List<Tweener> tweens = new List<Tweener>();
        static readonly System.Random shake = new System.Random(7);

        internal static Tweener add(Component target, float duration, Action<float> apply)
        {
            var t = new Tweener { apply = apply, duration = duration, targetGone = () => target == null };
            tweens.Add(t);
            return t;
        }

        internal static void step(float dt)
        {
            foreach (var t in tweens.ToList())
            {
                if (t.targetGone()) { tweens.Remove(t); continue; }
                if (!t.playing) continue;
                t.elapsed = Math.Min(t.elapsed + dt, t.duration);
                t.apply(t.duration <= 0 ? 1 : t.elapsed / t.duration);
                if (t.IsComplete())
                {
                    t.playing = false;
                    if (t.autoKill) tweens.Remove(t);
                }
            }
        }

        internal static float noise() { return (float)(shake.NextDouble() * 2 - 1); }
    }

    /// <summary>An inspector-configured move of the local position to endValueV3.</summary>
    public class DOTweenAnimation : MonoBehaviour
    {
        public string id = "";
        public float duration = 1;
        public Vector3 endValueV3;
        public bool isActive = true;
        [NonSerialized] Tweener tween;
        [NonSerialized] Vector3 startValue;

        public bool IsPlaying() { return tween != null && tween.playing; }

        public void DOPlay()
        {
            if (!isActive) return;
            if (tween == null)
            {
                startValue = transform.localPosition;
                tween = TweenEngine.add(this, duration, t => transform.localPosition = Vector3.Lerp(startValue, endValueV3, t));
                tween.autoKill = false;
            }
            if (!tween.IsComplete()) tween.playing = true;
        }

        public void DOPause() { if (tween != null) tween.playing = false; }

        public void DORewind()
        {
            if (tween == null) return;
            tween.playing = false;
            tween.elapsed = 0;
            tween.apply(0);
        }

        static IEnumerable<DOTweenAnimation> byId(string id) { return Host.components.OfType<DOTweenAnimation>().Where(a => a.id == id).ToList(); }
        public void DOPlayById(string id) { foreach (var a in byId(id)) a.DOPlay(); }
        public void DOPauseAllById(string id) { foreach (var a in byId(id)) a.DOPause(); }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.localPosition;
            return TweenEngine.add(target, duration, t => target.localPosition = Vector3.Lerp(start, endValue, t));
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
        {
            Quaternion start = target.localRotation, end = Quaternion.Euler(endValue);
            return TweenEngine.add(target, duration, t => target.localRotation = Quaternion.Lerp(start, end, t));
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.localScale;
            return TweenEngine.add(target, duration, t => target.localScale = Vector3.Lerp(start, endValue, t));
        }

        /// <summary>Shakes around the start position and ends where it started.</summary>
        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1, int vibrato = 10)
        {
            // vibrato is ignored here, while DOTween uses it to set how much the shake vibrates;
            // instead a new random offset is drawn on every frame, shrinking as the tween runs.
            Vector3 start = target.position;
            return TweenEngine.add(target, duration, t => target.position = t >= 1 ? start
                : start + new Vector3(TweenEngine.noise(), TweenEngine.noise(), TweenEngine.noise()) * (strength * (1 - t)));
        }

        public static Tweener DOShakeRotation(this Camera target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool fadeOut = true)
        {
            Quaternion start = target.transform.localRotation;
            // The vibrato, randomness and fadeOut arguments are ignored: every frame before the
            // last draws a new offset at full strength and then snaps back to the start, whereas
            // DOTween, whose fadeOut defaults to true, lets the shake die down over its duration.
            return TweenEngine.add(target, duration, t => target.transform.localRotation = t >= 1 ? start
                : start * Quaternion.Euler(strength.x * TweenEngine.noise(), strength.y * TweenEngine.noise(), strength.z * TweenEngine.noise()));
        }
    }
}
