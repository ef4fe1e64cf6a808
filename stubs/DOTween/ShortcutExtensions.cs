// Stand-in for DOTween: the DO* shortcuts on Transform and Material, and killing/completing the tweens of a target.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return Make(target, () => target.position, v => target.position = v, endValue, duration, Vector3.LerpUnclamped);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            return Make(target, () => target.localPosition, v => target.localPosition = v, endValue, duration, Vector3.LerpUnclamped);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Make(target, () => target.localPosition.x, x =>
            {
                Vector3 p = target.localPosition;
                p.x = snapping ? (float)Math.Round(x) : x;
                target.localPosition = p;
            }, endValue, duration, LerpFloat);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Make(target, () => target.localScale, v => target.localScale = v, endValue, duration, Vector3.LerpUnclamped);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        // Shakes localPosition by up to `strength` in each axis, fading out; ends at the start position.
        public static Tweener DOShakePosition(this Transform target, float duration, float strength, int vibrato)
        {
            return DOTween.Add(new ShakeTweener(target, duration, strength, vibrato));
        }

        public static Tweener DOFloat(this Material target, float endValue, string property, float duration)
        {
            return Make(target, () => target.GetFloat(property), v => target.SetFloat(property, v), endValue, duration, LerpFloat);
        }

        public static Tweener DOColor(this Material target, Color endValue, float duration)
        {
            return Make(target, () => target.color, c => target.color = c, endValue, duration, Color.LerpUnclamped);
        }

        /// <summary>
        /// Returns nothing here, while DOTween's DOKill returns how many tweens it killed.
        /// </summary>
        public static void DOKill(this UnityEngine.Object target, bool complete = false)
        {
            DOTween.Kill(target, complete);
        }

        /// <summary>
        /// Returns nothing here, while DOTween's DOComplete returns how many tweens it completed.
        /// </summary>
        public static void DOComplete(this UnityEngine.Object target)
        {
            DOTween.Complete(target);
        }

        internal static Tweener Make<T>(object target, Func<T> getter, Action<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
        {
            return DOTween.Add(new ValueTweener<T>(target, getter, setter, endValue, duration, lerp));
        }

        internal static float LerpFloat(float a, float b, float k)
        {
            return a + (b - a) * k;
        }
    }
}
