// Stand-in for DOTween: the Ease and LoopType settings and the callback type.
namespace DG.Tweening
{
    // Grouped in threes (In, Out, InOut) per family after Linear; EaseCurves relies on that order.
    public enum Ease
    {
        Linear,
        InSine, OutSine, InOutSine,
        InQuad, OutQuad, InOutQuad,
        InCubic, OutCubic, InOutCubic,
        InBack, OutBack, InOutBack,
        InElastic, OutElastic, InOutElastic,
        InBounce, OutBounce, InOutBounce,
        Flash
    }

    public enum LoopType { Restart, Yoyo }

    public delegate void TweenCallback();
}
