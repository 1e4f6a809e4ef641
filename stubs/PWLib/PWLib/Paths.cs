// Replacement for the library type PWLib.Paths: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib
{
    public static class Paths
    {
        public static string CurrentExecutableFilePath { get; set; }
        public static string ZenbeTroHomeDir { get; set; }
    }
}
