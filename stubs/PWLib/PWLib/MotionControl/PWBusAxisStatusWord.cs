// Replacement for the library type PWLib.MotionControl.PWBusAxisStatusWord: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.MotionControl
{
    public class PWBusAxisStatusWord
    {
        public PWBusAxisStatusWord(int statusWord) { }
        public bool IsMotorEnabled { get; set; }
        public MotionState MotionState { get; set; }
        public MotorError ErrorCode { get; set; }
        public bool Input1 { get; set; }
    }
}
