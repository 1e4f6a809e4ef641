using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    public class Dv3ErrorTestForm : System.Windows.Forms.Form
    {
        public Dv3ErrorTestForm(ElmoCommSession elmo) { Text = "Dv3ErrorTestForm"; }
    }
}
