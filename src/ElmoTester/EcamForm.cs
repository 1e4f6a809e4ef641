using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    public class EcamForm : System.Windows.Forms.Form
    {
        public EcamForm(ElmoCommSession elmo) { Text = "EcamForm"; }
    }
}
