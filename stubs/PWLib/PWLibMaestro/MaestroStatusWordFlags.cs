// Replacement for the library type PWLibMaestro.MaestroStatusWordFlags: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLibMaestro
{
    [Flags] public enum MaestroStatusWordFlags
    {
        None,
    }
}
