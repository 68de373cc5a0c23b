/*
 * Turns Unity's game time in seconds into ticks at 20 per second; 1.5 seconds gives 30.
 */
namespace Planet.Controller
{
    using UnityEngine;

    public class TimeController : ITimeController
    {
        public const int TicksPerSecond = 20;

        public long Ticks
        {
            get { return (long)(Time.time * TicksPerSecond); }
        }
    }
}
