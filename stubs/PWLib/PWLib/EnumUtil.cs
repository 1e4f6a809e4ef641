// Replacement for the library type PWLib.EnumUtil: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib
{
    public static class EnumUtil
    {
        public static string ToFlagString(Enum value, string separator) { throw new NotImplementedException(); }
    }
}
