using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.MaestroTester
{
    public class ModbusForm : System.Windows.Forms.Form
    {
        public ModbusForm(MaestroTesterForm owner) { Text = "ModbusForm"; }
    }
}
