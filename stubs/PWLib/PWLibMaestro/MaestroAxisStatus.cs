// Replacement for the library type PWLibMaestro.MaestroAxisStatus: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLibMaestro
{
    public class MaestroAxisStatus
    {
        public int PosCounts { get; set; }
        public int TargetPosCounts { get; set; }
        public int FollowingErrorCounts { get; set; }
        public int VelCountsPerSec { get; set; }
        public int TargetVelCountsPerSec { get; set; }
        public int Torque { get; set; }
        public bool Input1 { get; set; }
        public bool Input2 { get; set; }
        public bool IsMotorEnabled { get; set; }
        public object AxisStatus { get; set; }
        public string AxisStatusString { get; set; }
        public int DigitalInputs { get; set; }
        public object MotionMode { get; set; }
        public int StatusRegister { get; set; }
        public object McsLimitRegister { get; set; }
        public object LastEmergencyCode { get; set; }
        public int ControlWord { get; set; }
        public int StatusWord { get; set; }
        public object AxisCommError { get; set; }
    }
}
