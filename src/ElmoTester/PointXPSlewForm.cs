using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    public class PointXPSlewForm : System.Windows.Forms.Form
    {
        public PointXPSlewForm(ElmoCommSession elmo) { Text = "PointXPSlewForm"; }
        public int PosTicks { get; set; }
        public bool IsAltAxis { get; set; }
        public int AxisCountsPerRev { get; set; }
    }
}
