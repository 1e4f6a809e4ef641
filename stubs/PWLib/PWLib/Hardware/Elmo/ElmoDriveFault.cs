// Replacement for the library type PWLib.Hardware.Elmo.ElmoDriveFault: written from its callers in this program.
// Names the set bits of the motor-fault register MF (by bit number and mask; the drive's own fault names are not known here).
using System.Collections.Generic;

namespace PWLib.Hardware.Elmo
{
    public static class ElmoDriveFault
    {
        public static string[] GetDescriptions(uint motorFault)
        {
            var list = new List<string>();
            for (int bit = 0; bit < 32; bit++)
            {
                if (((motorFault >> bit) & 1) != 0)
                    list.Add(string.Format("fault bit {0} (0x{1:X8})", bit, 1u << bit));
            }
            if (list.Count == 0)
                list.Add("no fault code (MF=0)");
            return list.ToArray();
        }
    }
}
