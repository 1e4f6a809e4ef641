using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.CommPinger
{
    public class CommPingerForm : System.Windows.Forms.Form
    {
        public CommPingerForm() { Text = "CommPingerForm"; }
    }
}
