// Replacement for the library type PWLib.MotionControl.MotionState: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.MotionControl
{
    public enum MotionState
    {
        MotorOff,
        PerformingSoftStop,
        ProfileExecuting,
        PerformingHardStop,
        MotorStandby,
    }
}
