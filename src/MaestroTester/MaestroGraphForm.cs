using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.MaestroTester
{
    public class MaestroGraphForm : System.Windows.Forms.Form
    {
        public void AddData(DataSample sample) { throw new NotImplementedException(); }
        public MaestroGraphForm() { Text = "MaestroGraphForm"; }
    }
}
