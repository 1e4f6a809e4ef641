// Replacement for the library type PWLib.Maths.Spectrum: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Maths
{
    public class Spectrum
    {
        public int Length { get; set; }
        public double[] Power { get; set; }
        public double IndexToFreq(int index) { throw new NotImplementedException(); }
    }
}
