// Replacement for the library type PWLibForms.SystemTester.TestAxisId: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLibForms.SystemTester
{
    public enum TestAxisId
    {
        AzimuthAxis,
        AltitudeAxis,
    }
}
