// Replacement for the maker's library type PWLib.MotionControl.PWBusAxisValueType: written from its callers in this program.
using System;

namespace PWLib.MotionControl
{
    /// <summary>How a value travels: the currents as 4-byte floats, all others as 4-byte ints.</summary>
    public static class PWBusAxisValueType
    {
        public static Type Get(PWBusAxisValue id)
        {
            switch (id)
            {
                case PWBusAxisValue.Current:
                case PWBusAxisValue.CurrentLimitNeg:
                case PWBusAxisValue.CurrentLimitPos:
                    return typeof(float);
                default:
                    return typeof(int);
            }
        }
    }
}
