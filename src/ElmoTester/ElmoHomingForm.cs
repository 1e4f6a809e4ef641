using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    public class ElmoHomingForm : System.Windows.Forms.Form
    {
        public ElmoHomingForm(ElmoCommSession elmo) { Text = "ElmoHomingForm"; }
        public void SetAzmNewL600Defaults() { throw new NotImplementedException(); }
        public void SetAzmDefaults() { throw new NotImplementedException(); }
        public void SetAltDefaults() { throw new NotImplementedException(); }
        public void FindHome() { throw new NotImplementedException(); }
    }
}
