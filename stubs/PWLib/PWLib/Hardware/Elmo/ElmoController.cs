// Replacement for the library type PWLib.Hardware.Elmo.ElmoController: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Hardware.Elmo
{
    public static class ElmoController
    {
        public static double SaveToFlash(ElmoCommSession elmo) { throw new NotImplementedException(); }
        public static double LoadFromFlash(ElmoCommSession elmo) { throw new NotImplementedException(); }
        public static void SetAbsoluteEncoderDegs(ElmoCommSession elmo, double degs) { throw new NotImplementedException(); }
    }
}
