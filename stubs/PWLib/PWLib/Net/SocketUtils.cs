// Replacement for the library type PWLib.Net.SocketUtils: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Net
{
    public static class SocketUtils
    {
        public static IPAddress GetLocalIPAddress(IPAddress remoteAddress) { throw new NotImplementedException(); }
    }
}
