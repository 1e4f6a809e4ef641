using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.ElmoTester
{
    public class ElmoWarningsForm : System.Windows.Forms.Form
    {
        public string WarningText { get; set; }
        public Color WarningColor { get; set; }
        public ElmoWarningsForm() { Text = "ElmoWarningsForm"; }
    }
}
