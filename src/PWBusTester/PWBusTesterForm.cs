using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.PWBusTester
{
    public class PWBusTesterForm : System.Windows.Forms.Form
    {
        public void Log(string text) { throw new NotImplementedException(); }
        public PWBusTesterForm() { Text = "PWBusTesterForm"; }
    }
}
