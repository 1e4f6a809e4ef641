using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.MaestroTester
{
    public class MaestroExecForm : System.Windows.Forms.Form
    {
        public MaestroExecForm(MaestroTesterForm owner) { Text = "MaestroExecForm"; }
    }
}
