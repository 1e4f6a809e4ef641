using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.MaestroTester
{
    public class PvtForm : System.Windows.Forms.Form
    {
        public PvtForm(MaestroTesterForm owner) { Text = "PvtForm"; }
        public void AddData(DataSample sample) { throw new NotImplementedException(); }
    }
}
