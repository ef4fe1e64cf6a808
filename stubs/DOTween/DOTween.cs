// Stand-in for DOTween: the tween manager, run by the engine's frame loop.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        static readonly List<Tween> _tweens = new List<Tween>();
        internal static System.Random random = new System.Random(0);

        static DOTween()
        {
            EngineLoop.TweenUpdate += Update;
            EngineLoop.ResetEvent += KillAll;
        }

        public static Sequence Sequence()
        {
            return Add(new Sequence());
        }

        /// <summary>
        /// Matches tweens by target reference only and returns nothing; the real DOTween.Kill also
        /// matches tween ids and returns the number killed.
        /// </summary>
        public static void Kill(object target, bool complete = false)
        {
            foreach (var tween in _tweens.ToArray())
                if (ReferenceEquals(tween.target, target)) tween.Kill(complete);
        }

        internal static void Complete(object target)
        {
            foreach (var tween in _tweens.ToArray())
                if (ReferenceEquals(tween.target, target)) tween.Complete();
        }

        // New tweens play by themselves from the next frame update.
        internal static T Add<T>(T tween) where T : Tween
        {
            _tweens.Add(tween);
            return tween;
        }

        internal static void Remove(Tween tween)
        {
            _tweens.Remove(tween);
        }

        static void Update(float deltaTime, float unscaledDeltaTime)
        {
            foreach (var tween in _tweens.ToArray())
            {
                if (!tween.isActive) continue;
                if (tween.targetDestroyed) tween.Kill();
                else if (tween.isPlaying) tween.Goto(tween.position + (tween.isIndependentUpdate ? unscaledDeltaTime : deltaTime));
            }
        }

        static void KillAll()
        {
            foreach (var tween in _tweens.ToArray()) tween.Kill();
            random = new System.Random(0);
        }
    }
}
