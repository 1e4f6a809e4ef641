// Replacement for the library type PWLibMaestro.MaestroStatus: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLibMaestro
{
    public class MaestroStatus
    {
        public MaestroAxisStatus[] Axis { get; set; }
    }
}
