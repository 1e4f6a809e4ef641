using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    public class ElmoFindNoWrapForm : System.Windows.Forms.Form
    {
        public ElmoFindNoWrapForm(ElmoCommSession elmo) { Text = "ElmoFindNoWrapForm"; }
        public bool CcwSensor { get; set; }
        public bool CwSensor { get; set; }
    }
}
