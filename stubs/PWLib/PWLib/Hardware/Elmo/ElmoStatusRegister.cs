// Replacement for the library type PWLib.Hardware.Elmo.ElmoStatusRegister: written from its callers in this program.
// Decodes the drive's status register SR. The drive stand-in (stubs/DeviceSim) builds SR with the same layout:
//   bits 0-3 amplifier status, 4 motor enabled, 6 fault, 7 target reached, 8 STO1 OK, 9 STO2 OK,
//   11 home capture armed, 12 user program running, 13 current limited, 14-15 profiler mode,
//   16-17 recorder status, 24-26 halls A, B, C, 28 stopped by a switch.
namespace PWLib.Hardware.Elmo
{
    public class ElmoStatusRegister
    {
        readonly int _value;

        public ElmoStatusRegister(int value)
        {
            _value = value;
        }

        bool Bit(int bit)
        {
            return ((_value >> bit) & 1) != 0;
        }

        public int AmplifierStatus { get { return _value & 0xF; } }
        public bool MotorEnabled { get { return Bit(4); } }
        public bool FaultOccurred { get { return Bit(6); } }
        public bool TargetReached { get { return Bit(7); } }
        public bool IsSafetyInput1OK { get { return Bit(8); } }
        public bool IsSafetyInput2OK { get { return Bit(9); } }
        public bool IsHomeCaptureActive { get { return Bit(11); } }
        public bool IsUserProgramRunning { get { return Bit(12); } }
        public bool IsCurrentLimited { get { return Bit(13); } }
        public int CurrentProfilerMode { get { return (_value >> 14) & 3; } }
        public int RecorderStatus { get { return (_value >> 16) & 3; } }
        public bool HallAState { get { return Bit(24); } }
        public bool HallBState { get { return Bit(25); } }
        public bool HallCState { get { return Bit(26); } }
        public bool StoppedDueToSwitch { get { return Bit(28); } }
    }
}
