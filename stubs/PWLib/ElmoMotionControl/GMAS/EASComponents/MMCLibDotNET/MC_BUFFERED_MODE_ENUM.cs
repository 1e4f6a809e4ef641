// Replacement for the library type ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET.MC_BUFFERED_MODE_ENUM: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public enum MC_BUFFERED_MODE_ENUM
    {
        ABORTING,
        BUFFERED,
    }
}
