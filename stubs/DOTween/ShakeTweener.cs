// Stand-in for DOTween: the position shake, a random offset that changes `vibrato` times and fades to the start position.
using UnityEngine;

namespace DG.Tweening
{
    internal sealed class ShakeTweener : Tweener
    {
        readonly Transform _transform;
        readonly float _strength;
        readonly int _vibrato;
        Vector3 _start;
        Vector3 _offset;
        int _step = -1;

        internal ShakeTweener(Transform transform, float duration, float strength, int vibrato)
        {
            target = transform;
            this.duration = duration;
            ease = Ease.Linear;
            _transform = transform;
            _strength = strength;
            _vibrato = vibrato < 1 ? 1 : vibrato;
        }

        internal override void Startup()
        {
            _start = _transform.localPosition;
        }

        internal override void Apply(float k)
        {
            if (k >= 1f || k <= 0f)
            {
                _transform.localPosition = _start;
                _step = -1;
                return;
            }
            // The offset changes vibrato times over the whole shake, while DOTween changes it
            // about vibrato times per second of duration.
            int step = (int)(k * _vibrato);
            if (step != _step)
            {
                _step = step;
                float size = _strength * (1f - k);
                _offset = new Vector3(Next() * size, Next() * size, Next() * size);
            }
            _transform.localPosition = _start + _offset;
        }

        internal override void MakeFrom()
        {
        }

        static float Next()
        {
            return (float)(DOTween.random.NextDouble() * 2.0 - 1.0);
        }
    }
}
