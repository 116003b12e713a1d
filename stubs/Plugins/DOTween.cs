// Stands in for the DOTween plug-in (DG.Tweening): the shortcut tweens, DOKill, DOComplete and OnComplete the game calls.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// One running tween: on each frame it moves its target's value from the value found at its
    /// first frame to the end value, linearly over its duration, then runs OnComplete.
    /// </summary>
    public class Tween
    {
        internal static readonly List<Tween> running = new List<Tween>();
        static DOTweenComponent runner;

        internal readonly UnityEngine.Object target;
        readonly float duration;
        readonly Action begin;
        readonly Action<float> apply;
        TweenCallback onComplete;
        float elapsed;
        bool started;

        internal Tween(UnityEngine.Object target, float duration, Action begin, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            this.begin = begin;
            this.apply = apply;
            if (runner == null)
            {
                GameObject go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<DOTweenComponent>();
            }
            running.Add(this);
        }

        public Tween OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        internal void Step(float deltaTime)
        {
            // As DOTween's safe mode: a tween whose target was destroyed is dropped.
            if (target == null)
            {
                Kill();
                return;
            }
            if (!started)
            {
                started = true;
                begin();
            }
            elapsed += deltaTime;
            if (elapsed >= duration)
                Complete();
            else
                apply(elapsed / duration);
        }

        /// <summary>Sets the end value at once and runs OnComplete.</summary>
        internal void Complete()
        {
            if (!running.Remove(this))
                return;
            if (!started)
                begin();
            apply(1);
            if (onComplete != null)
                onComplete();
        }

        internal void Kill()
        {
            running.Remove(this);
        }
    }

    /// <summary>The hidden object whose Update drives every tween, as DOTween makes one.</summary>
    internal class DOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            foreach (Tween tween in Tween.running.ToArray())
            {
                if (Tween.running.Contains(tween))
                    tween.Step(Time.deltaTime);
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOFillAmount(this Image target, float endValue, float duration)
        {
            float from = 0;
            return new Tween(target, duration, () => from = target.fillAmount,
                t => target.fillAmount = from + (endValue - from) * t);
        }

        public static Tween DOScaleY(this Transform target, float endValue, float duration)
        {
            float from = 0;
            return new Tween(target, duration, () => from = target.localScale.y, t =>
            {
                Vector3 scale = target.localScale;
                target.localScale = new Vector3(scale.x, from + (endValue - from) * t, scale.z);
            });
        }

        public static Tween DOColor(this Graphic target, Color endValue, float duration)
        {
            Color from = default(Color);
            return new Tween(target, duration, () => from = target.color,
                t => target.color = new Color(from.r + (endValue.r - from.r) * t, from.g + (endValue.g - from.g) * t,
                    from.b + (endValue.b - from.b) * t, from.a + (endValue.a - from.a) * t));
        }

        public static Tween DOAnchorPosY(this RectTransform target, float endValue, float duration)
        {
            float from = 0;
            return new Tween(target, duration, () => from = target.anchoredPosition.y,
                t => target.anchoredPosition = new Vector2(target.anchoredPosition.x, from + (endValue - from) * t));
        }

        /// <summary>Stops the target's tweens where they are; returns how many were stopped.</summary>
        public static int DOKill(this Component target)
        {
            return ForTarget(target, tween => tween.Kill());
        }

        /// <summary>Sets the target's tweens to their end values and runs their OnComplete.</summary>
        public static int DOComplete(this Component target)
        {
            return ForTarget(target, tween => tween.Complete());
        }

        static int ForTarget(Component target, Action<Tween> action)
        {
            List<Tween> found = Tween.running.FindAll(tween => ReferenceEquals(tween.target, target));
            found.ForEach(action);
            return found.Count;
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    /// <summary>DOTween keeps its tween option types here; InvestPanel.cs imports the namespace but uses none.</summary>
    public struct FloatOptions
    {
    }
}
