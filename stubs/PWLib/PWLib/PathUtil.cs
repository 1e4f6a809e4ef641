// Replacement for the library type PWLib.PathUtil: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib
{
    public static class PathUtil
    {
        public static string CreateValidFilename(string name, string replacement) { throw new NotImplementedException(); }
        public static void EnsureDirectoryExists(string path) { throw new NotImplementedException(); }
    }
}
