// Replacement for the library type PWLib.MotionControl.PWBusAxisClient: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.DeltaT;

namespace PWLib.MotionControl
{
    public class PWBusAxisClient
    {
        public bool IsConnected { get; set; }
        public object[] GetValues(params PWBusAxisValue[] ids) { throw new NotImplementedException(); }
        public static PWBusAxisStatusWord ParseStatusWord(int statusWord) { throw new NotImplementedException(); }
        public PWBusCommandResult SetIntValue(PWBusAxisValue id, int value) { throw new NotImplementedException(); }
        public PWBusCommandResult SetFloatValue(PWBusAxisValue id, double value) { throw new NotImplementedException(); }
        public PWBusCommandResult SetValue(PWBusAxisValue id, byte[] bytes) { throw new NotImplementedException(); }
        public void EnableMotor() { throw new NotImplementedException(); }
        public void DisableMotor() { throw new NotImplementedException(); }
        public void Stop() { throw new NotImplementedException(); }
        public void Goto(int targetCounts, int maxVelCounts, int accelCounts) { throw new NotImplementedException(); }
        public void SetEncoder(int counts) { throw new NotImplementedException(); }
        public DeltaTVersion GetVersion() { throw new NotImplementedException(); }
    }
}
