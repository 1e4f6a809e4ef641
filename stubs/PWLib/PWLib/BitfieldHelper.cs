// Replacement for the library type PWLib.BitfieldHelper: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib
{
    public static class BitfieldHelper
    {
        public static bool IsBitSet(int bitIndex, int value) { throw new NotImplementedException(); }
    }
}
