// Replacement for the library type PWLib.Hardware.Efa.AuxCommSession: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Hardware.Efa
{
    public class AuxCommSession
    {
        public void WriteBytes(byte[] bytes) { throw new NotImplementedException(); }
        public byte[] ReadRawBytes(int count) { throw new NotImplementedException(); }
    }
}
