using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    public class ElmoGotoForm : System.Windows.Forms.Form
    {
        public ElmoGotoForm(ElmoCommSession elmo) { Text = "ElmoGotoForm"; }
        public Func<int> AxisCountsPerRevGetter { get; set; }
    }
}
