// Replacement for the library type PWLib.ProcessUtils: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib
{
    public static class ProcessUtils
    {
        public static void ShowExplorerWindowAndSelect(string filePath) { throw new NotImplementedException(); }
    }
}
