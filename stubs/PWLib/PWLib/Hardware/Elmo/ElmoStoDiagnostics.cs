// Replacement for the library type PWLib.Hardware.Elmo.ElmoStoDiagnostics: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Hardware.Elmo
{
    public class ElmoStoDiagnostics
    {
        public ElmoStoDiagnostics(int ovRegister) { }
        public int ErrorState { get; set; }
    }
}
