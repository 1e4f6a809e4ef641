// Replacement for the library type PWLibMaestro.MaestroAxisStatus: written from its callers in this program.
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace PWLibMaestro
{
    /// <summary>One axis of a bulk status. Inputs 1 and 2 are bits 16 and 17 of DigitalInputs.</summary>
    public class MaestroAxisStatus
    {
        public int PosCounts { get; set; }
        public int TargetPosCounts { get; set; }
        public int FollowingErrorCounts { get; set; }
        public int VelCountsPerSec { get; set; }
        public int TargetVelCountsPerSec { get; set; }
        public int Torque { get; set; }
        public uint DigitalInputs { get; set; }
        public bool Input1 { get { return (DigitalInputs & 0x10000) != 0; } }
        public bool Input2 { get { return (DigitalInputs & 0x20000) != 0; } }
        public bool IsMotorEnabled { get; set; }
        public uint AxisStatus { get; set; }
        public string AxisStatusString { get; set; }
        public OPM402 MotionMode { get; set; }
        public uint StatusRegister { get; set; }
        public uint McsLimitRegister { get; set; }
        public ushort LastEmergencyCode { get; set; }
        public ushort ControlWord { get; set; }
        public ushort StatusWord { get; set; }
        public int AxisCommError { get; set; }
    }
}
