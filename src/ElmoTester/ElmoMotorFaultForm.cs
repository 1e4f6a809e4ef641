using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    public class ElmoMotorFaultForm : System.Windows.Forms.Form
    {
        public ElmoMotorFaultForm(ElmoCommSession elmo) { Text = "ElmoMotorFaultForm"; }
    }
}
