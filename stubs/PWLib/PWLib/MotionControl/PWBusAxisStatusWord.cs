// Replacement for the maker's library type PWLib.MotionControl.PWBusAxisStatusWord: written from its callers in this program.
namespace PWLib.MotionControl
{
    /// <summary>
    /// The axis status word: bit 0 motor enabled, bits 1-3 MotionState, bit 4 Input1 (home/region
    /// sensor), bits 8-15 MotorError. The stand-in axis in stubs/DeviceSim builds it the same way.
    /// </summary>
    public class PWBusAxisStatusWord
    {
        public PWBusAxisStatusWord(int statusWord)
        {
            IsMotorEnabled = (statusWord & 1) != 0;
            MotionState = (MotionState)((statusWord >> 1) & 7);
            Input1 = (statusWord & 0x10) != 0;
            ErrorCode = (MotorError)((statusWord >> 8) & 0xFF);
        }

        public bool IsMotorEnabled { get; }
        public MotionState MotionState { get; }
        public MotorError ErrorCode { get; }
        public bool Input1 { get; }
    }
}
