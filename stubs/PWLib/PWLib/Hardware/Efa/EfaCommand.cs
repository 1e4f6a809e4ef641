// Replacement for the library type PWLib.Hardware.Efa.EfaCommand: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Hardware.Efa
{
    public enum EfaCommand
    {
        None,
    }
}
