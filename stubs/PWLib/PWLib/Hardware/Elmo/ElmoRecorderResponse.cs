// Replacement for the library type PWLib.Hardware.Elmo.ElmoRecorderResponse: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Hardware.Elmo
{
    public class ElmoRecorderResponse
    {
        public ElmoRecorderResponse(int fnDeriv, int timeSampleMultiplier) { }
        public double[] Values { get; set; }
        public int TimeSampleMultiplier { get; set; }
        public double TimeOfSampleIndexMsec(int index) { throw new NotImplementedException(); }
        public string HeaderToString() { throw new NotImplementedException(); }
    }
}
