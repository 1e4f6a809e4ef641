// Replacement for the library type PWLib.Hardware.Elmo.ElmoRecorderVariable: written from its callers in this program.
using System.Collections.Generic;
using System.Linq;

namespace PWLib.Hardware.Elmo
{
    /// <summary>
    /// A signal the drive recorder can record, by its recorder number
    /// </summary>
    public class ElmoRecorderVariable
    {
        public short Number { get; private set; }
        public string Description { get; private set; }

        static readonly ElmoRecorderVariable[] _variables = new[]
        {
            New(1, "Active current (IQ)"),
            New(2, "Reactive current (ID)"),
            New(3, "Speed command (DV[2])"),
            New(5, "Main position (PX)"),
            New(6, "Main velocity (VX)"),
            New(10, "Position error (PE)"),
            New(111, "Phase A (AN[3])"),
            New(112, "Phase B (AN[4])"),
            New(113, "Phase C (AN[5])"),
        };

        static ElmoRecorderVariable New(short number, string description)
        {
            return new ElmoRecorderVariable() { Number = number, Description = description };
        }

        public static ElmoRecorderVariable GetByNumber(int number)
        {
            return _variables.FirstOrDefault(v => v.Number == number);
        }

        public static IEnumerable<ElmoRecorderVariable> Variables { get { return _variables; } }
    }
}
