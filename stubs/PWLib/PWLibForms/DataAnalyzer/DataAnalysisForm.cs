// Replacement for the library type PWLibForms.DataAnalyzer.DataAnalysisForm: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLibForms.DataAnalyzer
{
    public class DataAnalysisForm : System.Windows.Forms.Form
    {
        public DataAnalysisForm() { Text = "DataAnalysisForm"; }
    }
}
