using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace AlraDex.MaestroTester
{
    public class DataSample
    {
        public DataSample() { }
        public DateTime Time { get; set; }
        public double RoundTripMsec { get; set; }
        public AxisSample[] Axis { get; set; }
    }
}
