using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.MotionControl;

namespace AlraDex.PWBusTester
{
    public class DataSample
    {
        public DataSample(DateTime sampleTime) { }
        public DateTime ResponseReceivedTime { get; set; }
        public double RoundTripMsec { get; set; }
        public void SetValue(PWBusAxisValue id, double value) { throw new NotImplementedException(); }
    }
}
