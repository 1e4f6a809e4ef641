// Replacement for the library type PWLib.UserControls.CommandEnteredEventArgs: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.UserControls
{
    public class CommandEnteredEventArgs : System.EventArgs
    {
        public string Command { get; set; }
    }
}
