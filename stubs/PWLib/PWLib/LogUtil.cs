// Replacement for the library type PWLib.LogUtil: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib
{
    public static class LogUtil
    {
        public static void UseAccurateLocalTime() { throw new NotImplementedException(); }
        public static string LogEverythingToFile(string filePath) { throw new NotImplementedException(); }
    }
}
