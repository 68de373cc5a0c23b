using System;
using UnityEngine;

namespace Planet.Tools
{
    /// <summary>
    /// The game's log: messages by component, errors and exceptions, written to Unity's log.
    /// </summary>
    public static class SLogger
    {
        public enum LogComponents
        {
            Errors,
            GUI,
            OwnedRooms
        }

        /// <summary>
        /// The message is built only when it is written.
        /// </summary>
        public static void Log(LogComponents component, Func<string> message)
        {
            Debug.Log(component + ": " + message());
        }

        public static void LogError(LogComponents component, string message)
        {
            Debug.LogError(component + ": " + message);
        }

        public static void LogError(string message)
        {
            Debug.LogError(message);
        }

        public static void LogException(Exception exception)
        {
            Debug.LogException(exception);
        }
    }
}
