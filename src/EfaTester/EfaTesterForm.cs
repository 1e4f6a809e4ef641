using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.EfaTester
{
    public class EfaTesterForm : System.Windows.Forms.Form
    {
        public EfaTesterForm() { Text = "EfaTesterForm"; }
    }
}
