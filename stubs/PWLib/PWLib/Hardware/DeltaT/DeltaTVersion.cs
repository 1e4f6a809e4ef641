// Replacement for the library type PWLib.Hardware.DeltaT.DeltaTVersion: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Hardware.DeltaT
{
    public class DeltaTVersion
    {
    }
}
