// Replacement for the library type PWLib.Maths.MathUtil: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Maths
{
    public static class MathUtil
    {
        public static int RoundInt(double value) { throw new NotImplementedException(); }
    }
}
