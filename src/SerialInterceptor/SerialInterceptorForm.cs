using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.SerialInterceptor
{
    public class SerialInterceptorForm : System.Windows.Forms.Form
    {
        public SerialInterceptorForm() { Text = "SerialInterceptorForm"; }
    }
}
