using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    public class ElmoSystemCheckForm : System.Windows.Forms.Form
    {
        public ElmoSystemCheckForm(ElmoCommSession elmo) { Text = "ElmoSystemCheckForm"; }
        public bool IsAltAxis { get; set; }
    }
}
