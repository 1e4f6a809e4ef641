// Replacement for the library type PWLibMaestro.MaestroClient: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLibMaestro
{
    public class MaestroClient
    {
        public MaestroClient(int maestroHandle) { }
        public MaestroStatus GetBulkStatus(int nAxes) { throw new NotImplementedException(); }
    }
}
