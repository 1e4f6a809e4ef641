using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    public class FrequencySweepForm : System.Windows.Forms.Form
    {
        public FrequencySweepForm(ElmoCommSession elmo, ElmoGraphicalTuningForm graphicalTuningForm) { Text = "FrequencySweepForm"; }
    }
}
