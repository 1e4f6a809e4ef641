using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    public class CoggingCompensationForm : System.Windows.Forms.Form
    {
        public CoggingCompensationForm(ElmoCommSession elmo) { Text = "CoggingCompensationForm"; }
    }
}
