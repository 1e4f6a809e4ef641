using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.DeltaTTester
{
    public class DeltaTTesterForm : System.Windows.Forms.Form
    {
        public DeltaTTesterForm() { Text = "DeltaTTesterForm"; }
    }
}
