// Replacement for the library type PWLib.Notification: written from its callers in this program.
// Logs an error or warning through NLog and raises Shown, so a window (the Elmo Tester's NotificationForm)
// can show the message to the user without blocking the caller.
using System;
using NLog;

namespace PWLib
{
    public static class Notification
    {
        static readonly Logger _log = LogManager.GetLogger("Notification");

        /// <summary>Raised with the text to show, e.g. "ERROR: MOTOR FAULT: ...".</summary>
        public static event Action<string> Shown;

        public static void Error(string message, Exception exception = null)
        {
            _log.Error(exception, message);
            Raise("ERROR: " + message);
        }

        public static void Warning(string message)
        {
            _log.Warn(message);
            Raise("WARNING: " + message);
        }

        static void Raise(string text)
        {
            var handler = Shown;
            if (handler != null)
                handler(text);
        }
    }
}
