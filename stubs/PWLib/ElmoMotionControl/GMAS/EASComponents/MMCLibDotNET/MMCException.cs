// Replacement for the library type ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET.MMCException: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public class MMCException : System.Exception
    {
        public int MMCError { get; set; }
    }
}
