using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    public class IndexMarkCheckerForm : System.Windows.Forms.Form
    {
        public IndexMarkCheckerForm(ElmoCommSession elmo) { Text = "IndexMarkCheckerForm"; }
        public void UpdateStatus(bool isHomeCaptureActive, int lastEncoderCapture) { throw new NotImplementedException(); }
    }
}
