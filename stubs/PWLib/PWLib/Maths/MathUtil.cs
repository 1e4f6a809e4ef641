// Replacement for the library type PWLib.Maths.MathUtil: written from its callers in this program.
using System;

namespace PWLib.Maths
{
    public static class MathUtil
    {
        /// <summary>Rounds to the nearest int, halves away from zero.</summary>
        public static int RoundInt(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }
    }
}
