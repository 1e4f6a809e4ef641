using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.MaestroTester
{
    public class CustomBulkGetForm : System.Windows.Forms.Form
    {
        public CustomBulkGetForm(MaestroTesterForm owner) { Text = "CustomBulkGetForm"; }
    }
}
