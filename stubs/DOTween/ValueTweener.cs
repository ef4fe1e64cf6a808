// Stand-in for DOTween: the tweener that moves one value of a target from its start to an end value.
using System;

namespace DG.Tweening
{
    internal sealed class ValueTweener<T> : Tweener
    {
        readonly Func<T> _getter;
        readonly Action<T> _setter;
        readonly Func<T, T, float, T> _lerp;
        T _start;
        T _end;

        internal ValueTweener(object target, Func<T> getter, Action<T> setter, T end, float duration, Func<T, T, float, T> lerp)
        {
            this.target = target;
            this.duration = duration;
            _getter = getter;
            _setter = setter;
            _end = end;
            _lerp = lerp;
        }

        internal override void Startup()
        {
            _start = _getter();
        }

        internal override void Apply(float k)
        {
            _setter(_lerp(_start, _end, k));
        }

        internal override void MakeFrom()
        {
            if (targetDestroyed) return;
            _start = _end;
            _end = _getter();
            started = true;
            _setter(_start);
        }
    }
}
