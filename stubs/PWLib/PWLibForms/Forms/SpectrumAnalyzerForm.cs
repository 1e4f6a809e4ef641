// Replacement for the library type PWLibForms.Forms.SpectrumAnalyzerForm: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLibForms.Forms
{
    public class SpectrumAnalyzerForm : System.Windows.Forms.Form
    {
        public void ClearSamples() { throw new NotImplementedException(); }
        public void Plot() { throw new NotImplementedException(); }
        public SpectrumAnalyzerForm() { Text = "SpectrumAnalyzerForm"; }
    }
}
