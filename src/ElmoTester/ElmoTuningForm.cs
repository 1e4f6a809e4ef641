using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    public class ElmoTuningForm : System.Windows.Forms.Form
    {
        public ElmoTuningForm(ElmoCommSession elmo) { Text = "ElmoTuningForm"; }
    }
}
