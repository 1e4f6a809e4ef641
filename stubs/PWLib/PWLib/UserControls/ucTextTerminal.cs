// Replacement for the library type PWLib.UserControls.ucTextTerminal: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.UserControls
{
    public class ucTextTerminal : System.Windows.Forms.UserControl
    {
        public string CommandText { get; set; }
        public CommandEnteredEventHandler CommandEntered { get; set; }
        public void Write(string text) { throw new NotImplementedException(); }
        public void WriteLine(string text) { throw new NotImplementedException(); }
        public void WriteLine() { throw new NotImplementedException(); }
        public ucTextTerminal() { Text = "ucTextTerminal"; }
    }
}
