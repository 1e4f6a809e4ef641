// Replacement for the library type PWLib.Hardware.Elmo.ElmoRecorderStatus: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Hardware.Elmo
{
    public enum ElmoRecorderStatus
    {
        RecordingFinished,
    }
}
