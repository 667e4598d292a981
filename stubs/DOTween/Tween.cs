// Stand-in for DOTween (DG.Tweening), the tween library the game uses. Not the real DOTween.
// Covers: Tween / Tweener, TweenCallback, the Ease values src/ uses, and the settings
// SetEase, SetDelay and OnComplete. A tween takes its start value when its first update runs
// after the delay, moves to the end value over its duration on game time (Time.deltaTime, so
// Time.timeScale is honoured), then sets the end value exactly and calls OnComplete. Tweens
// are advanced by DOTweenComponent; a tween whose target was destroyed is killed silently.
using System;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Linear,
        InBack,
        OutBack,
        InOutBack,
        InOutExpo
    }

    public abstract class Tween
    {
        internal UnityEngine.Object target;
        internal float duration;
        internal float delay;
        internal Ease ease = Ease.Linear; // DOTween's default is OutQuad; linear is enough here
        internal TweenCallback onComplete;
        internal float elapsed;
        internal bool started;

        public bool active { get; internal set; } = true;

        // Advances the tween by dt seconds of game time. Returns false once it is over.
        internal bool Advance(float dt)
        {
            if (!active)
                return false;
            elapsed += dt;
            if (elapsed < delay)
                return true;
            if (!started)
            {
                started = true;
                Startup();
            }
            float time = elapsed - delay;
            if (duration <= 0f || time >= duration)
            {
                ApplyEnd();
                active = false;
                onComplete?.Invoke();
                return false;
            }
            Apply(Evaluate(ease, time / duration));
            return true;
        }

        internal abstract void Startup();
        internal abstract void Apply(float easedTime);
        internal abstract void ApplyEnd();

        // DOTween's easing equations for the eases src/ uses (t in [0,1]).
        internal static float Evaluate(Ease ease, float t)
        {
            const float s = 1.70158f;
            switch (ease)
            {
                case Ease.InBack:
                    return t * t * ((s + 1f) * t - s);
                case Ease.OutBack:
                    t -= 1f;
                    return t * t * ((s + 1f) * t + s) + 1f;
                case Ease.InOutBack:
                    {
                        float s2 = s * 1.525f;
                        t *= 2f;
                        if (t < 1f)
                            return 0.5f * (t * t * ((s2 + 1f) * t - s2));
                        t -= 2f;
                        return 0.5f * (t * t * ((s2 + 1f) * t + s2) + 2f);
                    }
                case Ease.InOutExpo:
                    if (t <= 0f) return 0f;
                    if (t >= 1f) return 1f;
                    t *= 2f;
                    if (t < 1f)
                        return 0.5f * (float)Math.Pow(2, 10 * (t - 1f));
                    return 0.5f * (-(float)Math.Pow(2, -10 * (t - 1f)) + 2f);
                default:
                    return t;
            }
        }
    }

    // A tween of a Vector3 value read and written through a getter and a setter.
    public class Tweener : Tween
    {
        private readonly Func<Vector3> getter;
        private readonly Action<Vector3> setter;
        private readonly Vector3 endValue;
        private readonly bool snapping;
        private readonly bool rotation;
        private Vector3 startValue;
        private Vector3 changeValue;

        internal Tweener(UnityEngine.Object target, Func<Vector3> getter, Action<Vector3> setter,
            Vector3 endValue, float duration, bool snapping = false, bool rotation = false)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
            this.snapping = snapping;
            this.rotation = rotation;
            DOTweenComponent.Add(this);
        }

        internal override void Startup()
        {
            startValue = getter();
            changeValue = new Vector3(endValue.x - startValue.x, endValue.y - startValue.y, endValue.z - startValue.z);
            if (rotation)
            {
                // As DOTween's RotateMode.Fast: angles above 360 are brought back, and each
                // axis takes the shorter way round. The end value is still set exactly.
                Vector3 end = new Vector3(endValue.x > 360f ? endValue.x % 360f : endValue.x,
                    endValue.y > 360f ? endValue.y % 360f : endValue.y,
                    endValue.z > 360f ? endValue.z % 360f : endValue.z);
                changeValue = new Vector3(Shortest(end.x - startValue.x), Shortest(end.y - startValue.y),
                    Shortest(end.z - startValue.z));
            }
        }

        private static float Shortest(float change)
        {
            float abs = Math.Abs(change);
            if (abs > 180f)
                return change > 0f ? -(360f - abs) : 360f - abs;
            return change;
        }

        internal override void Apply(float e)
        {
            Vector3 v = new Vector3(startValue.x + changeValue.x * e, startValue.y + changeValue.y * e,
                startValue.z + changeValue.z * e);
            if (snapping)
                v = new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z));
            setter(v);
        }

        internal override void ApplyEnd()
        {
            setter(endValue);
        }
    }

    // Settings, chained as in DOTween: tween.SetEase(...).OnComplete(...).SetDelay(...).
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            // As in DOTween, a delay only counts if the tween has not started yet.
            if (!t.started)
                t.delay = delay;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }
}
