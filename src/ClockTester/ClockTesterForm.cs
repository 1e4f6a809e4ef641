using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.ClockTester
{
    public class ClockTesterForm : System.Windows.Forms.Form
    {
        public ClockTesterForm() { Text = "ClockTesterForm"; }
    }
}
