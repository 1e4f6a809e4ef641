// Replacement for the maker's library type PWLib.MotionControl.PWBusCommandResult: written from its callers in this program.
namespace PWLib.MotionControl
{
    /// <summary>The result byte the axis answers a command with.</summary>
    public enum PWBusCommandResult
    {
        Ok = 0,
        NotSettable = 1,
        MotorDisabled = 2,
        UnknownCommand = 3,
    }
}
