using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester.SystemTest
{
    public class SystemTester
    {
        public void LogInfo(string text) { throw new NotImplementedException(); }
        public ElmoCommSession Elmo { get; set; }
        public ElmoStatusRegister StatusRegister { get; set; }
        public bool Input1State { get; set; }
        public bool Input2State { get; set; }
        public double PositionDegs { get; set; }
        public double PositionErrorArcsec { get; set; }
        public double CurrentAmps { get; set; }
        public Stopwatch TimeSinceTestStarted { get; set; }
        public double HeatsinkTempF { get; set; }
    }
}
