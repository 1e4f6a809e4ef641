using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.ElmoTester
{
    public class ElmoOscillationDetectorForm : System.Windows.Forms.Form
    {
        public ElmoOscillationDetectorForm() { Text = "ElmoOscillationDetectorForm"; }
    }
}
