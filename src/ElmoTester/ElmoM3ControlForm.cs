using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    public class ElmoM3ControlForm : System.Windows.Forms.Form
    {
        public ElmoM3ControlForm(ElmoCommSession elmo) { Text = "ElmoM3ControlForm"; }
        public bool IsUserProgramRunning { get; set; }
    }
}
