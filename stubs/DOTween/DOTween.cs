// Small working replacement for DOTween (DG.Tweening): tweens of position, scale and alpha with the
// eases, loops, delays and callbacks the game calls, advanced by one hidden behaviour.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// Only four of DOTween's eases and one loop type exist in this stub.
    /// </summary>
    public enum Ease { OutQuad, Linear, InQuad, Flash }

    public enum LoopType { Yoyo }

    public enum PathType { CatmullRom }

    public enum PathMode { Full3D }

    public class Tweener
    {
        internal static List<Tweener> running = new List<Tweener>();
        private static GameObject runner;

        private UnityEngine.Object target;
        private Func<Action<float>> begin;
        private Action<float> apply;
        private float duration, delay, amount;
        private Ease ease = Ease.OutQuad;
        private int loops = 1;
        private bool unscaled;
        private double elapsed;
        private TweenCallback onComplete;

        /// <summary>
        /// begin reads the start value when the tween starts, after its delay, and gives the setter
        /// of the eased fraction.
        /// </summary>
        internal Tweener(UnityEngine.Object target, float duration, Func<Action<float>> begin)
        {
            this.target = target;
            this.duration = duration;
            this.begin = begin;
            if (!runner)
            {
                runner = new GameObject("[DOTween]");
                runner.AddComponent<TweenRunner>();
                UnityEngine.Object.DontDestroyOnLoad(runner);
            }
            running.Add(this);
        }

        public Tweener SetEase(Ease ease)
        {
            this.ease = ease;
            return this;
        }

        /// <summary>
        /// For Flash, amount is the number of legs between the start and the end value.
        /// </summary>
        public Tweener SetEase(Ease ease, float amount)
        {
            this.ease = ease;
            this.amount = amount;
            return this;
        }

        /// <summary>
        /// -1 loops forever. Every other loop runs backwards.
        /// </summary>
        public Tweener SetLoops(int loops, LoopType loopType)
        {
            this.loops = loops;
            return this;
        }

        public Tweener SetDelay(float delay)
        {
            this.delay = delay;
            return this;
        }

        public Tweener SetUpdate(bool isIndependentUpdate)
        {
            unscaled = isIndependentUpdate;
            return this;
        }

        public Tweener OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        /// <summary>
        /// Stops the tween without applying its end value, as DOTween's Kill does by default. Here
        /// it returns the tween, where DOTween's returns nothing.
        /// </summary>
        public Tweener Kill()
        {
            running.Remove(this);
            return this;
        }

        internal void Advance()
        {
            if (!target)
            {
                running.Remove(this);
                return;
            }
            elapsed += unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
            double t = elapsed - delay;
            if (t < -1e-5)
            {
                return;
            }
            if (apply == null)
            {
                apply = begin();
            }
            int cycle = (int)Math.Floor((t + 1e-5) / duration);
            bool done = loops >= 0 && cycle >= loops;
            if (done)
            {
                cycle = loops - 1;
            }
            float f = done ? 1 : (float)Math.Max(0, t / duration - cycle);
            apply(Evaluate(cycle % 2 == 1 ? 1 - f : f));
            if (done)
            {
                running.Remove(this);
                if (onComplete != null)
                {
                    onComplete();
                }
            }
        }

        private float Evaluate(float f)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return f;
                case Ease.InQuad:
                    return f * f;
                case Ease.Flash:
                    int legs = (int)amount;
                    int leg = Math.Min((int)(f * legs), legs - 1);
                    float u = f * legs - leg;
                    return leg % 2 == 0 ? u : 1 - u;
                default:
                    return 1 - (1 - f) * (1 - f);
            }
        }
    }

    internal class TweenRunner : MonoBehaviour
    {
        void Update()
        {
            foreach (Tweener t in Tweener.running.ToArray())
            {
                if (Tweener.running.Contains(t))
                {
                    t.Advance();
                }
            }
        }
    }

    public static class ShortcutExtensions
    {
        private static Action<float> Lerp(Vector3 from, Vector3 to, Action<Vector3> set)
        {
            return f => set(from + (to - from) * f);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return new Tweener(target, duration, () => Lerp(target.localScale, Vector3.one * endValue, v => target.localScale = v));
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, () => Lerp(target.position, endValue, v => target.position = v));
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, () => Lerp(target.localPosition, endValue, v => target.localPosition = v));
        }

        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration)
        {
            return new Tweener(target, duration, () => Lerp(target.anchoredPosition, new Vector2(endValue, target.anchoredPosition.y), v => target.anchoredPosition = v));
        }

        public static Tweener DOFade(this Image target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Color c = target.color;
                return f => target.color = new Color(c.r, c.g, c.b, c.a + (endValue - c.a) * f);
            });
        }

        /// <summary>
        /// A Catmull-Rom curve from the current position through the points.
        /// </summary>
        public static Tweener DOPath(this Transform target, Vector3[] path, float duration, PathType pathType, PathMode pathMode, int resolution)
        {
            // The resolution, path type and mode arguments are ignored, and each segment gets an
            // equal share of the duration. DOTween instead moves along the path at constant speed.
            return new Tweener(target, duration, () =>
            {
                List<Vector3> p = new List<Vector3> { target.position };
                p.AddRange(path);
                return f =>
                {
                    int last = p.Count - 1;
                    int i = Math.Min((int)(f * last), last - 1);
                    float u = f * last - i;
                    Vector3 p0 = p[Math.Max(i - 1, 0)], p1 = p[i], p2 = p[i + 1], p3 = p[Math.Min(i + 2, last)];
                    target.position = (p1 * 2 + (p2 - p0) * u + (p0 * 2 - p1 * 5 + p2 * 4 - p3) * (u * u) + (p1 * 3 - p0 - p2 * 3 + p3) * (u * u * u)) * 0.5f;
                };
            });
        }
    }
}
