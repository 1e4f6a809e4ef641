// Replacement for the library type PWLib.Hardware.Elmo.ElmoUsb: written from its callers in this program.
// Finds the serial ports of the drives: the drives' native USB ports (/dev/ttyACM*) and the drive stand-in's
// pty links (/tmp/ttyElmo*, see the README). In name order the first is the azimuth drive, the second the
// altitude drive; with one drive both get the same port.
using System;
using System.IO;
using System.Linq;

namespace PWLib.Hardware.Elmo
{
    public static class ElmoUsb
    {
        public static void FindSerialPorts(out string azmPort, out string altPort)
        {
            var ports = Directory.GetFiles("/dev", "ttyACM*").Concat(Directory.GetFiles("/tmp", "ttyElmo*"))
                .OrderBy(p => p, StringComparer.Ordinal).ToArray();
            if (ports.Length == 0)
                throw new IOException("No Elmo drive found on a USB serial port (/dev/ttyACM*, /tmp/ttyElmo*)");
            azmPort = ports[0];
            altPort = ports.Length > 1 ? ports[1] : ports[0];
        }
    }
}
