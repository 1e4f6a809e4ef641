// Replacement for the library type ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET.MC_STATE_SINGLE: written from its callers in this program.
using System;

namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    /// <summary>The PLCopen single-axis states, one bit each.</summary>
    [Flags]
    public enum MC_STATE_SINGLE : uint
    {
        DISABLED = 0x01,
        STAND_STILL = 0x02,
        ERROR_STOP = 0x04,
        STOPPING = 0x08,
        DISCRETE_MOTION = 0x10,
        CONTINUOUS_MOTION = 0x20,
    }
}
