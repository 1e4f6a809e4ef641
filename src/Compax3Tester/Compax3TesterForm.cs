using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.Compax3Tester
{
    public class Compax3TesterForm : System.Windows.Forms.Form
    {
        public Compax3TesterForm() { Text = "Compax3TesterForm"; }
    }
}
