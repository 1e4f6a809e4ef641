using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.SerialLineListener
{
    public class SerialLineListenerForm : System.Windows.Forms.Form
    {
        public SerialLineListenerForm() { Text = "SerialLineListenerForm"; }
    }
}
