// Replacement for the library type PWLib.Maths.Spectrum: written from its callers in this program.
using System;

namespace PWLib.Maths
{
    /// <summary>
    /// Result of SpectrumAnalyzer.Fft: Length bins (a power of two), of which 0..Length/2 are distinct.
    /// </summary>
    public class Spectrum
    {
        public int Length { get; set; }
        /// <summary>
        /// Power of each bin in dB
        /// </summary>
        public double[] Power { get; set; }
        public double SampleTimeSeconds { get; set; }

        public double IndexToFreq(int index)
        {
            return index / (Length * SampleTimeSeconds);
        }
    }
}
