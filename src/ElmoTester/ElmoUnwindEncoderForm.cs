using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    public class ElmoUnwindEncoderForm : System.Windows.Forms.Form
    {
        public ElmoUnwindEncoderForm(ElmoCommSession elmo) { Text = "ElmoUnwindEncoderForm"; }
        public double PosDegs { get; set; }
        public bool CcwSensor { get; set; }
        public bool CwSensor { get; set; }
    }
}
