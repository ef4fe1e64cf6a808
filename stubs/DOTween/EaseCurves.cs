// Stand-in for DOTween: the ease formulas (plain textbook curves).
using System;

namespace DG.Tweening
{
    internal static class EaseCurves
    {
        internal static float Evaluate(Ease ease, float t, float overshoot)
        {
            // Flash is linear in this stub, unlike DOTween, where it flashes.
            if (ease == Ease.Linear || ease == Ease.Flash) return t;
            int family = ((int)ease - 1) / 3;
            switch (((int)ease - 1) % 3)
            {
                case 0: return In(family, t, overshoot);
                case 1: return 1f - In(family, 1f - t, overshoot);
                default: return t < 0.5f ? In(family, 2f * t, overshoot) / 2f : 1f - In(family, 2f - 2f * t, overshoot) / 2f;
            }
        }

        // The "In" half of a family; Out and InOut mirror it.
        static float In(int family, float t, float s)
        {
            switch (family)
            {
                case 0: return 1f - (float)Math.Cos(t * Math.PI / 2);
                case 1: return t * t;
                case 2: return t * t * t;
                case 3: return (s + 1f) * t * t * t - s * t * t;
                // Elastic ignores the overshoot here, while DOTween uses it as the amplitude.
                case 4: return t <= 0f || t >= 1f ? t : -(float)(Math.Pow(2, 10 * t - 10) * Math.Sin((10 * t - 10.75) * 2 * Math.PI / 3));
                default: return 1f - OutBounce(1f - t);
            }
        }

        static float OutBounce(float t)
        {
            const float n = 7.5625f, d = 2.75f;
            if (t < 1f / d) return n * t * t;
            if (t < 2f / d) { t -= 1.5f / d; return n * t * t + 0.75f; }
            if (t < 2.5f / d) { t -= 2.25f / d; return n * t * t + 0.9375f; }
            t -= 2.625f / d;
            return n * t * t + 0.984375f;
        }
    }
}
