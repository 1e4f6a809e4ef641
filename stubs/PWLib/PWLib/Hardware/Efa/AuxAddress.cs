// Replacement for the library type PWLib.Hardware.Efa.AuxAddress: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Hardware.Efa
{
    public enum AuxAddress
    {
        None,
    }
}
