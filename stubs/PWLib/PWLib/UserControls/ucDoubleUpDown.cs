// Replacement for the library type PWLib.UserControls.ucDoubleUpDown: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.UserControls
{
    public class ucDoubleUpDown : System.Windows.Forms.NumericUpDown
    {
        public double DoubleValue { get; set; }
        public int IntValue { get; set; }
        public ucDoubleUpDown() { Text = "ucDoubleUpDown"; }
    }
}
