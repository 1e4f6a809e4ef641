// Replacement for the library type PWLibForms.Controls.ucMenuButton: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLibForms.Controls
{
    public class ucMenuButton : System.Windows.Forms.Button
    {
        public ContextMenuStrip Menu { get; set; }
        public ucMenuButton() { Text = "ucMenuButton"; }
    }
}
