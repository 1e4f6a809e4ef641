// Replacement for the library type PWLib.Maths.RollingStatsCalculator: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Maths
{
    public class RollingStatsCalculator
    {
        public double MaxAgeSeconds { get; set; }
        public void Add(double value) { throw new NotImplementedException(); }
        public double Rms { get; set; }
        public RollingStatsCalculator() { }
    }
}
