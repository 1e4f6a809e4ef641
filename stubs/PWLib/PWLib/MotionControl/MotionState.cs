// Replacement for the maker's library type PWLib.MotionControl.MotionState: written from its callers in this program.
namespace PWLib.MotionControl
{
    /// <summary>Bits 1-3 of the axis status word (see PWBusAxisStatusWord).</summary>
    public enum MotionState
    {
        MotorOff = 0,
        MotorStandby = 1,
        ProfileExecuting = 2,
        PerformingSoftStop = 3,
        PerformingHardStop = 4,
    }
}
