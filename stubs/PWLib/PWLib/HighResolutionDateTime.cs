// Replacement for the library type PWLib.HighResolutionDateTime: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib
{
    public static class HighResolutionDateTime
    {
        public static DateTime UtcNow { get; set; }
    }
}
