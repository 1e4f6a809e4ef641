// Replacement for the library type PWLib.UserControls.ucDoubleUpDown: written from its callers in this program.
using System;
using System.Windows.Forms;

namespace PWLib.UserControls
{
    /// <summary>A NumericUpDown whose Value can also be read and written as a double or an int.</summary>
    public class ucDoubleUpDown : NumericUpDown
    {
        public double DoubleValue
        {
            get { return (double)Value; }
            set { Value = (decimal)value; }
        }

        /// <summary>Value rounded to the nearest int, halves away from zero.</summary>
        public int IntValue
        {
            get { return (int)Math.Round(Value, MidpointRounding.AwayFromZero); }
            set { Value = value; }
        }
    }
}
