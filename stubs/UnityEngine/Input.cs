// Stand-in for Unity's Input: no keyboard here, so the host presses keys (stand-in extra); a key is down for the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        private static readonly Dictionary<KeyCode, int> _pressedInFrame = new Dictionary<KeyCode, int>();

        public static bool GetKeyDown(KeyCode key)
        {
            int frame;
            return _pressedInFrame.TryGetValue(key, out frame) && frame == Time.frameCount;
        }

        /// <summary>Stand-in extra: the key goes down in the coming frame.</summary>
        public static void PressKey(KeyCode key)
        {
            _pressedInFrame[key] = Time.frameCount + 1;
        }
    }
}
