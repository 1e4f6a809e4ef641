// Replacement for the library type PWLib.Maths.SpectrumAnalyzer: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Maths
{
    public static class SpectrumAnalyzer
    {
        public static Spectrum Fft(List<SpectrumAnalyzer.DataSample> samples, int startIndex, int count, bool applySineWindow) { throw new NotImplementedException(); }
        public class DataSample
        {
            public double TimeSeconds { get; set; }
            public double Value { get; set; }
            public DataSample() { }
        }
    }
}
