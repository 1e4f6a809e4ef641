using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.AmcTester
{
    public class AmcTesterForm : System.Windows.Forms.Form
    {
        public AmcTesterForm() { Text = "AmcTesterForm"; }
    }
}
