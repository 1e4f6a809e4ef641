// Replacement for the library type PWLibMaestro.MaestroStatusWordFlags: written from its callers in this program.
using System;

namespace PWLibMaestro
{
    /// <summary>The bits of the drive's CiA-402 status word.</summary>
    [Flags]
    public enum MaestroStatusWordFlags : ushort
    {
        ReadyToSwitchOn = 0x0001,
        SwitchedOn = 0x0002,
        OperationEnabled = 0x0004,
        Fault = 0x0008,
        VoltageEnabled = 0x0010,
        QuickStop = 0x0020,
        SwitchOnDisabled = 0x0040,
        Warning = 0x0080,
        Remote = 0x0200,
        TargetReached = 0x0400,
        InternalLimitActive = 0x0800,
    }
}
