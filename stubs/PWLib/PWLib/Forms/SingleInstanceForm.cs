// Replacement for the library type PWLib.Forms.SingleInstanceForm: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Forms
{
    public class SingleInstanceForm : System.Windows.Forms.Form
    {
        public SingleInstanceForm() { Text = "SingleInstanceForm"; }
    }
}
