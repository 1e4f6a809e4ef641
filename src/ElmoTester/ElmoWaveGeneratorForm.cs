using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    public class ElmoWaveGeneratorForm : System.Windows.Forms.Form
    {
        public ElmoWaveGeneratorForm(ElmoCommSession elmo) { Text = "ElmoWaveGeneratorForm"; }
    }
}
