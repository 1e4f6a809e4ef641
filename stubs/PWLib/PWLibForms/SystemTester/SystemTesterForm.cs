// Replacement for the library type PWLibForms.SystemTester.SystemTesterForm: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace PWLibForms.SystemTester
{
    public class SystemTesterForm : System.Windows.Forms.Form
    {
        public SystemTesterForm(ElmoCommSession elmo) { Text = "SystemTesterForm"; }
        public void SetAvailableAxes(TestAxisId[] axes) { throw new NotImplementedException(); }
    }
}
