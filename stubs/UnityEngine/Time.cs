// Stand-in for Unity's Time: the game clock, advanced by the host once a frame.
namespace UnityEngine
{
    public static class Time
    {
        private static float _time;
        private static float _deltaTime;
        private static int _frameCount;

        public static float time { get { return _time; } }
        public static float deltaTime { get { return _deltaTime; } }
        public static int frameCount { get { return _frameCount; } }

        /// <summary>Stand-in extra: the host moves the clock on by one frame of the given real length.</summary>
        public static void Advance(float deltaSeconds)
        {
            _deltaTime = deltaSeconds;
            _time += _deltaTime;
            _frameCount++;
        }
    }
}
