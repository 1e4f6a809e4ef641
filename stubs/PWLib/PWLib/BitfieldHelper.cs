// Replacement for the library type PWLib.BitfieldHelper: written from its callers in this program.
namespace PWLib
{
    public static class BitfieldHelper
    {
        public static bool IsBitSet(int bitIndex, int value)
        {
            return ((value >> bitIndex) & 1) != 0;
        }
    }
}
