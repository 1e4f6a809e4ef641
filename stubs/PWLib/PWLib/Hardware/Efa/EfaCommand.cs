// Replacement for the maker's library type PWLib.Hardware.Efa.EfaCommand: written from its callers in this program.
namespace PWLib.Hardware.Efa
{
    /// <summary>
    /// One-byte command codes of the PWBus axis. The axis answers each with the same code; the
    /// stand-in axis in stubs/DeviceSim/PWBusAxisSim.cs uses the same numbers.
    /// </summary>
    public enum EfaCommand : byte
    {
        GetValues = 0x10,    // args: value ids; reply: 4 bytes (little-endian int or float) per id, in order
        SetValue = 0x11,     // args: id, value bytes; reply: PWBusCommandResult
        Goto = 0x12,         // args: target, max velocity, acceleration (int32 each, -1 = not given); reply: result
        Stop = 0x13,         // reply: result
        EnableMotor = 0x14,  // reply: result
        DisableMotor = 0x15, // reply: result
        SetEncoder = 0x16,   // args: position (int32); reply: result
        GetVersion = 0x17,   // reply: major, minor, build
    }
}
