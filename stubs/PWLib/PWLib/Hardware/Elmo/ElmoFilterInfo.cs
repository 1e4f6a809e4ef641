// Replacement for the library type PWLib.Hardware.Elmo.ElmoFilterInfo: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Hardware.Elmo
{
    public static class ElmoFilterInfo
    {
        public static string KVIndexToFilterSlotName(int kvIndex) { throw new NotImplementedException(); }
        public static string FilterTypeName(int filterType) { throw new NotImplementedException(); }
    }
}
