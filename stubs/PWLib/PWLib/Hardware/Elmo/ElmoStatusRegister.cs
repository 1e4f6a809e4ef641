// Replacement for the library type PWLib.Hardware.Elmo.ElmoStatusRegister: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Hardware.Elmo
{
    public class ElmoStatusRegister
    {
        public ElmoStatusRegister(int value) { }
        public object AmplifierStatus { get; set; }
        public bool MotorEnabled { get; set; }
        public bool FaultOccurred { get; set; }
        public bool IsHomeCaptureActive { get; set; }
        public object CurrentProfilerMode { get; set; }
        public bool IsUserProgramRunning { get; set; }
        public bool IsCurrentLimited { get; set; }
        public bool IsSafetyInput1OK { get; set; }
        public bool IsSafetyInput2OK { get; set; }
        public object RecorderStatus { get; set; }
        public bool TargetReached { get; set; }
        public bool HallAState { get; set; }
        public bool HallBState { get; set; }
        public bool HallCState { get; set; }
        public bool StoppedDueToSwitch { get; set; }
    }
}
