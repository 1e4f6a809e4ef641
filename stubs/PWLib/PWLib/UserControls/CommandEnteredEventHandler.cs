// Replacement for the library type PWLib.UserControls.CommandEnteredEventHandler: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.UserControls
{
    public delegate void CommandEnteredEventHandler(object sender, CommandEnteredEventArgs e);
}
