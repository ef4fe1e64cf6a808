// Stand-in for DOTween: what the game does to a running tween (kill, complete, restart, play, wait).
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false)
        {
            if (!t.isActive) return;
            if (complete) t.Complete();
            t.isActive = false;
            t.isPlaying = false;
            if (t is Sequence s) s.KillItems();
            DOTween.Remove(t);
        }

        // Jumps to the end (firing OnComplete); tweens that loop forever are left as they are.
        public static void Complete(this Tween t)
        {
            if (!t.isActive || t.sequence != null || t.loops < 0) return;
            t.Goto(t.fullDuration);
        }

        public static void Restart(this Tween t, bool includeDelay = true, float changeDelayTo = -1f)
        {
            if (!t.isActive || t.sequence != null) return;
            if (changeDelayTo >= 0f) t.delay = changeDelayTo;
            t.Rewind();
            if (!includeDelay) t.position = t.delay;
            t.isPlaying = true;
        }

        public static T Play<T>(this T t) where T : Tween
        {
            if (t.isActive && !t.isComplete) t.isPlaying = true;
            return t;
        }

        public static bool IsPlaying(this Tween t)
        {
            return t.isActive && t.isPlaying;
        }

        public static CustomYieldInstruction WaitForCompletion(this Tween t)
        {
            // Gives a CustomYieldInstruction here, while DOTween returns a coroutine as a
            // YieldInstruction.
            return new WaitForTween(t);
        }

        sealed class WaitForTween : CustomYieldInstruction
        {
            readonly Tween _tween;

            public WaitForTween(Tween tween)
            {
                _tween = tween;
            }

            public override bool keepWaiting { get { return _tween.isActive && !_tween.isComplete; } }
        }
    }
}
