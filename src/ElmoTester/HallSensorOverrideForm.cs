using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    public class HallSensorOverrideForm : System.Windows.Forms.Form
    {
        public HallSensorOverrideForm(ElmoCommSession elmo) { Text = "HallSensorOverrideForm"; }
    }
}
