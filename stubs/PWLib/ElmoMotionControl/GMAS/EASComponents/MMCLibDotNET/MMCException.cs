// Replacement for the library type ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET.MMCException: written from its callers in this program.
using System;

namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public class MMCException : Exception
    {
        public MMCException(int error, string message) : base(message)
        {
            MMCError = error;
        }
        public int MMCError { get; private set; }
    }
}
