// Stand-in for DOTween's UI module: fading UI graphics and canvas groups.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class DOTweenModuleUI
    {
        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            return ShortcutExtensions.Make(target, () => target.color.a, a =>
            {
                Color c = target.color;
                c.a = a;
                target.color = c;
            }, endValue, duration, ShortcutExtensions.LerpFloat);
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return ShortcutExtensions.Make(target, () => target.alpha, a => target.alpha = a, endValue, duration, ShortcutExtensions.LerpFloat);
        }
    }
}
