using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.ComTerminal
{
    public class ComTerminalForm : System.Windows.Forms.Form
    {
        public ComTerminalForm() { Text = "ComTerminalForm"; }
    }
}
