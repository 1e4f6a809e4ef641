// Replacement for the library type PWLib.AppVersion: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib
{
    public static class AppVersion
    {
        public static string BuildDateTimeString { get; set; }
    }
}
