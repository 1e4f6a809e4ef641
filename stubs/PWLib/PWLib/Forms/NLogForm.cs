// Replacement for the library type PWLib.Forms.NLogForm: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Forms
{
    public class NLogForm : System.Windows.Forms.Form
    {
        public NLogForm() { Text = "NLogForm"; }
    }
}
