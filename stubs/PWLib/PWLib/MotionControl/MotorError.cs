// Replacement for the maker's library type PWLib.MotionControl.MotorError: written from its callers in this program.
namespace PWLib.MotionControl
{
    /// <summary>Bits 8-15 of the axis status word; 0 is no error.</summary>
    public enum MotorError
    {
        None = 0,
    }
}
