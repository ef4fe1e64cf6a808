// Stand-in for DOTween: a sequence, a timeline that drives the tweens inserted into it.
using System.Collections.Generic;

namespace DG.Tweening
{
    public sealed class Sequence : Tween
    {
        readonly List<KeyValuePair<float, Tween>> _items = new List<KeyValuePair<float, Tween>>();

        internal Sequence()
        {
            ease = Ease.Linear;
        }

        internal void Add(float atTime, Tween tween)
        {
            DOTween.Remove(tween);
            tween.sequence = this;
            _items.Add(new KeyValuePair<float, Tween>(atTime, tween));
            if (atTime + tween.fullDuration > duration) duration = atTime + tween.fullDuration;
        }

        internal override void Startup()
        {
        }

        internal override void Apply(float k)
        {
            float time = k * duration;
            foreach (var item in _items.ToArray())
            {
                if (time >= item.Key) item.Value.Goto(time - item.Key);
                else if (item.Value.started) item.Value.Render(0, 0f);
            }
        }

        internal override void Rewind()
        {
            for (int i = _items.Count - 1; i >= 0; i--) _items[i].Value.Rewind();
            base.Rewind();
        }

        internal void KillItems()
        {
            foreach (var item in _items)
            {
                item.Value.isActive = false;
                item.Value.isPlaying = false;
            }
        }
    }
}
