// Stand-in for the Unity engine: Time, the clock of the frame loop (scaled and unscaled).
namespace UnityEngine
{
    public static class Time
    {
        internal static double _time, _unscaledTime, _fixedTime;
        internal static bool _inFixedStep;
        static float _deltaTime, _unscaledDeltaTime;
        static int _frameCount;

        public static float timeScale { get; set; } = 1f;
        public static float time { get { return (float)(_inFixedStep ? _fixedTime : _time); } }
        public static float deltaTime { get { return _inFixedStep ? EngineLoop.FixedStep : _deltaTime; } }
        public static float unscaledTime { get { return (float)_unscaledTime; } }
        public static float unscaledDeltaTime { get { return _unscaledDeltaTime; } }
        public static int frameCount { get { return _frameCount; } }

        internal static void BeginFrame(float unscaledDelta)
        {
            _frameCount++;
            _unscaledDeltaTime = unscaledDelta;
            _unscaledTime += unscaledDelta;
            // Unlike Unity, deltaTime is not capped at maximumDeltaTime, so a long frame passes
            // its full scaled delta on.
            _deltaTime = unscaledDelta * timeScale;
            _time += _deltaTime;
        }

        internal static void Reset()
        {
            _time = _unscaledTime = _fixedTime = 0;
            _deltaTime = _unscaledDeltaTime = 0f;
            _frameCount = 0;
            _inFixedStep = false;
            timeScale = 1f;
        }
    }
}
