using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.ElmoTester
{
    public class AuxCommandForm : System.Windows.Forms.Form
    {
        public AuxCommandForm() { Text = "AuxCommandForm"; }
    }
}
