// Replacement for the library type PWLib.Hardware.Elmo.ElmoRecorderVariable: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib.Hardware.Elmo
{
    public class ElmoRecorderVariable
    {
        public int Number { get; set; }
        public string Description { get; set; }
        public static ElmoRecorderVariable GetByNumber(int number) { throw new NotImplementedException(); }
        public static IEnumerable<ElmoRecorderVariable> Variables { get; set; }
    }
}
