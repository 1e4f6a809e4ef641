// Replacement for the library type PWLib.Hardware.Elmo.ElmoUsb: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Hardware.Elmo
{
    public static class ElmoUsb
    {
        public static void FindSerialPorts(out string azmPort, out string altPort) { throw new NotImplementedException(); }
    }
}
