// Stand-in for Unity's Time: the game clock, advanced by the host once a frame.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        private static readonly Stopwatch _realtime = Stopwatch.StartNew();
        private static float _time;
        private static float _deltaTime;
        private static int _frameCount;

        public static float time { get { return _time; } }
        public static float deltaTime { get { return _deltaTime; } }
        public static int frameCount { get { return _frameCount; } }

        public static float realtimeSinceStartup
        {
            get { return (float)_realtime.Elapsed.TotalSeconds; }
        }

        /// <summary>Stand-in extra: the host moves the clock on by one frame of the given real length.</summary>
        public static void Advance(float deltaSeconds)
        {
            _deltaTime = deltaSeconds;
            _time += _deltaTime;
            _frameCount++;
        }
    }
}
