// Replacement for the library type PWLib.Config.Setting<T>: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Config
{
    public class Setting<T>
    {
    }
}
