// Replacement for the library type PWLib.Notification: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib
{
    public static class Notification
    {
        public static void Error(string message, Exception exception = null) { throw new NotImplementedException(); }
        public static void Warning(string message) { throw new NotImplementedException(); }
    }
}
