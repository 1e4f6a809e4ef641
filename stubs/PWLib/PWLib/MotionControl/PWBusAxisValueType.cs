// Replacement for the library type PWLib.MotionControl.PWBusAxisValueType: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.MotionControl
{
    public static class PWBusAxisValueType
    {
        public static Type Get(PWBusAxisValue id) { throw new NotImplementedException(); }
    }
}
