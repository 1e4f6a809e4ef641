// Replacement for the library type PWLib.Hardware.Elmo.ElmoRecorderResponse: written from its callers in this program.
using System;

namespace PWLib.Hardware.Elmo
{
    /// <summary>
    /// One recorded signal: its values and its sampling time in tenths of a millisecond
    /// </summary>
    public class ElmoRecorderResponse
    {
        public ElmoRecorderResponse(int fnDeriv, int timeSampleMultiplier)
        {
            FnDeriv = fnDeriv;
            TimeSampleMultiplier = timeSampleMultiplier;
        }

        /// <summary>
        /// Number of significant decimal digits in each value (kept for the header only)
        /// </summary>
        public int FnDeriv { get; set; }
        public int VariableNumber { get; set; }
        public double[] Values { get; set; }
        /// <summary>
        /// Sampling time in units of 0.1 ms
        /// </summary>
        public int TimeSampleMultiplier { get; set; }

        public double TimeOfSampleIndexMsec(int index)
        {
            return index * TimeSampleMultiplier / 10.0;
        }

        public string HeaderToString()
        {
            var v = ElmoRecorderVariable.GetByNumber(VariableNumber);
            return string.Format("Variable {0} ({1}): {2} samples every {3} ms, precision {4}{5}", VariableNumber,
                v == null ? "?" : v.Description, Values == null ? 0 : Values.Length, TimeSampleMultiplier / 10.0,
                FnDeriv, Environment.NewLine);
        }
    }
}
