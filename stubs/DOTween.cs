// Stand-in for DOTween: the tweens the game starts (DOScale, DOLocalMove, DORotate, DOFade) move
// their value each frame and reach the end value after their duration.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public enum RotateMode { Fast, FastBeyond360 }

    public delegate void TweenCallback();

    public class Tweener
    {
        internal TweenCallback onComplete;

        public Tweener OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.localScale;
            return Run(target, duration, t => target.localScale = Vector3.Lerp(start, endValue, t));
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.localPosition;
            return Run(target, duration, t => target.localPosition = Vector3.Lerp(start, endValue, t));
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Vector3 start = target.localEulerAngles;
            // mode is ignored here and the local Euler angles are lerped in a straight line.
            // DOTween's DORotate turns the world rotation, and with Fast takes the shortest way.
            return Run(target, duration, t => target.localEulerAngles = Vector3.Lerp(start, endValue, t));
        }

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            float start = target.color.a;
            return Run(target, duration, t => target.color = new Color(target.color.r, target.color.g, target.color.b, start + (endValue - start) * t));
        }

        public static Tweener DOFade(this AudioSource target, float endValue, float duration)
        {
            float start = target.volume;
            return Run(target, duration, t => target.volume = start + (endValue - start) * t);
        }

        static Tweener Run(Component target, float duration, Action<float> apply)
        {
            Tweener tweener = new Tweener();
            float begin = EngineHost.Time;
            EngineHost.AddAnimation(() =>
            {
                if (target == null) return false;
                // Progress here is linear, while DOTween eases with OutQuad by default.
                float t = duration <= 0f ? 1f : Math.Min(1f, (EngineHost.Time - begin) / duration);
                apply(t);
                if (t < 1f) return true;
                if (tweener.onComplete != null) tweener.onComplete();
                return false;
            });
            return tweener;
        }
    }
}
