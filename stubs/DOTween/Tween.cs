// Stand-in for DOTween: a tween's timeline (delay, loops, ease), its state and callbacks.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public abstract class Tween
    {
        const float Epsilon = 1e-5f;

        internal object target;
        internal float duration;
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal Ease ease = Ease.OutQuad;
        internal float overshoot = 1.70158f;
        internal AnimationCurve curve;
        internal bool isIndependentUpdate;
        internal bool autoKill = true;
        internal TweenCallback onPlay;
        internal TweenCallback onComplete;
        internal Sequence sequence;

        internal bool isActive = true;
        internal bool isPlaying = true;
        internal bool isComplete;
        internal bool started;
        internal float position;
        bool _playCalled;

        internal float fullDuration { get { return loops < 0 ? float.PositiveInfinity : delay + duration * loops; } }

        internal bool targetDestroyed { get { return target is UnityEngine.Object o && o == null; } }

        // Values are read from the target when the tween first starts (after its delay).
        internal abstract void Startup();
        // Applies the eased fraction of one loop: 0 is the start value, 1 the end value.
        internal abstract void Apply(float k);

        // Moves the tween to `time` seconds after its start (delay included).
        internal void Goto(float time)
        {
            position = time;
            if (!_playCalled)
            {
                _playCalled = true;
                Call(onPlay);
            }
            float t = time - delay;
            if (t < 0f) return;
            if (!started)
            {
                started = true;
                Startup();
            }
            bool done = loops >= 0 && t >= duration * loops - Epsilon;
            if (done) Render(loops - 1, 1f);
            else
            {
                int loop = duration > 0f ? (int)(t / duration) : 0;
                Render(loop, duration > 0f ? t / duration - loop : 1f);
                isComplete = false;
            }
            if (done && !isComplete)
            {
                isComplete = true;
                if (sequence == null) isPlaying = false;
                Call(onComplete);
                if (autoKill && sequence == null) this.Kill();
            }
        }

        internal void Render(int loop, float fraction)
        {
            if (targetDestroyed) return;
            if (loopType == LoopType.Yoyo && loop % 2 == 1) fraction = 1f - fraction;
            Apply(curve != null ? curve.Evaluate(fraction) : EaseCurves.Evaluate(ease, fraction, overshoot));
        }

        // An exception in a callback is logged and the tween goes on.
        static void Call(TweenCallback callback)
        {
            if (callback == null) return;
            try
            {
                callback();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        // Back to the start values, ready to play again (Restart).
        internal virtual void Rewind()
        {
            if (started) Render(0, 0f);
            position = 0f;
            isComplete = false;
            _playCalled = false;
        }
    }

    public abstract class Tweener : Tween
    {
        // From(): the given end value becomes the start, the current value the end.
        internal abstract void MakeFrom();
    }
}
