// Replacement for the library type PWLibForms.UpDownAdjust: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLibForms
{
    public static class UpDownAdjust
    {
        public static void EnableUpDownNumberAdjustment(NumericUpDown upDown) { throw new NotImplementedException(); }
    }
}
