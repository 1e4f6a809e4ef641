// Replacement for the library type PWLib.GuiUtil: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib
{
    public static class GuiUtil
    {
        public static void HideUnlessShuttingDown(object sender, FormClosingEventArgs e) { throw new NotImplementedException(); }
        public static void ErrorDialog(string message) { throw new NotImplementedException(); }
    }
}
