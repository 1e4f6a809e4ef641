// Replacement for the library type PWLib.Hardware.Efa.AuxPacket: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Hardware.Efa
{
    public class AuxPacket
    {
        public AuxPacket(AuxAddress source, AuxAddress destination, EfaCommand command, byte[] args) { }
        public List<byte> ToBytes() { throw new NotImplementedException(); }
    }
}
