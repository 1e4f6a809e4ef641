// Replacement for the library type PWLib.UserControls.ucComPortSelector: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.UserControls
{
    public class ucComPortSelector : System.Windows.Forms.UserControl
    {
        public string SelectedPort { get; set; }
        public EventHandler SelectedPortChanged { get; set; }
        public Color ButtonBackColor { get; set; }
        public FlatStyle ButtonFlatStyle { get; set; }
        public string LeftLabel { get; set; }
        public ucComPortSelector() { Text = "ucComPortSelector"; }
    }
}
