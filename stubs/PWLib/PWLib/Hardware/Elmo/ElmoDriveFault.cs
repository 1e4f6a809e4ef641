// Replacement for the library type PWLib.Hardware.Elmo.ElmoDriveFault: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Hardware.Elmo
{
    public static class ElmoDriveFault
    {
        public static string[] GetDescriptions(uint motorFault) { throw new NotImplementedException(); }
    }
}
