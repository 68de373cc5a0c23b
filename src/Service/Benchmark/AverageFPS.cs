/*
 * Measures the average frame rate by subscribing to the per-frame Update event in the constructor.
 * While recording, each frame adds one to the frame count and Time.deltaTime to the elapsed time.
 * StartRecord and StopRecord pause and resume without clearing, so several spans add up until
 * Reset zeroes them.
 */
using Uniject.Impl;
using UnityEngine;

namespace Planet.Service.Benchmark
{
    /// <summary>
    /// Adds up the frame times (Time.deltaTime) of every frame while recording.
    /// </summary>
    public class AverageFPS : IAverageFPS
    {
        private readonly IUnityEventService _unityEventService;
        private bool _recording;
        private int _frames;
        private float _time;

        public AverageFPS(IUnityEventService unityEventService)
        {
            _unityEventService = unityEventService;
            _unityEventService.Update += UnityEventServiceOnUpdate;
        }

        public void StartRecord()
        {
            _recording = true;
        }

        public void StopRecord()
        {
            _recording = false;
        }

        public void Reset()
        {
            _recording = false;
            _frames = 0;
            _time = 0;
        }

        public float GetAverageFPS()
        {
            // Frames divided by seconds, so 120 frames over 2.0 s gives 60. It returns 0 before
            // any time is recorded, so it never divides by zero.
            return _time > 0 ? _frames / _time : 0;
        }

        private void UnityEventServiceOnUpdate()
        {
            if (_recording)
            {
                _frames++;
                _time += Time.deltaTime;
            }
        }
    }
}
